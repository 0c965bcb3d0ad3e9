/*
 * Pattern matching and rewriting for a rule, built on the Kablok runtime's stream-based matcher.
 * Each match method takes an expression and a Frame of bindings and returns a Flowable of extended
 * frames, or KStream.theEmptyStream when nothing matches. The segment methods try every split
 * point of a list: they bind a shared SegmentAtom and move its end forward as the split advances,
 * and they defer further alternatives through numbered GenericPromise or GenericInternalFunction
 * continuations on this object. ExecuteRuleBody then works in a child Environment. It computes
 * Mapping, negates it when TestSucceeds holds, resolves NewStep1 from Step1, and applies Seq to an
 * argument list built from bindings that earlier matching must already have placed in the
 * environment.
 */
namespace Zenletia.VBUpgrade.Closures15 {
    #region

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.utils;

    #endregion

    public partial class ClosureMatchers : ClosureAtom {
        /// <summary>
        /// Binds Step2 to a segment running from iseg up to exp, then tries EvaluateSequence on the
        /// rest of the list at each split. The SegmentAtom object stays in the frame and is mutated
        /// by setEnd, so each retry sees Step2 grown by one element. For a list (a b c), Step2 is
        /// first empty with the rest at a, then (a) with the rest at b, and so on. The first split
        /// that yields frames returns them interleaved with a lazy promise (index 7) built from the
        /// current exp and the original frame ocframe, not the frame that holds the binding.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame ocframe;
            Flowable pred;
            ocframe = cframe;
            var segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.Step2, segment));
            while (!ReferenceEquals(exp, Compound.nil)) {
                // The parentheses assign the result to pred and compare it in one step. A
                // non-empty stream ends the loop at this split.
                if ((((pred) = (EvaluateSequence(exp, cframe, env, globals))) != KStream.theEmptyStream)) {
                    return ((pred)
                                .interleave(
                                    (Forzable)
                                     new GenericPromise(this, 7, new object[] { exp, iseg, ocframe, env, globals })));
                }
                // No match at this split, so the element moves from the rest into the segment:
                // advance exp, then stretch the bound segment to the new end.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only once exp is nil, where EvaluateSequence returns the empty stream, so a
            // list with no matching split yields no frames.
            return (EvaluateSequence(exp, cframe, env, globals));
        }

        /// <summary>
        /// Matches the head element with MatchAndBindArguments. For each resulting frame,
        /// continuation 6 carries the tail together with env and globals. An empty list never
        /// matches.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (ReferenceEquals(exp, Compound.nil)) {
                return KStream.theEmptyStream;
            }
             else  {
                return (MatchAndBindArguments(exp.car, cframe, env, globals)
                            .flatmap((InternalFunction)
                                     new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals })));
            }
        }

        /// <summary>
        /// Starts a segment whose initial boundary is the whole list, passing exp as both the
        /// current position and the segment start.
        /// </summary>
        public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Step3 to a segment running from exp to the end of the list (Compound.nil), and
        /// returns the extended frame as a one-frame Flowable.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return
                (cframe = cframe.addBinding(
                     new Binding(RuleSymbols.Step3, new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// First runs MatchSchArgs with an EnvironmentMatcher over env, then flatmaps each frame
        /// through a SchMatcherInternalFunction tagged Sch2 that holds the same kind of matcher
        /// list and exp. Every surviving frame then goes through continuation 5 with exp, env and
        /// globals, so this produces frames only if all three stages succeed.
        /// </summary>
        public Flowable MatchAndBindArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable parse_pred = null;
            parse_pred = (new MatchSchArgs().apply(new SchMatcherFuncList(new ClosureMatchers.EnvironmentMatcher(env), null),
                                                     exp, cframe, env, globals))
                              .flatmap((InternalFunction)
                                       new SchMatcherInternalFunction(RuleSymbols.Sch2,
                                                                      new SchMatcherFuncList(
                                                                          new ClosureMatchers.EnvironmentMatcher(env), null), exp, env));
            return (parse_pred
                        .flatmap(
                             (InternalFunction)
                              new GenericInternalFunction(this, 5, new object[] { exp, env, globals })));
        }

        /// <summary>
        /// Binds DiscriminativeStatement to the whole expression exp. The binding cannot fail, so
        /// the result is always the single extended frame.
        /// </summary>
        public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(RuleSymbols.DiscriminativeStatement, exp));
            return cframe;
        }

        /// <summary>
        /// Built the same way as MatchAndBindArguments, but uses AlternativeMatcher, the Sch1 tag
        /// and continuation 4.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable parse_pred = null;
            parse_pred = (new MatchSchArgs().apply(new SchMatcherFuncList(new ClosureMatchers.AlternativeMatcher(env), null),
                                                     exp, cframe, env, globals))
                              .flatmap((InternalFunction)
                                       new SchMatcherInternalFunction(RuleSymbols.Sch1,
                                                                      new SchMatcherFuncList(
                                                                          new ClosureMatchers.AlternativeMatcher(env), null), exp, env));
            return (parse_pred
                        .flatmap(
                             (InternalFunction)
                              new GenericInternalFunction(this, 4, new object[] { exp, env, globals })));
        }

        /// <summary>
        /// Binds DirStatement to exp and returns the extended frame. TestSucceeds later reads this
        /// binding back from the environment.
        /// </summary>
        public Flowable AddClauseBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(RuleSymbols.DirStatement, exp));
            return cframe;
        }

        /// <summary>
        /// Delegates directly to ExecuteRuleBody, with no matching of its own.
        /// </summary>
        public Flowable ExecuteRule(Environment env, Globals globals) {
            return ExecuteRuleBody(env, globals);
        }

        /// <summary>
        /// Every binding below goes into a fresh child environment, so Mapping and NewStep1 are
        /// defined there and not in the caller's env. The order of steps matters. Mapping must
        /// exist before the TestSucceeds branch reads and may overwrite it, and NewStep1 must exist
        /// before the final lookup. FileRuleLiterals.SavedCompoundTwo is built on first use and
        /// reused afterwards. Mapping is Funcall applied to the Id result and the value of DirRef.
        /// forceAllSolutions makes each side effect run at once instead of lazily.
        /// </summary>
        public Flowable ExecuteRuleBody(Environment env, Globals globals) {
            env = new Environment(env);
            ((Sexp)(env.defineVariable(RuleSymbols.Mapping,
                                        (env.lookupVariable(RuleSymbols.FuncallKeyword))
                                            .apply(((env.lookupVariable(RuleSymbols.IdKeyword))
                                                        .apply((((FileRuleLiterals.SavedCompoundTwo != null)
                                                                    ? FileRuleLiterals.SavedCompoundTwo
                                                                    : (FileRuleLiterals.SavedCompoundTwo =
                                                                           new Compound((Sexp)FileRuleLiterals.FileExistsName,
                                                                                        Compound.nil)))), null,
                                                                globals))
                                                            .crossCons((env.lookupVariable(RuleSymbols.DirRef))
                                                                           .crossCons((Flowable)(Compound.nil))), null,
                                                        globals)))).forceAllSolutions();
            (((TestSucceeds(env, globals))
                  .getHead() == Globals.FALSE)
                 ? Globals.TRUE
                 : (env.setVariable(RuleSymbols.Mapping,
                                     (env.lookupVariable(RuleSymbols.NotKeyword))
                                         .apply((env.lookupVariable(RuleSymbols.Mapping))
                                                    .crossCons((Flowable)(Compound.nil)), null, globals))))
                .forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.NewStep1, ResolveEnvironment(env, globals))).forceAllSolutions();
            // Applies Seq to an argument list assembled in this order: the elements of NewStep1,
            // then Caret applied to Sch1 and Mapping, then the elements of Step2, then
            // DiscriminativeStatement as a single item, then the elements of Step3. crossAppend
            // splices a value's elements into the list, while crossCons adds one item. Sch1,
            // Step2, DiscriminativeStatement and Step3 are looked up, not defined here, so env
            // must already hold them.
            return (env.lookupVariable(RuleSymbols.SeqKeyword))
                       .apply((env.lookupVariable(RuleSymbols.NewStep1))
                                  .crossAppend((env.lookupVariable(RuleSymbols.CaretSymbol))
                                                   .apply((env.lookupVariable(RuleSymbols.Sch1))
                                                              .crossCons((env.lookupVariable(RuleSymbols.Mapping))
                                                                             .crossCons((Flowable)(Compound.nil))), null,
                                                          globals)
                                                   .crossCons((env.lookupVariable(RuleSymbols.Step2))
                                                                  .crossAppend((env.lookupVariable(RuleSymbols.DiscriminativeStatement))
                                                                                   .crossCons((env.lookupVariable(
                                                                                                   RuleSymbols.Step3))
                                                                                                  .crossAppend(
                                                                                                      (Flowable)
                                                                                                          (Compound.nil)))))),
                              null, globals);
        }

        /// <summary>
        /// Inspects only the first value bound to Step1. A SegmentAtom whose contents match the
        /// segment pattern is rewritten by ProcessResults. Any other value is bound to XSymbol and
        /// returned unchanged.
        /// </summary>
        public Flowable ResolveEnvironment(Environment env, Globals globals) {
            var parse_subject = (env.lookupVariable(RuleSymbols.Step1)).getHead();
            Flowable parse_pred = null;
            var parse_eframe = PairFrame.nil;

            if (((parse_pred = MatchSegment(parse_subject, parse_eframe, env, globals)) != KStream.theEmptyStream)) {
                // Only the first solution frame is adjoined. Any other ways the segment could have
                // matched are ignored.
                env = env.adjoin((Frame)parse_pred.getHead());
                return ProcessResults(env, globals);
            }
             else if (((parse_pred = AddResultBinding(parse_subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin((Frame)parse_pred.getHead());
                return (env.lookupVariable(RuleSymbols.XSymbol));
            }
             else  {
                // Reached only when both patterns yield the empty stream.
                throw new OutOfTheLanguageException(FileRuleLiterals.MatchCaseLabel);
            }
        }

        /// <summary>
        /// Binds XSymbol to expr and returns the extended frame.
        /// </summary>
        public Flowable AddResultBinding(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, expr));
            return cframe;
        }

        /// <summary>
        /// First calls RemoveLog on a cached two-element list of DirBehaviorCode and
        /// DirBehaviorMessage, forcing all solutions so the side effect runs. It then builds a
        /// segment from Stats1 followed by Stats2 (the elements bound before and after the matched
        /// position) through SegmentKeyword.
        /// </summary>
        public Flowable ProcessResults(Environment env, Globals globals) {
            ((env.lookupVariable(RuleSymbols.RemoveLog))
                .apply((((FileRuleLiterals.SavedCompoundOne != null)
                             ? FileRuleLiterals.SavedCompoundOne
                             : (FileRuleLiterals.SavedCompoundOne =
                                    new Compound((Sexp)FileRuleLiterals.DirBehaviorCode,
                                                 new Compound((Sexp)FileRuleLiterals.DirBehaviorMessage, Compound.nil))))), null, globals))
                .forceAllSolutions();
            return (env.lookupVariable(RuleSymbols.SegmentKeyword))
                       .apply((env.lookupVariable(RuleSymbols.Stats1))
                                  .crossAppend((env.lookupVariable(RuleSymbols.Stats2))
                                                   .crossAppend((Flowable)(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Only a SegmentAtom subject can match. Its contents are matched as a plain list, and any
        /// other expression gives the empty stream.
        /// </summary>
        public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return exp is SegmentAtom
                       ? EvaluateSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals)
                       : KStream.theEmptyStream;
        }

        public Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveSegmentEvaluation(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same split search as InterleaveSegments, but binds Stats1 and tries
        /// EvaluateSequenceRest at each split, deferring further alternatives through promise 3.
        /// For (x y) where only y passes CheckFunctor, the search fails at x with Stats1 empty,
        /// then succeeds at y with Stats1 covering (x).
        /// </summary>
        public Flowable InterleaveSegmentEvaluation(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame ocframe;
            Flowable pred;
            ocframe = cframe;
            var segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.Stats1, segment));
            while (!ReferenceEquals(exp, Compound.nil)) {
                if ((((pred) = (EvaluateSequenceRest(exp, cframe, env, globals))) != KStream.theEmptyStream)) {
                    return ((pred).interleave((Forzable)new GenericPromise(this, 3, new object[] { exp, iseg, ocframe, env, globals })));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, and EvaluateSequenceRest on nil returns the empty stream.
            return
                (EvaluateSequenceRest(exp, cframe, env, globals));
        }

        /// <summary>
        /// The element at the split must pass CheckFunctor. Continuation 2 then gets the tail after
        /// that element, together with env and globals.
        /// </summary>
        public Flowable EvaluateSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ReferenceEquals(exp, Compound.nil)
                       ? KStream.theEmptyStream
                       : (CheckFunctor(exp.car, cframe, env, globals)
                              .flatmap((InternalFunction)
                                       new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals })));
        }

        /// <summary>
        /// Starts ExpandClauseSegment with the whole list as both the current position and the
        /// segment start.
        /// </summary>
        public Flowable ExpandClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ExpandClauseSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Stats2 to a growing segment and walks the list. Each element must pass
        /// CheckClauseMatch, which succeeds only when the clause matcher finds nothing. When
        /// CheckClauseMatch returns the frame itself, that frame is kept in oframe and the walk
        /// continues inline. If it returns a wider stream, the remaining walk is handed to
        /// continuation 1 for each frame. The frame tested for each element is oframe, which lacks
        /// the Stats2 binding, while ConcludeFrames receives cframe, which has it.
        /// </summary>
        public Flowable ExpandClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable parse_pred = null;
            var oframe = cframe;
            var segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.Stats2, segment));
            while (!ReferenceEquals(exp, Compound.nil)) {
                if ((((parse_pred) = (CheckClauseMatch(exp.car, oframe, env, globals))) != KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if (parse_pred.isSingletonStream()) {
                        oframe = (Frame)parse_pred.getHead();
                    }
                     else  {
                        return ((parse_pred)
                                    .flatmap(
                                         (InternalFunction)
                                          new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals })));
                    }
                }
                 else {
                    // An element failed, so exp is not nil here and ConcludeFrames yields the
                    // empty stream. A single failing element rejects the whole list.
                    return (ConcludeFrames(exp, cframe, env, globals));
                }

                segment.setEnd(exp);
            }
            // After all elements pass, exp is nil, and the frame holding Stats2, which now spans
            // the full list, is returned.
            return (ConcludeFrames(exp, cframe, env, globals));
        }

        /// <summary>
        /// Works as a negated match. If MatchSchArgs with a ClauseMatcher, followed by the Sch3
        /// stage, produces no frames, the input frame is returned unchanged. Any match at all turns
        /// the result into the empty stream.
        /// </summary>
        public Flowable CheckClauseMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (((new MatchSchArgs().apply(new SchMatcherFuncList(new ClosureMatchers.ClauseMatcher(env), null), exp, cframe, env,
                                                globals))
                         .flatmap((InternalFunction)
                                  new SchMatcherInternalFunction(RuleSymbols.Sch3,
                                                                 new SchMatcherFuncList(new ClosureMatchers.ClauseMatcher(env),
                                                                                        null), exp, env))) ==
                    KStream.theEmptyStream)
                       ? cframe
                       : KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds with the frame only when the whole list has been consumed, that is, when exp is
        /// nil.
        /// </summary>
        public Flowable ConcludeFrames(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ReferenceEquals(exp, Compound.nil)
                       ? (Flowable)(Frame)(cframe)
                       : KStream.theEmptyStream;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp has the functor given by
        /// RuleSymbols.UpgradeTodo. On success, only its arguments (the cdr) are passed on for
        /// checking.
        /// </summary>
        public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (((exp) = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                                                                                                   RuleSymbols.UpgradeTodo)
                        ) != null)
                       ? MatchPairArguments(((Compound)(exp)).cdr, cframe, env, globals)
                       : KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments, the first equalp to DirBehaviorCode and the second
        /// equalp to DirBehaviorMessage. Each check that fails returns the empty stream, and only a
        /// full match returns the frame unchanged, with no new bindings.
        /// </summary>
        public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return (exp
                       .Length() != 2)
                       ? KStream.theEmptyStream
                       :
                       !( exp.car.equalp((FileRuleLiterals.DirBehaviorCode)))
                       ? KStream.theEmptyStream
                       : !(
                           (exp = exp.cdr)
                              .car
                              .equalp((FileRuleLiterals.DirBehaviorMessage)))
                           ? KStream.theEmptyStream
                           : (Flowable)(Frame)(cframe);
        }

        /// <summary>
        /// Matches the first value of DirStatement against the EqualKeyword pattern, starting from
        /// an empty frame. The frames are discarded, and only whether a match exists is reported as
        /// Globals.TRUE or Globals.FALSE.
        /// </summary>
        public Flowable TestSucceeds(Environment env, Globals globals) {
            var parse_subject = (env.lookupVariable(RuleSymbols.DirStatement)).getHead();
            Flowable parse_pred = null;
            var parse_eframe = PairFrame.nil;
            return ((((parse_pred = CheckPredicate(parse_subject, parse_eframe, env, globals)) != KStream.theEmptyStream)
                         ? Globals.TRUE
                         : Globals.FALSE));
        }

        /// <summary>
        /// A non-null result means exp is a compound with the EqualKeyword functor. Its argument
        /// list then goes to FrameIfTwoArgs, and any other expression gives the empty stream.
        /// </summary>
        public Flowable CheckPredicate(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (((exp) = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                                                                                                   RuleSymbols.EqualKeyword)
                        ) != null)
                       ? FrameIfTwoArgs(((Compound)(exp)).cdr, cframe, env, globals)
                       : KStream.theEmptyStream;
        }
    }
}
