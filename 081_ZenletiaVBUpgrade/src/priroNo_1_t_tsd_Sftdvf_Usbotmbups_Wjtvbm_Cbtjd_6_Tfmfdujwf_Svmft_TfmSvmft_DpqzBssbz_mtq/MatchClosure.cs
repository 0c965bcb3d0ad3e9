/*
 * Implements four rewrite rules as one closure type: apply picks a rule by closureid, matches the
 * argument list into a lazy stream of binding frames, and builds a result by looking up functions
 * in the environment extended with a frame, then applying them to lists made from the bound
 * values. Matching runs in continuation style: steps are chained with flatmap and interleave, and
 * each deferred step is a GenericInternalFunction or GenericPromise holding an integer label and a
 * state array, which the owning class's call method sends back to the right method. Segment
 * matchers bind a mutable SegmentAtom and widen it with setEnd as they walk a list, so each split
 * point is tried lazily. The nested SchMatcherFunc classes are element tests passed to
 * MatchSchArgs, and two of them are used negatively, where a non-empty result makes the enclosing
 * step fail. Failed steps return KStream.theEmptyStream, which apply turns into an empty stream,
 * the unchanged symbol, or an exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpqzBssbz_mtq {

    /// <summary>
    /// A closure whose behaviour is fixed by closureid; each instance keeps the Environment given
    /// to the base constructor as env, and apply and call layer matched frames over it.
    /// </summary>
    [System.Serializable]
    public class MatchClosure : ClosureAtom {
        /// <summary>
        /// Rule selector read by apply's switch, which has cases for 0 through 3; getcopy carries
        /// it over to the copy.
        /// </summary>
        public int closureid = (int) 0;

        /// <summary>
        /// globals is accepted but neither stored nor read here, so callers such as getcopy can
        /// pass null.
        /// </summary>
        public MatchClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. Each case first matches args into a stream of
        /// frames. When that stream is non-empty and exp is not Keywords.m194046, only the first
        /// frame is used and one result is built. When exp equals m194046, every frame is
        /// flatmapped through call with that rule's label, giving a stream of results. Case 2 is
        /// the exception: it always uses just the first frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable val = null;

            // Compared by reference with the shared empty-stream singleton, so every matcher must
            // return that exact object to signal failure.
            Flowable __step1_result = null;
            switch(closureid) {
            case 2:
                // Rule 2 takes exactly one argument. Its builder also reads z1194075, which this
                // step does not bind, so that value must come from the closure's own env.
                __step1_result = ExtractSingleBinding(args, env, globals);
                if ((__step1_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // getHead yields the first frame; adjoin layers it over env so the builder can
                    // look up both the matched names and the functions it applies.
                    val = BuildBindingList(env.adjoin((Frame) (__step1_result.getHead())), globals);
                }
                break;
            case 3:
                // Rule 3 needs two arguments, the second a z1194109 form split around one element;
                // see EvaluateSingleArgument.
                __step1_result = EvaluateSingleArgument(args, env, globals);
                if ((__step1_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((exp != Keywords.m194046)) {
                        val = BuildResultList(env.adjoin((Frame) (__step1_result.getHead())), globals);
                        } else {
                        // Label 8 in call repeats the adjoin-and-build step for every frame in the
                        // stream.
                        val = __step1_result.flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 8, new object[] { globals }));
                    }
                }
                break;
            case 1:
                // Rule 1 needs two arguments, the second checked both as a z1194109 segment
                // pattern and as a general form.
                __step1_result = MatchArgumentList(args, env, globals);
                if ((__step1_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((exp != Keywords.m194046)) {
                        val = BuildGuardedResult(env.adjoin((Frame) (__step1_result.getHead())), globals);
                        } else {
                        // Label 3 in call builds the guarded result for each frame.
                        val = __step1_result.flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 3, new object[] { globals }));
                    }
                }
                break;
            case 0:
                // Rule 0 needs two arguments, the second rejected by RepeatedSegmentMatcher and
                // accepted by ChoiceMatcher.
                __step1_result = MatchPairArgs(args, env, globals);
                if ((__step1_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((exp != Keywords.m194046)) {
                        val = BuildNestedResult(env.adjoin((Frame) (__step1_result.getHead())), globals);
                        } else {
                        // Label 1 in call builds the nested result for each frame.
                        val = __step1_result.flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 1, new object[] { globals }));
                    }
                }
                break;
            }
            // On no match there are three outcomes. In m194046 mode the result is the empty
            // stream. Otherwise a SymbolAtom in exp is returned unchanged as the fallback value,
            // and any other exp raises OutOfTheLanguageException.
            if ((__step1_result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Keywords.m194046)) {
                    val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                    if ((exp is SymbolAtom)) {
                        val = exp;
                        } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Makes the same rule over another environment. The constructor ignores globals, so
        /// passing null changes nothing.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) { return new MatchClosure(closureid, env, null); }

        /// <summary>
        /// First step of rule 3. args must hold exactly two elements. The first is bound to
        /// z1194075 in a fresh frame and the second goes to MatchFunctorBody. For (a f) the frame
        /// starts as z1194075 = a. An empty list, or one with one or three elements, yields the
        /// empty stream.
        /// </summary>
        public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;

            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Keywords.z1194075, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                return MatchFunctorBody(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is a form headed by z1194109; only
        /// then is its operand list (the cdr) passed on to the segment search.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1194109)) != null)) {
                return MatchBodySegments(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the search with both the segment start and the current position at the head of
        /// the operand list.
        /// </summary>
        public Flowable MatchBodySegments(Compound exp, Frame cframe, Environment env, Globals globals) { return MatchSegmentGroup(exp, exp, cframe, env, globals); }

        /// <summary>
        /// Tries each position of the list as the split point. The elements before that position
        /// are bound to m194106 as a SegmentAtom from iseg to exp, and the element at it must pass
        /// MatchHeadThenRest. At the first position that yields frames, it returns those frames
        /// interleaved with a promise (label 7) that resumes one element further on, so later
        /// splits come lazily and alternate with earlier ones. For (p q r) it tries p with an empty
        /// segment, then q with segment (p), then r with segment (p q).
        /// </summary>
        public Flowable MatchSegmentGroup(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Kept without the m194106 binding, so the resumed search adds its own fresh segment
            // binding instead of stacking a second one.
            Frame startFrame = cframe;
            Flowable tmp = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);

            // The binding holds the same SegmentAtom that setEnd widens below, so a frame built in
            // this loop sees the current extent. The method returns as soon as a split succeeds,
            // so that segment is not changed afterwards.
            cframe = cframe.addBinding(new Binding(Keywords.m194106, segment));
            while ((exp != Compound.nil)) {
                if ((tmp = MatchHeadThenRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return tmp.interleave(new GenericPromise((DelayedCallInterface) this, (int) 7, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only after every position failed. exp is nil by now, so MatchHeadThenRest
            // yields the empty stream.
            return MatchHeadThenRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at the split point with MatchElementWithArgs. For each frame it
        /// produces, label 6 continues with the elements after it through MatchSegmentChainEntry. A
        /// nil list has no element to split at and fails.
        /// </summary>
        public Flowable MatchHeadThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchElementWithArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 6, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the trailing segment empty at the position just after the split element.
        /// </summary>
        public Flowable MatchSegmentChainEntry(Compound exp, Frame cframe, Environment env, Globals globals) { return MatchSegmentChain(exp, exp, cframe, env, globals); }

        /// <summary>
        /// Binds m194096 to a SegmentAtom that grows to cover the rest of the list. Each remaining
        /// element must give a non-empty result from MatchSingleElement. The first element that
        /// gives the empty stream ends the search with failure, because CheckEndOfList rejects a
        /// non-nil position. When all elements pass, setEnd has widened the segment to the end of
        /// the list and the frame carrying it is returned.
        /// </summary>
        public Flowable MatchSegmentChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable tmp = null;
            // currentFrame is threaded through the element checks, while cframe holds the m194096
            // binding and is the frame this method returns.
            Frame currentFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(Keywords.m194096, segment));
            while ((exp != Compound.nil)) {
                if ((tmp = MatchSingleElement(exp.car, currentFrame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return CheckEndOfList(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // A single-frame result is carried on inside the loop. Several frames fork the
                // walk: each fork resumes through label 5 at the next element with a fresh segment
                // starting at iseg.
                if (tmp.isSingletonStream()) {
                    currentFrame = (Frame) (tmp.getHead());
                } else {
                    return tmp.flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 5, new object[] { exp, iseg, env, globals }));
                }
                segment.setEnd(exp);
            }
            return CheckEndOfList(exp, cframe, env, globals);
        }

        /// <summary>
        /// A negative test. It fails when the element satisfies SingleValueMatcher, run through
        /// MatchSchArgs and the SchMatcherInternalFunction tagged m194094. Otherwise it returns
        /// cframe unchanged. So any trailing element that SingleValueMatcher accepts makes rule 3's
        /// split fail.
        /// </summary>
        public Flowable MatchSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.SingleValueMatcher(env), (SchMatcherFuncList) null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Keywords.m194094, new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.SingleValueMatcher(env), (SchMatcherFuncList) null), exp, env)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }

        /// <summary>
        /// Succeeds with cframe only when the whole list has been consumed.
        /// </summary>
        public Flowable CheckEndOfList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tests the split element with TypedPairMatcher, through MatchSchArgs and the
        /// SchMatcherInternalFunction tagged m194110. For each frame that comes out, label 4 binds
        /// the element itself to z1194193.
        /// </summary>
        public Flowable MatchElementWithArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matched = new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.TypedPairMatcher(env), (SchMatcherFuncList) null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Keywords.m194110, new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.TypedPairMatcher(env), (SchMatcherFuncList) null), exp, env));

            return matched.flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 4, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Records the matched split element under z1194193 for BuildResultList.
        /// </summary>
        public Flowable AddBindingFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Keywords.z1194193, exp));
            return cframe;
        }

        /// <summary>
        /// Result of rule 3. Looks up z1194109 in env and applies it to a list assembled with
        /// crossAppend and crossCons from three pieces, in order. The first piece is the m194106
        /// segment. The second is the value of applying m194068 to (z1194075 value, z1194193
        /// value). The third is the m194096 segment. For (p q r) split at q with a bound to
        /// z1194075, the pieces are p, then m194068 applied to (a q), then r.
        /// </summary>
        public Flowable BuildResultList(Environment env, Globals globals) {
            return env.lookupVariable(Keywords.z1194109).apply(env.lookupVariable(Keywords.m194106).crossAppend(env.lookupVariable(Keywords.m194068).apply(env.lookupVariable(Keywords.z1194075).crossCons(env.lookupVariable(Keywords.z1194193).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(Keywords.m194096).crossAppend((Flowable) Compound.nil))), (Flowable) null, globals);
        }

        /// <summary>
        /// First step of rule 1, with the same shape as rule 3's: exactly two arguments, the first
        /// bound to z1194075, the second matched further.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;

            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Keywords.z1194075, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                return MatchArgumentElement(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the second argument to satisfy SegmentPatternMatcher, through MatchSchArgs with
        /// tag m194110. Each resulting frame continues through label 2 into MatchSexpElement, which
        /// inspects the same expression again, this time as a general form.
        /// </summary>
        public Flowable MatchArgumentElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matched = new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.SegmentPatternMatcher(env), (SchMatcherFuncList) null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Keywords.m194110, new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.SegmentPatternMatcher(env), (SchMatcherFuncList) null), exp, env));

            return matched.flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 2, new object[] { exp, env, globals }));
        }

        public Flowable MatchSexpElement(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchWellFormedExpression(exp, cframe, env, globals); }

        /// <summary>
        /// wfeCheckExpression returning null fails the match; any other result is cast to Compound
        /// and split into head and rest.
        /// </summary>
        public Flowable MatchWellFormedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeCheckExpression(exp)) != null)) {
                return MatchFormBody((Compound) exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits a non-empty form into head and rest. The head must not be the z1194109 keyword,
        /// either bare or as the inner expression of a typed expression, and is bound to m194034.
        /// The rest is bound whole to z1194153. An empty form fails.
        /// </summary>
        public Flowable MatchFormBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // MatchKeywordMarker succeeds only for a z1194109 head, so a non-empty result here
                // rejects the form.
                if ((MatchKeywordMarker(exp.car, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Keywords.m194034, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds z1194153 to a SegmentAtom from exp to nil, which covers the entire remaining list;
        /// iseg is not read.
        /// </summary>
        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(Keywords.z1194153, new SegmentAtom(exp, (Compound) Compound.nil))); }

        /// <summary>
        /// Accepts exp when it equals z1194109 by equalp, or when it is a typed expression whose
        /// inner expression does; otherwise it fails.
        /// </summary>
        public Flowable MatchKeywordMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(Keywords.z1194109) || (exp.typedExpressionp() && exp.getExpression().equalp(Keywords.z1194109)))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Result of rule 1, built in two steps. First it applies the z1194023 function to (m194034
        /// value, env.optimize() taken as an Sexp). Then it applies that result to a list built
        /// from z1194029 applied to (a new rule-2 MatchClosure over env, z1194153 value), passed
        /// through crossAppend with nil. The new closure captures env, which holds rule 1's
        /// z1194075 binding, so rule 2 can read that binding later.
        /// </summary>
        public Flowable BuildGuardedResult(Environment env, Globals globals) {
            return env.lookupVariable(Keywords.z1194023).apply(env.lookupVariable(Keywords.m194034).crossCons(((Sexp) env.optimize()).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).apply(env.lookupVariable(Keywords.z1194029).apply(new MatchClosure(2, env, globals).crossCons(env.lookupVariable(Keywords.z1194153).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals);
        }

        /// <summary>
        /// Rule 2's step: exactly one argument, bound to m194024 in a fresh frame. Zero or several
        /// arguments fail.
        /// </summary>
        public Flowable ExtractSingleBinding(Compound exp, Environment env, Globals globals) {
            Frame bindings = PairFrame.nil;

            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                bindings = bindings.addBinding(new Binding(Keywords.m194024, exp.car));
                return bindings;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the m194068 function to (z1194075 value, m194024 value). Rule 2's own frame
        /// binds only m194024, so z1194075 is found in the closure's env. For closures made by
        /// BuildGuardedResult, that env carries rule 1's binding.
        /// </summary>
        public Flowable BuildBindingList(Environment env, Globals globals) {
            return env.lookupVariable(Keywords.m194068).apply(env.lookupVariable(Keywords.z1194075).crossCons(env.lookupVariable(Keywords.m194024).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
        }

        /// <summary>
        /// First step of rule 0: exactly two arguments, the first bound to z1194075.
        /// </summary>
        public Flowable MatchPairArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;

            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Keywords.z1194075, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                return MatchPairElement(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs a negative test first: if the second argument satisfies RepeatedSegmentMatcher, the
        /// rule fails. Otherwise the current frame continues through label 0 into
        /// MatchArgumentsWith, which matches the same expression against ChoiceMatcher.
        /// </summary>
        public Flowable MatchPairElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.RepeatedSegmentMatcher(env), (SchMatcherFuncList) null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Keywords.m194110, new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.RepeatedSegmentMatcher(env), (SchMatcherFuncList) null), exp, env)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                Flowable result = cframe;

                return result.flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 0, new object[] { exp, env, globals }));
            }
        }

        /// <summary>
        /// Runs ChoiceMatcher through MatchSchArgs and the SchMatcherInternalFunction tagged
        /// m194078. m194078 is also the name BuildNestedResult looks up in the adjoined frame and
        /// env.
        /// </summary>
        public Flowable MatchArgumentsWith(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.ChoiceMatcher(env), (SchMatcherFuncList) null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Keywords.m194078, new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.ChoiceMatcher(env), (SchMatcherFuncList) null), exp, env));
        }

        /// <summary>
        /// Result of rule 0. Applies z1194077 to a two-element list: the m194078 value, and the
        /// result of applying m194054 to a list holding the z1194075 value.
        /// </summary>
        public Flowable BuildNestedResult(Environment env, Globals globals) {
            return env.lookupVariable(Keywords.z1194077).apply(env.lookupVariable(Keywords.m194078).crossCons(env.lookupVariable(Keywords.m194054).apply(env.lookupVariable(Keywords.z1194075).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
        }

        /// <summary>
        /// Resumes deferred steps. Each label belongs to one GenericInternalFunction or
        /// GenericPromise created in this class, and state holds the values saved there, in the
        /// same order. arg0 is the stream element handed over by flatmap; promises do not read it.
        /// Labels 1, 3 and 8 build per-frame results for apply. Label 7 resumes the split search, 6
        /// and 5 continue the trailing segment, 4 records the split element, and 2 and 0 continue
        /// rules 1 and 0.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg0) {
            Flowable val = null;

            switch(label) {
            case 8:
                // The adjoined environment is stored in the static InternalFunction.addjoinresult
                // member and then used. The base is this closure's own env, as in apply.
                InternalFunction.addjoinresult = env.adjoin((Frame) (arg0.getHead()));
                val = BuildResultList(InternalFunction.addjoinresult, (Globals) (state[0]));
                break;
            case 7:
                // Promise from MatchSegmentGroup: restarts from the saved frame one element past
                // the previous split, keeping the original segment start.
                val = MatchSegmentGroup(((Compound) (state[0])).cdr, ((Compound) (state[1])), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
                break;
            case 6:
                // arg0 is a frame from MatchElementWithArgs; state[0] is the list after the split
                // element.
                val = MatchSegmentChainEntry((Compound) (state[0]), (Frame) (arg0), (Environment) (state[1]), (Globals) (state[2]));
                break;
            case 5:
                // A fork from MatchSegmentChain: resumes at the saved position with a fresh
                // segment from iseg over this frame.
                val = MatchSegmentChain((Compound) (state[0]), (Compound) (state[1]), (Frame) (arg0), (Environment) (state[2]), (Globals) (state[3]));
                break;
            case 4:
                // arg0 is a frame accepted by TypedPairMatcher; state[0] is the split element it
                // tested.
                val = AddBindingFrame((Sexp) (state[0]), (Frame) (arg0), (Environment) (state[1]), (Globals) (state[2]));
                break;
            case 3:
                InternalFunction.addjoinresult = env.adjoin((Frame) (arg0.getHead()));
                val = BuildGuardedResult(InternalFunction.addjoinresult, (Globals) (state[0]));
                break;
            case 2:
                // Continues rule 1 with a frame accepted by SegmentPatternMatcher.
                val = MatchSexpElement((Sexp) (state[0]), (Frame) (arg0), (Environment) (state[1]), (Globals) (state[2]));
                break;
            case 1:
                InternalFunction.addjoinresult = env.adjoin((Frame) (arg0.getHead()));
                val = BuildNestedResult(InternalFunction.addjoinresult, (Globals) (state[0]));
                break;
            case 0:
                // Continues rule 0 with the frame that passed the RepeatedSegmentMatcher negative
                // test.
                val = MatchArgumentsWith((Sexp) (state[0]), (Frame) (arg0), (Environment) (state[1]), (Globals) (state[2]));
                break;
            }
            return val;
        }

        /// <summary>
        /// Element test used negatively by MatchSingleElement. It accepts a form (m194054 v) where
        /// v equals, by equalp, the first value bound to z1194075 in cframe, and returns cframe
        /// unchanged without adding bindings.
        /// </summary>
        [System.Serializable]
        public class SingleValueMatcher : SchMatcherFunc {
            private Environment env = null;

            public SingleValueMatcher(Environment e) {
                this.env = e;
            }

            public Flowable MatchValueExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                // Only a form headed by m194054 goes on; its operand list is checked next.
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m194054)) != null)) {
                    return MatchSingleValue(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
                // Fails for a form with no operand, with more than one operand, or with an operand
                // not equal to the z1194075 value that the rule's first step placed in the frame.
                if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) || !cframe.getBinding(Keywords.z1194075).firstValue().equalp(exp.car))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                    return cframe;
                }
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchValueExpression(exp, cframe, env, globals); }
        }

        /// <summary>
        /// Test for rule 3's split element. It accepts (z1194093 t (m194054 v)), where t is of type
        /// m194088 per AMHelper.isType and v equals the z1194075 value in cframe. It returns cframe
        /// unchanged.
        /// </summary>
        [System.Serializable]
        public class TypedPairMatcher : SchMatcherFunc {
            private Environment env = null;

            public TypedPairMatcher(Environment e) {
                this.env = e;
            }

            public Flowable MatchTypedPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1194093)) != null)) {
                    return MatchTypedArgs(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires exactly two operands after the functor. The first is type-checked before
            /// the length of the rest is checked, so a wrong type fails whatever the operand count.
            /// </summary>
            public Flowable MatchTypedArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    if ((!AMHelper.isType(Keywords.m194088, exp.car, env, globals))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                    return MatchTypedElement(exp.car, cframe, env, globals);
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchTypedElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
                // The second operand must itself be a form headed by m194054.
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m194054)) != null)) {
                    return MatchTypedTail(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchTypedTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                // Same single-operand equality check as SingleValueMatcher.
                if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) || !cframe.getBinding(Keywords.z1194075).firstValue().equalp(exp.car))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                    return cframe;
                }
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchTypedPattern(exp, cframe, env, globals); }
        }

        /// <summary>
        /// The same typed-form test as TypedPairMatcher; SegmentPatternMatcher uses it for its
        /// split element.
        /// </summary>
        [System.Serializable]
        public class TypedArgMatcher : SchMatcherFunc {
            private Environment env = null;

            public TypedArgMatcher(Environment e) {
                this.env = e;
            }

            public Flowable MatchTypedArgEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1194093)) != null)) {
                    return MatchTypedArgList(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchTypedArgList(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    // The type check on the first operand comes before the operand count is known.
                    if ((!AMHelper.isType(Keywords.m194088, exp.car, env, globals))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                    return MatchTypedArgElement(exp.car, cframe, env, globals);
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchTypedArgElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m194054)) != null)) {
                    return MatchTypedArgTail(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchTypedArgTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                // Accepts only when the single operand equals the z1194075 value in cframe.
                if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) || !cframe.getBinding(Keywords.z1194075).firstValue().equalp(exp.car))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                    return cframe;
                }
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchTypedArgEntry(exp, cframe, env, globals); }
        }

        /// <summary>
        /// Test rule 1 applies to its second argument. It accepts a form (z1194109 ...items) in
        /// which at least one item passes TypedArgMatcher. For each such item, the items before it
        /// are bound to m194106 and the items after it to m194096, and the alternatives are
        /// produced lazily.
        /// </summary>
        [System.Serializable]
        public class SegmentPatternMatcher : SchMatcherFunc {
            private Environment env = null;

            public SegmentPatternMatcher(Environment e) {
                this.env = e;
            }

            public Flowable MatchSegmentEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1194109)) != null)) {
                    return MatchSegmentArgs(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return MatchSegmentRun(exp, exp, cframe, env, globals); }

            /// <summary>
            /// Same split search as MatchSegmentGroup. startFrame lacks the m194106 binding so the
            /// label 1 promise can rebind a fresh segment one element further on. For (p q) it
            /// tries p with an empty segment, then q with segment (p).
            /// </summary>
            public Flowable MatchSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Frame startFrame = cframe;
                Flowable tmp = null;
                SegmentAtom segment = new SegmentAtom(iseg, exp);

                // The segment object is shared with the frame and widened by setEnd until a split
                // succeeds.
                cframe = cframe.addBinding(new Binding(Keywords.m194106, segment));
                while ((exp != Compound.nil)) {
                    if ((tmp = MatchSegmentItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return tmp.interleave(new GenericPromise((DelayedCallInterface) this, (int) 1, new object[] { exp, iseg, startFrame, env, globals }));
                    }
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
                // exp is nil here, so this always yields the empty stream.
                return MatchSegmentItem(exp, cframe, env, globals);
            }

            public Flowable MatchSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    // The item is tested with TypedArgMatcher through MatchSchArgs (tag m194094).
                    // For each frame that comes out, label 0 binds everything after the item.
                    return new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.TypedArgMatcher(env), (SchMatcherFuncList) null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Keywords.m194094, new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.TypedArgMatcher(env), (SchMatcherFuncList) null), exp.car, env)).flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 0, new object[] { exp.cdr, env, globals }));
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) { return BindSegmentFrame(exp, exp, cframe, env, globals); }

            /// <summary>
            /// Binds m194096 to the whole remaining list, with no check on its items; iseg is not
            /// read.
            /// </summary>
            public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(Keywords.m194096, new SegmentAtom(exp, (Compound) Compound.nil))); }

            /// <summary>
            /// Label 1 resumes the split search from a promise; label 0 binds the remainder after a
            /// matched item.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg0) {
                Flowable val = null;

                switch(label) {
                case 1:
                    val = MatchSegmentRun(((Compound) (state[0])).cdr, ((Compound) (state[1])), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
                    break;
                case 0:
                    val = MatchSegmentStart((Compound) (state[0]), (Frame) (arg0), (Environment) (state[1]), (Globals) (state[2]));
                    break;
                }
                return val;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchSegmentEntry(exp, cframe, env, globals); }
        }

        /// <summary>
        /// Test rule 0 applies to its second argument, with two alternatives merged by interleave.
        /// The first is a form (z1194135 head ...rest), where head passes the typed (z1194093 t
        /// (m194054 v)) check and rest is split into all but its last item under m194132 and the
        /// last item under m194122. The second is a bare typed form of that shape, which adds no
        /// bindings.
        /// </summary>
        [System.Serializable]
        public class ChoiceMatcher : SchMatcherFunc {
            private Environment env = null;

            public ChoiceMatcher(Environment e) {
                this.env = e;
            }

            /// <summary>
            /// startFrame is the unchanged input frame handed to the second alternative through
            /// label 2, so both alternatives start from the same bindings.
            /// </summary>
            public Flowable MatchChoice(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Frame startFrame = cframe;
                Flowable tmp = null;

                tmp = MatchOptionalFunctor(exp, cframe, env, globals);
                return tmp.interleave(new GenericPromise((DelayedCallInterface) this, (int) 2, new object[] { exp, startFrame, env, globals }));
            }

            public Flowable MatchChoiceEntry(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchChoiceFunctor(exp, cframe, env, globals); }

            public Flowable MatchChoiceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1194093)) != null)) {
                    return MatchChoiceArgs(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires exactly two operands, with the first of type m194088 per AMHelper.isType.
            /// </summary>
            public Flowable MatchChoiceArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    if ((!AMHelper.isType(Keywords.m194088, exp.car, env, globals))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                    return MatchChoiceElement(exp.car, cframe, env, globals);
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchChoiceElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m194054)) != null)) {
                    return MatchChoiceTail(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchChoiceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                // Accepts only when the single operand equals the z1194075 value in cframe.
                if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) || !cframe.getBinding(Keywords.z1194075).firstValue().equalp(exp.car))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                    return cframe;
                }
            }

            public Flowable MatchOptionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1194135)) != null)) {
                    return MatchOptionalArgs(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first operand must pass the typed check. For each frame that comes out, label 1
            /// splits the remaining operands. A form with no operands fails.
            /// </summary>
            public Flowable MatchOptionalArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchChoiceHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 1, new object[] { exp.cdr, env, globals }));
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchChoiceSegments(Compound exp, Frame cframe, Environment env, Globals globals) { return MatchChoiceSegmentRun(exp, exp, cframe, env, globals); }

            /// <summary>
            /// Finds where exactly one operand remains: the operands before it go to m194132 and
            /// the last one to m194122. For (p q r) the loop fails at p and q, succeeds at r with
            /// segment (p q), and the label 0 promise then resumes at nil, which fails. So the only
            /// frame binds m194132 to (p q) and m194122 to r. An empty list fails.
            /// </summary>
            public Flowable MatchChoiceSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Frame startFrame = cframe;
                Flowable tmp = null;
                SegmentAtom segment = new SegmentAtom(iseg, exp);

                // The shared segment is widened by setEnd while the loop advances; it stops
                // changing once a position succeeds.
                cframe = cframe.addBinding(new Binding(Keywords.m194132, segment));
                while ((exp != Compound.nil)) {
                    if ((tmp = MatchChoiceRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return tmp.interleave(new GenericPromise((DelayedCallInterface) this, (int) 0, new object[] { exp, iseg, startFrame, env, globals }));
                    }
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
                // exp is nil here, so MatchChoiceRest fails.
                return MatchChoiceRest(exp, cframe, env, globals);
            }

            /// <summary>
            /// Succeeds only on a one-element list, binding that element to m194122.
            /// </summary>
            public Flowable MatchChoiceRest(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                    cframe = cframe.addBinding(new Binding(Keywords.m194122, exp.car));
                    return cframe;
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchChoiceHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1194093)) != null)) {
                    return MatchChoiceHeadArgs(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Same typed-operand check as MatchChoiceArgs, applied to the head of a z1194135 form.
            /// </summary>
            public Flowable MatchChoiceHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    if ((!AMHelper.isType(Keywords.m194088, exp.car, env, globals))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                    return MatchChoiceHeadElement(exp.car, cframe, env, globals);
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchChoiceHeadElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m194054)) != null)) {
                    return MatchChoiceHeadTail(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchChoiceHeadTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                // Accepts only when the single operand equals the z1194075 value in cframe.
                if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) || !cframe.getBinding(Keywords.z1194075).firstValue().equalp(exp.car))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                    return cframe;
                }
            }

            /// <summary>
            /// Label 2 runs the bare typed alternative, label 1 splits the operands after the head,
            /// and label 0 resumes the split one element further on.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg0) {
                Flowable val = null;

                switch(label) {
                case 2:
                    val = MatchChoiceEntry((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
                    break;
                case 1:
                    val = MatchChoiceSegments((Compound) (state[0]), (Frame) (arg0), (Environment) (state[1]), (Globals) (state[2]));
                    break;
                case 0:
                    val = MatchChoiceSegmentRun(((Compound) (state[0])).cdr, ((Compound) (state[1])), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
                    break;
                }
                return val;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchChoice(exp, cframe, env, globals); }
        }

        /// <summary>
        /// The same typed-form test as TypedPairMatcher; RepeatedSegmentMatcher uses it for its
        /// items.
        /// </summary>
        [System.Serializable]
        public class ListPatternMatcher : SchMatcherFunc {
            private Environment env = null;

            public ListPatternMatcher(Environment e) {
                this.env = e;
            }

            public Flowable MatchListEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1194093)) != null)) {
                    return MatchListArgs(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    // The type check on the first operand comes before the operand count is
                    // checked.
                    if ((!AMHelper.isType(Keywords.m194088, exp.car, env, globals))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                    return MatchListElement(exp.car, cframe, env, globals);
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchListElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m194054)) != null)) {
                    return MatchListTail(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchListTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                // Accepts only when the single operand equals the z1194075 value in cframe.
                if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) || !cframe.getBinding(Keywords.z1194075).firstValue().equalp(exp.car))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                    return cframe;
                }
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchListEntry(exp, cframe, env, globals); }
        }

        /// <summary>
        /// The same search as SegmentPatternMatcher, but with items tested by ListPatternMatcher.
        /// MatchPairElement uses it negatively: rule 0 fails when its second argument is a z1194109
        /// form with any item this test accepts.
        /// </summary>
        [System.Serializable]
        public class RepeatedSegmentMatcher : SchMatcherFunc {
            private Environment env = null;

            public RepeatedSegmentMatcher(Environment e) {
                this.env = e;
            }

            public Flowable MatchRepeatEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1194109)) != null)) {
                    return MatchRepeatArgs(((Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchRepeatArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return MatchRepeatSegments(exp, exp, cframe, env, globals); }

            /// <summary>
            /// startFrame lacks the m194106 binding, so the label 1 promise can rebind a fresh
            /// segment one element further on.
            /// </summary>
            public Flowable MatchRepeatSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Frame startFrame = cframe;
                Flowable tmp = null;
                SegmentAtom segment = new SegmentAtom(iseg, exp);

                cframe = cframe.addBinding(new Binding(Keywords.m194106, segment));
                while ((exp != Compound.nil)) {
                    if ((tmp = MatchRepeatItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return tmp.interleave(new GenericPromise((DelayedCallInterface) this, (int) 1, new object[] { exp, iseg, startFrame, env, globals }));
                    }
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
                // exp is nil here, so MatchRepeatItem yields the empty stream.
                return MatchRepeatItem(exp, cframe, env, globals);
            }

            public Flowable MatchRepeatItem(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    // The item is tested with ListPatternMatcher through MatchSchArgs (tag
                    // m194094). For each frame that comes out, label 0 binds the items after it.
                    return new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.ListPatternMatcher(env), (SchMatcherFuncList) null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Keywords.m194094, new SchMatcherFuncList((SchMatcherFunc) new MatchClosure.ListPatternMatcher(env), (SchMatcherFuncList) null), exp.car, env)).flatmap(new GenericInternalFunction((DelayedCallInterface) this, (int) 0, new object[] { exp.cdr, env, globals }));
                    } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Flowable MatchRepeatStart(Compound exp, Frame cframe, Environment env, Globals globals) { return BindRepeatFrame(exp, exp, cframe, env, globals); }

            /// <summary>
            /// Binds m194096 to the whole remaining list; iseg is not read.
            /// </summary>
            public Flowable BindRepeatFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(Keywords.m194096, new SegmentAtom(exp, (Compound) Compound.nil))); }

            /// <summary>
            /// Label 1 resumes the split search from a promise; label 0 binds the remainder after a
            /// matched item.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg0) {
                Flowable val = null;

                switch(label) {
                case 1:
                    val = MatchRepeatSegments(((Compound) (state[0])).cdr, ((Compound) (state[1])), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
                    break;
                case 0:
                    val = MatchRepeatStart((Compound) (state[0]), (Frame) (arg0), (Environment) (state[1]), (Globals) (state[2]));
                    break;
                }
                return val;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchRepeatEntry(exp, cframe, env, globals); }
        }
    }
}
