/*
 * Matches and rebuilds s-expression lists through closures selected by id: apply binds the call's
 * arguments into a frame by that id and runs the matching body in the closure environment adjoined
 * with that frame. Bodies test values against nested functor forms through chains of Match, Prove,
 * Resolve and Bind methods, joining alternatives with interleave and steps with flatmap, whose
 * deferred parts come back through call under numbered labels. Closure 1 maps closure 2 over a
 * list, and closure 2 in turn maps closures 3 and 4; they pass results through setVariable on
 * variables the outer bodies define.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
    /// <summary>
    /// Serializable like its ClosureAtom base. Each instance carries closureid as its only state of
    /// its own, besides the inherited environment, so the constructor and getcopy must pass the id
    /// on for a copy to run the same body.
    /// </summary>
    [System.Serializable]
    public class StreamClosure : ClosureAtom
    {
        /// <summary>
        /// Binding step for closure 5. A call with exactly two arguments, such as (p r), yields a
        /// frame with PublicInstancePropertiesSymbol bound to p and
        /// ResultPublicInstancePropertiesSymbol bound to r. Any other length yields the empty
        /// stream, which sends apply to its fallback.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                // Each step binds the current car and then moves exp to its cdr, so the second
                // binding takes the second argument.
                frame = frame.addBinding(new Binding(UpgradeSymbols.PublicInstancePropertiesSymbol, (Flowable) exp.car)); exp = exp.cdr;
                frame = frame.addBinding(new Binding(UpgradeSymbols.ResultPublicInstancePropertiesSymbol, (Flowable) exp.car)); exp = exp.cdr;
                return frame;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure 5. It only hands the adjoined environment to the matcher below.
        /// </summary>
        public Flowable EvaluateAssert(Environment env, Globals globals)
        {
            return ResolveAndApplyQuery(env, globals);
        }

        /// <summary>
        /// Builds an Epair of the two bound arguments and matches its head against two shapes in
        /// turn. The first shape needs the first argument to be a SegmentAtom containing a
        /// RegionStartMarker or RegionStartNoQuoted form with one argument, followed later by a
        /// RegionEndMarker or RegionEndNoQuoted form with no arguments. The second shape accepts an
        /// Epair of any two arguments. If both frame streams are empty, OutOfTheLanguageException
        /// is thrown with MatchCaseFlag.
        /// </summary>
        public Flowable ResolveAndApplyQuery(Environment env, Globals globals)
        {
            // Only the head of the Epair call's result is matched, so any further results of that
            // call play no part.
            Sexp value = env.lookupVariable(UpgradeSymbols.EpairSymbol).apply(env.lookupVariable(UpgradeSymbols.PublicInstancePropertiesSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ResultPublicInstancePropertiesSymbol).crossCons((Flowable) Compound.nil)), null, globals).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;

            // The assignment inside the condition keeps the frame stream for the branch. Only its
            // head frame is adjoined, so later alternative splits are not used here.
            if ((match = MatchSequenceForm(value, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) match.getHead());
                // Rebuilds the list with the second argument's elements inserted just before the
                // end form, in the order PreRegion, RegionStart, RegionBody, SecondPlaceholder,
                // RegionEnd, PostRegion. crossCons adds one element and crossAppend adds a
                // segment's elements. Example: first argument (a S b E c), with S a start form and
                // E an end form, and second argument (x y) give a Segment over (a S b x y E c).
                return env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(
                    env.lookupVariable(UpgradeSymbols.PreRegionSymbol).crossAppend(
                    env.lookupVariable(UpgradeSymbols.RegionStartSymbol).crossCons(
                    env.lookupVariable(UpgradeSymbols.RegionBodySymbol).crossAppend(
                    env.lookupVariable(UpgradeSymbols.SecondPlaceholderSymbol).crossAppend(
                    env.lookupVariable(UpgradeSymbols.RegionEndSymbol).crossCons(
                    env.lookupVariable(UpgradeSymbols.PostRegionSymbol).crossAppend((Flowable) Compound.nil)))))), null, globals);
            }
            else if ((match = MatchDefinitionForm(value, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Reached when the first argument has no start and end pair.
                env = env.adjoin((Frame) match.getHead());
                // Fallback shape: concatenates the two arguments. For example, (a b) and (x) give
                // a Segment over (a b x).
                return env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(
                    env.lookupVariable(UpgradeSymbols.FirstPlaceholderSymbol).crossAppend(
                    env.lookupVariable(UpgradeSymbols.SecondPlaceholderSymbol).crossAppend((Flowable) Compound.nil)), null, globals);
            }
            else
                throw new OutOfTheLanguageException((Flowable) WellKnownAtoms.MatchCaseFlag);
        }

        /// <summary>
        /// The functor check's non-null result is reassigned to exp, so its cdr is the Epair's
        /// argument list.
        /// </summary>
        public Flowable MatchDefinitionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.EpairSymbol)) != null)
                return BindDefinitionPair(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments: FirstPlaceholder takes the first and SecondPlaceholder the
        /// second. Any other length gives the empty stream. The frame passed in is extended, not
        /// replaced.
        /// </summary>
        public Flowable BindDefinitionPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.FirstPlaceholderSymbol, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.SecondPlaceholderSymbol, (Flowable) exp.car)); exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same Epair check as MatchDefinitionForm, but the arguments go to the segment-splitting
        /// matcher instead of being bound directly.
        /// </summary>
        public Flowable MatchSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.EpairSymbol)) != null)
                return ProveEachGoal(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with ProveSegmentForm. Label 25 then continues from each
        /// resulting frame with the remaining arguments, so the Epair must have exactly two
        /// arguments. An empty argument list gives the empty stream.
        /// </summary>
        public Flowable ProveEachGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable head = ProveSegmentForm(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 25, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation under label 25. It succeeds only when exactly one argument is left, binding
        /// SecondPlaceholder to it in the frame built from the first argument's match.
        /// </summary>
        public Flowable BindSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.SecondPlaceholderSymbol, (Flowable) exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first Epair argument must be a SegmentAtom; its segment value, a Compound, is then
        /// scanned for split points. Any other atom or compound gives the empty stream.
        /// </summary>
        public Flowable ProveSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return ProveSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the scan with both the remainder and the segment start at the head of the list,
        /// so PreRegion begins empty.
        /// </summary>
        public Flowable ProveSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ProveSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each split of exp into a prefix bound to PreRegion and a remainder matched by
        /// ProveRemainingGoals, shortest prefix first. Example: for (a b c) it tries the remainders
        /// (a b c), (b c), (c), then (). On the first split that yields frames, it returns them
        /// interleaved with a promise under label 24, which restarts the loop one element further
        /// on from startFrame.
        /// </summary>
        public Flowable ProveSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // startFrame keeps the frame from before PreRegion was bound. Restarting from it under
            // label 24 keeps a second PreRegion binding from being stacked on the first.
            Frame startFrame = cframe;
            Flowable solutions = null;
            // A new SegmentAtom is made on every call. It is bound before the loop and widened in
            // place by setEnd, so the binding covers exactly the elements skipped so far. Because
            // the method returns on its first success, a segment already handed out with frames is
            // not widened afterwards.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.PreRegionSymbol, (Flowable) segment));
            while (exp != Compound.nil)
            {
                // A non-empty result ends this call, and the remaining splits are deferred to the
                // promise.
                if ((solutions = ProveRemainingGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return solutions.interleave(new GenericPromise((DelayedCallInterface) this, 24, new object[] { exp, iseg, startFrame, env, globals }));
                // Moves the split one element to the right. setEnd then widens the already-bound
                // PreRegion segment to match the new remainder.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Here exp is nil, and ProveRemainingGoals returns the empty stream for nil, so a list
            // with no matching split gives no frames.
            return ProveRemainingGoals(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element right after the prefix must match ProveFirstGoal, and label 23 then scans
        /// the elements after it for the end form. Example: the remainder (S b E c) matches S here
        /// and passes (b E c) on.
        /// </summary>
        public Flowable ProveRemainingGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable head = ProveFirstGoal(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 23, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation under label 23. It begins a fresh scan of the elements after the start
        /// form, with RegionBody starting empty.
        /// </summary>
        public Flowable ProveTailGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ProveTailSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same split search as ProveSegmentLoop, binding the prefix to RegionBody and matching the
        /// remainder with ProveHeadGoal; later splits come from label 22. Example: for (b E c), b
        /// fails as an end form, then RegionBody is widened to (b) and E is matched.
        /// </summary>
        public Flowable ProveTailSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.RegionBodySymbol, (Flowable) segment));
            while (exp != Compound.nil)
            {
                // Stops on the first split whose remainder starts with an end form, so the
                // earliest end form after the start is tried first.
                if ((solutions = ProveHeadGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return solutions.interleave(new GenericPromise((DelayedCallInterface) this, 22, new object[] { exp, iseg, startFrame, env, globals }));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached with exp at nil, where ProveHeadGoal returns the empty stream.
            return ProveHeadGoal(exp, cframe, env, globals);
        }

        /// <summary>
        /// The first remainder element must be an end form, matched by ProveAlternative. Label 21
        /// then binds everything after it.
        /// </summary>
        public Flowable ProveHeadGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable head = ProveAlternative(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 21, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation under label 21. It binds PostRegion to all elements after the end form.
        /// </summary>
        public Flowable BindHeadRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentOnly(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// A SegmentAtom from exp to nil covers the whole rest of the list, which may be empty, so
        /// this step never rejects a frame.
        /// </summary>
        public Flowable BindSegmentOnly(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.PostRegionSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Matches one element against the two end-form shapes. Label 20 then records the matched
        /// element itself as RegionEnd in each frame.
        /// </summary>
        public Flowable ProveAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable head = ProveInterleavedAlternative(exp, cframe, env, globals);
            return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 20, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Continuation under label 20. RegionEnd holds the whole end form, not its arguments, so
        /// the rebuilt list keeps that form unchanged.
        /// </summary>
        public Flowable BindExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.RegionEndSymbol, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// RegionEndMarker frames form the first stream of the interleave. Label 19 supplies the
        /// RegionEndNoQuoted alternative as a promise.
        /// </summary>
        public Flowable ProveInterleavedAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable head = MatchConjunction(exp, cframe, env, globals);
            return head.interleave(new GenericPromise((DelayedCallInterface) this, 19, new object[] { exp, cframe, env, globals }));
        }

        /// <summary>
        /// Target of label 19. It only delegates.
        /// </summary>
        public Flowable MatchDisjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDisjunctionBody(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts a RegionEndNoQuoted form and requires its argument list to be empty.
        /// </summary>
        public Flowable MatchDisjunctionBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.RegionEndNoQuotedSymbol)) != null)
                return CheckEmptyDisjunct(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds with the incoming frame, unchanged, only for an empty argument list. A form
        /// with one or more arguments gives the empty stream.
        /// </summary>
        public Flowable CheckEmptyDisjunct(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same zero-argument check as MatchDisjunctionBody, for the RegionEndMarker functor.
        /// </summary>
        public Flowable MatchConjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.RegionEndMarkerSymbol)) != null)
                return CheckEmptyConjunct(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Zero-argument test that adds no bindings.
        /// </summary>
        public Flowable CheckEmptyConjunct(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches one element against the two start-form shapes. Label 18 then binds the element
        /// itself as RegionStart.
        /// </summary>
        public Flowable ProveFirstGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable head = ProveGoalInterleave(exp, cframe, env, globals);
            return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 18, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Continuation under label 18. RegionStart holds the whole start form, which the rebuilt
        /// list places right after PreRegion.
        /// </summary>
        public Flowable BindCurrentGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.RegionStartSymbol, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// RegionStartMarker frames form the first stream. Label 17 adds the RegionStartNoQuoted
        /// alternative as a promise.
        /// </summary>
        public Flowable ProveGoalInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable head = MatchQuotedForm(exp, cframe, env, globals);
            return head.interleave(new GenericPromise((DelayedCallInterface) this, 17, new object[] { exp, cframe, env, globals }));
        }

        /// <summary>
        /// Target of label 17. It only delegates.
        /// </summary>
        public Flowable ResolveGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchNotForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts RegionStartNoQuoted forms and passes their argument list on.
        /// </summary>
        public Flowable MatchNotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.RegionStartNoQuotedSymbol)) != null)
                return BindNegatedGoal(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument is required, and it is bound to RegionName. No arguments, or two or
        /// more, give the empty stream.
        /// </summary>
        public Flowable BindNegatedGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.RegionNameSymbol, (Flowable) exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape check as MatchNotForm, for the RegionStartMarker functor.
        /// </summary>
        public Flowable MatchQuotedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.RegionStartMarkerSymbol)) != null)
                return BindQuotedGoal(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same one-argument rule as BindNegatedGoal, also binding RegionName.
        /// </summary>
        public Flowable BindQuotedGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.RegionNameSymbol, (Flowable) exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binding step for closure 1. A two-argument call binds PrivateFieldsProperties to the
        /// first argument and PublicInstanceProperties to the second. Other lengths fall back in
        /// apply.
        /// </summary>
        public Flowable SetupFactDatabase(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(UpgradeSymbols.PrivateFieldsPropertiesSymbol, (Flowable) exp.car)); exp = exp.cdr;
                frame = frame.addBinding(new Binding(UpgradeSymbols.PublicInstancePropertiesSymbol, (Flowable) exp.car)); exp = exp.cdr;
                return frame;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure 1. It defines four accumulators as Segment over no arguments, maps
        /// closure 2 over PublicInstanceProperties so that closure 2's calls can fill
        /// ResultPublicInstanceProperties, folds those entries back into PublicInstanceProperties,
        /// and returns an Epair of the two lists.
        /// </summary>
        public Flowable InstallInitialRules(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(UpgradeSymbols.PendingCommentLinesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound) Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(UpgradeSymbols.PrivateFieldCommentLinesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound) Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(UpgradeSymbols.ResultPublicInstancePropertiesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound) Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(UpgradeSymbols.ResultPublicInstancePropertiesAccumulativeStatementsSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound) Compound.nil, null, globals))).forceAllSolutions();

            // Closure 2 is built here on the environment that now holds the four definitions, so
            // its setVariable calls, and those of the closures it creates, update them.
            // forceAllSolutions makes the mapping complete before the next two lines read
            // ResultPublicInstanceProperties.
            env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new StreamClosure(2, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.PublicInstancePropertiesSymbol).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();

            // The two assignments run in sequence: SegmentMinus works on the list after the
            // mapping, and SegmentUnion on the next line works on SegmentMinus's result. Both take
            // ResultPublicInstanceProperties as their second argument.
            env.setVariable(UpgradeSymbols.PublicInstancePropertiesSymbol, env.lookupVariable(UpgradeSymbols.SegmentMinusSymbol).apply(env.lookupVariable(UpgradeSymbols.PublicInstancePropertiesSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ResultPublicInstancePropertiesSymbol).crossCons((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
            env.setVariable(UpgradeSymbols.PublicInstancePropertiesSymbol, env.lookupVariable(UpgradeSymbols.SegmentUnionSymbol).apply(env.lookupVariable(UpgradeSymbols.PublicInstancePropertiesSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ResultPublicInstancePropertiesSymbol).crossCons((Flowable) Compound.nil)), null, globals)).forceAllSolutions();

            // PrivateFieldsProperties may already have been reduced by UpdateFactRecords during
            // the mapping, so the Epair carries both updated lists.
            return env.lookupVariable(UpgradeSymbols.EpairSymbol).apply(env.lookupVariable(UpgradeSymbols.PrivateFieldsPropertiesSymbol).crossCons(env.lookupVariable(UpgradeSymbols.PublicInstancePropertiesSymbol).crossCons((Flowable) Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binding step for closure 2. It requires exactly one argument and binds it to Element.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(UpgradeSymbols.ElementSymbol, (Flowable) exp.car));
                return frame;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure 2. It only delegates.
        /// </summary>
        public Flowable RunAssertion(Environment env, Globals globals)
        {
            return AssertFactAndUpdate(env, globals);
        }

        /// <summary>
        /// Sorts Element by its head form. A PropertySymbol form goes to RunRetraction. A
        /// BlankLine, BlockComment, LineComment or UpgradeTodo form is appended to
        /// ResultPublicInstancePropertiesAccumulativeStatements. Anything else resets that
        /// accumulator to empty, so it holds an unbroken run of those four kinds for
        /// UpdateFactRecords to place before the next matched property.
        /// </summary>
        public Flowable AssertFactAndUpdate(Environment env, Globals globals)
        {
            // getHead takes the first value of Element, and the matchers see that value, not the
            // stream.
            Sexp value = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;

            // PropertySymbol is tested first and accepts any arguments, so a property form never
            // reaches the four-way test below.
            if ((match = MatchFinalAlternative(value, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) match.getHead());
                return RunRetraction(env, globals);
            }
            else if ((match = MatchAssertedFact(value, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) match.getHead());
                // Adds the element as one entry, giving a Segment over the old accumulator's
                // elements followed by this element.
                return env.setVariable(UpgradeSymbols.ResultPublicInstancePropertiesAccumulativeStatementsSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultPublicInstancePropertiesAccumulativeStatementsSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable) Compound.nil)), null, globals));
            }
            else
            {
                match = PairFrame.nil;
                env = env.adjoin((Frame) match.getHead());
                // Any other element empties the accumulator with a Segment over no arguments,
                // which breaks the run.
                return env.setVariable(UpgradeSymbols.ResultPublicInstancePropertiesAccumulativeStatementsSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound) Compound.nil, null, globals));
            }
        }

        /// <summary>
        /// Joins four alternatives. BlankLine is tested here; label 16 adds BlockComment and chains
        /// label 15 for LineComment, which chains label 14 for UpgradeTodo. Each one binds Rest to
        /// all arguments without inspecting them, so any arity matches.
        /// </summary>
        public Flowable MatchAssertedFact(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable head = MatchRuleCallForm(exp, cframe, env, globals);
            return head.interleave(new GenericPromise((DelayedCallInterface) this, 16, new object[] { exp, cframe, env, globals }));
        }

        /// <summary>
        /// Target of label 14, the last alternative in the chain. It delegates to the UpgradeTodo
        /// check.
        /// </summary>
        public Flowable ProveAssertedFact(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFactForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Target of label 15. It delegates to the LineComment check.
        /// </summary>
        public Flowable ResolveAssertion(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRetractForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Target of label 16. It delegates to the BlockComment check.
        /// </summary>
        public Flowable ResolveAssertionTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRetractBody(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts UpgradeTodo forms of any arity.
        /// </summary>
        public Flowable MatchFactForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.UpgradeTodoSymbol)) != null)
                return BindFactArguments(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable BindFactArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFactSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Rest gets a segment of every argument, possibly empty, so this step cannot fail.
        /// </summary>
        public Flowable BindFactSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Accepts LineComment forms of any arity.
        /// </summary>
        public Flowable MatchRetractForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.LineCommentSymbol)) != null)
                return RetractFactArguments(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable RetractFactArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRetractSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same Rest binding as BindFactSegment.
        /// </summary>
        public Flowable BindRetractSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Accepts BlockComment forms of any arity.
        /// </summary>
        public Flowable MatchRetractBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.BlockCommentSymbol)) != null)
                return RetractBodyArguments(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable RetractBodyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRetractTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same Rest binding as BindFactSegment.
        /// </summary>
        public Flowable BindRetractTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Accepts BlankLine forms of any arity.
        /// </summary>
        public Flowable MatchRuleCallForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.BlankLineSymbol)) != null)
                return ProveRuleCallArguments(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ProveRuleCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRuleCallSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same Rest binding as BindFactSegment.
        /// </summary>
        public Flowable BindRuleCallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// For a PropertySymbol element, searches its arguments for a GetProperty form whose single
        /// Seq argument contains, anywhere among its arguments, a Return form holding an Id form;
        /// the Id's argument becomes PrivateFieldIdName. On a match, RecordAssertion runs;
        /// otherwise the element is left alone and Compound.nil is returned.
        /// </summary>
        public Flowable RunRetraction(Environment env, Globals globals)
        {
            Sexp value = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            // A fresh empty frame is matched, so PrivateFieldIdName comes only from this element.
            if ((match = MatchFinalRule(value, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame before RecordAssertion lets closures 3 and 4, which are
                // built on this environment, look up PrivateFieldIdName.
                env = env.adjoin((Frame) match.getHead());
                return RecordAssertion(env, globals);
            }
            else return Compound.nil;
        }

        /// <summary>
        /// Looks for the private field named by PrivateFieldIdName. It resets the pending and
        /// matched comment lists, maps closure 3 over PrivateFieldsProperties, and tests
        /// PrivateField. If closure 3 set it, UpdateFactRecords moves the field with its comments;
        /// if it is still nil, ProveNotAssertion searches PublicInstanceProperties instead.
        /// </summary>
        public Flowable RecordAssertion(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(UpgradeSymbols.PrivateFieldSymbol, (Flowable) Compound.nil)).forceAllSolutions();
            // Both comment lists are reset for each property, so comments gathered for an earlier
            // property cannot carry over to this one.
            env.setVariable(UpgradeSymbols.PendingCommentLinesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound) Compound.nil, null, globals)).forceAllSolutions();
            env.setVariable(UpgradeSymbols.PrivateFieldCommentLinesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound) Compound.nil, null, globals)).forceAllSolutions();

            // Closure 3 shares this environment, so its setVariable on PrivateField reaches the
            // definition made just above.
            env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new StreamClosure(3, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.PrivateFieldsPropertiesSymbol).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();

            Flowable found;
            // found is the negation of the null test: a NullPredicate result other than FALSE
            // means PrivateField is still nil, so found becomes FALSE.
            if (env.lookupVariable(UpgradeSymbols.NullPredicateSymbol).apply(env.lookupVariable(UpgradeSymbols.PrivateFieldSymbol).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE)
                found = Globals.FALSE;
            else found = Globals.TRUE;

            // FALSE leads to the public search, and TRUE to moving the private field.
            return found.getHead() == Globals.FALSE ? ProveNotAssertion(env, globals) : UpdateFactRecords(env, globals);
        }

        /// <summary>
        /// Moves the found private field, preceded by its comment lines, out of
        /// PrivateFieldsProperties and appends it to ResultPublicInstanceProperties, followed by
        /// the accumulated statements and the property element. Example: comments (c1), field f,
        /// accumulated (b1) and element p give PrivateField (c1 f); SegmentMinus is applied to
        /// PrivateFieldsProperties with (c1 f), and (c1 f b1 p) is appended.
        /// </summary>
        public Flowable UpdateFactRecords(Environment env, Globals globals)
        {
            // PrivateField must be widened to the comments plus the field before the next line,
            // which removes that whole group from PrivateFieldsProperties.
            env.setVariable(UpgradeSymbols.PrivateFieldSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PrivateFieldCommentLinesSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PrivateFieldSymbol).crossCons((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
            env.setVariable(UpgradeSymbols.PrivateFieldsPropertiesSymbol, env.lookupVariable(UpgradeSymbols.SegmentMinusSymbol).apply(env.lookupVariable(UpgradeSymbols.PrivateFieldsPropertiesSymbol).crossCons(env.lookupVariable(UpgradeSymbols.PrivateFieldSymbol).crossCons((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
            // Element becomes a list here, which is why the next line appends it with crossAppend
            // rather than crossCons.
            env.setVariable(UpgradeSymbols.ElementSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultPublicInstancePropertiesAccumulativeStatementsSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
            env.setVariable(UpgradeSymbols.ResultPublicInstancePropertiesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultPublicInstancePropertiesSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PrivateFieldSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossAppend((Flowable) Compound.nil))), null, globals)).forceAllSolutions();
            // Clearing the accumulator after it was copied into Element keeps those statements
            // from being attached to a later property as well.
            return env.setVariable(UpgradeSymbols.ResultPublicInstancePropertiesAccumulativeStatementsSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound) Compound.nil, null, globals));
        }

        /// <summary>
        /// Runs when no private field matched. It maps closure 4 over PublicInstanceProperties to
        /// find an element whose VariableList ends in a Variable form led by a Var form naming
        /// PrivateFieldIdName. If none is found, it returns Globals.TRUE with no list changed;
        /// otherwise AppendAssertedFact moves that element.
        /// </summary>
        public Flowable ProveNotAssertion(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(UpgradeSymbols.PublicFieldSymbol, (Flowable) Compound.nil)).forceAllSolutions();

            // Closure 4 sees PrivateFieldIdName through this environment and sets the PublicField
            // defined just above.
            env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new StreamClosure(4, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.PublicInstancePropertiesSymbol).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();

            Flowable found;
            // Same inverted null test as in RecordAssertion, applied to PublicField.
            if (env.lookupVariable(UpgradeSymbols.NullPredicateSymbol).apply(env.lookupVariable(UpgradeSymbols.PublicFieldSymbol).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE)
                found = Globals.FALSE;
            else found = Globals.TRUE;

            return found.getHead() == Globals.FALSE ? Globals.TRUE : AppendAssertedFact(env, globals);
        }

        /// <summary>
        /// Removes the found public element from PublicInstanceProperties, wrapped in Segment so
        /// that SegmentMinus receives a list. It then appends the element, followed by the property
        /// element, to ResultPublicInstanceProperties. Example: PublicField v and Element p append
        /// (v p). The accumulated statements are neither prepended nor cleared on this path.
        /// </summary>
        public Flowable AppendAssertedFact(Environment env, Globals globals)
        {
            env.setVariable(UpgradeSymbols.PublicInstancePropertiesSymbol, env.lookupVariable(UpgradeSymbols.SegmentMinusSymbol).apply(env.lookupVariable(UpgradeSymbols.PublicInstancePropertiesSymbol).crossCons(env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PublicFieldSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
            return env.setVariable(UpgradeSymbols.ResultPublicInstancePropertiesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultPublicInstancePropertiesSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PublicFieldSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable) Compound.nil))), null, globals));
        }

        /// <summary>
        /// Binding step for closure 4. It requires exactly one argument and binds it to
        /// ElementField.
        /// </summary>
        public Flowable BindQueryVariable(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(UpgradeSymbols.ElementFieldSymbol, (Flowable) exp.car));
                return frame;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure 4. It only delegates.
        /// </summary>
        public Flowable ExecuteQueryRule(Environment env, Globals globals)
        {
            return SetQueryResult(env, globals);
        }

        /// <summary>
        /// Pairs ElementField with PrivateFieldIdName from the enclosing environment and matches
        /// the pair. On success, PublicField is set to the element; otherwise Compound.nil is
        /// returned and PublicField keeps its previous value.
        /// </summary>
        public Flowable SetQueryResult(Environment env, Globals globals)
        {
            // Putting the sought name into the Epair lets CheckSingleQueryValue compare it, within
            // the same match, with the Var name taken from the element.
            Sexp value = env.lookupVariable(UpgradeSymbols.EpairSymbol).apply(env.lookupVariable(UpgradeSymbols.ElementFieldSymbol).crossCons(env.lookupVariable(UpgradeSymbols.PrivateFieldIdNameSymbol).crossCons((Flowable) Compound.nil)), null, globals).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            if ((match = MatchQueryPattern(value, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) match.getHead());
                return env.setVariable(UpgradeSymbols.PublicFieldSymbol, env.lookupVariable(UpgradeSymbols.ElementFieldSymbol));
            }
            else return Compound.nil;
        }

        /// <summary>
        /// Epair check: the first argument is the element and the second is the sought name.
        /// </summary>
        public Flowable MatchQueryPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.EpairSymbol)) != null)
                return ProveQueryGoals(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The element must be a VariableList form, and label 13 then checks the sought name.
        /// </summary>
        public Flowable ProveQueryGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable head = MatchQueryGoal(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 13, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation under label 13. Exactly one Epair argument, the sought name, must be left,
        /// and it must be equalp to the PrivateFieldIdName that the Var match bound in this frame.
        /// Example: a Var naming x with sought name x passes; with sought name y it gives the empty
        /// stream.
        /// </summary>
        public Flowable CheckSingleQueryValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(UpgradeSymbols.PrivateFieldIdNameSymbol).firstValue().equalp(exp.car))
                return cframe;
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts VariableList forms and scans their arguments for split points.
        /// </summary>
        public Flowable MatchQueryGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.VariableListSymbol)) != null)
                return ProveQueryTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ProveQueryTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ProveQueryLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Split search over the VariableList arguments, binding the prefix to VariableList01;
        /// label 12 resumes later splits. ProveQueryHead accepts only a one-element remainder, so
        /// only the split before the last argument can succeed. Example: for (a b c), the
        /// remainders (a b c) and (b c) fail, then VariableList01 becomes (a b) and c is tested.
        /// </summary>
        public Flowable ProveQueryLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.VariableList01Symbol, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((solutions = ProveQueryHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return solutions.interleave(new GenericPromise((DelayedCallInterface) this, 12, new object[] { exp, iseg, startFrame, env, globals }));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, and ProveQueryHead rejects nil.
            return ProveQueryHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exactly one element to be left, and that element must then be a Variable form.
        /// </summary>
        public Flowable ProveQueryHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return ProveQueryAtom(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts Variable forms and passes their argument list on.
        /// </summary>
        public Flowable ProveQueryAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.VariableSymbol)) != null)
                return ProveQueryRest(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The Variable form's first argument must be a Var form, and label 11 binds the Variable
        /// form's other arguments. A Variable form with no arguments gives the empty stream.
        /// </summary>
        public Flowable ProveQueryRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable head = MatchQueryAtom(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 11, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation under label 11. It only delegates.
        /// </summary>
        public Flowable ProveQueryAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindQueryBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds VariableRest01 to the Variable form's arguments after the Var form; this step
        /// cannot fail.
        /// </summary>
        public Flowable BindQueryBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.VariableRest01Symbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Accepts Var forms and passes their argument list on.
        /// </summary>
        public Flowable MatchQueryAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.VarSymbol)) != null)
                return BindQueryFrame(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// A Var form needs at least one argument. The first becomes PrivateFieldIdName in this
        /// match frame, and the rest go to VarRest01. An empty Var form gives the empty stream.
        /// </summary>
        public Flowable BindQueryFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.PrivateFieldIdNameSymbol, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindQuerySegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds VarRest01 to the remaining Var arguments, possibly none.
        /// </summary>
        public Flowable BindQuerySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.VarRest01Symbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Binding step for closure 3. It applies the same one-argument rule as closure 4 and binds
        /// ElementField.
        /// </summary>
        public Flowable BindQueryExpression(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(UpgradeSymbols.ElementFieldSymbol, (Flowable) exp.car));
                return frame;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure 3. It only delegates.
        /// </summary>
        public Flowable ExecuteRuleCall(Environment env, Globals globals)
        {
            return RunRuleCall(env, globals);
        }

        /// <summary>
        /// Classifies one private-field element. A VariableList element whose Var name equals
        /// PrivateFieldIdName records the field and copies the pending comment lines. A BlankLine,
        /// BlockComment, LineComment or UpgradeTodo element is appended to PendingCommentLines.
        /// Anything else clears PendingCommentLines, so a matched field receives the run of such
        /// elements directly before it.
        /// </summary>
        public Flowable RunRuleCall(Environment env, Globals globals)
        {
            Sexp value = env.lookupVariable(UpgradeSymbols.EpairSymbol).apply(env.lookupVariable(UpgradeSymbols.ElementFieldSymbol).crossCons(env.lookupVariable(UpgradeSymbols.PrivateFieldIdNameSymbol).crossCons((Flowable) Compound.nil)), null, globals).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;

            // The VariableList test comes first, and an element that fails it still gets the
            // comment-form test.
            if ((match = MatchRuleCallBody(value, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) match.getHead());
                return ReturnRuleFrame(env, globals);
            }
            else if ((match = MatchRuleHead(value, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) match.getHead());
                // Adds the element as one entry at the end of the pending run.
                return env.setVariable(UpgradeSymbols.PendingCommentLinesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PendingCommentLinesSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementFieldSymbol).crossCons((Flowable) Compound.nil)), null, globals));
            }
            else
            {
                match = PairFrame.nil;
                env = env.adjoin((Frame) match.getHead());
                // A non-matching, non-comment element ends the run, so its comments are not
                // attached to a later field.
                return env.setVariable(UpgradeSymbols.PendingCommentLinesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound) Compound.nil, null, globals));
            }
        }

        /// <summary>
        /// Epair check whose first argument is tested against the four comment-like forms.
        /// </summary>
        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.EpairSymbol)) != null)
                return ProveRuleHeadTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first Epair argument, the element, must match one of the four comment-like forms.
        /// Label 10 then requires exactly one argument, the sought name, to remain, without
        /// comparing it.
        /// </summary>
        public Flowable ProveRuleHeadTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable head = ProveRuleAlternatives(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 10, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one remaining argument of any value and returns the incoming frame
        /// unchanged.
        /// </summary>
        public Flowable CheckRuleTailEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return cframe;
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Tests BlankLine first. Label 9 chains BlockComment, which chains label 8 for
        /// LineComment, which chains label 7 for UpgradeTodo.
        /// </summary>
        public Flowable ProveRuleAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable head = MatchRuleAlternativeForm(exp, cframe, env, globals);
            return head.interleave(new GenericPromise((DelayedCallInterface) this, 9, new object[] { exp, cframe, env, globals }));
        }

        /// <summary>
        /// Target of label 7. It delegates to the UpgradeTodo check.
        /// </summary>
        public Flowable ResolveRuleAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRuleGoalForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Target of label 8. It delegates to the LineComment check.
        /// </summary>
        public Flowable ResolveRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRuleTailForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Target of label 9. It delegates to the BlockComment check.
        /// </summary>
        public Flowable ProveRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRuleNegation(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts UpgradeTodo forms of any arity.
        /// </summary>
        public Flowable MatchRuleGoalForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.UpgradeTodoSymbol)) != null)
                return ProveRuleGoalArguments(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ProveRuleGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRuleGoalSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Rest gets every argument, so this step cannot fail.
        /// </summary>
        public Flowable BindRuleGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Accepts LineComment forms of any arity.
        /// </summary>
        public Flowable MatchRuleTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.LineCommentSymbol)) != null)
                return ProveRuleTailArguments(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ProveRuleTailArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRuleTailSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRuleTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Accepts BlockComment forms of any arity.
        /// </summary>
        public Flowable MatchRuleNegation(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.BlockCommentSymbol)) != null)
                return ProveRuleNegation(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ProveRuleNegation(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRuleNegationSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRuleNegationSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Accepts BlankLine forms of any arity.
        /// </summary>
        public Flowable MatchRuleAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.BlankLineSymbol)) != null)
                return ProveRuleAlternativeArguments(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ProveRuleAlternativeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRuleAlternativeSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRuleAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Records the matched element in PrivateField and gives PrivateFieldCommentLines the
        /// current value of PendingCommentLines. If several elements match, the values set by the
        /// last such call remain.
        /// </summary>
        public Flowable ReturnRuleFrame(Environment env, Globals globals)
        {
            // PrivateField must be set for RecordAssertion's null test to detect the match.
            env.setVariable(UpgradeSymbols.PrivateFieldSymbol, env.lookupVariable(UpgradeSymbols.ElementFieldSymbol)).forceAllSolutions();
            return env.setVariable(UpgradeSymbols.PrivateFieldCommentLinesSymbol, env.lookupVariable(UpgradeSymbols.PendingCommentLinesSymbol));
        }

        /// <summary>
        /// Same Epair check as MatchQueryPattern: the element comes first and the sought name
        /// second.
        /// </summary>
        public Flowable MatchRuleCallBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.EpairSymbol)) != null)
                return ProveRuleCallGoals(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The element must be a VariableList form, and label 6 then compares its Var name with the
        /// sought name.
        /// </summary>
        public Flowable ProveRuleCallGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable head = ResolveRuleGoal(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 6, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation under label 6, with the same test as CheckSingleQueryValue. One Epair
        /// argument must be left, and it must be equalp to the PrivateFieldIdName bound from the
        /// Var form.
        /// </summary>
        public Flowable CheckRuleBranchEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(UpgradeSymbols.PrivateFieldIdNameSymbol).firstValue().equalp(exp.car))
                return cframe;
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts VariableList forms and scans their arguments for split points.
        /// </summary>
        public Flowable ResolveRuleGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.VariableListSymbol)) != null)
                return ProveRuleGoalTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ProveRuleGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ProveRuleGoalLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Split search like ProveQueryLoop: VariableList01 gets the prefix, only a one-element
        /// remainder passes ProveRuleTailHead, and label 5 resumes later splits.
        /// </summary>
        public Flowable ProveRuleGoalLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.VariableList01Symbol, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((solutions = ProveRuleTailHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return solutions.interleave(new GenericPromise((DelayedCallInterface) this, 5, new object[] { exp, iseg, startFrame, env, globals }));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, and ProveRuleTailHead rejects nil.
            return ProveRuleTailHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exactly one element to be left; that element must be a Variable form.
        /// </summary>
        public Flowable ProveRuleTailHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return ResolveRuleTail(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts Variable forms and passes their argument list on.
        /// </summary>
        public Flowable ResolveRuleTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.VariableSymbol)) != null)
                return ProveRuleTailRest(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The Variable form's first argument must be a Var form; label 4 binds the rest to
        /// VariableRest01.
        /// </summary>
        public Flowable ProveRuleTailRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable head = MatchRuleBranch(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 4, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable ProveRuleBranch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRuleBranchSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds VariableRest01 to the arguments after the Var form; this step cannot fail.
        /// </summary>
        public Flowable BindRuleBranchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.VariableRest01Symbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Accepts Var forms and passes their argument list on.
        /// </summary>
        public Flowable MatchRuleBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.VarSymbol)) != null)
                return BindRuleBranchHead(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same rule as BindQueryFrame: at least one argument, with the first becoming
        /// PrivateFieldIdName in this match frame.
        /// </summary>
        public Flowable BindRuleBranchHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.PrivateFieldIdNameSymbol, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindRuleBranchRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindRuleBranchRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.VarRest01Symbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Accepts a PropertySymbol form and searches its arguments for a GetProperty form.
        /// </summary>
        public Flowable MatchFinalRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.PropertySymbol)) != null)
                return ProveFinalRule(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ProveFinalRule(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ProveFinalSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Split search over the Property arguments. The prefix goes to PropertyRest01, the
        /// remainder's first element must be a matching GetProperty form, and label 3 resumes later
        /// splits. Example: for (a G b), with G a matching GetProperty, a fails, then
        /// PropertyRest01 becomes (a) and G is matched.
        /// </summary>
        public Flowable ProveFinalSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.PropertyRest01Symbol, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((solutions = ProveFinalTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return solutions.interleave(new GenericPromise((DelayedCallInterface) this, 3, new object[] { exp, iseg, startFrame, env, globals }));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, and ProveFinalTail returns the empty stream for nil.
            return ProveFinalTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element after the prefix must match ProveFinalFirst; label 2 binds the rest to
        /// PropertyRest02.
        /// </summary>
        public Flowable ProveFinalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable head = ProveFinalFirst(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable ProveFinalSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFinalSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds PropertyRest02 to the arguments after the GetProperty form; this step cannot fail.
        /// </summary>
        public Flowable BindFinalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.PropertyRest02Symbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Requires a GetProperty form with exactly one argument, which must be a Seq form.
        /// </summary>
        public Flowable ProveFinalFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.GetPropertySymbol)) != null)
                return ProveFinalRest(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ProveFinalRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return ResolveFinalGoal(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts Seq forms and scans their arguments for a Return form.
        /// </summary>
        public Flowable ResolveFinalGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.SeqSymbol)) != null)
                return ProveFinalGoalTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ProveFinalGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ProveFinalGoalLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Split search over the Seq arguments for a Return form. The prefix goes to
        /// PropertyGetRest01 and label 1 resumes later splits, so a Return at any position in the
        /// Seq can match.
        /// </summary>
        public Flowable ProveFinalGoalLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.PropertyGetRest01Symbol, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((solutions = ProveFinalHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return solutions.interleave(new GenericPromise((DelayedCallInterface) this, 1, new object[] { exp, iseg, startFrame, env, globals }));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return ProveFinalHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element after the prefix must match ResolveFinalHead; label 0 binds the rest to
        /// PropertyGetRest02.
        /// </summary>
        public Flowable ProveFinalHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable head = ResolveFinalHead(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable ProveMainSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindMainSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds PropertyGetRest02 to the Seq arguments after the Return form; this step cannot
        /// fail.
        /// </summary>
        public Flowable BindMainSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.PropertyGetRest02Symbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Requires a Return form with exactly one argument, which must be an Id form.
        /// </summary>
        public Flowable ResolveFinalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.ReturnSymbol)) != null)
                return ResolveFinalTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ResolveFinalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return ResolveFinalLeaf(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts Id forms and passes their argument list on.
        /// </summary>
        public Flowable ResolveFinalLeaf(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.IdSymbol)) != null)
                return BindFinalLeaf(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The Id form must have exactly one argument, which becomes PrivateFieldIdName, the name
        /// that closures 3 and 4 later compare. Example: a Return holding an Id with the single
        /// argument x binds x.
        /// </summary>
        public Flowable BindFinalLeaf(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.PrivateFieldIdNameSymbol, (Flowable) exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Any PropertySymbol form matches here, whatever its arity; the PropertyRest binding only
        /// marks success for AssertFactAndUpdate.
        /// </summary>
        public Flowable MatchFinalAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.PropertySymbol)) != null)
                return ProveFinalAlternative(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable ProveFinalAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFinalAlternativeSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindFinalAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.PropertyRestSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Binding step for closure 0. Its two arguments are bound to Result and Element.
        /// </summary>
        public Flowable BindMainRule(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(UpgradeSymbols.ResultSymbol, (Flowable) exp.car)); exp = exp.cdr;
                frame = frame.addBinding(new Binding(UpgradeSymbols.ElementSymbol, (Flowable) exp.car)); exp = exp.cdr;
                return frame;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Prefixes Element with whatever GetBlankAndCommentLinesIfRequired returns when called
        /// with no arguments. It then removes that combined group from
        /// PerformPostColonUpgradeAnalysisClassElements with SegmentRemovePortion and appends it to
        /// Result. Example: lines (b) and element e give NewElement (b e), appended after Result's
        /// elements.
        /// </summary>
        public Flowable ApplyMainRule(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(UpgradeSymbols.NewElementSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.GetBlankAndCommentLinesIfRequiredSymbol).apply((Compound) Compound.nil, null, globals).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
            // NewElement must be defined before this line reads it; the removal here and the
            // append below use the same group.
            env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisClassElementsSymbol, env.lookupVariable(UpgradeSymbols.SegmentRemovePortionSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisClassElementsSymbol).crossCons(env.lookupVariable(UpgradeSymbols.NewElementSymbol).crossCons((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
            // The body's value is whatever setVariable returns for Result.
            return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.NewElementSymbol).crossAppend((Flowable) Compound.nil)), null, globals));
        }

        /// <summary>
        /// Runs the deferred steps registered by flatmap and interleave. Labels for flatmap
        /// continuations cast arg to Frame and read the remaining list, environment and globals
        /// from state. Promise labels ignore arg and read everything from state. Labels 24, 22, 12,
        /// 5, 3 and 1 restart a split loop at the cdr of the position that last succeeded, with the
        /// original segment start and startFrame. Any other label leaves result null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 25:
                    result = BindSingleGoal((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 24:
                    // Example: if the split at remainder (b c) succeeded, state[0] is (b c), and
                    // the loop restarts at (c) with a new PreRegion segment that runs from the
                    // original list start.
                    result = ProveSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 23:
                    result = ProveTailGoals((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 22:
                    result = ProveTailSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 21:
                    result = BindHeadRemainder((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 20:
                    result = BindExpressionFrame((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 19:
                    result = MatchDisjunction((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                case 18:
                    result = BindCurrentGoal((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 17:
                    result = ResolveGoal((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                case 16:
                    // Label 16 runs its own alternative and queues label 15, and label 15 queues
                    // label 14, which completes the four-form chain begun in MatchAssertedFact.
                    result = ResolveAssertionTail((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
                        .interleave(new GenericPromise((DelayedCallInterface) this, 15, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 15:
                    result = ResolveAssertion((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
                        .interleave(new GenericPromise((DelayedCallInterface) this, 14, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 14:
                    result = ProveAssertedFact((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                case 13:
                    result = CheckSingleQueryValue((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 12:
                    result = ProveQueryLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 11:
                    result = ProveQueryAlternative((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 10:
                    result = CheckRuleTailEmpty((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 9:
                    // Labels 9 and 8 chain in the same way, down to label 7, for the four-form
                    // chain begun in ProveRuleAlternatives.
                    result = ProveRuleBody((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
                        .interleave(new GenericPromise((DelayedCallInterface) this, 8, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 8:
                    result = ResolveRuleBody((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
                        .interleave(new GenericPromise((DelayedCallInterface) this, 7, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 7:
                    result = ResolveRuleAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                case 6:
                    result = CheckRuleBranchEmpty((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 5:
                    result = ProveRuleGoalLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 4:
                    result = ProveRuleBranch((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 3:
                    result = ProveFinalSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 2:
                    result = ProveFinalSegment((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 1:
                    result = ProveFinalGoalLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 0:
                    result = ProveMainSegment((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects the body that apply runs; ids 0 through 5 have cases. It is set by the
        /// constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored: only the environment goes to the base, and the id is
        /// kept.
        /// </summary>
        public StreamClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds args by closureid, then runs the body in env adjoined with the new frame; env is
        /// the closure's own environment from the base, not the caller's. When the binder rejects
        /// the argument count, exp decides the result: CallXOperatorSymbol yields the empty stream,
        /// any other SymbolAtom is returned as it is, and anything else is thrown in an
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            // arguments starts as null, so an id with no case skips the fallback test below and
            // returns null.
            Flowable arguments = null;
            switch (closureid)
            {
                case 4:
                    arguments = BindQueryVariable(args, env, globals);
                    if (arguments != KStream.theEmptyStream)
                        result = ExecuteQueryRule(env.adjoin((Frame) arguments.getHead()), globals);
                    break;
                case 3:
                    arguments = BindQueryExpression(args, env, globals);
                    if (arguments != KStream.theEmptyStream)
                        result = ExecuteRuleCall(env.adjoin((Frame) arguments.getHead()), globals);
                    break;
                case 2:
                    arguments = BindFirstArgument(args, env, globals);
                    if (arguments != KStream.theEmptyStream)
                        result = RunAssertion(env.adjoin((Frame) arguments.getHead()), globals);
                    break;
                case 5:
                    arguments = BindPairArguments(args, env, globals);
                    if (arguments != KStream.theEmptyStream)
                        result = EvaluateAssert(env.adjoin((Frame) arguments.getHead()), globals);
                    break;
                case 1:
                    arguments = SetupFactDatabase(args, env, globals);
                    if (arguments != KStream.theEmptyStream)
                        result = InstallInitialRules(env.adjoin((Frame) arguments.getHead()), globals);
                    break;
                case 0:
                    arguments = BindMainRule(args, env, globals);
                    if (arguments != KStream.theEmptyStream)
                        result = ApplyMainRule(env.adjoin((Frame) arguments.getHead()), globals);
                    break;
            }
            // Reached only when the chosen binder rejected the argument count, in which case the
            // body did not run.
            if (arguments == KStream.theEmptyStream)
            {
                if (exp == UpgradeSymbols.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// Makes a closure with the same id on another environment. Passing null for globals is
        /// harmless because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new StreamClosure(closureid, env, null);
        }
    }
}
