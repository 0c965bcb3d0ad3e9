/*
 * Implements a compiled rule closure: apply picks one of four argument shapes by closureid,
 * matches the argument list into a frame of bindings, adjoins that frame to the closure's
 * environment and evaluates a body against it. Matching and evaluation produce lazy streams of
 * frames. No match is signalled by the identical KStream.theEmptyStream object. Alternatives are
 * combined with flatmap and interleave, and deferred steps are packed into GenericInternalFunction
 * or GenericPromise objects that later re-enter through call with a numeric label and a state
 * array. The longest branch scans a list for an element that passes a guard and PatternMatcher,
 * binds the parts before and after it as segments, and DefineAndSolve rebuilds a list from those
 * bindings.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq {
    /// <summary>
    /// Closure value whose behaviour is chosen by closureid at construction. Two label spaces exist
    /// side by side: closureid selects the apply branch, while the label passed to call selects a
    /// deferred continuation. Numbers in one space have no relation to numbers in the other.
    /// </summary>
    [System.Serializable]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Argument matcher for closureid 3. It accepts only a one-element argument list and
        /// evaluates that element starting from the empty PairFrame, so no earlier bindings leak
        /// in. An empty list, or a list of two or more arguments, yields theEmptyStream, which
        /// apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nested condition is true exactly when exp is not nil and exp.cdr is nil, that
            // is, when the list holds exactly one element. For [a] it holds; for [] and [a, b] it
            // fails.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvaluateExpression(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the element to be a compound whose functor is RuleSymbols.m161362.
        /// wfeFunctorCheckExpression returns null on failure and the matching expression on
        /// success. The functor's argument list, the cdr, becomes the list that is scanned element
        /// by element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The check's return value is assigned back to exp, so the cast to Compound on the
            // next line works on the value the check accepted. The null test must come first,
            // since a failed check leaves exp null.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.m161362)) != null) {
                return EvaluateRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the same list twice: once as the scan position and once as the fixed start of the
        /// prefix segment. The prefix therefore begins empty, with start equal to end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans the list for elements that pass EvaluateThenFlatmap. It stops at the first hit and
        /// returns that hit's frames interleaved with a lazy promise to keep scanning from the next
        /// element, so every later hit is still reachable without being computed now. Example with
        /// list [x, y, z]: x fails, so the prefix grows to [x]. Then y succeeds, so the frames bind
        /// the prefix [x] and the rest [z]. The promise later resumes with position [z] and a fresh
        /// prefix [x, y].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The incoming frame is kept before the segment binding is added. The resume promise
            // must start from a frame without this call's prefix binding; otherwise each
            // resumption would stack another z1161363 binding on top of the stale one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame state_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The holder spans from iseg, the list start, up to exp, the current position. On the
            // first entry both are the same list, so the prefix is empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segHolder = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Binds z1161363 to the holder object itself rather than to a snapshot. Later calls to
            // setEnd on the holder therefore change what this binding denotes for any frame built
            // from cframe afterwards.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161363, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segHolder));
            while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Tries the current element. Success is detected only by identity with
                // theEmptyStream, so any other stream counts as a hit even if it later produces
                // nothing.
                if ((object)(result = EvaluateThenFlatmap(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // State saved for label 4 in call, in this order: current position, list
                    // start, frame without the segment binding, environment and globals. call
                    // reads them back by index, so the order must match case 4 there.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1_result = result;
                    QueryClosure f1_closure = this;
                    int f1_closureid = 4;
                    object[] f1_localvars = new object[5];
                    f1_localvars[0] = exp;
                    f1_localvars[1] = iseg;
                    f1_localvars[2] = state_cframe;
                    f1_localvars[3] = env;
                    f1_localvars[4] = globals;
                    // interleave alternates between the frames found here and those from the
                    // deferred rescan. The rescan is forced only when the consumer asks for more,
                    // so later elements are not matched eagerly.
                    return f1_result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)f1_closure, f1_closureid, f1_localvars));
                }
                // Advance to the next element and extend the prefix by one. segHolder is still
                // bound in cframe, so the next attempt sees a prefix that ends just before the new
                // position.
                exp = exp.cdr;
                segHolder.setEnd(exp);
            }
            // The loop only exits when exp is nil, and EvaluateThenFlatmap returns theEmptyStream
            // for nil. Reaching this line therefore means no element of the list matched.
            return EvaluateThenFlatmap(exp, cframe, env, globals);
        }

        /// <summary>
        /// Runs the guard and pattern match on the head element of exp. For each frame produced,
        /// label 3 binds the tail after that element as the rest segment. A nil list gives
        /// theEmptyStream, which is how EvaluateSequence ends.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1_result = EvaluateGuarded(exp.car, cframe, env, globals);
                QueryClosure f1_closure = this;
                int f1_closureid = 3;
                object[] f1_localvars = new object[3];
                // Only the tail after the current element is saved. The element itself is not
                // needed again, because the guard already bound it through BindValue.
                f1_localvars[0] = exp.cdr;
                f1_localvars[1] = env;
                f1_localvars[2] = globals;
                return f1_result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)f1_closure, f1_closureid, f1_localvars));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 3. It is applied to each frame that survived the guard, with exp
        /// being the tail after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds z1161379 to a segment from exp to the end of the list, i.e. everything after the
        /// matched element. For list [x, y, z] with y matched, the segment covers [z]; if the last
        /// element matched, it covers the empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161379, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Negated guard. An element whose functor is m161368 is rejected outright. Any other
        /// element goes on to MatchAndApply and then to BindValue, which binds the element under
        /// m161410.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuarded(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable or_cframe = null;
            // EvaluateTagged is evaluated only to test for a match. Its frame and the z1161385
            // binding it adds are discarded, so the test leaves no trace in the frames that
            // continue.
            if (!((object)EvaluateTagged(exp, cframe, env, globals) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                or_cframe = cframe;
                // The current frame is used directly as a stream and passed through flatmap. Label
                // 2 in call then runs MatchAndApply on it with the saved element.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_result = or_cframe;
                QueryClosure f2_closure = this;
                int f2_closureid = 2;
                object[] f2_localvars = new object[3];
                f2_localvars[0] = exp;
                f2_localvars[1] = env;
                f2_localvars[2] = globals;
                return f2_result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)f2_closure, f2_closureid, f2_localvars));
            }
        }

        /// <summary>
        /// Final step of the guard chain, reached through label 1. It records the element that
        /// passed under m161410 in each frame returned by the pattern match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m161410, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Matches exp against PatternMatcher through the runtime's MatchSchArgs. It then chains a
        /// SchMatcherInternalFunction keyed by z1161289 over the resulting frames. Two separate
        /// PatternMatcher instances are built, one for the initial match and one for the
        /// continuation, both over the same env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndApply(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new PatternMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.z1161289, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new PatternMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp, env));
        }

        /// <summary>
        /// Tests only whether exp is a compound with functor m161368. When it is, BindTaggedSegment
        /// returns a frame rather than theEmptyStream, so EvaluateGuarded rejects the element. Any
        /// other shape returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTagged(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.m161368)) != null) {
                return EvaluateTaggedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The iseg argument of BindTaggedSegment receives the same list, but only exp is used to
        /// build the segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTaggedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindTaggedSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds z1161385 to the whole argument list of the tagged expression, as a segment from
        /// exp to the end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTaggedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161385, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Body for closureid 3, run with an environment that already holds the matched frame. It
        /// first defines m161358 in env and forces all solutions of that definition. Only then does
        /// it read m161358 below, so the definition must stay first. It then rebuilds a list: the
        /// prefix segment z1161363, followed by three constructed items, followed by the rest
        /// segment z1161379. The result is wrapped by the functions looked up under m161362 and
        /// m161350.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.m161358, env.lookupVariable(RuleSymbols.z1161359).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleConstants.m161360).crossCons(env.lookupVariable(RuleSymbols.z1161361).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Each of these lookups reads a value from env. Some are names bound by the matching
            // code: z1161363 holds the prefix segment, while z1161337, m161370 and z1161371 come
            // from PatternMatcher. The others are names resolved elsewhere in the environment
            // chain.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s00 = env.lookupVariable(RuleSymbols.m161350);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s01 = env.lookupVariable(RuleSymbols.m161362);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s02 = env.lookupVariable(RuleSymbols.z1161363);
            // First rebuilt item: the function under m161364 is applied to two nested results that
            // use the freshly defined m161358. These results are built through the functions under
            // z1161365, m161366 and z1161367.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s03 = env.lookupVariable(RuleSymbols.m161364).apply(env.lookupVariable(RuleSymbols.z1161365).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.z1161365).apply(env.lookupVariable(RuleSymbols.m161366).apply(env.lookupVariable(RuleSymbols.m161358).crossCons(env.lookupVariable(RuleSymbols.z1161367).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s04 = env.lookupVariable(RuleSymbols.m161368);
            // Second rebuilt item, computed before the return line. Under m161362 it pairs,
            // through z1161369, a re-creation of the element shape that PatternMatcher took apart
            // (z1161349 over z1161337 and m161346 over m161370) with z1161371. It adds an m161372
            // call over m161346 of m161358 with Globals.TRUE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s05 = env.lookupVariable(RuleSymbols.m161362).apply(env.lookupVariable(RuleSymbols.z1161369).apply(env.lookupVariable(RuleSymbols.z1161349).apply(env.lookupVariable(RuleSymbols.z1161337).crossCons(env.lookupVariable(RuleSymbols.m161346).apply(env.lookupVariable(RuleSymbols.m161370).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.z1161371).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.m161372).apply(env.lookupVariable(RuleSymbols.m161346).apply(env.lookupVariable(RuleSymbols.m161358).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s06 = env.lookupVariable(RuleSymbols.z1161373);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s07 = env.lookupVariable(RuleSymbols.m161374);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s08 = env.lookupVariable(RuleSymbols.z1161375);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s09 = env.lookupVariable(RuleSymbols.m161376);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound s0A;
            // Lazily builds the one-element list holding constant z1161377 and stores it back in
            // RuleConstants.m161378. Later calls reuse the same list instead of allocating a new
            // one.
            if ((object)RuleConstants.m161378 != null) s0A = RuleConstants.m161378; else {
                s0A = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleConstants.z1161377, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                RuleConstants.m161378 = s0A;
            }

            // crossAppend splices the prefix segment in front. crossCons then adds s03 and the s04
            // form, which nests s05 with a chain through s06 to s09 that includes m161298 and an
            // m161362 call using Globals.FALSE. The next item is an m161288 call over z1161289 and
            // m161346 of m161358. Last, z1161379's segment is appended. Each apply receives null
            // for its second argument and the current globals.
            return s00.apply(s01.apply(s02.crossAppend(s03.crossCons(s04.apply(s05.crossCons(s06.apply(s07.apply(s08.apply(s09.apply(s0A, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleConstants.m161298).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.m161362).apply(env.lookupVariable(RuleSymbols.m161372).apply(env.lookupVariable(RuleSymbols.m161346).apply(env.lookupVariable(RuleSymbols.m161358).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.m161288).apply(env.lookupVariable(RuleSymbols.z1161289).crossCons(env.lookupVariable(RuleSymbols.m161346).apply(env.lookupVariable(RuleSymbols.m161358).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.z1161379).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Argument matcher for closureid 2. It accepts exactly one argument and binds it to
        /// m161352 in a new frame; any other count yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m161352, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 2. It returns the value bound by MatchSingle, so a call with the
        /// single argument a evaluates to a.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.m161352);
        }

        /// <summary>
        /// Argument matcher for closureid 1. It requires exactly three arguments: the first is
        /// bound to z1161337, the second to m161338, and the third must satisfy ValueMatcher.
        /// Example: arguments [A, B, C] match only when C is a compound with functor z1161349 whose
        /// arguments are a value equalp to A and a compound with functor m161346 holding just
        /// m161298.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each step checks for nil before reading car, so too short a list returns
            // theEmptyStream before any read past the end.
            bool _b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!_b) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161337, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            _b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!_b) {
                // At this point one element has been consumed; the second is bound under m161338,
                // the name BuildTripleResult reads.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m161338, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The third element must also be the last. A fourth argument makes exp.cdr non-nil and
            // rejects the call.
            _b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!_b) {
                // The frame passed in already holds z1161337. ValueMatcher reads that binding to
                // compare against the third argument's first field, so these bindings must be
                // added before this call. As in MatchAndApply, two matcher instances are built,
                // one for the match and one for the continuation.
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new ValueMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.z1161289, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new ValueMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, env));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 1. It applies the function under z1161279 to a one-element list. That
        /// element is the result of applying the function under m161288 to the list [value of
        /// z1161289, second argument]. The first and third arguments are not used here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTripleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.z1161279).apply(env.lookupVariable(RuleSymbols.m161288).apply(env.lookupVariable(RuleSymbols.z1161289).crossCons(env.lookupVariable(RuleSymbols.m161338).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Argument matcher for closureid 0. It checks the length up front, so the three car reads
        /// that follow are always on non-nil cells. It binds the three arguments in order to
        /// z1161337, m161338 and m161282. Lists of length two or four yield theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161337, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m161338, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m161282, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 0. It returns the third argument bound by MatchThreeArguments, so
        /// arguments [a, b, c] give c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.m161282);
        }

        /// <summary>
        /// Re-entry point for deferred work created in this class. The label chooses the
        /// continuation, state holds the values saved when it was created, and arg carries the
        /// frame or frames produced so far. Each label's index layout must match the array filled
        /// at the site that uses that label.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
            switch (label) {
            // Label 5 is used by apply's closureid 3 branch when exp is m161306. It adjoins the
            // head frame of arg to the closure's own env field and runs DefineAndSolve there;
            // state[0] holds globals.
            case 5:
                // The adjoined environment passes through the static field
                // InternalFunction.addjoinresult and is read back immediately on the next line.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                __result = DefineAndSolve(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Label 4 resumes EvaluateSequence one element further on, using the list start and
            // the frame without the segment binding that EvaluateSequence saved.
            case 4:
                __result = EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // Label 3 receives a frame that passed the guard and binds the rest-of-list segment
            // onto it.
            case 3:
                __result = EvaluateSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 2 runs the pattern match on the saved element, then chains label 1 over every
            // resulting frame so that each one also records the element.
            case 2:
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1_result = MatchAndApply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                QueryClosure f1_closure = this;
                int f1_closureid = 1;
                object[] f1_localvars = new object[3];
                f1_localvars[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
                // The environment saved for label 1 is the closure's env field, not state[1].
                f1_localvars[1] = env;
                f1_localvars[2] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[2];
                __result = f1_result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)f1_closure, f1_closureid, f1_localvars));
                break;
            case 1:
                __result = BindValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 0 is used by apply's closureid 1 branch when exp is m161306, the per-frame
            // counterpart of label 5 that runs BuildTripleResult.
            case 0:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                __result = BuildTripleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            }
            return __result;
        }

        /// <summary>
        /// Selects which argument shape and body apply uses: 0 returns the third of three
        /// arguments, 1 checks three arguments with ValueMatcher and builds a result, 2 returns a
        /// single argument, and 3 runs the list scan and DefineAndSolve. getcopy carries it over to
        /// copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals parameter is not stored. Each apply and continuation receives globals as an
        /// argument instead.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Matches args according to closureid, then evaluates the body in env adjoined with the
        /// matched frame. For branches 3 and 1, when exp is the identical object
        /// RuleSymbols.m161306, every matched frame is sent through a lazy flatmap. Otherwise only
        /// the head frame is used. Branches 2 and 0 always use the head frame only.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            bool _b;
            object[] f1_localvars;
            switch (closureid) {
            // Branch 3 starts EvaluateFirstExpression from an empty frame. Its result can hold
            // several frames, one for each element of the scanned list that passed the guard and
            // pattern.
            case 3:
                matched = EvaluateFirstExpression(args, env, globals);
                _b = (object)matched == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!_b) {
                    // Identity comparison: exp must be that exact symbol object for the all-frames
                    // path below to be chosen.
                    _b = (object)exp == (object)RuleSymbols.m161306;
                    if (!_b) {
                        // Only the first matched frame is used. Later frames in the interleaved
                        // stream are never forced on this path.
                        result = DefineAndSolve(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
                    } else {
                        // Each matched frame is handed to label 5 in call, which runs
                        // DefineAndSolve separately for that frame. The results form one stream.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1_result = matched;
                        QueryClosure f1_closure = this;
                        int f1_closureid = 5;
                        f1_localvars = new object[1];
                        f1_localvars[0] = globals;
                        result = f1_result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)f1_closure, f1_closureid, f1_localvars));
                    }
                }
                break;
            // Branch 2 needs no m161306 test, because MatchSingle yields at most one frame.
            case 2:
                matched = MatchSingle(args, env, globals);
                _b = (object)matched == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!_b) {
                    result = LookupSingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
                }
                break;
            // Branch 1 mirrors branch 3, with MatchTriple for matching and BuildTripleResult as
            // the body, using label 0 for the per-frame path.
            case 1:
                matched = MatchTriple(args, env, globals);
                _b = (object)matched == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!_b) {
                    _b = (object)exp == (object)RuleSymbols.m161306;
                    if (!_b) {
                        result = BuildTripleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_result = matched;
                        QueryClosure f2_closure = this;
                        int f2_closureid = 0;
                        // The array variable declared for branch 3 is reused here. A fresh array
                        // is still allocated, so the two branches share no state.
                        f1_localvars = new object[1];
                        f1_localvars[0] = globals;
                        result = f2_result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)f2_closure, f2_closureid, f1_localvars));
                    }
                }
                break;
            // Branch 0, like branch 2, produces a single frame from the direct bindings, so the
            // head is all there is.
            case 0:
                matched = MatchThreeArguments(args, env, globals);
                _b = (object)matched == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!_b) {
                    result = LookupThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
                }
                break;
            }
            // Fallback when no argument shape matched. If exp is m161306, the result is
            // theEmptyStream. Otherwise, if exp is a SymbolAtom, it is returned unchanged; any
            // other exp throws OutOfTheLanguageException. With a closureid outside 0 to 3, matched
            // stays null, this block is skipped, and apply returns null.
            _b = !((object)matched == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!_b) {
                _b = !((object)exp == (object)RuleSymbols.m161306);
                if (!_b) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A symbol exp is handed back as the result itself, so the caller receives the
                    // symbol instead of a stream of results.
                    _b = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!_b) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Copies keep the same closureid but bind to the given environment. The constructor
        /// ignores its globals parameter, so passing null loses nothing.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure(closureid, env, null);
        }

        /// <summary>
        /// Matcher for the pattern (z1161409 E R). Here E is a compound with functor z1161349 and
        /// exactly two arguments: A, and an m161346 form holding exactly one value C, where C must
        /// equal constant z1161393 or constant m161394. A successful match binds A to z1161337, C
        /// to m161370 and R to z1161371. These are the names DefineAndSolve reads back. A wrong
        /// functor or argument count at any level yields theEmptyStream.
        /// </summary>
        [System.Serializable]
        public class PatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public PatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }

            /// <summary>
            /// Checks the outer functor z1161409. Its argument list must then hold the element
            /// pattern followed by exactly one further value.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.z1161409)) != null) {
                    return MatchPatternList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Matches the first argument as the element pattern. For every frame that produces,
            /// label 2 checks that exactly one argument remains and binds it. An empty argument
            /// list yields theEmptyStream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1_result = MatchElement(exp.car, cframe, env, globals);
                    QueryClosure.PatternMatcher f1_closure = this;
                    int f1_closureid = 2;
                    object[] f1_localvars = new object[3];
                    // Only the remaining arguments are saved, since the first has already been
                    // consumed by MatchElement.
                    f1_localvars[0] = exp.cdr;
                    f1_localvars[1] = env;
                    f1_localvars[2] = globals;
                    return f1_result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)f1_closure, f1_closureid, f1_localvars));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Reached through label 2. It accepts exactly one remaining argument and binds it to
            /// z1161371; zero or more than one remaining argument gives theEmptyStream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161371, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The element must have functor z1161349; its arguments are then checked by
            /// MatchTwoElements.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.z1161349)) != null) {
                    return MatchTwoElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Binds the first of exactly two arguments to z1161337 and matches the second as an
            /// m161346 form. One argument, or three or more, gives theEmptyStream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                bool _b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!_b) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161337, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // True when nothing is left or more than one item is left. Passing requires
                // exactly one remaining argument, which makes two arguments in total.
                _b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!_b) {
                    return MatchNested(exp.car, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The second argument must have functor m161346; its own arguments go to MatchTail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNested(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.m161346)) != null) {
                    return MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The m161346 form must hold exactly one value. That value is passed on to the
            /// constant test and then bound.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    return MatchAndChain(exp.car, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Tests the value against the two accepted constants, then binds it under m161370
            /// through label 1 in every frame that passed.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable or_cframe = null;
                or_cframe = MatchInterleaved(exp, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1_result = or_cframe;
                QueryClosure.PatternMatcher f1_closure = this;
                int f1_closureid = 1;
                object[] f1_localvars = new object[3];
                f1_localvars[0] = exp;
                f1_localvars[1] = env;
                f1_localvars[2] = globals;
                return f1_result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)f1_closure, f1_closureid, f1_localvars));
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m161370, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
                return cframe;
            }

            /// <summary>
            /// Produces the frame once for each constant the value equals. The comparison with
            /// z1161393 happens now; the one with m161394 is deferred as a promise and interleaved
            /// behind it. If the value were equalp to both, two identical frames would continue.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame state_cframe = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable or_cframe = null;
                or_cframe = MatchEqualsSecond(exp, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1_result = or_cframe;
                QueryClosure.PatternMatcher f1_closure = this;
                int f1_closureid = 0;
                object[] f1_localvars = new object[4];
                f1_localvars[0] = exp;
                // The promise keeps the frame as it was on entry, so the deferred test adds
                // nothing to what the first test saw.
                f1_localvars[1] = state_cframe;
                f1_localvars[2] = env;
                f1_localvars[3] = globals;
                return f1_result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)f1_closure, f1_closureid, f1_localvars));
            }

            /// <summary>
            /// Reached through label 0. It returns the frame unchanged when exp is equalp to
            /// m161394, and theEmptyStream otherwise.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleConstants.m161394)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                return cframe;
            }

            /// <summary>
            /// Returns the frame unchanged when exp is equalp to z1161393, and theEmptyStream
            /// otherwise. It adds no bindings.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleConstants.z1161393)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                return cframe;
            }

            /// <summary>
            /// Re-entry for PatternMatcher's own deferred steps. Label 2 binds the trailing
            /// argument, label 1 binds the tested value, and label 0 runs the second constant test.
            /// Label 0 takes its frame from the saved state rather than from arg, because it comes
            /// from a promise and not from a flatmap.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
                switch (label) {
                case 2:
                    __result = MatchSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    __result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    __result = MatchEqualsMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                }
                return __result;
            }

            /// <summary>
            /// Entry point the runtime matcher calls. It starts at the outer functor check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchExpression(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Checks, without adding bindings, that a value has the shape (z1161349 X (m161346 K)). X
        /// must be equalp to the value already bound to z1161337 in the frame, and K must be equalp
        /// to constant m161298. On success the incoming frame is returned as is; otherwise the
        /// result is theEmptyStream.
        /// </summary>
        [System.Serializable]
        public class ValueMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public ValueMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }

            /// <summary>
            /// The value must have functor z1161349; its argument list is checked by
            /// MatchArgumentList.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.z1161349)) != null) {
                    return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Precondition: the frame must already bind z1161337, since getBinding is read
                // without a guard. MatchTriple adds that binding before invoking this matcher. An
                // empty list, or a first argument not equalp to the bound value, rejects the
                // match.
                bool _b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(RuleSymbols.z1161337).firstValue().equalp(exp.car);
                if (!_b) {
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // After the first argument, exactly one argument must remain, so the value has two
                // arguments in total.
                _b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!_b) {
                    return MatchOperand(exp.car, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The second argument must be an m161346 form; its contents are checked by
            /// MatchEmptyTail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.m161346)) != null) {
                    return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Accepts only when the m161346 form holds exactly one item and that item is
                // equalp to m161298. An empty form, an extra item or a different value gives
                // theEmptyStream.
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleConstants.m161298))) {
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Entry point the runtime matcher calls. It starts at the z1161349 functor check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchHeadExpression(exp, cframe, env, globals);
            }
        }
    }
}
