/*
 * Implements three pattern-directed closures in one class, and closureid picks which one apply
 * runs: apply binds the single argument into a fresh frame, then runs the matching body. Each body
 * reads that bound argument back from the environment and tries a fixed sequence of structural
 * patterns on it, taking the first that succeeds. Pattern helpers return a Frame carrying new
 * bindings on success and KStream.theEmptyStream on failure. Compound patterns chain helpers
 * through flatmap or interleave with GenericInternalFunction or GenericPromise continuations,
 * which are resumed through call by their integer label, so each label used when building a
 * continuation needs a matching case there. A symbol bound in one step is read by later steps
 * through env.adjoin and lookupVariable, so the symbol a helper binds must match the one its
 * caller looks up.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    [System.Serializable]
    public class ConditionalClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Argument binder for closureid 2: succeeds only when the argument list has exactly one
        /// element, returning a frame built from PairFrame.nil that binds z149929 to it. Example:
        /// (x) gives a frame with z149929 = x; () and (x y) give theEmptyStream, which apply treats
        /// as a failed call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The guard reads as "exp is not nil and exp.cdr is nil", i.e. a one-element list; the
            // same shape recurs in every single-argument binder below.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149929, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 2; it only delegates, so callers can enter at either method with the
        /// same effect.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBranchOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExpandBranchOneCore(env, globals);
        }
        /// <summary>
        /// Tries three patterns on the value bound to z149929 in order and returns the first result
        /// that matches; when none matches it returns Keywords.SuccessFrame. Example: with subject
        /// (m49916 v) the first pattern fails, the second binds z150953 to v, and v is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBranchOneCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first element of the looked-up Flowable, so a multi-valued binding
            // is reduced to its first value here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolCatalog.z149929).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // All three attempts start from this same empty frame, so bindings made by a failed
            // pattern never carry into the next one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First pattern: a z149927 form with exactly two arguments whose second is an m49916
            // form of one argument; on success that inner argument is returned.
            bool failed = (object)(result = MatchFunctorFirst(subject, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!failed) {
                // Only the first frame of the result stream is adjoined; any further frames the
                // stream could produce are not used.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z150953);
            } else {
                // Second pattern: an m49916 form with exactly one argument, which is returned as
                // it stands.
                failed = (object)(result = MatchFunctorSecond(subject, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                    return env.lookupVariable(SymbolCatalog.z150953);
                } else {
                    // Third pattern: a non-nil compound accepted by wfeCheckExpression; its frame
                    // binds z156237 to the whole expression.
                    failed = (object)(result = ExpandBranchThree(subject, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!failed) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                        // Reads inside out: m51446 is applied to the one-element list holding the
                        // z156237 value, and z156217 is applied to the one-element list holding
                        // that result; null is passed as the middle argument of both apply calls.
                        return env.lookupVariable(SymbolCatalog.z156217).apply(env.lookupVariable(SymbolCatalog.m51446).apply(env.lookupVariable(SymbolCatalog.z156237).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    } else {
                        // Reached only when all three patterns fail, for example for a value that
                        // is neither form and that wfeCheckExpression rejects.
                        return Keywords.SuccessFrame;
                    }
                }
            }
        }
        /// <summary>
        /// Builds the match stream for the third pattern: EnsureCompound produces frames for the
        /// head and tail of exp, and each frame is passed to continuation label 5, which adds the
        /// z156237 binding for the whole exp. Label 5 resolves in call to BindExpressionFrame using
        /// the exp, env and globals stored in state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBranchThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            frames = EnsureCompound(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = frames;
            ConditionalClosure2 self = this;
            int label = 5;
            // The order exp, env, globals in this array must match the casts in case 5 of call.
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
        }
        /// <summary>
        /// Continuation for label 5: cframe is the frame flowing out of the preceding stream,
        /// extended with z156237 bound to the original expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z156237, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// wfeCheckExpression returns null for an expression it does not accept, in which case no
        /// frames are produced; otherwise its returned value, which replaces exp, is treated as a
        /// Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnsureCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ExpandCompoundTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits a compound into car and cdr: the car is matched by InterleaveWithFrame and each
        /// resulting frame goes to label 4, which binds the cdr as a segment. nil yields no frames,
        /// so an empty list never matches the third pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCompoundTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = InterleaveWithFrame(exp.car, cframe, env, globals);
                ConditionalClosure2 self = this;
                int label = 4;
                object[] state = new object[3];
                // The cdr is stored rather than exp, so label 4 receives only the tail of the
                // list.
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 4; passes the tail as both the exp and the iseg argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFromCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SegmentKey to a SegmentAtom built from exp and Compound.nil, so the whole tail is
        /// captured in one binding; the assignment to cframe only feeds the return value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Produces the frames for the head element: the stream from CheckKeywordPattern (cframe
        /// unchanged when the head is the z149749 keyword) interleaved with a delayed stream from
        /// label 3 that binds z156229 to the head. Example: a head equal to z149749 can yield both
        /// frames, while any other head yields only the z156229 frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The incoming frame is saved into state so that label 3 extends this frame, not
            // whatever the keyword check produced.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            frames = CheckKeywordPattern(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = frames;
            ConditionalClosure2 self = this;
            int label = 3;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = savedFrame;
            state[2] = env;
            state[3] = globals;
            // GenericPromise defers the label-3 call until interleave asks for it, whereas the
            // GenericInternalFunction instances used with flatmap receive each streamed frame as
            // arg.
            return source.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
        }
        /// <summary>
        /// Continuation for label 3; exp is the head element saved in state and cframe is the saved
        /// incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z156229, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Succeeds with cframe unchanged when exp equals z149749 by equalp, either directly or as
        /// the expression inside a typed expression; any other value fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckKeywordPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z149749) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z149749))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Second pattern of closureid 2: after the functor check for m49916, its argument list
        /// goes to BindSecondArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m49916)) != null) {
                return BindSecondArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument and binds it to z150953, the symbol ExpandBranchOneCore
        /// reads after the first two patterns succeed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150953, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First pattern of closureid 2: checks for a z149927 functor, then matches its argument
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z149927)) != null) {
                return MatchFirstPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly two arguments: the first is skipped without a binding and the second
        /// must match MatchFunctorThird. Example: (a b) steps to (b), which passes the one-element
        /// test; (a) steps to nil and (a b c) leaves a non-nil cdr, so both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!failed) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!failed) {
                return MatchFunctorThird(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks that the second argument is itself an m49916 form, then binds its only argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m49916)) != null) {
                return BindThirdArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds z150953 the same way BindSecondArgument does, so both patterns leave their result
        /// under the same symbol for the single lookup in ExpandBranchOneCore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150953, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument binder for closureid 1, with the same one-element rule as MatchSingleArgument
        /// but binding z156189.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z156189, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 1, as nested conditionals over the value x of z156189. When m52222
        /// applied to (x) is not FALSE, z156177 applied to (x) is returned. Otherwise, when z151063
        /// applied to (x) is not FALSE, x itself is returned. Only when both tests give FALSE does
        /// EvaluateNotCondition run. Each test compares the head of the call's result with
        /// Globals.FALSE by reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandNotCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (object)env.lookupVariable(SymbolCatalog.m52222).apply(env.lookupVariable(SymbolCatalog.z156189).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (object)env.lookupVariable(SymbolCatalog.z151063).apply(env.lookupVariable(SymbolCatalog.z156189).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? EvaluateNotCondition(env, globals) : env.lookupVariable(SymbolCatalog.z156189) : env.lookupVariable(SymbolCatalog.z156177).apply(env.lookupVariable(SymbolCatalog.z156189).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Tries four patterns on the z156189 value in order and falls back to building a new form;
        /// each attempt starts from the same empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolCatalog.z156189).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An m56192 form with the three elements FALSE, z152281, m52098 yields Globals.FALSE.
            bool failed = (object)(result = MatchFalseFunctor(subject, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!failed) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                // The same shape with TRUE as the first element yields Globals.TRUE.
                failed = (object)(result = MatchFunctorBranch(subject, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                } else {
                    // The same shape with any first element binds that element to z156195 and
                    // returns it. Because this also accepts the FALSE and TRUE shapes, it has to
                    // stay after the two literal checks, or those cases would return the matched
                    // element instead of the Globals constants.
                    failed = (object)(result = MatchNegation(subject, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!failed) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                        return env.lookupVariable(SymbolCatalog.z156195);
                    } else {
                        // Fourth pattern: a z149943 form whose first argument is an m49916 form of
                        // one argument (bound to z150953) followed by exactly one more argument
                        // (bound to z156195); each frame then passes through the label-2 test.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable heads = MatchPatternHead(subject, frame, env, globals);
                        ConditionalClosure2 self = this;
                        int label = 2;
                        // Label 2 needs env and globals to evaluate BuildConditionalCall inside
                        // each candidate frame.
                        object[] state = new object[2];
                        state[0] = env;
                        state[1] = globals;
                        // flatmap runs label 2 once per candidate frame, and the result is the
                        // empty stream only when every candidate is rejected.
                        failed = (object)(result = heads.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state))) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!failed) {
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                            // On success, z156185 is applied to the one-element list holding the
                            // z156195 value.
                            return env.lookupVariable(SymbolCatalog.z156185).apply(env.lookupVariable(SymbolCatalog.z156195).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        } else {
                            // Fallback: the environment is extended from the empty frame before
                            // the z149943 and m49916 values are looked up.
                            result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable builder = env.lookupVariable(SymbolCatalog.z149943);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable quoter = env.lookupVariable(SymbolCatalog.m49916);
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
                            // Keywords.m56214 caches the one-element list (z156213): the first
                            // call builds and stores it, and later calls reuse that same object.
                            if ((object)Keywords.m56214 != null) args = Keywords.m56214; else {
                                args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z156213, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                Keywords.m56214 = args;
                            }
                            // Applies the z149943 value to a two-element list: first the result of
                            // applying the m49916 value to (z156213), then the original z156189
                            // value.
                            return builder.apply(quoter.apply(args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z156189).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Used by label 2 with z150953 bound by the fourth pattern; with Y that value, it applies
        /// z156203 to a two-element list. The first element is m56204 applied to (z156205 Y). The
        /// second is FALSE when m56204 applied to (m56208 Y) gives FALSE, and otherwise m56206
        /// applied to (z156207 Y). The conditional operator evaluates only the chosen branch, so
        /// m56206 runs only when the guard is not FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConditionalCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.z156203).apply(env.lookupVariable(SymbolCatalog.m56204).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z156205).crossCons(env.lookupVariable(SymbolCatalog.z150953).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((object)env.lookupVariable(SymbolCatalog.m56204).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m56208).crossCons(env.lookupVariable(SymbolCatalog.z150953).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.m56206).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z156207).crossCons(env.lookupVariable(SymbolCatalog.z150953).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Forwards to MatchFunctorHead with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctorHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks the z149943 functor, then matches its argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z149943)) != null) {
                return ExpandHeadArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first argument with MatchFunctorTail and sends each resulting frame, with
        /// the remaining arguments saved in state, to label 0; an empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = MatchFunctorTail(exp.car, cframe, env, globals);
                ConditionalClosure2 self = this;
                int label = 0;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 0: the remaining arguments must be exactly one element, bound to
        /// z156195. Example: (z149943 (m49916 p) q) ends with z150953 = p and z156195 = q.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z156195, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the first argument to be an m49916 form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m49916)) != null) {
                return BindTailSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the single argument of that m49916 form to z150953.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150953, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Third pattern of EvaluateNotCondition: checks the m56192 functor, then applies the
        /// three-element rule in MatchIfThenElse.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m56192)) != null) {
                return MatchIfThenElse(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Length is checked first so that the two cdr steps cannot run past the end of the list.
        /// The first element is bound to z156195 before the literal checks, but the extended frame
        /// is returned only if both checks pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfThenElse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool check = !(exp.Length() == 3);
            if (!check) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z156195, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The second element must equal z152281 and the third must equal m52098, both by
                // equalp.
                check = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z152281);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    check = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m52098);
                    if (!check) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        return cframe;
                    }
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second pattern of EvaluateNotCondition: the same functor check as MatchNegation with a
        /// stricter argument rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m56192)) != null) {
                return MatchTrueIfThenElse(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same layout as MatchIfThenElse, but the first element must equal Globals.TRUE by equalp
        /// and nothing is bound; success returns cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueIfThenElse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool check = !(exp.Length() == 3);
            if (!check) {
                check = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    check = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z152281);
                    if (!check) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        exp = exp.cdr;
                        check = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m52098);
                        if (!check) {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        } else {
                            return cframe;
                        }
                    }
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First pattern of EvaluateNotCondition: the same functor check, followed by the
        /// FALSE-first argument rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m56192)) != null) {
                return MatchFalseIfThenElse(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same as MatchTrueIfThenElse except that Globals.FALSE is required as the first element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseIfThenElse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool check = !(exp.Length() == 3);
            if (!check) {
                check = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    check = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z152281);
                    if (!check) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        exp = exp.cdr;
                        check = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m52098);
                        if (!check) {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        } else {
                            return cframe;
                        }
                    }
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument binder for closureid 0, with the same one-element rule, binding z156181.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCondition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z156181, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 0; forwards to EvaluateBooleanTest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBooleanTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateBooleanTest(env, globals);
        }
        /// <summary>
        /// Returns FALSE when the z156181 value equals Keywords.m52098 by equalp and TRUE for any
        /// other value, so the result is the inverse of the keyword test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBooleanTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolCatalog.z156181).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (!((object)(result = CheckBooleanKeyword(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
        }
        /// <summary>
        /// Frame-or-empty test whose success or failure is all that EvaluateBooleanTest uses; the
        /// frame itself is discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBooleanKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m52098)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Resumes a continuation created with GenericInternalFunction or GenericPromise. label
        /// selects the step, state holds the values saved when the continuation was built, and arg
        /// is the element the stream delivers, normally a Frame. Labels 0, 2, 4 and 5 extend or
        /// test arg, label 3 ignores arg and uses its saved frame, and label 1 treats arg as a test
        /// value.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test;
            bool flag;
            switch (label) {
            case 5:
                result = BindExpressionFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 4:
                result = ExpandFromCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 3:
                result = BindPatternKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 2:
                // The candidate frame arg is adjoined to the saved environment so that
                // BuildConditionalCall sees its z150953 binding.
                test = BuildConditionalCall(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                flag = !((object)test == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A singleton result is checked directly: the frame survives unless the result
                    // is Globals.FALSE by reference. Example: a TRUE test returns arg as the
                    // single surviving frame; a FALSE test yields no frames for this branch.
                    flag = !test.isSingletonStream();
                    if (!flag) {
                        flag = (object)test == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!flag) {
                            return arg;
                        }
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        // A multi-valued test result is filtered element by element through label
                        // 1, and each non-FALSE element produces the saved frame again, so one
                        // frame can appear more than once.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = test;
                        ConditionalClosure2 self = this;
                        int nextLabel = 1;
                        object[] nextState = new object[1];
                        nextState[0] = arg;
                        return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, nextLabel, nextState));
                    }
                }
                break;
            // A filter step: any arg other than Globals.FALSE lets the stored frame through,
            // and FALSE drops the branch.
            case 1:
                flag = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!flag) {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                result = BindTailArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of the three bodies apply runs: 0, 1 or 2.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; apply and call receive globals on each invocation
        /// instead.
        /// </summary>
        public ConditionalClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid: the binder checks args, and on success its frame is adjoined to
        /// the closure's env from the base class and the body runs. The exp argument is consulted
        /// only when the binder fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            bool flag;
            switch (closureid) {
            case 2:
                frame = MatchSingleArgument(args, env, globals);
                flag = (object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = ExpandBranchOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                }
                break;
            case 1:
                frame = MatchSingleBinding(args, env, globals);
                flag = (object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = ExpandNotCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                }
                break;
            case 0:
                frame = BindCondition(args, env, globals);
                flag = (object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = ExpandBooleanTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                }
                break;
            }
            // On binder failure, an exp that is SymbolCatalog.EndMarker gives the empty stream, a
            // SymbolAtom exp is returned as the result, and any other exp throws
            // OutOfTheLanguageException. Example: calling the closure with two arguments and exp =
            // EndMarker returns theEmptyStream.
            flag = !((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                flag = !((object)exp == (object)SymbolCatalog.EndMarker);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    flag = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!flag) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the closure for a new environment, keeping closureid so the copy runs the same
        /// body; globals is passed as null because the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ConditionalClosure2(closureid, env, null);
        }
    }
}
