/*
 * Matches an s-expression against a fixed pattern and builds a rewritten form from the bindings it
 * collects. Each matching method takes a frame and returns a stream of frames, one per solution.
 * An empty stream means no match, and a bare frame counts as a single solution. A fixed step (one
 * element or one literal prefix) passes its extended frame on through a flatmap continuation
 * holding the remaining list, env and globals. A segment step tries split points from shortest to
 * longest, and interleaves the first non-empty result with a promise that resumes the search
 * lazily. DefineSolutions then reads the bound variables from an environment and assembles the
 * output expression.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    public partial class NegationQuery : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Needs at least three elements. The first two are bound directly to MethodName and
        /// MethodType. The third must match the functor form checked in MatchFunctorTail. The
        /// elements after the third go to the continuation. For (foo int (%args x y) z),
        /// MethodName=foo, MethodType=int, Args1 covers (x y), and (z) is handed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A list shorter than the pattern stops here with no solutions rather than reading
            // past nil.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Frame bindings extend the frame, and the extended frame is assigned back so that
                // later steps see both earlier bindings.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodNameAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The second element gets the same nil guard as the first, so a one-element list
            // yields the empty stream.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodTypeAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Only this element can produce several solutions, so the rest of the list is matched
            // per resulting frame through flatmap instead of inline.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The continuation captures exp.cdr, env and globals but not the frame. Each frame
                // emitted by MatchFunctorTail is supplied to it when it runs.
                return MatchFunctorTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Rest1 to everything that remains, including the empty list, so this step always
        /// gives exactly one solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindWholeSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // SegmentAtom(exp, nil) spans from exp to the end of the list. The extended frame is
            // returned as the single solution.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest1Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Accepts only an expression headed by the %args functor. Its arguments are bound as one
        /// segment, so any argument count matches, including zero.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null result from the check means the shape did not fit. A non-null result is
            // treated as a compound whose cdr holds the arguments.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentArgsAtom)) != null)) {
                return MatchTailSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the whole argument list at once with no split search, because Args1 is the only
        /// variable in that position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Args1 receives a segment from the first argument to the end. The frame is returned
            // as the one solution.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args1Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Runs after matching. It reads the matched variables from env rather than from a frame,
        /// so they must already be defined there. It writes one new variable, NewArgs, and returns
        /// the stream of rebuilt expressions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Calls GetArgumentsSimplified with the two-element list (Args1 Args2), then splices
            // its result as the arguments of %args. The result is stored as NewArgs.
            // forceAllSolutions evaluates this eagerly, so NewArgs is defined before the lookup on
            // the next line.
            env.defineVariable(Symbols.NewArgsAtom, env.lookupVariable(Symbols.PercentArgsAtom).apply(env.lookupVariable(Symbols.GetArgumentsSimplifiedAtom).apply(env.lookupVariable(Symbols.Args1Atom).crossCons(env.lookupVariable(Symbols.Args2Atom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            // Follows cons/append list building, where crossCons adds one element and crossAppend
            // splices a segment. Segment receives S1's elements, one %method call built from Atts,
            // MethodName, MethodType, NewArgs and the elements of Rest1, then the elements of S2
            // and S3. That Segment result is the single argument passed to
            // SimplifyNativeDeclarations.
            return env.lookupVariable(Symbols.SimplifyNativeDeclarationsAtom).apply(env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.S1Atom).crossAppend(env.lookupVariable(Symbols.PercentMethodAtom).apply(env.lookupVariable(Symbols.AttsAtom).crossAppend(env.lookupVariable(Symbols.MethodNameAtom).crossCons(env.lookupVariable(Symbols.MethodTypeAtom).crossCons(env.lookupVariable(Symbols.NewArgsAtom).crossCons(env.lookupVariable(Symbols.Rest1Atom).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(env.lookupVariable(Symbols.S2Atom).crossAppend(env.lookupVariable(Symbols.S3Atom).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry point with an empty frame. The input must be a list of exactly one element, and
        /// that element must be a SegmentAtom whose contents are then searched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starting from PairFrame.nil means no earlier bindings are visible to any step below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both tests are required. A non-nil list with a non-nil cdr has two or more elements
            // and yields no solution.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchSegmentValue(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Any non-segment value, such as a plain atom or list, fails here. Only segmentValue's
            // contents are matched further.
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return MatchSegmentElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Enumerates every prefix of the list as S1, shortest first. For (a b c) it tries S1=()
        /// with head a, then S1=(a) with head b, then S1=(a b) with head c. It returns at the first
        /// split that gives any solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame from before S1 is bound. This frame, not cframe, is what the promise
            // receives.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            // One SegmentAtom from iseg to exp is created and bound once. The loop widens it in
            // place with setEnd instead of adding new bindings.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom save_cb = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The frame holds this same SegmentAtom instance, so each later setEnd changes what S1
            // refers to in cframe.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Atom, save_cb));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // MatchSequenceHead returns theEmptyStream by reference when it fails, so the !=
                // test separates "no solution at this split" from a real stream.
                if ((cstream = MatchSequenceHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The first solutions are returned now, and the promise holds the current
                    // position, the list start and the S1-free frame. Later splits are produced
                    // only when the interleaved stream is pulled past what cstream yields.
                    return cstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] {
                                    exp,
                                    iseg,
                                    c,
                                    env,
                                    globals}));
                }
                // Moving exp and then the segment end together keeps S1 equal to the elements
                // before the current head, so S1 grows by one element per iteration.
                exp = exp.cdr;
                save_cb.setEnd(exp);
            }
            // Reached only when exp is nil. MatchSequenceHead returns theEmptyStream for nil, so
            // this yields no solutions.
            return MatchSequenceHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the current head element with MatchRestOfSegments. For each frame that produces,
        /// the continuation matches what follows. A nil position has no head and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchRestOfSegments(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same split search as MatchSegmentElements, but over S2 and with MatchRestTail as the
        /// step after each prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchRestLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Enumerates the prefixes of exp as S2, shortest first. For (p q) it tries S2=() with head
        /// p, then S2=(p) with head q. It returns as soon as one split yields a solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom save_cb = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The frame references this single SegmentAtom, so setEnd below widens S2 without
            // rebinding.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2Atom, save_cb));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((cstream = MatchRestTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Returns the solutions at the current split and defers the remaining splits
                    // to a promise built from exp, iseg and the frame without S2.
                    return cstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] {
                                    exp,
                                    iseg,
                                    c,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                // Keeps S2's end aligned with exp, so the bound prefix is always the elements
                // already skipped.
                save_cb.setEnd(exp);
            }
            // exp is nil here, and MatchRestTail returns theEmptyStream for nil.
            return MatchRestTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head element through MatchEachSolution, then hands the tail to the
        /// continuation for each resulting frame. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchEachSolution(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds S3 to the remaining list in one step, so the match always succeeds with one frame,
        /// even on an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLooseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindLooseSegmentAll(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLooseSegmentAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The segment runs from exp to the end of the list. The frame with S3 is the sole
            // solution returned.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Checks the element's structure first. Each frame that check yields is passed to a
        /// continuation that also carries the element itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachSolution(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            cstream = MatchWfeFunctor(exp, cframe, env, globals);
            return cstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {
                        exp,
                        env,
                        globals}));
        }

        /// <summary>
        /// Binds Struct2 to the whole element and returns the frame as one solution. The cast
        /// assumes the element is a Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Struct2Atom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// Accepts only an expression headed by the %structure functor, and matches the literal
        /// parts of its arguments against values bound earlier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // null from the check means the expression is not that functor form, which gives no
            // solutions.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentStructureAtom)) != null)) {
                return MatchSegmentCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Direct hand-off. The structure's argument list goes to the literal-prefix comparison
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentPrefix(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires Attrs to be bound in the incoming frame to a SegmentAtom. exp must begin with
        /// exactly the elements of that segment, compared with equalp. If Attrs covers (public
        /// static), then exp (public static Foo ...) continues with (Foo ...).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound qptr = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound bptr = null;
            // Only the first value of the binding is inspected. Anything other than a segment is
            // treated as an evaluation error, not as a failed match.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp saved = cframe.getBinding(Symbols.AttrsAtom).firstValue();
            if ((saved is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(saved));
                qptr = seg.getEnd();
                bptr = seg.getStart();
            }
            else {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The walk ends when bptr reaches the segment's end cell, compared by reference. An
            // empty segment (start equals end) checks nothing and leaves exp unchanged.
            while ((qptr != bptr)) {
                // If exp runs out before the segment is exhausted, exp is shorter than the prefix
                // and the match fails.
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    // Any differing element ends the match immediately with no solutions.
                    if ((exp.car.equalp(bptr.car) == false)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Both pointers advance in step, so position i of exp is always compared with
                // position i of the segment.
                bptr = bptr.cdr;
                exp = exp.cdr;
            }
            // exp now starts just after the matched prefix.
            return MatchAfterPrefix(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element after the Attrs prefix must equal the first value bound to StructName. A
        /// missing element also fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        || (cframe.getBinding(Symbols.StructNameAtom).firstValue().equalp(exp.car) == false))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // Consumes the matched name, so the next check starts at the following element.
                exp = exp.cdr;
            }
            return MatchSecondPrefix(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same literal-prefix check as MatchSegmentPrefix, against the VariablesList segment. This
        /// keeps the variable list identical to the one already bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound qptr = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound bptr = null;
            // VariablesList must already be bound to a SegmentAtom. Otherwise an exception is
            // thrown instead of returning the empty stream.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp saved = cframe.getBinding(Symbols.VariablesListAtom).firstValue();
            if ((saved is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(saved));
                qptr = seg.getEnd();
                bptr = seg.getStart();
            }
            else {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // Stops on reference equality with the segment's end cell. An empty VariablesList
            // segment consumes nothing from exp.
            while ((qptr != bptr)) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    if ((exp.car.equalp(bptr.car) == false)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                bptr = bptr.cdr;
                exp = exp.cdr;
            }
            // exp is positioned after both literal prefixes and the structure name.
            return MatchSecondRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// At least one element must remain after the prefixes. It is matched by MatchFirstSexp,
        /// and the continuation gets the elements after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The continuation carries only the tail, env and globals. Each frame from
                // MatchFirstSexp is supplied when the stream is consumed.
                return MatchFirstSexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds RestStruct2 to every element left after the matched one, in one step and with
        /// exactly one solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The segment spans from exp to the list end, so an empty remainder gives an empty
            // segment rather than a failure.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestStruct2Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Matches the element with MatchSegmentPattern. The element is also passed to the
        /// continuation, so later steps can bind it as a whole.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            // Any number of frames can come back here. The continuation runs once per frame.
            cstream = MatchSegmentPattern(exp, cframe, env, globals);
            return cstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {
                        exp,
                        env,
                        globals}));
        }

        /// <summary>
        /// Binds Variable2 to the element as given and returns the frame as a single solution. The
        /// cast assumes the element is a Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexpValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Variable2Atom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
    }
}
