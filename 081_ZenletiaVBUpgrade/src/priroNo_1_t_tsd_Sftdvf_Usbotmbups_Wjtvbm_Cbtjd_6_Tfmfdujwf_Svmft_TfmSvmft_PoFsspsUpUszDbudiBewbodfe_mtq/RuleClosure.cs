/*
 * Rewrites Visual Basic On Error/Resume Next patterns by matching a rule's argument list against
 * four shapes and building a replacement statement sequence from the bindings. apply picks the
 * shape by closureid, runs that shape's matcher to get a stream of frames, and then either builds
 * the output from the first frame or maps every frame through call. The matchers chain through
 * flatmap and interleave, passing numbered continuations (GenericInternalFunction or
 * GenericPromise) whose labels call dispatches back to the matching method. The bound names
 * (Stats, Stats1, Stats2, ExtraParams, ErrCondition and others) are then read back by the query
 * builders from an environment adjoined with the frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq {
    /// <summary>
    /// Holds one rule with four variants chosen by closureid; the matchers are the methods that
    /// return frames, and the query builders take an adjoined environment and return the rewritten
    /// code.
    /// </summary>
    [Serializable()]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Matcher for closure 3: the first argument must be a segment that contains an If goal,
        /// and the arguments after it become ExtraParams.
        /// </summary>
        public Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals)
        {
            // Matching always starts from the empty frame, so every binding in a result frame
            // comes from this match.
            Frame addjoinresult = PairFrame.nil;
            if (exp != Compound.nil)
            {
                // Each frame produced for the first argument is passed, through call label 12, to
                // BindSegment together with the remaining arguments.
                return EvaluateSegmentAtom(exp.car, addjoinresult, env, globals).flatmap(
                    new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            // An empty argument list can't match, so no frames are produced.
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the arguments left after the segment argument; it takes no choices, so it yields
        /// exactly one frame.
        /// </summary>
        public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentFrom(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // ExtraParams covers the rest of the arguments from exp to the end of the list, and
            // can be empty; the extended frame itself is returned as the result.
            return cframe = cframe.addBinding(new Binding(OnErrorSymbols.ExtraParams, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts only a SegmentAtom; any other value, such as a plain list, gives no match.
        /// </summary>
        public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return EvaluateSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the split search with the whole segment as both the start of the prefix and the
        /// current point.
        /// </summary>
        public Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateSegmentGoals(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries every split point of the segment: the elements before exp become Stats1 and the
        /// goal sequence must match from exp onward. For (a b (If ...) c), tries at a and b fail,
        /// so the prefix grows to (a b); the If element matches and yields Stats1 = (a b) and
        /// Stats2 = (c).
        /// </summary>
        public Flowable EvaluateSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The unextended frame is kept so a resumed search at a later split point doesn't
            // inherit this Stats1 binding.
            Frame origframe = cframe;
            Flowable curr_result = null;
            // The prefix runs from iseg up to exp; it starts empty when exp is the start of the
            // segment.
            SegmentAtom nseg = new SegmentAtom(iseg, exp);
            // The binding holds the same nseg object, so the setEnd calls below also change what
            // Stats1 covers in cframe.
            cframe = cframe.addBinding(new Binding(OnErrorSymbols.Stats1, nseg));
            while (exp != Compound.nil)
            {
                if ((curr_result = EvaluateGoalSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Returns the first successful split at once; later split points are deferred
                    // in a GenericPromise with label 11, which restarts the search one element
                    // further on, and their results are interleaved with these.
                    return curr_result.interleave(new GenericPromise(this, 11, new object[] { exp, iseg, origframe, env, globals }));
                }
                else
                {
                    // On failure, moves exp one element on and stretches the bound prefix to
                    // match, so Stats1 always ends where the goal search begins.
                    nseg.setEnd(exp = exp.cdr);
                }
            }
            // Reached only once exp is nil, where the goal sequence can't match, so the result
            // here is the empty stream.
            return EvaluateGoalSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the If goal at the head of exp, then hands each frame and the elements after it
        /// to BindGoalSegment through call label 10.
        /// </summary>
        public Flowable EvaluateGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateFunctorGoal(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds whatever follows the matched If goal in the segment as Stats2; this always
        /// succeeds, even on an empty rest.
        /// </summary>
        public Flowable BindGoalSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindGoalSegmentFrom(exp, exp, cframe, env, globals);
        }
        public Flowable BindGoalSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OnErrorSymbols.Stats2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Matches a functor expression headed by IfKeyword; on a match its argument list (the cdr
        /// of the checked form) goes to EvaluateFunctorArgs, and any other expression gives no
        /// frames.
        /// </summary>
        public Flowable EvaluateFunctorGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfecc_result;
            if ((wfecc_result = WfeHelper.wfeFunctorCheckExpression(exp, OnErrorSymbols.IfKeyword)) != null)
            {
                return EvaluateFunctorArgs(((Compound)wfecc_result).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateAlternatives(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the If arguments in two ways and combines both: with a leading LineIf marker
        /// that is skipped, and without it. An empty argument list skips straight to
        /// EvaluateTypedPair, which then fails.
        /// </summary>
        public Flowable EvaluateAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (Compound.nil != exp)
            {
                Flowable kcres = EvaluateFirstAlternative(exp.car, cframe, env, globals);
                if (kcres != KStream.theEmptyStream)
                {
                    // Frames from the marker branch continue, through call label 9, with the
                    // arguments after the marker; the branch without the marker is interleaved
                    // with them.
                    return kcres.flatmap(
                        new GenericInternalFunction(this, 9, new object[] { exp, env, globals }))
                        .interleave(EvaluateTypedPair(exp, cframe, env, globals));
                }
            }
            // Taken when there are no arguments or the first one isn't a LineIf marker, so the
            // pair must then start at the first argument.
            return EvaluateTypedPair(exp, cframe, env, globals);
        }
        public Flowable EvaluateFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateAssertArgs(exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the If arguments into a condition, a handler and a rest: for (c h e1 e2), c must
        /// be of type ComplexErrNonZeroRule and binds ErrCondition, h binds ErrorHandlingCode, and
        /// (e1 e2) binds ElseErrorHandlingCode.
        /// </summary>
        public Flowable EvaluateTypedPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The type test runs against env and globals; a condition of another type rejects
                // the whole shape.
                if (!AMHelper.isType(OnErrorSymbols.ComplexErrNonZeroRule, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    cframe = cframe.addBinding(new Binding(OnErrorSymbols.ErrCondition, exp.car));
                    exp = exp.cdr;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                // A condition with no handler after it gives no match.
                cframe = cframe.addBinding(new Binding(OnErrorSymbols.ErrorHandlingCode, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The rest may be empty, in which case ElseErrorHandlingCode is an empty segment.
            return BindPairSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindPairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds everything left after the handler, up to the end of the list, as the else
            // part; it yields one frame.
            return cframe = cframe.addBinding(new Binding(OnErrorSymbols.ElseErrorHandlingCode, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Matches only a LineIf functor form whose argument list is empty.
        /// </summary>
        public Flowable EvaluateAssertArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfecc_result;
            if ((wfecc_result = WfeHelper.wfeFunctorCheckExpression(exp, OnErrorSymbols.LineIf)) != null)
            {
                return RequireEndOfList(((Compound)wfecc_result).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds with the frame unchanged only when nothing is left, so a LineIf form that has
        /// arguments is not taken as the marker.
        /// </summary>
        public Flowable RequireEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the closure 3 output: Seq(declaration, leading statements, If statement, trailing
        /// statements). A new exception name is generated and defined in env first, because the
        /// declaration, the OutParam call and the If condition all look it up.
        /// </summary>
        public Flowable EvaluateQueryBody(Environment env, Globals globals)
        {
            Flowable newName = env.lookupVariable(OnErrorSymbols.GenerateNewName);
            // The argument list for the name generator is built once and cached in
            // CachedConstants, so later calls reuse the same Compound.
            Compound nameArgs = CachedConstants.ExceptionNameArgs;
            if (nameArgs == null)
            {
                nameArgs = new Compound(CachedConstants.ExceptionNameSeed, Compound.nil);
                CachedConstants.ExceptionNameArgs = nameArgs;
            }
            ((Sexp)env.defineVariable(OnErrorSymbols.ExceptionNameKey, newName.apply(nameArgs, null, globals))).forceAllSolutions();

            Flowable sequence = env.lookupVariable(OnErrorSymbols.SeqKeyword);
            Flowable defList = env.lookupVariable(OnErrorSymbols.DefListKeyword);
            Flowable emptySegment = env.lookupVariable(OnErrorSymbols.Segment).apply(Compound.nil, null, globals);
            Flowable segment = env.lookupVariable(OnErrorSymbols.Segment);
            Flowable definition = env.lookupVariable(OnErrorSymbols.DefKeyword);
            Flowable exceptionName = env.lookupVariable(OnErrorSymbols.ExceptionNameKey);
            Flowable constructor = env.lookupVariable(OnErrorSymbols.ConstructorKeyword);
            // Cached in the same way as the name-generator arguments.
            Compound typeArgs = CachedConstants.ExceptionTypeArgs;
            if (typeArgs == null)
            {
                typeArgs = new Compound(CachedConstants.ExceptionTypeName, Compound.nil);
                CachedConstants.ExceptionTypeArgs = typeArgs;
            }

            // Declares the exception name with the constructor applied to the cached type
            // arguments and a Nothing value, wrapped in a definition, a segment and a definition
            // list whose first element is an empty segment.
            Flowable declaration = defList.apply(
                emptySegment.crossCons(
                    segment.apply(
                        definition.apply(
                            exceptionName.crossCons(
                                constructor.apply(typeArgs, null, globals).crossCons(
                                    env.lookupVariable(OnErrorSymbols.NothingKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))),
                            null, globals).crossCons(Compound.nil),
                        null, globals).crossCons(Compound.nil)),
                null, globals);

            // When Stats1 is not empty, the statements before the If go through RemoveUpgradeTodo
            // and are passed with an OutParam of Id(exception name) to GenerateResumeNextStat;
            // otherwise an empty segment is used.
            Flowable leadingStats = env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(
                    env.lookupVariable(OnErrorSymbols.Stats1).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                ? env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
                    env.lookupVariable(OnErrorSymbols.RemoveUpgradeTodo).apply(
                        env.lookupVariable(OnErrorSymbols.Stats1).crossCons(Compound.nil), null, globals).crossCons(
                        env.lookupVariable(OnErrorSymbols.OutParam).apply(
                            env.lookupVariable(OnErrorSymbols.IdKeyword).apply(
                                env.lookupVariable(OnErrorSymbols.ExceptionNameKey).crossCons(Compound.nil), null, globals).crossCons(Compound.nil),
                            null, globals).crossCons(Compound.nil)),
                    null, globals)
                : env.lookupVariable(OnErrorSymbols.Segment).apply(Compound.nil, null, globals);

            // The new If takes a condition built from the exception name and ErrCondition, the
            // handler wrapped by GenerateResumeNextStat, and the else code wrapped by
            // GenerateResumeNextElseStat, joined with crossAppend as the rest of its arguments.
            Flowable ifStatement = env.lookupVariable(OnErrorSymbols.IfKeyword).apply(
                env.lookupVariable(OnErrorSymbols.GenerateConditionWithoutErrNonZero).apply(
                    env.lookupVariable(OnErrorSymbols.ExceptionNameKey).crossCons(
                        env.lookupVariable(OnErrorSymbols.ErrCondition).crossCons(Compound.nil)), null, globals).crossCons(
                    env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
                        env.lookupVariable(OnErrorSymbols.ErrorHandlingCode).crossCons(Compound.nil), null, globals).crossCons(
                        env.lookupVariable(OnErrorSymbols.GenerateResumeNextElseStat).apply(
                            env.lookupVariable(OnErrorSymbols.ElseErrorHandlingCode).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))),
                null, globals);

            // When Stats2 is not empty, the statements after the If are wrapped together with
            // ExtraParams; otherwise an empty segment is used.
            Flowable trailingStats = env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(
                    env.lookupVariable(OnErrorSymbols.Stats2).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                ? env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
                    env.lookupVariable(OnErrorSymbols.Stats2).crossCons(
                        env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(Compound.nil)), null, globals)
                : env.lookupVariable(OnErrorSymbols.Segment).apply(Compound.nil, null, globals);

            // The leading and trailing parts are joined with crossAppend, while the declaration
            // and the If statement are added with crossCons.
            return sequence.apply(
                declaration.crossCons(
                    leadingStats.crossAppend(
                        ifStatement.crossCons(trailingStats.crossAppend(Compound.nil)))),
                null, globals);
        }
        /// <summary>
        /// Matcher for closure 2: the first argument must be a segment that contains a Try goal,
        /// and the arguments after it become ExtraParams through call label 7.
        /// </summary>
        public Flowable EvaluateGoalList(Compound exp, Environment env, Globals globals)
        {
            Frame addjoinresult = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return EvaluateSegmentItem(exp.car, addjoinresult, env, globals).flatmap(
                    new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindFrameSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFrameSegmentFrom(exp, exp, cframe, env, globals);
        }
        public Flowable BindFrameSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds the remaining rule arguments, possibly none, as ExtraParams and yields that
            // one frame.
            return cframe = cframe.addBinding(new Binding(OnErrorSymbols.ExtraParams, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Any argument that isn't a SegmentAtom gives no frames.
        /// </summary>
        public Flowable EvaluateSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return EvaluateSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateItemSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same split search as EvaluateSegmentGoals: the growing prefix is bound as
        /// Stats1, and a Try goal must match at exp. On success, later split points are deferred
        /// through call label 6.
        /// </summary>
        public Flowable EvaluateItemSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame origframe = cframe;
            Flowable curr_result = null;
            SegmentAtom nseg = new SegmentAtom(iseg, exp);
            // nseg is changed in place by setEnd below, so this binding follows the prefix as it
            // grows.
            cframe = cframe.addBinding(new Binding(OnErrorSymbols.Stats1, nseg));
            while (exp != Compound.nil)
            {
                if ((curr_result = EvaluateNextItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return curr_result.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, origframe, env, globals }));
                }
                else
                {
                    nseg.setEnd(exp = exp.cdr);
                }
            }
            // exp is nil here, so this returns the empty stream.
            return EvaluateNextItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the Try goal at the head of exp; the elements after it are bound as Stats2
        /// through call label 5.
        /// </summary>
        public Flowable EvaluateNextItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateWrappedItem(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindItemFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindItemFrameFrom(exp, exp, cframe, env, globals);
        }
        public Flowable BindItemFrameFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Stats2 runs from the element after the Try goal to the end of the segment.
            return cframe = cframe.addBinding(new Binding(OnErrorSymbols.Stats2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts only a functor form headed by TryKeyword and matches its argument list.
        /// </summary>
        public Flowable EvaluateWrappedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfecc_result;
            if ((wfecc_result = WfeHelper.wfeFunctorCheckExpression(exp, OnErrorSymbols.TryKeyword)) != null)
            {
                return EvaluateBinaryPair(((Compound)wfecc_result).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments: the first binds Stmt and the second must be a Catches
        /// form. One argument, or three or more, gives no frames.
        /// </summary>
        public Flowable EvaluateBinaryPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(OnErrorSymbols.Stmt, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // exp.cdr being nil checks that the Catches form is the last argument.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateWrappedTail(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only a functor form headed by CatchesKeyword and passes its argument list on.
        /// </summary>
        public Flowable EvaluateWrappedTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfecc_result;
            if ((wfecc_result = WfeHelper.wfeFunctorCheckExpression(exp, OnErrorSymbols.CatchesKeyword)) != null)
            {
                return EvaluateTailFrame(((Compound)wfecc_result).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateTailFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds all the Catches arguments as one segment, which EvaluateFinalQuery splices back
        /// into the new Catches form.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OnErrorSymbols.Catches, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Builds the closure 2 output: Seq(optional leading statements, Try(Stmt, Catches(...)),
        /// Stats2...). The statements before the Try are wrapped with ExtraParams by
        /// GenerateResumeNextStat only when Stats1 is not empty; otherwise an empty segment is
        /// spliced in.
        /// </summary>
        public Flowable EvaluateFinalQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(
                (env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(
                    env.lookupVariable(OnErrorSymbols.Stats1).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                    ? env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
                        env.lookupVariable(OnErrorSymbols.Stats1).crossCons(
                            env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(Compound.nil)), null, globals)
                    : env.lookupVariable(OnErrorSymbols.Segment).apply(Compound.nil, null, globals)).crossAppend(
                    env.lookupVariable(OnErrorSymbols.TryKeyword).apply(
                        env.lookupVariable(OnErrorSymbols.Stmt).crossCons(
                            env.lookupVariable(OnErrorSymbols.CatchesKeyword).apply(
                                env.lookupVariable(OnErrorSymbols.Catches).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)),
                        null, globals).crossCons(
                        env.lookupVariable(OnErrorSymbols.Stats2).crossAppend(Compound.nil))),
                null, globals);
        }
        /// <summary>
        /// Matcher for closure 1: the first argument must be a segment whose last element is of
        /// type ResumeNextStatNotHandled, and the remaining arguments become ExtraParams through
        /// call label 3.
        /// </summary>
        public Flowable EvaluateFirstGoal(Compound exp, Environment env, Globals globals)
        {
            Frame addjoinresult = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return EvaluateSegmentGoalFirst(exp.car, addjoinresult, env, globals).flatmap(
                    new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindGoalFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindGoalFrameFrom(exp, exp, cframe, env, globals);
        }
        public Flowable BindGoalFrameFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OnErrorSymbols.ExtraParams, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Any other argument type fails this shape.
        /// </summary>
        public Flowable EvaluateSegmentGoalFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return EvaluateGoalSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateGoalSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateGoalItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same split search, with the prefix bound as Stats. Because EvaluateUnaryGoal
        /// only accepts a one-element rest, only the last element can match, so for (a b s) the
        /// single result has Stats = (a b) and SpecialStat = s.
        /// </summary>
        public Flowable EvaluateGoalItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame origframe = cframe;
            Flowable curr_result = null;
            SegmentAtom nseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OnErrorSymbols.Stats, nseg));
            while (exp != Compound.nil)
            {
                if ((curr_result = EvaluateUnaryGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The resumption through call label 2 starts after the last element and so
                    // adds no results.
                    return curr_result.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, origframe, env, globals }));
                }
                else
                {
                    nseg.setEnd(exp = exp.cdr);
                }
            }
            return EvaluateUnaryGoal(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts exp only when it holds exactly one element and that element has type
        /// ResumeNextStatNotHandled; the element is bound as SpecialStat and the frame is returned.
        /// </summary>
        public Flowable EvaluateUnaryGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                if (AMHelper.isType(OnErrorSymbols.ResumeNextStatNotHandled, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(OnErrorSymbols.SpecialStat, exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the closure 1 output: Seq(optional wrapped Stats with ExtraParams, SpecialStat),
        /// so the unhandled statement stays after the statements before it.
        /// </summary>
        public Flowable EvaluateUnaryQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(
                (env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(
                    env.lookupVariable(OnErrorSymbols.Stats).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                    ? env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
                        env.lookupVariable(OnErrorSymbols.Stats).crossCons(
                            env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(Compound.nil)), null, globals)
                    : env.lookupVariable(OnErrorSymbols.Segment).apply(Compound.nil, null, globals)).crossAppend(
                    env.lookupVariable(OnErrorSymbols.SpecialStat).crossCons(Compound.nil)),
                null, globals);
        }
        /// <summary>
        /// Matcher for closure 0: the first argument must be a segment that starts with a
        /// ResumeNextStatNotHandled element, and the remaining arguments become ExtraParams through
        /// call label 0.
        /// </summary>
        public Flowable EvaluateHeadGoal(Compound exp, Environment env, Globals globals)
        {
            Frame addjoinresult = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return EvaluateHeadSegment(exp.car, addjoinresult, env, globals).flatmap(
                    new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindHeadFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindHeadFrameFrom(exp, exp, cframe, env, globals);
        }
        public Flowable BindHeadFrameFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OnErrorSymbols.ExtraParams, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable EvaluateHeadSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return EvaluateHeadItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Takes the first segment element as SpecialStat if its type fits and binds the rest as
        /// Stats. An empty segment or a first element of another type gives no frames, and this
        /// shape has only one way to match.
        /// </summary>
        public Flowable EvaluateHeadItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (AMHelper.isType(OnErrorSymbols.ResumeNextStatNotHandled, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(OnErrorSymbols.SpecialStat, exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindHeadTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Stats covers everything after the first element and may be empty.
        /// </summary>
        public Flowable BindHeadTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OnErrorSymbols.Stats, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Builds the closure 0 output: Seq(SpecialStat, optional wrapped Stats with ExtraParams),
        /// which keeps the special statement first.
        /// </summary>
        public Flowable EvaluateHeadQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(
                env.lookupVariable(OnErrorSymbols.SpecialStat).crossCons(
                    (env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(
                        env.lookupVariable(OnErrorSymbols.Stats).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                        ? env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
                            env.lookupVariable(OnErrorSymbols.Stats).crossCons(
                                env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(Compound.nil)), null, globals)
                        : env.lookupVariable(OnErrorSymbols.Segment).apply(Compound.nil, null, globals)).crossAppend(Compound.nil)),
                null, globals);
        }
        /// <summary>
        /// Dispatches the numbered continuations created above; each label's state array has the
        /// layout written by the code that created it, so a label and its casts have to change
        /// together.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Labels 13, 8, 4 and 1 each get a frame from the head of arg, adjoin it to the
                // closure's environment, store that in InternalFunction.addjoinresult, and build
                // the matching query (closures 3, 2, 1 and 0).
                case 13:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = EvaluateQueryBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 12:
                    result = BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Label 11 continues the split search after the element that matched before,
                // starting again from the frame taken before Stats1 was bound; labels 6 and 2 do
                // the same for the other two searches.
                case 11:
                    result = EvaluateSegmentGoals(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 10:
                    result = BindGoalSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Label 9 carries the If arguments that start with the LineIf marker, so the cdr
                // skips the marker.
                case 9:
                    result = EvaluateTypedPair(((Compound)state[0]).cdr, (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = EvaluateFinalQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 7:
                    result = BindFrameSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    result = EvaluateItemSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 5:
                    result = BindItemFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = EvaluateUnaryQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    result = BindGoalFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    result = EvaluateGoalItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = EvaluateHeadQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    result = BindHeadFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Chooses which of the four rule shapes apply matches and builds (0 to 3).
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores the shape id and gives env to the base closure; the matchers and call read that
        /// environment through env.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the selected matcher on args. If exp is not CallXOperator, only the first matching
        /// frame is used and the rewritten code is built at once; with CallXOperator, every frame
        /// is mapped through call, so all matches are produced.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable ocvalue = null;
            switch (closureid)
            {
                case 3:
                    if ((ocvalue = EvaluateConjunction(args, env, globals)) != KStream.theEmptyStream)
                    {
                        // The first frame is adjoined to env, so the query builder's lookups see
                        // this match's bindings.
                        if (exp != OnErrorSymbols.CallXOperator)
                        {
                            result = EvaluateQueryBody(
                            (env.adjoin((Frame)ocvalue.getHead())),
                                        globals);
                        }
                        else
                        {
                            result = ocvalue.flatmap(
                            new GenericInternalFunction(this, 13, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    if ((ocvalue = EvaluateGoalList(args, env, globals)) != KStream.theEmptyStream)
                    {
                        if (exp != OnErrorSymbols.CallXOperator)
                        {
                            result = EvaluateFinalQuery(
                            (env.adjoin((Frame)ocvalue.getHead())),
                                        globals);
                        }
                        else
                        {
                            result = ocvalue.flatmap(
                            new GenericInternalFunction(this, 8, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    if ((ocvalue = EvaluateFirstGoal(args, env, globals)) != KStream.theEmptyStream)
                    {
                        if (exp != OnErrorSymbols.CallXOperator)
                        {
                            result = EvaluateUnaryQuery(
                            (env.adjoin((Frame)ocvalue.getHead())),
                                        globals);
                        }
                        else
                        {
                            result = ocvalue.flatmap(
                            new GenericInternalFunction(this, 4, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    if ((ocvalue = EvaluateHeadGoal(args, env, globals)) != KStream.theEmptyStream)
                    {
                        if (exp != OnErrorSymbols.CallXOperator)
                        {
                            result = EvaluateHeadQuery(
                            (env.adjoin((Frame)ocvalue.getHead())),
                                        globals);
                        }
                        else
                        {
                            result = ocvalue.flatmap(
                            new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
            }
            // No match: with CallXOperator the result is the empty stream, while a symbol exp is
            // returned unchanged as the result.
            if (ocvalue == KStream.theEmptyStream)
            {
                if (exp == OnErrorSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        // With no match, any exp other than CallXOperator or a SymbolAtom is
                        // reported through OutOfTheLanguageException.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Makes a closure with the same shape bound to the given environment, so the same rule can
        /// run against a different scope.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
    }
}
