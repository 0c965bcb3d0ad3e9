/*
 * Rewrites one VbSubDeclKeywordSymbol term (rule 3) and provides four smaller rules (closureid 0,
 * 1, 2 and 4), all in one closure type selected by closureid. Each apply call matches its argument
 * list into a Frame of RuleSymbols bindings, then evaluates that rule's body in env adjoined with
 * a matched frame. Matchers return frame streams: a Frame for one solution, KStream.theEmptyStream
 * for none, and flatmap or interleave streams for several, whose deferred steps come back through
 * call with an integer label and a state array. Segment bindings are SegmentAtoms that are mutated
 * while they grow, so each matcher returns as soon as a frame holding its segment succeeds.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TfmSvmft_JtNjttjoh_mtq {
    /// <summary>
    /// closureid decides which rule apply runs. env, passed to the ClosureAtom base, is the
    /// environment every rule body extends with adjoin, and getcopy rebinds it. Rule 3 takes one
    /// sub-declaration term, rule 4 one argument-info term, rule 0 six values, rule 1 a segment
    /// plus two more values, and rule 2 one value that it returns unchanged.
    /// </summary>
    [System.Serializable]
    public class PatternRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Rule 3 matcher. The test accepts only a one-element argument list: a nil list, or one
        /// whose cdr is not nil, fails. Example: (t) goes on to MatchFunctor with t, while () and
        /// (t u) give the empty stream. Matching starts from PairFrame.nil, so every binding the
        /// rule sees comes from this one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchFunctor(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // WfeHelper.wfeFunctorCheckExpression returns null unless it accepts exp as a term
            // with the VbSubDeclKeywordSymbol functor. A non-null result is used as a Compound,
            // and its cdr, the term's argument list, goes to BindArguments.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.VbSubDeclKeywordSymbol)) != null) {
                return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first four arguments, each as the element itself, to ModsSymbol, TypeSymbol,
        /// NameSymbol and ArgsSymbol in that order. It returns the empty stream as soon as the list
        /// runs out, so the term needs at least four arguments. Example: (m t n a x y) binds m, t,
        /// n and a and hands (x y) to MatchSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ModsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Both list arguments are the same cell, so the attributes segment starts empty at the
            // fifth argument.
            return MatchSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Collects the longest run of leading elements that MatchElement accepts into a segment
        /// bound to AttributesSymbol, then hands the rest to MatchPrefix. On the one-solution path
        /// there is no backtracking over the run length: the first element that fails ends the run.
        /// Example: for (A1 A2 i b), with both A terms accepted, the segment covers A1 and A2 and
        /// MatchPrefix gets (i b). If every element is accepted, MatchPrefix gets nil and the match
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // elementFrame lacks the AttributesSymbol binding and carries the bindings made by
            // accepted elements, such as XSymbol, so each later element is checked against them.
            // The frame passed on to MatchPrefix is cframe, built before the loop.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
            // The segment starts at iseg and ends at exp. setEnd moves the end of this same
            // object, and because cframe's binding holds the object, the bound segment grows as
            // elements are consumed.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.AttributesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // An element the matcher rejects ends the run, and the list from that element on
                // goes to MatchPrefix.
                bool isEmpty = (object)(result = MatchElement(exp.car, elementFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    exp = exp.cdr;
                    // With one solution the loop continues with that frame. Several solutions end
                    // the loop: label 9 restarts MatchSegment once per solution frame, from the
                    // already advanced exp and with the same iseg. Each restart therefore builds
                    // its own SegmentAtom that already covers the consumed elements and keeps
                    // matching from there.
                    bool isMultiple = !result.isSingletonStream();
                    if (!isMultiple) {
                        elementFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead();
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = result;
                        PatternRuleClosure self = this;
                        int label = 9;
                        // Case 9 in call reads these back in this order: exp, iseg, env, globals.
                        object[] state = new object[4];
                        state[0] = exp;
                        state[1] = iseg;
                        state[2] = env;
                        state[3] = globals;
                        return continuation.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                } else {
                    return MatchPrefix(exp, cframe, env, globals);
                }
                // Runs after exp has moved past the accepted element, so the segment end is the
                // first unconsumed cell.
                segment.setEnd(exp);
            }
            return MatchPrefix(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchConsTerm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Takes the element right after the attributes run and binds it, as is, to ImpSymbol; with
        /// nothing left the rule fails. The rest of the list goes to MatchInterleavedSegment as
        /// both its list and its segment start, so the body segment also starts empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ImpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchInterleavedSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the list into a prefix bound to BodyPredicateSymbol and a suffix that
        /// MatchRemainder accepts, trying the shortest prefix first. Example: for (s1 s2 h), where
        /// only h is a Handles term, prefixes () and (s1) fail because s1 or s2 would fall in the
        /// Handles suffix. Prefix (s1 s2) succeeds with Handles (h), and the label-8 promise later
        /// yields prefix (s1 s2 h) with an empty Handles run. A list that reaches the end of the
        /// loop always matches, with the whole list as body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // startFrame is kept without the BodyPredicateSymbol binding so that a retry can bind
            // a fresh segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BodyPredicateSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // MatchRemainder sees cframe, whose segment at this point ends exactly at exp.
                bool isEmpty = (object)(result = MatchRemainder(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // On the first success the method returns at once, so setEnd never touches the
                // segment held in the returned frames. The frames already found come first.
                // interleave forces the label-8 promise only for further solutions, and that
                // promise rematches from startFrame with the prefix one element longer.
                if (!isEmpty) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = result;
                    PatternRuleClosure self = this;
                    int label = 8;
                    // Case 8 in call reads exp, iseg, startFrame, env and globals in this order,
                    // and takes the cdr of exp itself.
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = startFrame;
                    state[3] = env;
                    state[4] = globals;
                    return continuation.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached with exp nil. MatchRemainder of an empty list binds an empty HandlesSymbol
            // segment and FinishMatch succeeds, so the body takes every remaining element.
            return MatchRemainder(exp, cframe, env, globals);
        }
        /// <summary>
        /// A suffix is accepted only when every one of its elements is a Handles term. Both list
        /// arguments are the same cell, so the HandlesSymbol segment starts empty at the start of
        /// the suffix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentAlternative(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The same run-collecting loop as MatchSegment, for HandlesSymbol and with MatchSubterm
        /// judging each element. Here, though, the run must reach the end of the list, because
        /// FinishMatch succeeds only on nil. Example: (h1 h2) binds both elements, while (h1 s)
        /// stops at s and fails, which makes MatchInterleavedSegment try a longer body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Element bindings such as HandleSymbol build up here so that later Handles terms are
            // compared with the first one. The frame returned on success is cframe.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.HandlesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                bool isEmpty = (object)(result = MatchSubterm(exp.car, elementFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    exp = exp.cdr;
                    // Several solutions from one element end the loop. Label 7 restarts this
                    // method for each frame from the advanced exp with the same iseg, so each
                    // restart builds its own segment covering the consumed elements.
                    bool isMultiple = !result.isSingletonStream();
                    if (!isMultiple) {
                        elementFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead();
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = result;
                        PatternRuleClosure self = this;
                        int label = 7;
                        // Case 7 in call reads exp, iseg, env and globals in this order.
                        object[] state = new object[4];
                        state[0] = exp;
                        state[1] = iseg;
                        state[2] = env;
                        state[3] = globals;
                        return continuation.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                } else {
                    // FinishMatch succeeds here only if the failing element was the end of the
                    // list, which never holds for a non-nil exp, so a non-Handles element inside
                    // the suffix rejects it.
                    return FinishMatch(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return FinishMatch(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubterm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctorCall(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when the whole list was consumed, returning cframe itself. The matchers
        /// treat a returned Frame as a one-solution stream, reading it with isSingletonStream and
        /// getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only a term with the HandlesKeywordSymbol functor, as WfeHelper checks it;
            // its argument list, the cdr, goes to MatchWithPrefix.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.HandlesKeywordSymbol)) != null) {
                return MatchWithPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first Handles term in a run binds HandleSymbol to its argument list. Every later
        /// term in the same run finds that binding in the frame and must repeat the same arguments,
        /// compared with equalp. Example: (Handles a b) followed by (Handles a b) both match, while
        /// (Handles a b) followed by (Handles c) stops the run at the second term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)cframe.getValue(RuleSymbols.HandleSymbol) != null) {
                return MatchBoundSegment(exp, cframe, env, globals);
            } else {
                return MatchRepeatedSegment(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Binds HandleSymbol to a segment of the argument list that grows by one element per pass.
        /// CheckEndOfList succeeds only on nil, so every try inside the loop returns the empty
        /// stream and the segment grows until it spans every argument. The final CheckEndOfList on
        /// nil then returns the frame holding it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds the segment object itself, so setEnd below changes what
            // HandleSymbol is bound to in cframe.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.HandleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                bool isEmpty = (object)(result = CheckEndOfList(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = result;
                    PatternRuleClosure self = this;
                    int label = 6;
                    object[] state = new object[5];
                    // Case 6 in call reads exp, iseg, startFrame, env and globals in this order,
                    // and moves one element past exp.
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = startFrame;
                    state[3] = env;
                    state[4] = globals;
                    return continuation.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // With exp nil the segment spans the whole argument list, and CheckEndOfList returns
            // cframe holding it.
            return CheckEndOfList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks that the list holds exactly the elements of the segment already bound to
        /// HandleSymbol; a bound value that is not a SegmentAtom throws. Example: bound (a b)
        /// against (a b) gives cframe. Against (a) the list ends first, against (a c) equalp fails,
        /// and against (a b c) CheckEnd finds an element left over; each of these gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentEnd = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentStart = null;
            // firstValue of the binding is the SegmentAtom stored by MatchRepeatedSegment on an
            // earlier Handles term.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue = cframe.getBinding(RuleSymbols.HandleSymbol).firstValue();
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom boundSegment;
            bool notSegment = !((object)boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom);
            if (!notSegment) {
                boundSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)boundValue;
                segmentEnd = boundSegment.getEnd();
                segmentStart = boundSegment.getStart();
            } else {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The walk stops when segmentStart reaches the end cell by reference. Segments built
            // by this class end at a cell reached from their start through cdr, and a segment
            // ending at nil is walked to its last element.
            while (!((object)segmentStart == (object)segmentEnd)) {
                bool atEnd = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!atEnd) {
                    // Elements are compared with equalp, not by reference.
                    bool isEqual = exp.car.equalp(segmentStart.car);
                    if (!isEqual) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                segmentStart = segmentStart.cdr;
                exp = exp.cdr;
            }
            // All segment elements matched in order; the list must also have nothing beyond the
            // segment's length.
            return CheckEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds with cframe only when exp is nil, so a list longer than the bound segment is
        /// rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with cframe only at the end of the argument list, which makes the segment loop
        /// above span all arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConsTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only a term with the AttributeListKeywordSymbol functor, as WfeHelper checks
            // it; its argument list goes to MatchTailOrSegment.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AttributeListKeywordSymbol)) != null) {
                return MatchTailOrSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same scheme as MatchWithPrefix, with XSymbol: the first attribute-list term in a run
        /// binds XSymbol to its arguments, and later terms must repeat them exactly. Example:
        /// (AttributeList p) then (AttributeList q) ends the attributes run at the second term,
        /// which MatchPrefix then binds to ImpSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailOrSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)cframe.getValue(RuleSymbols.XSymbol) != null) {
                return MatchBoundSegmentTail(exp, cframe, env, globals);
            } else {
                return MatchOptionalSegment(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Same growing-segment loop as MatchRepeatedSegment, binding XSymbol. CheckListEnd only
        /// succeeds on nil, so XSymbol ends up spanning every argument of the term. Case 5 in call
        /// reads the five state entries in the order stored below and moves one element past exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                bool isEmpty = (object)(result = CheckListEnd(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = result;
                    PatternRuleClosure self = this;
                    int label = 5;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = startFrame;
                    state[3] = env;
                    state[4] = globals;
                    return continuation.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return CheckListEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Same exact comparison as MatchBoundSegment, but against the segment bound to XSymbol,
        /// with CheckTermEnd requiring that no element is left over. A bound value that is not a
        /// SegmentAtom throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentEnd = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentStart = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue = cframe.getBinding(RuleSymbols.XSymbol).firstValue();
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom boundSegment;
            bool notSegment = !((object)boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom);
            if (!notSegment) {
                boundSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)boundValue;
                segmentEnd = boundSegment.getEnd();
                segmentStart = boundSegment.getStart();
            } else {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while (!((object)segmentStart == (object)segmentEnd)) {
                bool atEnd = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!atEnd) {
                    bool isEqual = exp.car.equalp(segmentStart.car);
                    if (!isEqual) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                segmentStart = segmentStart.cdr;
                exp = exp.cdr;
            }
            return CheckTermEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds with cframe only when exp is nil, rejecting a list longer than the bound
        /// XSymbol segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTermEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with cframe only at the end of the attribute-list arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 3, run in env adjoined with a frame holding the matched parts. Each step
        /// defines or sets a variable in that environment and forces it with forceAllSolutions
        /// before the next step reads it. The order of the steps is therefore the order of their
        /// dependencies: Scope before IsMissingVars, ByRefVars before NewVars, and all of them
        /// before BodyPredicate is updated and Res is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment scopeEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom scopeName = RuleSymbols.ScopeSymbol;
            // Scope is the result of calling GetFirstScopeSymbol, through MUtils.the_sexecuting,
            // on the value of ScopeInfoManagerSymbol, with a one-element argument list holding
            // RuleStringAtoms.SubAtom.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable getFirstScope = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.GetFirstScopeSymbol, env.lookupVariable(RuleSymbols.ScopeInfoManagerSymbol));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound scopeArgs;
            // The one-element argument list is built on the first call and kept in the static
            // RuleStringAtoms.CompoundSlotD, so later calls reuse the same Compound.
            if ((object)RuleStringAtoms.CompoundSlotD != null) scopeArgs = RuleStringAtoms.CompoundSlotD; else {
                scopeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStringAtoms.SubAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                RuleStringAtoms.CompoundSlotD = scopeArgs;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)scopeEnv.defineVariable(scopeName, getFirstScope.apply(scopeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.environments.Environment varsEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom varsName = RuleSymbols.IsMissingVarsSymbol;
            // GetInfoSymbol is called on the Scope defined just above, with
            // RuleStringAtoms.IsMissingLowerAtom as its single argument, and the result is defined
            // as IsMissingVarsSymbol. CompoundSlotC caches that argument list the way
            // CompoundSlotD does.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable getInfo = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.GetInfoSymbol, env.lookupVariable(RuleSymbols.ScopeSymbol));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound infoArgs;
            if ((object)RuleStringAtoms.CompoundSlotC != null) infoArgs = RuleStringAtoms.CompoundSlotC; else {
                infoArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStringAtoms.IsMissingLowerAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                RuleStringAtoms.CompoundSlotC = infoArgs;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)varsEnv.defineVariable(varsName, getInfo.apply(infoArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ThereIsByRefPredicateSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ByRefVarsSymbol, env.lookupVariable(RuleSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.NewVarsSymbol, env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new PatternRuleClosure(4, env, globals).crossCons(env.lookupVariable(RuleSymbols.IsMissingVarsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Before this step, ThereIsByRef is FALSE, ByRefVars is SegmentSymbol applied to no
            // arguments, and NewVars is MapSegmentSymbol applied to a new rule-4 closure over env
            // and IsMissingVars. Rule 4's ExecuteBody calls setVariable on ByRefVars for by-ref
            // arguments, so ByRefVars is defined before NewVars is forced. Here
            // BodyPredicateSymbol is replaced by UpdateBodyIsMissingSymbol applied to
            // (BodyPredicate, NewVars, ByRefVars), the three-argument shape rule 1 matches.
            env.setVariable(RuleSymbols.BodyPredicateSymbol, env.lookupVariable(RuleSymbols.UpdateBodyIsMissingSymbol).apply(env.lookupVariable(RuleSymbols.BodyPredicateSymbol).crossCons(env.lookupVariable(RuleSymbols.NewVarsSymbol).crossCons(env.lookupVariable(RuleSymbols.ByRefVarsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ResSymbol, env.lookupVariable(RuleSymbols.VbSubDeclKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ModsSymbol).crossCons(env.lookupVariable(RuleSymbols.TypeSymbol).crossCons(env.lookupVariable(RuleSymbols.NameSymbol).crossCons(env.lookupVariable(RuleSymbols.ArgsSymbol).crossCons(env.lookupVariable(RuleSymbols.AttributesSymbol).crossAppend(env.lookupVariable(RuleSymbols.ImpSymbol).crossCons(env.lookupVariable(RuleSymbols.BodyPredicateSymbol).crossAppend(env.lookupVariable(RuleSymbols.HandlesSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Res, defined just above, is VbSubDeclKeywordSymbol applied to Mods, Type, Name and
            // Args; then the Attributes value joined with crossAppend; then Imp; then the updated
            // BodyPredicate and the Handles value, each joined with crossAppend. This keeps the
            // parts in the order they were matched.
            return env.lookupVariable(RuleSymbols.ResSymbol);
        }
        /// <summary>
        /// Rule 4 matcher: exactly one argument, bound as is to ArgInfoSymbol in a fresh frame. Any
        /// other count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ArgInfoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTransform(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ProcessRuleBody(env, globals);
        }
        /// <summary>
        /// Reads the first value of ArgInfoSymbol and matches it as a Bag term with five fields. On
        /// a match, the five field bindings are adjoined and ExecuteBody builds the result;
        /// otherwise EmitResult reports the value instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argInfo = env.lookupVariable(RuleSymbols.ArgInfoSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(matchResult = MatchHeaderPattern(argInfo, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // The Bag match yields one frame, so its head is that frame.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                return ExecuteBody(env, globals);
            } else {
                // No fields were bound, so the environment is extended from PairFrame.nil before
                // EmitResult runs.
                matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                return EmitResult(env, globals);
            }
        }
        /// <summary>
        /// Calls the value of ReportErrorToConsoleSymbol with
        /// RuleStringAtoms.WrongArgumentInfoMessageAtom and the ArgInfo value, forces that call,
        /// and returns Compound.nil. Rule 4 still counts as matched in apply, because apply decides
        /// that from ExtractHead's result alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(RuleSymbols.ReportErrorToConsoleSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStringAtoms.WrongArgumentInfoMessageAtom).crossCons(env.lookupVariable(RuleSymbols.ArgInfoSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Builds the replacement for one argument from the five Bag fields. OptId is
        /// IdKeywordSymbol applied to the name that GenerateNewIsMissingNameSymbol derives from
        /// ArgName. It is defined first because every later step reads it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.OptIdSymbol, env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(env.lookupVariable(RuleSymbols.GenerateNewIsMissingNameSymbol).apply(env.lookupVariable(RuleSymbols.ArgNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.environments.Environment castEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom castName = RuleSymbols.CastToNotNullableSymbol;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable castValue;
            // Any NullablePredicate value other than Globals.FALSE counts as true. In that case
            // CastToNotNullable is DotKeywordSymbol applied to (OptId, IdKeywordSymbol of
            // RuleStringAtoms.ValueTextAtom); otherwise it is CastAsKeywordSymbol applied to
            // (ArgType, OptId).
            if ((object)env.lookupVariable(RuleSymbols.NullablePredicateSymbol).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(RuleSymbols.DotKeywordSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable optId = env.lookupVariable(RuleSymbols.OptIdSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound valueArgs;
                // CompoundSlotB caches the one-element argument list across calls, as
                // CompoundSlotD does.
                if ((object)RuleStringAtoms.CompoundSlotB != null) valueArgs = RuleStringAtoms.CompoundSlotB; else {
                    valueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStringAtoms.ValueTextAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    RuleStringAtoms.CompoundSlotB = valueArgs;
                }
                castValue = dotKeyword.apply(optId.crossCons(idKeyword.apply(valueArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else castValue = env.lookupVariable(RuleSymbols.CastAsKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ArgTypeSymbol).crossCons(env.lookupVariable(RuleSymbols.OptIdSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)castEnv.defineVariable(castName, castValue)).forceAllSolutions();
            ((object)env.lookupVariable(RuleSymbols.ByRefPredicateSymbol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(RuleSymbols.ByRefVarsSymbol, env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.ByRefVarsSymbol).crossAppend(env.lookupVariable(RuleSymbols.AssignKeywordSymbol).apply(env.lookupVariable(RuleSymbols.OptIdSymbol).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ArgNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // The preceding statement leaves ByRefVars alone when ByRefPredicate is FALSE; there
            // the TRUE branch only gives forceAllSolutions something to force. Otherwise ByRefVars
            // becomes a Segment of its old value with AssignKeywordSymbol applied to (OptId, Id of
            // ArgName) appended. The returned term passes six values in the order rule 0 binds
            // them: ArgName, ArgType, DefaultValue, OptId, NullablePredicate, CastToNotNullable.
            return env.lookupVariable(RuleSymbols.LocalVarForMissingArgumentSymbol).apply(env.lookupVariable(RuleSymbols.ArgNameSymbol).crossCons(env.lookupVariable(RuleSymbols.ArgTypeSymbol).crossCons(env.lookupVariable(RuleSymbols.DefaultValueSymbol).crossCons(env.lookupVariable(RuleSymbols.OptIdSymbol).crossCons(env.lookupVariable(RuleSymbols.NullablePredicateSymbol).crossCons(env.lookupVariable(RuleSymbols.CastToNotNullableSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeaderPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only a term with the BagSymbol functor, as WfeHelper checks it; its argument
            // list goes to BindHeaderFields.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.BagSymbol)) != null) {
                return BindHeaderFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly five fields and binds them in order to ArgNameSymbol, ArgTypeSymbol,
        /// DefaultValueSymbol, ByRefPredicateSymbol and NullablePredicateSymbol. Example: (n t d r
        /// u) binds all five, while four or six fields give the empty stream, which sends
        /// ProcessRuleBody to EmitResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeaderFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 5) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ArgNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ArgTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DefaultValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ByRefPredicateSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NullablePredicateSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2 matcher: exactly one argument, bound as is to CodeSymbol. Any other count fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2's body returns the CodeSymbol value, so rule 2 gives back its single argument
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSegmentValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.CodeSymbol);
        }
        /// <summary>
        /// Rule 1 matcher. The first argument goes through MatchItem, and every frame that yields
        /// is completed by BindPairFields, through label 3, with the remaining arguments. An empty
        /// argument list fails. Example: (seg v b), where seg is a segment holding one Seq term,
        /// binds CodeSymbol, NewVarsSymbol and ByRefVarsSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = MatchItem(exp.car, frame, env, globals);
                PatternRuleClosure self = this;
                int label = 3;
                // Case 3 in call reads the rest of the arguments, env and globals in this order.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return itemMatches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two remaining arguments and binds them in order to NewVarsSymbol and
        /// ByRefVarsSymbol, so rule 1 takes three arguments in all.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewVarsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ByRefVarsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The first argument must be a SegmentAtom, and the list it denotes, from
            // segmentValue, is what gets matched. Any other value fails.
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The segment must hold exactly one element; an empty segment or one with more
            // elements fails.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchFunctorItem(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // That single element must be a term with the SeqKeywordSymbol functor, as WfeHelper
            // checks it; its argument list is passed on.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.SeqKeywordSymbol)) != null) {
                return MatchFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds CodeSymbol to a new SegmentAtom running from exp to Compound.nil, which covers
        /// every argument of the Seq term. It always succeeds and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Rule 1's body. ByRefShortPredicate is FALSE when EmptySegmentPredicateSymbol applied to
        /// ByRefVars gives anything but FALSE, and TRUE otherwise. With FALSE, the result is a
        /// Segment holding a Seq of NewVars followed by Code, joined with crossAppend. With TRUE,
        /// Code is wrapped as TryKeywordSymbol of (Seq of Code, CatchesKeywordSymbol of
        /// FinallyKeywordSymbol of Seq of ByRefVars), and that Try term follows NewVars inside the
        /// Seq.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment predicateEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom predicateName = RuleSymbols.ByRefShortPredicateSymbol;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicateValue;
            if ((object)env.lookupVariable(RuleSymbols.EmptySegmentPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ByRefVarsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                predicateValue = falseValue;
            } else predicateValue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)predicateEnv.defineVariable(predicateName, predicateValue)).forceAllSolutions();
            // The choice reads ByRefShortPredicate back from env after forcing its definition, so
            // the branch and the defined variable always agree.
            return env.lookupVariable(RuleSymbols.SegmentSymbol).apply(((object)env.lookupVariable(RuleSymbols.ByRefShortPredicateSymbol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(env.lookupVariable(RuleSymbols.NewVarsSymbol).crossAppend(env.lookupVariable(RuleSymbols.CodeSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(env.lookupVariable(RuleSymbols.NewVarsSymbol).crossAppend(env.lookupVariable(RuleSymbols.TryKeywordSymbol).apply(env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(env.lookupVariable(RuleSymbols.CodeSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.CatchesKeywordSymbol).apply(env.lookupVariable(RuleSymbols.FinallyKeywordSymbol).apply(env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ByRefVarsSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Rule 0 matcher. The first argument is bound to ArgNameSymbol and kept only while the
        /// GenerateCSharpSymbol value is not FALSE, which ContinueMatch checks. Each surviving
        /// frame then gets the remaining arguments through BindTemplateFields via label 1. An empty
        /// list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = ContinueMatch(BindRestItem(exp.car, frame, env, globals), env, globals);
                PatternRuleClosure self = this;
                int label = 1;
                // Case 1 in call reads the remaining arguments, env and globals in this order.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return itemMatches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly five remaining arguments, bound in order to ArgTypeSymbol,
        /// DefaultValueSymbol, OptIdSymbol, NullablePredicateSymbol and CastToNotNullableSymbol.
        /// With ArgName first, that is the six-value order ExecuteBody passes to
        /// LocalVarForMissingArgumentSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 5) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ArgTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DefaultValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.OptIdSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NullablePredicateSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CastToNotNullableSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filters a match by the GenerateCSharpSymbol value, looked up in env adjoined with the
        /// match frame. If the value is the empty stream, there is no match. If it has one value,
        /// the frame survives unless that value is Globals.FALSE itself. If it has several, label 0
        /// yields the frame once for each value other than FALSE; for example, values (TRUE FALSE
        /// TRUE) yield the frame twice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            bool condition = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                result = LookupResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                condition = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    condition = !result.isSingletonStream();
                    if (!condition) {
                        condition = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!condition) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = result;
                        PatternRuleClosure self = this;
                        int label = 0;
                        object[] state = new object[1];
                        // Case 0 in call returns this saved frame for each accepted value.
                        state[0] = matchresult;
                        result = continuation.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                return result;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.GenerateCSharpSymbol);
        }
        /// <summary>
        /// Always succeeds, binding the element as is to ArgNameSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ArgNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Rule 0's body: DefKeywordSymbol applied to (ArgName, ArgType, Conditional). Conditional
        /// is ConditionalKeywordSymbol applied to (EqualityKeywordSymbol of (OptId, missing),
        /// DefaultValue, CastToNotNullable). missing is NothingKeywordSymbol applied to no
        /// arguments when NullablePredicate is anything but FALSE, and IdKeywordSymbol of
        /// RuleStringAtoms.TypeMissingAtom otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOutput(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable defKeyword = env.lookupVariable(RuleSymbols.DefKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable argName = env.lookupVariable(RuleSymbols.ArgNameSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable argType = env.lookupVariable(RuleSymbols.ArgTypeSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable conditionalKeyword = env.lookupVariable(RuleSymbols.ConditionalKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalityKeyword = env.lookupVariable(RuleSymbols.EqualityKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable optId = env.lookupVariable(RuleSymbols.OptIdSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable missingValue;
            if ((object)env.lookupVariable(RuleSymbols.NullablePredicateSymbol).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) missingValue = env.lookupVariable(RuleSymbols.NothingKeywordSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals); else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeMissingArgs;
                // CompoundSlotF caches this one-element argument list across calls, like the other
                // slots.
                if ((object)RuleStringAtoms.CompoundSlotF != null) typeMissingArgs = RuleStringAtoms.CompoundSlotF; else {
                    typeMissingArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStringAtoms.TypeMissingAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    RuleStringAtoms.CompoundSlotF = typeMissingArgs;
                }
                missingValue = idKeyword.apply(typeMissingArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            return defKeyword.apply(argName.crossCons(argType.crossCons(conditionalKeyword.apply(equalityKeyword.apply(optId.crossCons(missingValue.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.DefaultValueSymbol).crossCons(env.lookupVariable(RuleSymbols.CastToNotNullableSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Resumes a step deferred through GenericInternalFunction or GenericPromise. label names
        /// the step, and state holds the values saved when it was deferred. For the flatmap labels,
        /// arg is one element of the stream being mapped: a frame, or a GenerateCSharp value for
        /// label 0. The promise labels 5, 6 and 8 do not read arg and retry from their saved start
        /// frame. A label outside 0 to 10 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 10:
                // Labels 10, 4 and 2 run a rule body once per matched frame. The closure's own env
                // is adjoined with arg's head and stored in the static
                // InternalFunction.addjoinresult before the body reads it; state[0] holds only
                // globals.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = BuildRuleEnvironment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 9:
                // Continues the attributes run from the saved position, with arg as the frame that
                // already has the element bindings.
                result = MatchSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 8:
                // Retries the body split with one more element in the body, starting from the
                // frame without the BodyPredicateSymbol binding.
                result = MatchInterleavedSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 7:
                // Continues the Handles run from the saved position, with arg as the frame.
                result = MatchSegmentAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 6:
                // Retries the HandleSymbol segment one element longer from the frame saved before
                // it was bound.
                result = MatchRepeatedSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 5:
                // Retries the XSymbol segment one element longer from the frame saved before it
                // was bound.
                result = MatchOptionalSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 4:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = SelectBranch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 3:
                // Completes a rule 1 match by binding the two saved remaining arguments onto arg.
                result = BindPairFields((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 2:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = BuildOutput(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 1:
                // Completes a rule 0 match by binding the five saved remaining arguments onto arg.
                result = BindTemplateFields((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 0:
                // A FALSE value drops the saved frame; any other value keeps it.
                if (!((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule that apply runs, from 0 to 4; getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to the ClosureAtom base and becomes the environment that rule bodies extend.
        /// globals is not stored, because apply and call receive it on each call.
        /// </summary>
        public PatternRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule closureid picks: it matches args into a frame stream and, on a match,
        /// evaluates the rule body in env adjoined with a frame. When exp is CallXOperatorSymbol,
        /// rules 3, 1 and 0 run their body for every matched frame, via flatmap with labels 10, 4
        /// and 2; otherwise only the head frame is used. Rules 4 and 2 always use the head frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
            bool condition;
            object[] state;
            switch (closureid) {
            case 4:
                // ExtractHead binds ArgInfo from a one-element argument list. For any other count,
                // result stays null and the no-match handling below decides the result.
                matchResult = ExtractHead(args, env, globals);
                condition = (object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = ApplyTransform(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
                }
                break;
            case 3:
                matchResult = Evaluate(args, env, globals);
                condition = (object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    condition = (object)exp == (object)RuleSymbols.CallXOperatorSymbol;
                    if (!condition) {
                        result = BuildRuleEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = matchResult;
                        PatternRuleClosure self = this;
                        int label = 10;
                        state = new object[1];
                        state[0] = globals;
                        // Only globals is saved; label 10 takes env from this closure's field.
                        result = continuation.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                break;
            case 2:
                // ExtractFirstBinding accepts only one argument, and on success the body returns
                // that argument.
                matchResult = ExtractFirstBinding(args, env, globals);
                condition = (object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = GetSegmentValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
                }
                break;
            case 1:
                matchResult = MatchListItems(args, env, globals);
                condition = (object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    condition = (object)exp == (object)RuleSymbols.CallXOperatorSymbol;
                    if (!condition) {
                        result = SelectBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = matchResult;
                        PatternRuleClosure self = this;
                        int label = 4;
                        state = new object[1];
                        state[0] = globals;
                        result = continuation.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                break;
            case 0:
                matchResult = MatchHead(args, env, globals);
                condition = (object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    condition = (object)exp == (object)RuleSymbols.CallXOperatorSymbol;
                    if (!condition) {
                        result = BuildOutput(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = matchResult;
                        PatternRuleClosure self = this;
                        int label = 2;
                        state = new object[1];
                        state[0] = globals;
                        result = continuation.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                break;
            }
            // No match. If exp is CallXOperatorSymbol, the result is the empty stream; if exp is
            // any other SymbolAtom, exp itself is returned; any other exp throws
            // OutOfTheLanguageException. For a closureid outside 0 to 4 no case runs, matchResult
            // stays null, which is not the empty stream, and null is returned.
            condition = !((object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                condition = !((object)exp == (object)RuleSymbols.CallXOperatorSymbol);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    condition = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!condition) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the closure over another environment and keeps closureid. globals is passed as
        /// null, which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternRuleClosure(closureid, env, null);
        }
    }
}
