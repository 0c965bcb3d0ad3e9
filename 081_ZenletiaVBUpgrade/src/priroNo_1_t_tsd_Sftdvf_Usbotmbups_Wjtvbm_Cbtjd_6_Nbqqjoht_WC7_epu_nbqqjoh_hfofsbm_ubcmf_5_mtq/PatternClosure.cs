/*
 * Rewrites one expression and returns the result as a stream, following whichever of four entry
 * points the closure was built for. apply binds the single argument into a fresh frame. Three of
 * the four entries then take the head of that value and try a fixed series of shape tests on it.
 * The first shape that yields a frame is adjoined to the environment, and the result is built by
 * looking up closures in that environment and applying them. Each shape test returns either a
 * frame holding the captured parts or KStream.theEmptyStream for no match; steps that must
 * continue after a sub-match pass their remaining input to flatmap or interleave through numbered
 * continuations that re-enter call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq {
    using System;
    using QuerySymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq.QuerySymbols;
    
    
    /// <summary>
    /// Besides the shape tests, the class keeps closureid, which chooses the entry point in apply.
    /// It implements call so the stream library can resume matching steps by label, and getcopy
    /// rebinds the same entry to another environment.
    /// </summary>
    [System.Serializable()]
    public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Argument binder for entry 3. It succeeds only for a list of exactly one element: (X)
        /// yields an empty frame extended with z1230787 bound to X, while () or (X Y) yield the
        /// empty stream, which apply treats as a failed binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstStageArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The loop header only declares the starting empty frame; both branches return, so the
            // body runs once.
            for (
            Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            ;
            ) {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.z1230787, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return f;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Entry point for closureid 3, called after the argument frame has been adjoined; it
        /// forwards to the body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstStage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RunFirstStageBody(env, globals);
        }
        
        /// <summary>
        /// Tries two shapes against the head of the value bound to z1230787. On the first that
        /// matches, it returns z1231067 applied to two results: m230794 applied to the cached
        /// one-element list of OpenFormsKey, and z1230819 applied to the captured operand m231294.
        /// When neither shape matches, it returns Compound.nil rather than the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstStageBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Both nested loops only introduce locals; every path through the inner body returns,
            // so neither loop repeats.
            for (
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(QuerySymbols.z1230787).getHead();
            ;
            ) {
                // exp2 holds the stream produced by the shape currently being tried, and its head
                // frame is what gets adjoined.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp2 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                for (
                Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                ; 
                ) {
                    // The first attempt interleaves a direct (z1231269 X) match with a deferred
                    // match of (m231272 _ (z1231269 X) ...), so a non-empty result here can come
                    // from either shape; only its head frame is used.
                    if ((object)(exp2 = this.InterleaveWithPromise(exp, iframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // Adjoining the matched frame makes m231294 visible to the lookups on the
                        // next line.
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp2.getHead())));
                        // CompoundSlot02 is built on first use as the list holding only
                        // OpenFormsKey, and is then reused by later calls here, in
                        // ApplyHeadSegment and in ApplySecondStageBody.
                        return env.lookupVariable(QuerySymbols.z1231067).apply(env.lookupVariable(QuerySymbols.m230794).apply(((VbMappingConstants.CompoundSlot02 != null ? VbMappingConstants.CompoundSlot02 : (VbMappingConstants.CompoundSlot02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.OpenFormsKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                        ), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1230819).apply(env.lookupVariable(QuerySymbols.m231294).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    }
                    else {
                        // The fallback shape is (m231272 A (z1231269 X) rest...), which binds
                        // m230754 to A, m231294 to X and m231316 to a segment of the rest. The
                        // result is built the same way as above and does not read A or the
                        // segment.
                        if ((object)(exp2 = this.MatchSecondForm(exp, iframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp2.getHead())));
                            return env.lookupVariable(QuerySymbols.z1231067).apply(env.lookupVariable(QuerySymbols.m230794).apply(((VbMappingConstants.CompoundSlot02 != null ? VbMappingConstants.CompoundSlot02 : (VbMappingConstants.CompoundSlot02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.OpenFormsKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                            ), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1230819).apply(env.lookupVariable(QuerySymbols.m231294).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                        }
                        else {
                            // Neither shape matched. The caller receives Compound.nil, not the
                            // empty stream, so apply does not enter its failure path.
                            exp2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Matches a compound with functor m231272 and passes its argument list on; any other
        /// expression gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression yields null when exp does not carry the given functor;
            // otherwise its result is used as a compound whose cdr is the argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m231272)) != null) {
                return this.BindRestOfArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least two arguments. The first is bound to m230754, and the second must match
        /// (z1231269 X); each frame that match yields continues through label 7 with the arguments
        /// after it. For (A (z1231269 X)), the continuation receives an empty rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestOfArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty argument list fails at once, before anything is bound.
            bool condition = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!(condition)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230754, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Tests again after the first argument has been consumed, so a one-argument list such
            // as (A) fails here.
            condition = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!(condition)) {
                // The state array is [rest, env, globals]. call unpacks it in that order for label
                // 7 and receives the matched frame as its arg.
                return this.MatchThirdForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 7, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 7. It captures the remaining arguments as a segment, passing the
        /// same list as both the segment start and the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m231316 to a SegmentAtom built from exp and Compound.nil and returns the extended
        /// frame. iseg is not read, so the whole remaining list is captured, including an empty
        /// one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m231316, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Matches (z1231269 ...) for the fallback shape of RunFirstStageBody; BindSingleOperand
        /// then checks the operand count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1231269)) != null) {
                return this.BindSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one operand and binds it to m231294. Zero operands, or two or more, make
        /// the match fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m231294, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First attempt of RunFirstStageBody. The direct (z1231269 X) match is computed now and
        /// interleaved with a promise, label 6, that tries the m231272 shape only when the stream
        /// is asked for more elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The incoming frame is kept in save, so the deferred branch starts from the same
            // bindings the direct match started from.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame save = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            res = this.MatchFirstForm(exp, cframe, env, globals);
            // The state for label 6 is [exp, save, env, globals]. Unlike the flatmap
            // continuations, call reads the frame from state[1], not from arg.
            return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 6, new object[] {
                            exp,
                            save,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Promise body for label 6; it forwards to MatchFunctorBody with the saved frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessExpressionStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchFunctorBody(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches (m231272 ...) for the deferred branch of the first attempt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m231272)) != null) {
                return this.BindArgumentsList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Skips the first argument without binding it, then requires a second one that matches
        /// (z1231269 X). Each frame from that match continues with the later arguments through
        /// label 5. For (A (z1231269 X) B C) the continuation receives (B C); for (A) or () the
        /// match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!(condition)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Tests again after skipping, so (A) fails here and () failed just above.
            condition = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!(condition)) {
                // call unpacks the state [rest, env, globals] for label 5, with the frame from
                // MatchLeadingForm as arg.
                return this.MatchLeadingForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 5, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 5. It walks the remaining arguments, passing the list as both
        /// current position and segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ChainSegmentMatches(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Steps through the remaining elements, checking each with ReturnFrameUnchanged, which
        /// returns the frame it is given without testing the element. For the tail (B C), the loop
        /// advances twice and then CheckEndOfList returns the frame. If a per-element result is a
        /// stream of several frames, the rest of the walk is handed to label 4 for each of them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainSegmentMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // f carries the frame from one element to the next; the loop ends as soon as exp
            // reaches nil.
            for (Zenletia.Kablok.Runtime.evaluator.environments.Frame f = cframe;
            (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
            ) {
                // The result is compared by reference with the shared empty stream, which serves
                // as the failure marker throughout.
                if ((r = this.ReturnFrameUnchanged(exp.car, f, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // A singleton keeps the walk inside this loop by taking its single frame;
                    // otherwise the walk resumes for each frame through flatmap.
                    if (r.isSingletonStream()) {
                        f = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead()));
                    }
                    else {
                        // The state for label 4 is [exp, iseg, env, globals], where exp has
                        // already been advanced past the element just accepted.
                        return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 4, new object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}));
                    }
                }
                else {
                    // Reached when an element fails. exp is not nil at this point, so
                    // CheckEndOfList yields the empty stream.
                    return this.CheckEndOfList(exp, cframe, env, globals);
                }
            }
            // The loop exits only when exp is nil, so this returns cframe, the frame the method
            // was called with.
            return this.CheckEndOfList(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Element test for the segment walk. It binds nothing and returns the current frame
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameUnchanged(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Succeeds with the given frame only when the list has been fully consumed; leftover
        /// elements give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (z1231269 ...) as the second argument of the m231272 shape in the deferred
        /// branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1231269)) != null) {
                return this.BindSingleOperandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one operand and binds it to m231294, so both branches of the first
        /// attempt capture X under the same name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m231294, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Direct branch of the first attempt; it matches (z1231269 ...).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1231269)) != null) {
                return this.BindSingleOperandBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one operand, bound to m231294; (z1231269) and (z1231269 X Y) both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperandBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m231294, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Argument binder for entry 2. It takes exactly one argument and binds it to m230754 in a
        /// fresh frame; anything else gives the empty stream. The loop body returns on its first
        /// pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            for (
            Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            ;
            ) {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230754, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return f;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Body for closureid 2. It returns m230794 applied to the cached list of OpenFormsKey and
        /// does not read the argument bound to m230754.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(QuerySymbols.m230794).apply(((VbMappingConstants.CompoundSlot02 != null ? VbMappingConstants.CompoundSlot02 : (VbMappingConstants.CompoundSlot02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.OpenFormsKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                            ), null, globals);
        }
        
        /// <summary>
        /// Argument binder for entry 1, with the same rule as BindFirstStageArgument: exactly one
        /// argument, bound to z1230787.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            for (
            Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            ;
            ) {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.z1230787, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return f;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Entry point for closureid 1; it forwards to the body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondStage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ApplySecondStageBody(env, globals);
        }
        
        /// <summary>
        /// Tests three shapes against the head of the value bound to z1230787, each built around
        /// (z1230791 A (z1231255 CountKey)). The first shape that matches selects the result; when
        /// none does, Compound.nil is returned. Every result contains m230792 applied to m230794 of
        /// OpenFormsKey and m230794 of CountKey.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondStageBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            for (
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(QuerySymbols.z1230787).getHead();
            ;
            ) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp2 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                for (
                Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                ; 
                ) {
                    // Shape one is (z1230791 A (z1231255 CountKey)) on its own. A is bound to
                    // m230754, but the result built below does not read it.
                    if ((object)(exp2 = this.MatchTwelfthForm(exp, iframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp2.getHead())));
                        // CompoundSlot01 is built on first use as the list holding only CountKey
                        // and is reused by the other two shapes here.
                        return env.lookupVariable(QuerySymbols.m230792).apply(env.lookupVariable(QuerySymbols.m230794).apply(((VbMappingConstants.CompoundSlot02 != null ? VbMappingConstants.CompoundSlot02 : (VbMappingConstants.CompoundSlot02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.OpenFormsKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                        ), null, globals).crossCons(env.lookupVariable(QuerySymbols.m230794).apply(((VbMappingConstants.CompoundSlot01 != null ? VbMappingConstants.CompoundSlot01 : (VbMappingConstants.CompoundSlot01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.CountKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                        ), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    }
                    else {
                        // Shape two is (m231272 (z1230791 A (z1231255 CountKey)) (z1231269) TRUE).
                        // It has three arguments: the middle one is a z1231269 form with no
                        // operands, and the last must be equal to Globals.TRUE. Its result wraps
                        // the common core in m230832.
                        if ((object)(exp2 = this.MatchEighthForm(exp, iframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp2.getHead())));
                            return env.lookupVariable(QuerySymbols.m230832).apply(env.lookupVariable(QuerySymbols.m230792).apply(env.lookupVariable(QuerySymbols.m230794).apply(((VbMappingConstants.CompoundSlot02 != null ? VbMappingConstants.CompoundSlot02 : (VbMappingConstants.CompoundSlot02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.OpenFormsKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                ), null, globals).crossCons(env.lookupVariable(QuerySymbols.m230794).apply(((VbMappingConstants.CompoundSlot01 != null ? VbMappingConstants.CompoundSlot01 : (VbMappingConstants.CompoundSlot01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.CountKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                ), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                        }
                        else {
                            // Shape three is (m231272 (z1230791 A (z1231255 CountKey))
                            // (z1231269)), the same as shape two without the trailing TRUE. Its
                            // result wraps the core in z1230793.
                            if ((object)(exp2 = this.MatchFourthForm(exp, iframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp2.getHead())));
                                return env.lookupVariable(QuerySymbols.z1230793).apply(env.lookupVariable(QuerySymbols.m230792).apply(env.lookupVariable(QuerySymbols.m230794).apply(((VbMappingConstants.CompoundSlot02 != null ? VbMappingConstants.CompoundSlot02 : (VbMappingConstants.CompoundSlot02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.OpenFormsKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                    ), null, globals).crossCons(env.lookupVariable(QuerySymbols.m230794).apply(((VbMappingConstants.CompoundSlot01 != null ? VbMappingConstants.CompoundSlot01 : (VbMappingConstants.CompoundSlot01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.CountKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                                    ), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                            }
                            else {
                                // No shape matched, so Compound.nil goes back to apply as an
                                // ordinary result.
                                exp2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Matches (m231272 ...) for shape three of ApplySecondStageBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m231272)) != null) {
                return this.ProcessFourthForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires at least one argument. The first must match MatchSixthForm, and each resulting
        /// frame continues with the remaining arguments through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFourthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return this.MatchSixthForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 3, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 3. Exactly one argument must remain, and it must be a z1231269
        /// form with no operands: a remainder of ((z1231269)) succeeds, while ((z1231269) TRUE)
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchFifthForm(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (z1231269 ...) and passes its operands to ReturnFifthFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1231269)) != null) {
                return this.ReturnFifthFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged only when there are no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFifthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (z1230791 ...) as the first argument of shape three.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null) {
                return this.BindSixthForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first operand to m230754, then requires exactly one more that matches
        /// (z1231255 CountKey). (A (z1231255 CountKey)) yields the frame with m230754 bound to A;
        /// (A) and (A B C) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!(condition)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230754, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // This is true in the failing cases: nothing remains after the first operand, or more
            // than one element remains.
            condition = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((condition == false)) {
                return this.MatchSeventhForm(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (z1231255 ...) and hands its operands to CheckSeventhForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1231255)) != null) {
                return this.CheckSeventhForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one operand, equal by equalp to VbMappingConstants.CountKey; no binding
        /// is added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSeventhForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VbMappingConstants.CountKey)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (m231272 ...) for shape two of ApplySecondStageBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m231272)) != null) {
                return this.ProcessEighthForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires at least one argument. The first must match MatchTenthForm, and each frame
        /// continues with the rest through label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessEighthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return this.MatchTenthForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 2, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 2. The next argument must match (z1231269) with no operands, and
        /// each frame then continues through label 1 with what follows it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNinthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return this.MatchNinthForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 1, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 1. Exactly one element must remain, and it must be equalp to
        /// Globals.TRUE; the frame passes through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (z1231269 ...) as the second argument of shape two.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1231269)) != null) {
                return this.ReturnNinthFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for an empty operand list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNinthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (z1230791 ...) as the first argument of shape two.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTenthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null) {
                return this.BindTenthForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Follows the same rule as BindSixthForm: the first operand is bound to m230754, then
        /// exactly one more must follow and match (z1231255 CountKey).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTenthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!(condition)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230754, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            condition = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((condition == false)) {
                return this.MatchEleventhForm(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (z1231255 ...) within shape two.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEleventhForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1231255)) != null) {
                return this.CheckEleventhForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one operand, equalp to CountKey, and adds no binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEleventhForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VbMappingConstants.CountKey)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (z1230791 ...) for shape one of ApplySecondStageBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwelfthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null) {
                return this.BindTwelfthForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first operand to m230754, then requires exactly one more that matches
        /// (z1231255 CountKey); this is the whole of shape one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwelfthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!(condition)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230754, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            condition = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((condition == false)) {
                return this.MatchThirteenthForm(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (z1231255 ...) within shape one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirteenthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1231255)) != null) {
                return this.CheckThirteenthForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one operand, equalp to CountKey; the frame passes through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirteenthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VbMappingConstants.CountKey)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Argument binder for entry 0. It takes exactly one argument and binds it to z1230787 in a
        /// fresh frame; anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourteenthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            for (
            Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            ;
            ) {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.z1230787, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return f;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Entry point for closureid 0; it forwards to the body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourteenthStage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ApplyFourteenthStageBody(env, globals);
        }
        
        /// <summary>
        /// Tests two shapes against the head of the value bound to z1230787: (z1230791 A B) and
        /// (z1230815 (z1230791 A B) C). The first builds m230792 applied to z1230819 of A and
        /// m230794 of the cached ImeModeKey list. The second defines an extra variable and wraps
        /// that same result. When neither matches, Compound.nil is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourteenthStageBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            for (
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(QuerySymbols.z1230787).getHead();
            ;
            ) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp2 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                for (
                Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                ; 
                ) {
                    // (z1230791 A B) binds A to m230754 and B to m230788; the result reads only A.
                    if ((object)(exp2 = this.MatchEighteenthForm(exp, iframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp2.getHead())));
                        // CompoundSlot03 is built on first use as the list holding only ImeModeKey
                        // and is reused by ApplyFifteenthStage.
                        return env.lookupVariable(QuerySymbols.m230792).apply(env.lookupVariable(QuerySymbols.z1230819).apply(env.lookupVariable(QuerySymbols.m230754).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(QuerySymbols.m230794).apply(((VbMappingConstants.CompoundSlot03 != null ? VbMappingConstants.CompoundSlot03 : (VbMappingConstants.CompoundSlot03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.ImeModeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                        ), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    }
                    else {
                        // The second shape is (z1230815 (z1230791 A B) C), with C bound to m230812
                        // in addition to A and B.
                        if ((object)(exp2 = this.MatchFifteenthForm(exp, iframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp2.getHead())));
                            // ApplyFifteenthStage builds this result, and it first defines a
                            // variable in the adjoined environment.
                            return this.ApplyFifteenthStage(env, globals);
                        }
                        else {
                            // No shape matched, so Compound.nil is returned as an ordinary result.
                            exp2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Defines m231186 in env as z1231187 applied to C, the value bound to m230812, and forces
        /// all solutions of what defineVariable returns before the lookup below reads m231186. It
        /// then returns m230818 applied to two items: the m230792 result that the first shape of
        /// ApplyFourteenthStageBody builds, and the new m231186.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFifteenthStage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(QuerySymbols.m231186, env.lookupVariable(QuerySymbols.z1231187).apply(env.lookupVariable(QuerySymbols.m230812).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            // The definition above must come first, because the argument list built here ends with
            // the value looked up under m231186.
            return env.lookupVariable(QuerySymbols.m230818).apply(env.lookupVariable(QuerySymbols.m230792).apply(env.lookupVariable(QuerySymbols.z1230819).apply(env.lookupVariable(QuerySymbols.m230754).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(QuerySymbols.m230794).apply(((VbMappingConstants.CompoundSlot03 != null ? VbMappingConstants.CompoundSlot03 : (VbMappingConstants.CompoundSlot03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.ImeModeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                    ), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.m231186).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Matches (z1230815 ...) for the second shape of ApplyFourteenthStageBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifteenthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230815)) != null) {
                return this.ProcessSixteenthForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires at least one argument. The first must be a two-operand z1230791 form, and each
        /// frame continues with the rest through label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSixteenthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return this.MatchSeventeenthForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 0, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 0. Exactly one argument must remain, and it is bound to m230812:
        /// a remainder of (C) succeeds, while () and (C D) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixteenthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230812, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (z1230791 ...) inside the second shape and passes its operands to
        /// BindPairArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventeenthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null) {
                return this.BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks the length up front, so it accepts exactly two operands: (A B) binds m230754 to A
        /// and m230788 to B, while (A) and (A B C) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230754, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230788, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (z1230791 ...) for the first shape of ApplyFourteenthStageBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighteenthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null) {
                return this.BindPairArgumentsAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Follows the same rule as BindPairArguments: exactly two operands, bound to m230754 and
        /// m230788 in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgumentsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230754, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230788, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

/// <summary>
/// Resumes a suspended matching step named by label. For the flatmap continuations (labels 7, 5, 4,
/// 3, 2, 1 and 0), arg is the frame from the previous match and state holds the saved list followed
/// by env and globals. Label 6 is the interleaved promise and takes everything from state, its
/// frame included.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(
int label,
object[] state,
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnStream = null;
// Each label here must agree with the number given where the matching GenericInternalFunction or
// GenericPromise is created, and each state array is unpacked in the order it was filled. A label
// with no case leaves returnStream null.
switch(label){
case 7: {
returnStream=ProcessSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;}
case 6: {
returnStream=ProcessExpressionStart((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;}
case 5: {
returnStream=ProcessArgumentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;}
case 4: {
returnStream=ChainSegmentMatches((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;}
case 3: {
returnStream=BindFifthForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;}
case 2: {
returnStream=BindNinthForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;}
case 1: {
returnStream=CheckTrueLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;}
case 0: {
returnStream=BindSixteenthForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;}
}
return returnStream;
}
/// <summary>
/// Selects the entry in apply. The switch there has cases for 3, 2, 1 and 0 only; any other value
/// selects no case.
/// </summary>
public int closureid = 0;
/// <summary>
/// env is handed to the base class, and apply later reads it back as env; globals is accepted but
/// not stored.
/// </summary>
public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
            base(env) {
 this.closureid = cid;
}

        /// <summary>
        /// For the chosen entry, binds args into a fresh frame and, if that works, runs the entry
        /// body in env extended by that frame. When binding fails, the fallback depends on exp: the
        /// symbol m230776 gives the empty stream, any other SymbolAtom is returned as it is, and
        /// anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookup = null;
            // lookup keeps the binder's result, so the failure check after the switch depends only
            // on argument binding, not on whether a body matched a shape.
            switch (closureid) {
                // Entry 3: the shapes around z1231269 and m231272 handled by RunFirstStageBody.
                case 3:
                    lookup = this.BindFirstStageArgument(args, env, globals);
                    if ((lookup != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // The body sees z1230787 only because its frame head is adjoined to the
                        // closure's own env here.
                        returnValue = this.RunFirstStage(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lookup.getHead()))), globals);
                    }
                    break;
                // Entry 2: apart from the one-argument check, it ignores its argument and returns
                // the OpenFormsKey result.
                case 2:
                    lookup = this.BindFirstArgument(args, env, globals);
                    if ((lookup != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        returnValue = this.ApplyHeadSegment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lookup.getHead()))), globals);
                    }
                    break;
                // Entry 1: the three shapes built on (z1230791 A (z1231255 CountKey)).
                case 1:
                    lookup = this.BindSecondArgument(args, env, globals);
                    if ((lookup != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        returnValue = this.ApplySecondStage(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lookup.getHead()))), globals);
                    }
                    break;
                // Entry 0: the two shapes built on (z1230791 A B).
                case 0:
                    lookup = this.BindFourteenthArgument(args, env, globals);
                    if ((lookup != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        returnValue = this.ApplyFourteenthStage(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lookup.getHead()))), globals);
                    }
                    break;
            }
            // A body that matched nothing has already returned Compound.nil, which is not the
            // empty stream, so only a failed binding reaches this fallback.
            if ((lookup == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // exp is compared by reference with the m230776 symbol.
                if ((exp == QuerySymbols.m230776)) {
                    returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Any other symbol is handed back unchanged as the result.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        returnValue = exp;
                    }
                    else {
                        // Every other exp, including a null one, ends the call with this
                        // exception.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Makes a new closure with the same closureid bound to env; globals is passed as null,
        /// which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternClosure(this.closureid, env, null);
        }
    }
}
