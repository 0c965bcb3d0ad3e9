/*
 * Matches an s-expression against a nested pattern and returns a lazy stream of binding frames,
 * which is the shared empty stream when nothing matches. smatch starts from an empty frame and
 * requires a compound headed by RuleSymbols.TryKeyword whose arguments are one element of type
 * RuleSymbols.RBlockFinalizerRecursive followed by exactly one compound headed by
 * RuleSymbols.CatchesKeyword. Each item inside that compound must be either a handler or some
 * other well-formed compound. A handler is a Catch or Finally keyword, a run of elements bound as
 * RuleSymbols.ExceptionOpt, and one closing element of the recursive type; the other compound must
 * not start with either keyword. Alternatives are joined with interleave and multi-frame results
 * with flatmap, both deferred through numbered labels that come back into call, so every label
 * there must read its state array in the layout its creating site writes.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq {
    [System.Serializable]
    public class ApplyRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
        /// <summary>
        /// Entry step below smatch. It checks the head of the expression and passes only the
        /// argument list on, so the later steps never see the head itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTryExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The helper returns null when exp fails the check against RuleSymbols.TryKeyword, so
            // the non-null result can be cast to Compound and its cdr taken.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.TryKeyword)) != null) {
                return MatchTryArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly two arguments: a block of the recursive type, then one Catches compound.
        /// For example, (Try B (Catches ...)) passes, while (Try B) and (Try B X Y) both return the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool check = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!check) {
                // The first argument must have the type that this class's constructor registers
                // under RuleSymbols.RBlockFinalizerRecursive. This type check only filters; it
                // adds no binding to cframe.
                check = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, exp.car, env, globals);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Drops the block, so exp now holds just the items that remain after it.
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Fails when nothing is left, and also when more than one item is left, so exactly one
            // item must follow the block.
            check = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!check) {
                return MatchCatchesExpression(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks that the single remaining item is headed by RuleSymbols.CatchesKeyword, and hands
        /// its argument list to MatchCatchesArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatchesExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.CatchesKeyword)) != null) {
                return MatchCatchesArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the list twice because the segment walker takes a current position and a start
        /// position; here both begin at the head of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatchesArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchCatchesSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the Catches items from left to right and threads the frame through them. Each
        /// item's result decides the path: if it yields no frame, the whole match fails; if it
        /// yields one frame, the loop carries it forward; if it yields several, the rest of the
        /// walk moves into a flatmap continuation. An empty list reaches MatchCatchesEnd at once
        /// and yields the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatchesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // result is kept outside the test so the branches below can read its head or hand
                // it to flatmap.
                bool check = (object)(result = MatchCatchesElement(exp.car, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!check) {
                    exp = exp.cdr;
                    check = !result.isSingletonStream();
                    if (!check) {
                        // When exactly one frame comes back, it is used as the frame for the next
                        // item, which avoids building a continuation in the common case.
                        frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead();
                    }
                    else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        ApplyRule self = this;
                        // Label 6 leads to the case in call that re-enters this method for each
                        // frame in the stream, with the already advanced exp.
                        int label = 6;
                        object[] state = new object[4];
                        state[0] = exp;
                        state[1] = iseg;
                        state[2] = env;
                        state[3] = globals;
                        // state keeps the list after the current item, plus the start position,
                        // env and globals. The frame is not stored here because flatmap passes
                        // each frame to call as arg.
                        return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                else {
                    // exp is still non-nil at this point, so MatchCatchesEnd returns the empty
                    // stream; the frame passed along has no effect.
                    return MatchCatchesEnd(exp, cframe, env, globals);
                }
            }
            // The frame returned here is frame, the frame gathered in the loop, and not the frame
            // that was passed in.
            return MatchCatchesEnd(exp, frame, env, globals);
        }
        /// <summary>
        /// A Catches item matches either as a handler or as another compound, and both alternatives
        /// are tried in MatchHandlerOrOther.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatchesElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchHandlerOrOther(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only once the list is fully used, returning the frame itself as the result
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatchesEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tries the handler shape first, then interleaves the results with a lazily built match of
        /// the other shape. The other branch starts from the original frame, so neither alternative
        /// sees bindings made by the other.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlerOrOther(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            // Handler results are computed right away; the other alternative only runs when the
            // interleaved stream forces the promise.
            matches = MatchHandlerExpression(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            ApplyRule self = this;
            int label = 5;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = savedFrame;
            state[2] = env;
            state[3] = globals;
            // Label 5 leads to MatchOtherDelayed in call, which receives the saved exp and frame
            // from state rather than a stream value.
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
        }
        /// <summary>
        /// Target of the deferred label 5; it forwards straight to MatchOtherExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchOtherExpression(exp, cframe, env, globals);
        }
        /// <summary>
        /// The other shape takes any compound that passes wfeCheckExpression, whatever its head.
        /// The head is screened next in MatchOtherArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchOtherArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Refuses an empty compound, and refuses a compound whose first element matches Catch or
        /// Finally, so handler-shaped items are not also accepted here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool check = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!check) {
                // Matching only goes on when MatchExcludedKeyword returns the very same empty
                // stream object; any other stream counts as an excluded head and causes failure.
                check = (object)MatchExcludedKeyword(exp.car, cframe, env, globals) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The rest of the compound after the head goes to the segment walker, with the current
            // and start positions both set to that rest.
            return MatchOtherSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Follows the same loop as MatchCatchesSegment, but checks each element with
        /// MatchAnyElement, and uses label 4 for the case with several frames. Its final call
        /// passes cframe, the frame that came in, instead of the frame built up in the loop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // MatchAnyElement returns the frame it is given, so each element is accepted and
                // the loop simply advances through the list.
                bool check = (object)(result = MatchAnyElement(exp.car, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!check) {
                    exp = exp.cdr;
                    check = !result.isSingletonStream();
                    if (!check) {
                        frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead();
                    }
                    else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        ApplyRule self = this;
                        int label = 4;
                        object[] state = new object[4];
                        state[0] = exp;
                        state[1] = iseg;
                        state[2] = env;
                        state[3] = globals;
                        return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                else {
                    // As in the Catches walker, exp is non-nil here, so the result is the empty
                    // stream.
                    return MatchOtherEnd(exp, cframe, env, globals);
                }
            }
            return MatchOtherEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any element without checking it or binding anything; it returns the incoming
        /// frame as its one result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Returns the frame only once the list has been used up; a leftover tail gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Yields a frame when exp is the Catch keyword, then lazily checks the Finally keyword
        /// through label 3. Both checks start from the same saved frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExcludedKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchExcludedCatch(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            ApplyRule self = this;
            int label = 3;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = savedFrame;
            state[2] = env;
            state[3] = globals;
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
        }
        /// <summary>
        /// Matches the keyword given either as the bare RuleSymbols.Finally symbol, or as a typed
        /// expression whose inner expression equals it; any other exp gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExcludedFinally(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Finally) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Finally))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test as MatchExcludedFinally, but against RuleSymbols.Catch; it is the eager half
        /// of the interleave in MatchExcludedKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExcludedCatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Catch) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Catch))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The handler shape also needs a well-formed compound; the cast below relies on
        /// wfeCheckExpression returning non-null only in that case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlerExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchHandlerArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first element must be a Catch or Finally keyword. Every frame that keyword match
        /// yields then goes on to MatchHandlerRest with the elements that follow, and an empty
        /// compound fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlerArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchHandlerKeyword(exp.car, cframe, env, globals);
                ApplyRule self = this;
                int label = 2;
                object[] state = new object[3];
                // Only the tail is stored, because the keyword has already been checked. The frame
                // reaches MatchHandlerRest through arg when flatmap calls label 2.
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the segment walk with the current and start positions both at the element after
        /// the keyword, so RuleSymbols.ExceptionOpt begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlerRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchExceptionSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Looks for a split point: elements from iseg up to exp are bound as
        /// RuleSymbols.ExceptionOpt, and what follows must be one block. Each time a split
        /// succeeds, label 1 is queued so longer segments are also tried. Example: for (Catch a b
        /// B), the tail (a b B) fails at (a b B) and at (b B), then succeeds at (B) with the
        /// segment a b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExceptionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            // The segment is a mutable view from iseg to exp. It starts empty and grows through
            // setEnd as the loop moves on.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding is added to the frame once, before the loop, and it holds the segment
            // object. So each later setEnd changes what the binding shows, and the frame returned
            // at success reflects the final length.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExceptionOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // MatchHandlerBody succeeds only when exactly one element is left and it is of the
                // recursive type; every earlier position yields the empty stream.
                bool check = (object)(matches = MatchHandlerBody(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!check) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
                    ApplyRule self = this;
                    int label = 1;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = savedFrame;
                    state[3] = env;
                    state[4] = globals;
                    // state holds savedFrame, the frame before the ExceptionOpt binding, so the
                    // label 1 retry in call builds a fresh binding for the longer segment rather
                    // than stacking a second one onto this frame.
                    return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                }
                exp = exp.cdr;
                // Widens the bound segment by one element, so it keeps covering everything from
                // iseg up to the new position.
                segment.setEnd(exp);
            }
            // The loop only ends with exp at nil, and MatchHandlerBody rejects nil, so a handler
            // with no closing block gives the empty stream.
            return MatchHandlerBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Ends a handler: exactly one element must remain, and it must be of type
        /// RuleSymbols.RBlockFinalizerRecursive. On success the frame, including the ExceptionOpt
        /// binding, is returned unchanged as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlerBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // True when the list is empty, or when it has two or more elements; both cases fail.
            bool check = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!check) {
                check = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, exp.car, env, globals);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Yields a frame when exp is the Catch keyword, then lazily tries Finally through label 0,
        /// so a handler may start with either keyword. Both tries use the same saved frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlerKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchCatchKeyword(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            ApplyRule self = this;
            int label = 0;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = savedFrame;
            state[2] = env;
            state[3] = globals;
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
        }
        /// <summary>
        /// Target of label 0, the deferred half of the keyword choice. Like MatchExcludedFinally,
        /// it accepts the bare symbol or a typed expression that wraps it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinallyKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Finally) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Finally))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Eager half of the handler keyword choice; it returns the frame unchanged, because the
        /// keyword itself binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatchKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Catch) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Catch))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Dispatches the deferred work that was queued by interleave and flatmap. Labels 6, 4 and
        /// 2 come from flatmap and take their frame from arg, one call per produced frame. Labels
        /// 5, 3, 1 and 0 come from promises and read the saved frame from state, ignoring arg. An
        /// unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 6 :
                    // state layout from MatchCatchesSegment: remaining items, start position, env
                    // and globals.
                    result = MatchCatchesSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 5 :
                    // state layout from MatchHandlerOrOther: the original item, the frame before
                    // the handler match, env and globals.
                    result = MatchOtherDelayed((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 4 :
                    result = MatchOtherSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 3 :
                    result = MatchExcludedFinally((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 2 :
                    // state from MatchHandlerArguments has only three slots, so env and globals
                    // are at indexes 1 and 2 here.
                    result = MatchHandlerRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1 :
                    // Takes cdr of the stored position so the retry resumes one element later,
                    // making the ExceptionOpt segment one element longer than the match just
                    // found.
                    result = MatchExceptionSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 0 :
                    result = MatchFinallyKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            // result stays null only when the label matches no case.
            return result;
        }
        /// <summary>
        /// Stores env and globals, sets the type to RuleSymbols.RBlockFinalizerRecursive, and
        /// defines that symbol in env with this object as its value. That symbol is also the one
        /// named in the AMHelper.isType checks in MatchTryArguments and MatchHandlerBody.
        /// </summary>
        public ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env = e;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).globals = g;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).type = RuleSymbols.RBlockFinalizerRecursive;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env.defineVariable(RuleSymbols.RBlockFinalizerRecursive, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
        /// <summary>
        /// Public match entry point; the result is a stream of frames, with one frame for each
        /// successful way the pattern fits exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Matching starts from the empty PairFrame, so the only bindings in any resulting
            // frame are those added during this match, such as RuleSymbols.ExceptionOpt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = MatchTryExpression(exp, frame, env, globals);
            return result;
        }
    }
}
