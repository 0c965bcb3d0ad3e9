/*
 * Implements four pattern-matching closures in one ClosureAtom subclass, chosen by closureid. Each
 * apply call first binds the argument list into a fresh frame and gets theEmptyStream when the
 * argument shape does not fit. When the shape fits, it evaluates a body in the closure's
 * environment extended with that frame. Ids 3 and 0 pass bound values to functions looked up in
 * the environment, id 1 yields FALSE, and id 2 searches a segment for Epair forms whose first
 * argument equals a bound name, giving a lazy stream of frames. Deferred steps are GenericPromise
 * and GenericInternalFunction objects that call back into call with a label and a state array, so
 * the label numbers and array layouts in the callers and in call must stay in step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    [System.Serializable]
    public class SpecialFormClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Pattern for closure id 3: the argument list must have exactly one element, which is
        /// bound to FunctionRef in a new frame. An empty list, or one with two or more elements,
        /// yields theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only when exp is non-nil and its cdr is nil, so (f) matches while () and (f g)
            // do not.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 3, run in an environment that already holds the FunctionRef binding.
        /// From the inside out, it resolves GetCompleteName against the SymbolTable value through
        /// MUtils.the_sexecuting and applies that to the one-element list (FunctionRef). It applies
        /// GetLeftSide to that result, then applies IsDataEnvironmentElement to the pair of that
        /// value and DataEnvironmentsAndElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMapForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.IsDataEnvironmentElement).apply(env.lookupVariable(Symbols.GetLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.FunctionRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.DataEnvironmentsAndElements).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Pattern for closure id 2: expects exactly two arguments, a name and a segment. The first
        /// argument is bound to Name before the length check on the rest, so the segment search
        /// that follows can read Name from the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty argument list fails at once, before anything is bound.
            bool noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!noMatch) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first argument is taken, exactly one argument must remain. For example (n
            // seg) passes, but (n) leaves nil and (n seg x) leaves a cdr, and both yield
            // theEmptyStream.
            noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!noMatch) {
                // The result is a stream of frames, one per matching element, not a single frame.
                // apply relies on this when it flatmaps over the bindings.
                return ProcessSegmentElement(exp.car, frame, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom second argument can match, and its segmentValue list is searched. Any
        /// other kind of Sexp yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return ExpandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the search with the prefix marker and the current position both at the head of
        /// the segment, so the prefix bound to S1 begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the segment element by element, with iseg fixed at the segment head and exp as the
        /// current suffix. It returns the matches found at the first matching element, interleaved
        /// with a promise that resumes the walk one element later. Elements that do not match are
        /// skipped inside the loop. If no element matches, the loop ends at nil and the final
        /// FlatMapElements call returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame from before S1 is added is kept, so the resumed walk (label 1) can bind a
            // fresh S1 instead of stacking a second one on this frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            // The segment runs from iseg to exp and is the prefix before the current element. It
            // is mutated by setEnd below, so the frame holding it sees the end move forward until
            // a match returns.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Tries the element at the head of exp; an empty result means that element is not
                // a matching Epair form.
                bool isEmpty = (object)(results = FlatMapElements(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = results;
                    SpecialFormClosure4 closure = this;
                    int label = 1;
                    // State layout for label 1 in call: suffix, segment head, original frame,
                    // environment, globals. call resumes at the cdr of state[0], so this element
                    // is not tried again.
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = originalFrame;
                    state[3] = env;
                    state[4] = globals;
                    // The promise delays the rest of the search, so further matches are computed
                    // only when the stream is forced past the current results.
                    return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
                }
                exp = exp.cdr;
                // Extends the bound prefix to cover the skipped element. For (a b c) with only b
                // matching, S1 covers (a) by the time b is tried. The resumed walk after b creates
                // a new segment that covers (a b).
                segment.setEnd(exp);
            }
            // Reached only when exp is nil, so this returns theEmptyStream.
            return FlatMapElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the head element of exp and, for each frame that match produces, adds the suffix
        /// after it through label 0 in call. A nil exp yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = ExpandFunctorArguments(exp.car, cframe, env, globals);
                SpecialFormClosure4 closure = this;
                int label = 0;
                // State layout for label 0 in call: the elements after the matched one,
                // environment, globals. The frame is not stored, because it arrives as the flatmap
                // argument.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return first.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 0: binds S2 to the elements after the matched element, in the
        /// frame that the element match produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The new SegmentAtom runs from exp to nil, so S2 covers the whole remaining suffix; it is
        /// empty when the matched element was last. The iseg argument is not used in the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts the element only if WfeHelper.wfeFunctorCheckExpression returns a non-null
        /// result for it and the Epair symbol. The returned expression is treated as a compound
        /// whose cdr is the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is reassigned to the checked result, so the cast below applies to that result
            // and not to the original element.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.Epair)) != null) {
                return MatchFirstThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a non-empty argument list whose first argument is equalp to the first value of
        /// the Name binding, which BindFirstArgument placed in cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Fails with theEmptyStream when the argument list is empty or the first argument
            // differs from Name. Otherwise it steps past that first argument.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !cframe.getBinding(Symbols.Name).firstValue().equalp(exp.car))) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining arguments after the name become the Rest binding, so a matching
            // element yields a frame with Name, S1, Rest and S2.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Rest runs from exp to nil and covers every argument after the matched name; it is
            // empty when the name was the only argument.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Body for closure id 2: the bound frame is only used for its success, so the environment
        /// argument is ignored and TRUE is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Pattern for closure id 1: exactly two arguments, bound to Name and Seg in that order.
        /// Any other length yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Seg, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 1, which always yields FALSE once its two arguments have bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Pattern for closure id 0: exactly two arguments, bound to FunctionRef and CallParams in
        /// that order. Any other length yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CallParams, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 0: applies GetModifiedParameters to the three-element list
        /// (FunctionRef, CallParams, FALSE), each value taken from the environment or from Globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.GetModifiedParameters).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(env.lookupVariable(Symbols.CallParams).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Dispatch for deferred steps created in this class. Label 0 comes from FlatMapElements,
        /// label 1 from InterleaveSegments and label 2 from apply for id 2. Each case reads state
        /// by the index layout its creator wrote, and arg is the stream element handed over by
        /// flatmap. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 2:
                    // Label 2 extends the closure's own environment with the frame taken from one
                    // search result. That environment is stored in the static
                    // InternalFunction.addjoinresult field before it is passed on, so the field
                    // holds the last adjoined environment.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 1:
                    // Resumes the segment walk one element past the match in state[0], starting
                    // again from the frame that has no S1 binding.
                    result = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 0:
                    // arg is a frame produced by MatchFirstThenRest and is used as the frame that
                    // receives the S2 binding.
                    result = BindSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of the four pattern and body pairs apply runs. It is set by the
        /// constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env goes to the base class, and the globals argument is not stored.
        /// </summary>
        public SpecialFormClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the pattern chosen by closureid on args. If the pattern binds, the result comes
        /// from the body in env extended with the bound frame. If it does not bind, the fallback
        /// after the switch uses exp: CallXOperator gives theEmptyStream, another SymbolAtom is
        /// returned as is, and anything else throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            bool condition;
            switch (closureid) {
                case 3:
                    bindings = BindSingleArgument(args, env, globals);
                    condition = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        result = ExpandMapForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 2:
                    bindings = BindFirstArgument(args, env, globals);
                    condition = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        // For id 2, exp decides how many matches are used. With CallXOperator,
                        // every match found in the segment is turned into a result; with any other
                        // exp, only the head of the bindings stream is used.
                        condition = (object)exp == (object)Symbols.CallXOperator;
                        if (!condition) {
                            result = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                        }
                        else {
                            // State layout for label 2 in call: only globals, because the frame
                            // arrives through flatmap.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = bindings;
                            SpecialFormClosure4 closure = this;
                            int label = 2;
                            object[] state = new object[1];
                            state[0] = globals;
                            result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
                        }
                    }
                    break;
                case 1:
                    bindings = BindTwoArguments(args, env, globals);
                    condition = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        result = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 0:
                    bindings = BindPairArguments(args, env, globals);
                    condition = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        result = BuildPairResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    }
                    break;
            }
            // Also reached after a successful match, where it does nothing. An unknown closureid
            // leaves bindings null, which is not theEmptyStream, so apply returns null.
            condition = !((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                // A failed match under CallXOperator is reported as an empty result stream rather
                // than an error.
                condition = !((object)exp == (object)Symbols.CallXOperator);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // For any other exp, a SymbolAtom is returned unchanged as the result of the
                    // failed match.
                    condition = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!condition) {
                        result = exp;
                    }
                    else {
                        // A non-symbol exp after a failed match raises OutOfTheLanguageException
                        // carrying that exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps the same closureid but binds to the given environment. It passes null for
        /// globals, which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SpecialFormClosure4(closureid, env, null);
        }
    }
}
