/*
 * A closure atom whose behaviour is picked by closureid. apply runs one of four argument matchers
 * on the call's arguments and, on success, evaluates a body in the closure environment extended by
 * a matched frame. Matchers return streams of frames, with theEmptyStream standing for no match.
 * flatmap steps resume through numbered continuations, built with this and a captured state array,
 * whose labels select a case in call. A call whose exp is CallXOperator visits every matched
 * element, while any other exp uses only the first frame. The nested BindingMatcher walks
 * call-headed and paren-headed forms and records the matched expression under DirRef in the frame.
 */
namespace Zenletia.VBUpgrade.Closures15 {
    public partial class ClosureMatchers : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Acts as a match step that accepts a list of exactly two elements and yields the incoming
        /// frame unchanged as a one-frame result, so (a b) keeps cframe while (a) or (a b c) yield
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the closure's argument list, which must hold exactly one element, against a
        /// SequenceMatcher bound to env, starting from the empty frame PairFrame.nil so only
        /// bindings made by this match appear. For example, args (x) goes through the matcher,
        /// while () or (x y) yield theEmptyStream, which apply then handles as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil test short-circuits before exp.cdr is read, so the second test only runs on
            // a real pair.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // MatchSchArgs gets a matcher list holding one SequenceMatcher, the single
                // argument and the empty frame; flatmap then passes each produced frame through
                // the Sch-keyed internal function built from the same matcher list and argument.
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ClosureMatchers.SequenceMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, emptyFrame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ClosureMatchers.SequenceMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, env));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds and evaluates a nested call from six operators, innermost first. identity is
        /// applied to the cached list holding DirectoryExistsName, and its result is consed onto a
        /// list holding the Path value. funcall is applied to that pair and negation to the funcall
        /// result. The Sch value is consed in front of the negation result, caret is applied to
        /// that, and processDir to caret's result. Each application passes null as exp, and each
        /// single result is wrapped into a one-element list with crossCons onto nil, because apply
        /// takes its arguments as a list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCallForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Every operator is fetched from env by symbol at call time, so rebinding any of these
            // symbols changes which function the built call uses.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable processDir = env.lookupVariable(RuleSymbols.ProcessDir);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable caret = env.lookupVariable(RuleSymbols.CaretSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sch = env.lookupVariable(RuleSymbols.Sch);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable negation = env.lookupVariable(RuleSymbols.NotKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(RuleSymbols.FuncallKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable identity = env.lookupVariable(RuleSymbols.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dirArgs;
            // The argument list for identity is built on first use and stored in the static
            // FileRuleLiterals.SavedCompoundThree, so later calls by any instance reuse the same
            // object.
            if ((object)FileRuleLiterals.SavedCompoundThree != null) dirArgs = FileRuleLiterals.SavedCompoundThree; else {
                dirArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FileRuleLiterals.DirectoryExistsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                FileRuleLiterals.SavedCompoundThree = dirArgs;
            }
            // Wraps the Path value into a one-element list so it can follow the identity result as
            // the second element of funcall's argument list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pathList = env.lookupVariable(RuleSymbols.Path).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return processDir.apply(
                caret.apply(
                    sch.crossCons(
                        negation.apply(
                            funcall.apply(
                                identity.apply(dirArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(pathList),
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Continuation dispatcher. Each label is a number paired with this when a continuation
        /// object was built, as apply does with 0, 12 and 27 and cases 26 and 11 do with 25 and 10.
        /// state holds the values captured at that moment, in the order the case reads them. Where
        /// a case casts arg to Frame, arg is a frame coming out of the stream being flatmapped.
        /// Because the switch has no default, an unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable check;
            switch (label) {
            case 27:
                // Extends the closure environment with the frame at the head of arg and parks the
                // result in the static InternalFunction.addjoinresult, which every instance
                // shares. It then runs ForwardToLookup in that environment with the globals that
                // apply captured as state[0] for closureid 2.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ForwardToLookup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 26:
                // state[0] is the environment and state[1] the globals captured when label 26 was
                // scheduled; the candidate frame arg is adjoined to that environment before
                // IsNotMatch runs.
                check = IsNotMatch(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                // Three outcomes are possible. No results drops the frame. A single result keeps
                // the frame unless that result is FALSE. A multi-valued result is resolved lazily
                // through label 25, with the frame captured as state.
                if ((object)check == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (check.isSingletonStream()) {
                    // FALSE is compared by reference, so only the shared Globals.FALSE object
                    // counts as false; when the test passes, the frame itself is returned as the
                    // single result.
                    if ((object)check != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        return arg;
                    }
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // arg is captured as state[0] so label 25 can return this same frame for every
                    // element that is not FALSE.
                    return check.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { arg }));
                }
                break;
            case 25:
                // Continuation of the multi-valued check in label 26: each FALSE element yields
                // nothing, and any other element yields the captured frame.
                if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                break;
            case 24:
                // Takes all five inputs from state and advances the list in state[0] by one
                // element with cdr, passing the other four values on unchanged; labels 3, 7, 9, 15
                // and 19 use this same five-slot layout.
                result = InterleaveSegments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 23:
                // Three-slot layout: state[0] is the list, state[1] the environment and state[2]
                // the globals, while the frame to continue from arrives as arg.
                result = BindSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 22:
                // Labels 22, 13 and 1 capture two lists plus environment and globals, so their
                // state has four slots and the frame again comes in as arg.
                result = EvalSegmentsWithHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 21:
                result = EvalFirstFlowable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 20:
                result = BindSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 19:
                result = InterleaveTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 18:
                result = BindNextSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 17:
                result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 16:
                result = BindValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 15:
                result = InterleaveArgumentSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 14:
                result = BindArgumentSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 13:
                result = EvalArgumentSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 12:
                // Same steps as label 27 but continues with ExecuteRule; apply schedules this
                // label for closureid 1 when exp is CallXOperator.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ExecuteRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 11:
                // Mirrors label 26 with IsNotRuleMatch, and uses label 10 to resolve a
                // multi-valued check.
                check = IsNotRuleMatch(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                if ((object)check == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (check.isSingletonStream()) {
                    if ((object)check != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        return arg;
                    }
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    return check.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { arg }));
                }
                break;
            case 10:
                // Continuation of label 11: FALSE drops the element, and otherwise the captured
                // frame is returned.
                if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                break;
            case 9:
                result = InterleaveRuleSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 8:
                result = BindRuleSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 7:
                result = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 6:
                result = BindWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 5:
                result = AddExpressionBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 4:
                result = AddClauseBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 3:
                result = InterleaveSegmentEvaluation(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 2:
                result = ExpandClauses((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 1:
                result = ExpandClauseSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            case 0:
                // Same steps as label 27 but continues with BuildCallForm; apply schedules this
                // label for closureid 0 when exp is CallXOperator, so it runs once per element of
                // the match stream.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = BuildCallForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which matcher and body apply uses, one of 0, 1, 2 or 3; getcopy carries it over
        /// to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base closure, where call and apply read it as env.
        /// </summary>
        public ClosureMatchers(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the matcher chosen by closureid on args in the closure environment. When the
        /// matcher yields frames and exp is anything but CallXOperator, only the first frame is
        /// adjoined and the body evaluated once. With CallXOperator, the body runs through flatmap
        /// for each element of the match stream. For example, closureid 0 with two matching
        /// elements evaluates BuildCallForm once for a plain call but twice when exp is
        /// CallXOperator.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            switch (closureid) {
            case 3:
                // Closure 3 has no CallXOperator branch: any match evaluates EvalWithEmptyArgs
                // once, in env extended by the first frame.
                matched = BindHead(args, env, globals);
                if ((object)matched != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = EvalWithEmptyArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
                }
                break;
            case 2:
                matched = EvalEachArg(args, env, globals);
                if ((object)matched != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // exp is compared by reference with the CallXOperator symbol object, so only
                    // that exact object selects the per-element path.
                    if ((object)exp != (object)RuleSymbols.CallXOperator) {
                        result = ForwardToLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
                    } else {
                        // The globals are captured as state[0] so label 27 can pass them on for
                        // each element.
                        result = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] { globals }));
                    }
                }
                break;
            case 1:
                matched = MatchRuleArguments(args, env, globals);
                if ((object)matched != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if ((object)exp != (object)RuleSymbols.CallXOperator) {
                        result = ExecuteRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
                    } else {
                        result = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { globals }));
                    }
                }
                break;
            case 0:
                matched = MatchArguments(args, env, globals);
                if ((object)matched != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if ((object)exp != (object)RuleSymbols.CallXOperator) {
                        result = BuildCallForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
                    } else {
                        result = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                    }
                }
                break;
            }
            // When there is no match, the outcome depends on exp. Under CallXOperator the failure
            // becomes an empty result stream, a symbol exp is returned as is, and any other exp,
            // null included, raises OutOfTheLanguageException. With a closureid outside 0 to 3,
            // matched stays null, so this block is skipped and null is returned.
            if ((object)matched == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((object)exp == (object)RuleSymbols.CallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    result = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns a fresh closure with the same closureid bound to the given environment, so the
        /// copy dispatches the same way but resolves names in that environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ClosureMatchers(closureid, env, null);
        }
        [System.Serializable]
        public partial class BindingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            /// <summary>
            /// Environment captured at construction; the match methods below take their own env
            /// parameter, which hides this field inside them.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public BindingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            /// <summary>
            /// Succeeds only when the WfeHelper check against CallKeyword returns non-null. The
            /// returned expression is then treated as a list, and its elements after the head go to
            /// MatchDefineBody.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.CallKeyword)) != null) {
                    return MatchDefineBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Matches the first remaining element with EvaluateBody from cframe, then continues
            /// each resulting frame through label 4, with the rest of the list, env and globals
            /// captured. An empty list yields no frames.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyFrames = EvaluateBody(exp.car, cframe, env, globals);
                    return bodyFrames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Accepts a list of exactly one element and matches it with MatchDefineValue; empty or
            /// longer lists give no frames.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleDefine(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return MatchDefineValue(exp.car, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Tries two alternatives from the same starting frame. The paren form is matched now
            /// through MatchLambdaForm, and a second match is deferred behind a GenericPromise with
            /// label 3. interleave merges both result streams, so frames from either alternative
            /// can appear in the output.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable lambdaFrames = MatchLambdaForm(exp, cframe, env, globals);
                // The promise captures exp and startFrame, the frame as it was on entry, so the
                // deferred alternative begins without any binding the first alternative added.
                return lambdaFrames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, startFrame, env, globals }));
            }
            /// <summary>
            /// Records exp under DirRef in cframe and returns the frame produced by addBinding as
            /// the single result.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DirRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
                return cframe;
            }
            /// <summary>
            /// Like MatchDefineForm but keyed on ParenKeyword; the elements after the head of the
            /// returned expression go to MatchLambdaBody.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambdaForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.ParenKeyword)) != null) {
                    return MatchLambdaBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Requires exactly one element after the head and binds it to DirRef in the frame, so
            /// (paren x) yields a single frame with DirRef bound to x, while zero or several
            /// elements yield theEmptyStream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambdaBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DirRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
    }
}
