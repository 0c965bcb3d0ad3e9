/*
 * Rewrites statement lists by matching nested expression patterns and splicing a generated
 * sequence back in. The Match methods test one functor level each through
 * WfeHelper.wfeFunctorCheckExpression. On success they pass the argument list down, and on failure
 * they return KStream.theEmptyStream, which every caller treats as "no match". Where a pattern has
 * arguments left over after its first one, the tail is handed to a GenericInternalFunction
 * continuation, selected by a numeric call code, through flatmap. BindArguments seeds a frame with
 * Control and Stats. Run then stores ComputeResult's outcome under Result, and ComputeResult tries
 * three segment matchers in a fixed order before falling back to the unchanged Stats.
 */
namespace Zenletia.VBUpgrade.Closures16 {
    public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry matcher for a statement. The expression must first pass MatchAssignment3, and each
        /// frame that yields is then fed into the delayed call with code 66. The statement,
        /// environment and globals travel with that call as its fixed arguments, not the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            // An empty stream from here makes flatmap produce no solutions, so the continuation is
            // never invoked for a non-assignment.
            matched = MatchAssignment3(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
            SegmentMatchClosure self = this;
            // The call code selects which delayed body the DelayedCallInterface implementation on
            // this object runs. Changing it reroutes the continuation.
            int callCode = 66;
            object[] arguments = new object[3];
            arguments[0] = exp;
            arguments[1] = env;
            arguments[2] = globals;
            // Only the original expression is captured; the frame that reaches the continuation
            // comes from the flatmap over stream.
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callCode, arguments));
        }
        /// <summary>
        /// Records the whole statement under RuleSymbols.Stmt in the frame it is given and returns
        /// the extended frame as a one-solution result. It never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatement2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // addBinding's result is assigned back to cframe and returned, so the caller receives
            // the frame that holds the new binding.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Stmt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// First step of the assignment pattern: the expression's functor must be
        /// RuleSymbols.AssignOp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignment3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression yields null when the functor does not match. Otherwise its
            // non-null result replaces exp, and that result's cdr is the assignment's argument
            // list.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AssignOp)) != null) {
                return MatchAssignmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                // The empty stream is the shared failure value that every matcher here compares
                // against by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the assignment's argument list. The first argument must pass MatchValInArray3,
        /// and the delayed call with code 65 then deals with whatever arguments follow it. An empty
        /// argument list is a failure, so an assignment needs at least one operand to match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The frame passed in is threaded into the head match, so any bindings made by the
                // nested DotKey match build on it.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchValInArray3(exp.car, cframe, env, globals);
                SegmentMatchClosure self = this;
                // Code 65 is the continuation for the assignment's remaining operands. It is
                // distinct from 66, which continues the whole statement, and from 64, which
                // continues inside the ValInArray arguments.
                int callCode = 65;
                object[] arguments = new object[3];
                // Only the tail is passed on. The head has already been consumed by
                // MatchValInArray3 above.
                arguments[0] = exp.cdr;
                arguments[1] = env;
                arguments[2] = globals;
                // Each solution of the head match is fed through flatmap into the continuation
                // with the captured tail, env and globals.
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callCode, arguments));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a one-element list and binds that element to RuleSymbols.SortKeyOrderValue
        /// in the given frame. A list of length 0, or of 2 or more, returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSortKeyOrderValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The test reads "not (empty or has a tail)". For (v), it is non-nil and the cdr is
            // nil, so the binding is made. For (v w), the cdr is non-nil and the method fails.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SortKeyOrderValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second pattern level: the assignment's first operand must have RuleSymbols.ValInArray as
        /// its functor. Its arguments then go to MatchValInArrayArgs3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValInArray3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.ValInArray)) != null) {
                return MatchValInArrayArgs3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the ValInArray arguments. The first must be a DotKey form accepted by
        /// MatchDotKey2, and the tail goes to the delayed call with code 64. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValInArrayArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchDotKey2(exp.car, cframe, env, globals);
                SegmentMatchClosure self = this;
                // Code 64 continues with the ValInArray arguments after the first, using the
                // frames produced by the DotKey match.
                int callCode = 64;
                object[] arguments = new object[3];
                arguments[0] = exp.cdr;
                arguments[1] = env;
                arguments[2] = globals;
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callCode, arguments));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same one-element rule as BindSortKeyOrderValue, but binds the sole element to
        /// RuleSymbols.SortKeyOrderIndex. Lists of any other length return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSortKeyOrderIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SortKeyOrderIndex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Third pattern level: the expression's functor must be RuleSymbols.DotKey, and its
        /// arguments are checked by MatchDotKeyArgs2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotKey2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DotKey)) != null) {
                return MatchDotKeyArgs2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two DotKey arguments. The first is bound to RuleSymbols.CurrControl,
        /// and the second must match the IdKey pattern. For (c (IdKey n)), CurrControl becomes c
        /// and (IdKey n) is checked next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotKeyArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!failed) {
                // The binding is added before the second argument is examined. If that later check
                // fails, the empty stream is returned and the extended frame is simply dropped.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CurrControl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After consuming the first argument, exactly one must remain. Zero remaining, or two
            // or more, is a failure.
            failed = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!failed) {
                return MatchIdKey2(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Innermost pattern level: the expression's functor must be RuleSymbols.IdKey.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdKey2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdKey)) != null) {
                return MatchIdKeyArgs2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the IdKey form has a single argument that equalp
        /// CompoundCache.SortKeyOrderName. On success it returns the incoming frame unchanged, so
        /// this level constrains the match without binding anything.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdKeyArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Fails when the list is empty, has more than one element, or has a sole element that
            // is not equalp to the cached name. Any one of these returns the empty stream.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.SortKeyOrderName))) {
                // Returning the frame itself counts as one solution for the enclosing flatmap.
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the starting frame from the closure's call arguments. It needs exactly two: the
        /// first is bound to RuleSymbols.Control and the second to RuleSymbols.Stats. Any other
        /// count returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty PairFrame, so the frame holds only these two bindings and
            // nothing from env.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length() is checked before car and cdr are read, so a one-argument call fails here
            // instead of reading past the end.
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Control, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Stats, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Evaluates ComputeResult, defines it as RuleSymbols.Result in env, and forces every
        /// solution of the value defineVariable returns. It then hands back whatever Result now
        /// looks up to.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.Result, ComputeResult(env, globals))).forceAllSolutions();
            // The lookup happens after the forcing, so the caller gets the variable as stored in
            // env, not the bare ComputeResult stream.
            return env.lookupVariable(RuleSymbols.Result);
        }
        /// <summary>
        /// Turns Control and Stats into a rewritten result. It tries EvaluateSegment, then
        /// ExpandAtomSegments, then ExpandSegmentAtom, each against an empty frame. The first one
        /// that does not return the empty stream decides the result, and later matchers are not
        /// run. If none matches, Stats is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // crossCons builds the list (Control Stats) and the Segment function is applied to it.
            // getHead keeps only the head of the resulting stream as the segment to examine.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segment = env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.Stats).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the match stream for the success branch.
            // The identity comparison with the shared empty stream is the failure test.
            bool failed = (object)(match = EvaluateSegment(segment, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!failed) {
                // Only the head frame of the match is adjoined, so the first solution alone
                // supplies the variables that the following lookups read.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                return ExecuteQuery(env, globals);
            } else {
                // Reached only when EvaluateSegment failed. The same segment and an empty frame
                // are reused, so no bindings leak from the failed attempt.
                failed = (object)(match = ExpandAtomSegments(segment, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                    // Builds (Control X), where X is Seq applied to S0's elements, then the single
                    // Assignment value, then S1's and S2's elements. For example, S0=(a b),
                    // Assignment=x, S1=(c) and S2=(d) give Seq the list (a b x c d). The result of
                    // TranslateSpreadScrollbarExtMode on that pair is returned.
                    return env.lookupVariable(RuleSymbols.TranslateSpreadScrollbarExtMode).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.S0).crossAppend(env.lookupVariable(RuleSymbols.Assignment).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend(env.lookupVariable(RuleSymbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    // Third attempt, made only after both earlier matchers returned the empty
                    // stream.
                    failed = (object)(match = ExpandSegmentAtom(segment, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!failed) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                        // These four values are looked up once, before the branch, because both
                        // branches below feed the same final call.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable translateMode = env.lookupVariable(RuleSymbols.TranslateSpreadScrollbarExtMode);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable control = env.lookupVariable(RuleSymbols.Control);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable seq = env.lookupVariable(RuleSymbols.Seq);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = env.lookupVariable(RuleSymbols.S0);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable replacement;
                        // Any head of Mode other than the Globals.FALSE instance (compared by
                        // reference) selects the ModeOn branch. Only that exact object selects the
                        // ModeOff branch.
                        if ((object)env.lookupVariable(RuleSymbols.Mode).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFunction = env.lookupVariable(RuleSymbols.Segment);
                            // Applies LogAndGetEwi to a five-element list:
                            // LogMErrorBehaviorDifferent, the three cached EwiArg values, and
                            // EwiArgModeOn. The result becomes the first item of the replacement.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ewi = env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMErrorBehaviorDifferent).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiArg1).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiArg2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiArg3).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiArgModeOn).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(RuleSymbols.AssignOp);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKey = env.lookupVariable(RuleSymbols.DotKey);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable currControl = env.lookupVariable(RuleSymbols.CurrControl);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKey = env.lookupVariable(RuleSymbols.IdKey);
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstPropertyArgs;
                            // The one-element argument list is built on first use and stored in
                            // CompoundCache, so later calls reuse the same Compound instance
                            // instead of allocating a new one.
                            if ((object)CompoundCache.FirstPropertyNameList != null) firstPropertyArgs = CompoundCache.FirstPropertyNameList; else {
                                firstPropertyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.FirstPropertyName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                CompoundCache.FirstPropertyNameList = firstPropertyArgs;
                            }
                            // Builds a DotKey form of CurrControl and IdKey(FirstPropertyName).
                            // This shape matches the DotKey and IdKey pattern checked by
                            // MatchDotKeyArgs2, except that the property name comes from
                            // FirstPropertyName.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstTarget = dotKey.apply(currControl.crossCons(idKey.apply(firstPropertyArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable valueIdKey = env.lookupVariable(RuleSymbols.IdKey);
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound valueArgs;
                            if ((object)CompoundCache.ModeOnValueList != null) valueArgs = CompoundCache.ModeOnValueList; else {
                                valueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.ModeOnValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                CompoundCache.ModeOnValueList = valueArgs;
                            }
                            // firstAssignment is AssignOp applied to the target above and
                            // IdKey(ModeOnValue), in that order.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstAssignment = assignOp.apply(firstTarget.crossCons(valueIdKey.apply(valueArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondAssignOp = env.lookupVariable(RuleSymbols.AssignOp);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondDotKey = env.lookupVariable(RuleSymbols.DotKey);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondCurrControl = env.lookupVariable(RuleSymbols.CurrControl);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondIdKey = env.lookupVariable(RuleSymbols.IdKey);
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondPropertyArgs;
                            if ((object)CompoundCache.SecondPropertyNameList != null) secondPropertyArgs = CompoundCache.SecondPropertyNameList; else {
                                secondPropertyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.SecondPropertyName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                CompoundCache.SecondPropertyNameList = secondPropertyArgs;
                            }
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondTarget = secondDotKey.apply(secondCurrControl.crossCons(secondIdKey.apply(secondPropertyArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondValueIdKey = env.lookupVariable(RuleSymbols.IdKey);
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondValueArgs;
                            // Reuses the cached ModeOnValue list that was filled in a few lines
                            // earlier, so both assignments get the same value argument.
                            if ((object)CompoundCache.ModeOnValueList != null) secondValueArgs = CompoundCache.ModeOnValueList; else {
                                secondValueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.ModeOnValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                CompoundCache.ModeOnValueList = secondValueArgs;
                            }
                            // The replacement is Segment applied to the three-item list (ewi,
                            // first assignment, second assignment). The second assignment has the
                            // same shape as the first but targets SecondPropertyName.
                            replacement = segmentFunction.apply(ewi.crossCons(firstAssignment.crossCons(secondAssignOp.apply(secondTarget.crossCons(secondValueIdKey.apply(secondValueArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        } else {
                            // Mirror of the ModeOn branch. Only EwiArgModeOff and the ModeOffValue
                            // argument list differ. The property names, the call order and the
                            // shape of the replacement are the same.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFunction = env.lookupVariable(RuleSymbols.Segment);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ewi = env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMErrorBehaviorDifferent).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiArg1).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiArg2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiArg3).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.EwiArgModeOff).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(RuleSymbols.AssignOp);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKey = env.lookupVariable(RuleSymbols.DotKey);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable currControl = env.lookupVariable(RuleSymbols.CurrControl);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKey = env.lookupVariable(RuleSymbols.IdKey);
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstPropertyArgs;
                            if ((object)CompoundCache.FirstPropertyNameList != null) firstPropertyArgs = CompoundCache.FirstPropertyNameList; else {
                                firstPropertyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.FirstPropertyName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                CompoundCache.FirstPropertyNameList = firstPropertyArgs;
                            }
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstTarget = dotKey.apply(currControl.crossCons(idKey.apply(firstPropertyArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable valueIdKey = env.lookupVariable(RuleSymbols.IdKey);
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound valueArgs;
                            // Uses the ModeOffValue cache, which is filled independently of the
                            // ModeOnValue one, so each mode's value list is created at most once.
                            if ((object)CompoundCache.ModeOffValueList != null) valueArgs = CompoundCache.ModeOffValueList; else {
                                valueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.ModeOffValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                CompoundCache.ModeOffValueList = valueArgs;
                            }
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstAssignment = assignOp.apply(firstTarget.crossCons(valueIdKey.apply(valueArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondAssignOp = env.lookupVariable(RuleSymbols.AssignOp);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondDotKey = env.lookupVariable(RuleSymbols.DotKey);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondCurrControl = env.lookupVariable(RuleSymbols.CurrControl);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondIdKey = env.lookupVariable(RuleSymbols.IdKey);
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondPropertyArgs;
                            if ((object)CompoundCache.SecondPropertyNameList != null) secondPropertyArgs = CompoundCache.SecondPropertyNameList; else {
                                secondPropertyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.SecondPropertyName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                CompoundCache.SecondPropertyNameList = secondPropertyArgs;
                            }
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondTarget = secondDotKey.apply(secondCurrControl.crossCons(secondIdKey.apply(secondPropertyArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondValueIdKey = env.lookupVariable(RuleSymbols.IdKey);
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondValueArgs;
                            if ((object)CompoundCache.ModeOffValueList != null) secondValueArgs = CompoundCache.ModeOffValueList; else {
                                secondValueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.ModeOffValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                CompoundCache.ModeOffValueList = secondValueArgs;
                            }
                            replacement = segmentFunction.apply(ewi.crossCons(firstAssignment.crossCons(secondAssignOp.apply(secondTarget.crossCons(secondValueIdKey.apply(secondValueArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        }
                        // crossAppend splices the replacement's elements between S0's elements and
                        // S1's elements. For example, S0=(a), a replacement holding (r1 r2 r3) and
                        // S1=(h) give Seq the list (a r1 r2 r3 h). The result is passed with
                        // Control to TranslateSpreadScrollbarExtMode, as in the second case.
                        return translateMode.apply(control.crossCons(seq.apply(s0.crossAppend(replacement.crossAppend(env.lookupVariable(RuleSymbols.S1).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    } else {
                        // No matcher succeeded. PairFrame.nil stands in for a match so that env is
                        // adjoined the same way as in the other branches.
                        match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                        // The fallback result is the Stats value bound by BindArguments, returned
                        // without any rewriting.
                        return env.lookupVariable(RuleSymbols.Stats);
                    }
                }
            }
        }
    }
}
