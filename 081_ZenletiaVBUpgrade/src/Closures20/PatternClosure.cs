/*
 * Implements four pattern rules as one closure, and closureid picks which rule apply runs against
 * its argument list. Each rule checks that the list holds one expression of a given functor form
 * and binds parts of it into a frame. It then adjoins that frame to the closure's environment and
 * calls a function looked up there: GetComponentId on the bound reference for id 3, or String on a
 * bound name for ids 2, 1 and 0. Matching produces streams of frames. When apply is given
 * Callxoperator, it maps every match lazily through continuations that NewContinuation builds and
 * call resumes; otherwise it uses only the first match.
 */
namespace Zenletia.VBUpgrade.Closures20
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Compiled pattern rules that match keyword calls and identifier strings
    /// and bind their parts for the rule engine.
    /// </summary>
    [System.Serializable]
    public class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Labels for delayed continuations; call switches on them to pick the step that resumes.
        /// They are separate from closureid, whose values 0 to 3 map to the fourth through first
        /// rule.
        /// </summary>
        private const int AppendFourthLabel = 0;
        private const int AppendThirdLabel = 1;
        private const int ResumeTailLabel = 2;
        private const int ResumeSegmentLabel = 3;
        private const int AppendSecondLabel = 4;
        private const int ConsLabel = 5;

        /// <summary>
        /// Selects the rule apply runs: 3 is the keyword call, 2 the underscore split, 1 the whole
        /// identifier and 0 the type string. getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored. Only the environment goes to the base closure, and
        /// apply and call adjoin match frames to that environment.
        /// </summary>
        public PatternClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        private static bool IsEmpty(Flowable stream)
        {
            // Empty is tested by identity against the shared empty stream instance, so a null
            // stream does not count as empty.
            return ReferenceEquals(stream, KStream.theEmptyStream);
        }

        private static bool IsSingleton(Compound exp)
        {
            // True only for a list of exactly one element; nil gives false, and so does a list of
            // two or more.
            return !ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil);
        }

        private InternalFunction NewContinuation(int label, object[] state)
        {
            // Packages this closure with a label and captured state, so the stream machinery can
            // later run call with that label, that state and the stream element as arg.
            return (InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, label, state);
        }

        private Flowable ApplyString(Sexp symbol, Environment env, Globals globals)
        {
            // Builds an argument list from the value bound to symbol in env and applies the
            // function bound to UpgradeSymbols.String to it, with no continuation expression. env
            // must already hold the match frame, which apply and call ensure by adjoining it
            // first.
            return env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(symbol).crossAppend((Flowable)Compound.nil), (Flowable)null, globals);
        }

        private static Flowable BindWholeSegment(Sexp symbol, Compound exp, Frame cframe)
        {
            // The segment runs from exp to the end of the list, so the whole remaining list is
            // taken; for exp nil the segment is empty. The extended frame is returned as the match
            // result.
            return cframe.addBinding(new Binding(symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        // First rule: keyword call whose first argument is the reference and the rest are the parameters.

        public Flowable EvaluateFirstElement(Compound exp, Environment env, Globals globals)
        {
            // args must hold exactly one expression, or there is no match. Matching starts from
            // the empty frame.
            if (IsSingleton(exp))
            {
                return ExpandFunctor(exp.car, PairFrame.nil, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means exp is not in the KeywordFuncall functor form. The cdr of the
            // returned compound is the list of arguments after the functor.
            Sexp functor = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.KeywordFuncall);
            if (functor != null)
            {
                return BindFirstParameter(((Compound)functor).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindFirstParameter(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            // The first argument is bound as Ref. For arguments (r p1 p2), Ref is r and (p1 p2)
            // goes on to BindRestParameters; a call with no arguments fails above.
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Ref, (Flowable)exp.car));
            exp = exp.cdr;
            return BindRestParameters(exp, exp, cframe, env, globals);
        }

        public Flowable BindRestParameters(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds every remaining argument as Params in one segment; iseg, env and globals are
            // not used. With only one argument, Params is the empty segment.
            return BindWholeSegment(UpgradeSymbols.Params, exp, cframe);
        }

        public Flowable ConsResults(Environment env, Globals globals)
        {
            // Applies the function bound to GetComponentId to a list built from Ref's value.
            // Params is bound by the match but not read here.
            return env.lookupVariable(UpgradeSymbols.GetComponentId).apply(env.lookupVariable(UpgradeSymbols.Ref).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }

        // Second rule: identifier string split at an underscore into component and event names.

        public Flowable EvaluateSecondHead(Compound exp, Environment env, Globals globals)
        {
            if (IsSingleton(exp))
            {
                return ExpandSecondFunctor(exp.car, PairFrame.nil, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same singleton check and functor test as the first rule, but against KeywordId.
            Sexp functor = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.KeywordId);
            if (functor != null)
            {
                return ProcessSecondBody(((Compound)functor).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ProcessSecondBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The KeywordId form must carry exactly one argument, and MatchStringSecond goes on
            // only if it is a string atom.
            if (IsSingleton(exp))
            {
                return MatchStringSecond(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchStringSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            StringAtom text = exp as StringAtom;
            if (text != null)
            {
                // Matching works on the string as a list of characters, so segments can be bound
                // to runs of characters.
                return ExpandStringCharList(text.toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandStringCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // exp and iseg start out equal, so the component name begins as an empty segment at
            // the start of the string.
            return CollectSegmentMatches(exp, exp, cframe, env, globals);
        }

        public Flowable CollectSegmentMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // startFrame is kept without the CompName binding, so a resumed search binds a fresh
            // segment instead of stacking on this one.
            Frame startFrame = cframe;
            // The segment runs from iseg up to exp and is extended in place by setEnd. The binding
            // refers to this same object, so it grows as the loop moves on.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.CompName, (Flowable)segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                // Tries to split here. This succeeds only if the character at exp is an underscore
                // and the rest passes the tail rule.
                Flowable matches = SkipLeadingMarker(exp, cframe, env, globals);
                if (!IsEmpty(matches))
                {
                    // The captured exp is the underscore's position. On resume, ResumeSegmentLabel
                    // passes its cdr, so the next search starts after it with the original start
                    // frame.
                    object[] state = new object[] { exp, iseg, startFrame, env, globals };
                    // Matches for this split are available at once. The promise to look for later
                    // splits is forced only when the consumer asks for more, and interleave mixes
                    // the two.
                    return matches.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, ResumeSegmentLabel, state));
                }
                // No split here, so the character joins the component name. For "ab_cd" the loop
                // passes 'a' and 'b', the segment becomes "ab", and the split at '_' binds
                // EventName to "cd".
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // The end was reached with no split; with exp nil this returns the empty stream.
            return SkipLeadingMarker(exp, cframe, env, globals);
        }

        public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Fails at the end of the list or when the current character is not an underscore. The
            // underscore itself belongs to neither name.
            if (ReferenceEquals(exp, Compound.nil) || !exp.car.equalp((Sexp)VbNameTable.CharUnderscore))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return CollectTailBindings(exp, exp, cframe, env, globals);
        }

        public Flowable CollectTailBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // elementFrame is the frame without the EventName binding, and each character is
            // checked against it. cframe carries the binding that is returned.
            Frame elementFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, (Flowable)segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                // Succeeds only when the character is not an underscore, so the event name can
                // contain none and only a split at the last underscore can succeed. For "a_b_c"
                // the split after 'a' fails on the second '_', giving CompName "a_b" and EventName
                // "c".
                Flowable matches = CheckMarkerPresent(exp.car, elementFrame, env, globals);
                if (IsEmpty(matches))
                {
                    // An underscore stops the scan before the end, so EnsureEndOfList gives the
                    // empty stream.
                    return EnsureEndOfList(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (!matches.isSingletonStream())
                {
                    // If the check yields several frames, the scan continues for each one through
                    // ResumeTailLabel, which rebuilds the segment from iseg to the advanced exp.
                    object[] state = new object[] { exp, iseg, env, globals };
                    return matches.flatmap(NewContinuation(ResumeTailLabel, state));
                }
                // With a single frame the scan goes on in place: its head becomes the frame for
                // the next character, and the segment grows by one.
                elementFrame = (Frame)(object)matches.getHead();
                segment.setEnd(exp);
            }
            // All characters were accepted and exp is nil here, so the frame with EventName is
            // returned. A trailing underscore gives an empty event name.
            return EnsureEndOfList(exp, cframe, env, globals);
        }

        public Flowable CheckMarkerPresent(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Inverts CheckEqualMarker: an underscore gives the empty stream, and any other
            // character gives cframe back unchanged.
            if (!IsEmpty(CheckEqualMarker(exp, cframe, env, globals)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable EnsureEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the whole list has been consumed.
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckEqualMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Compares with equalp against the underscore character from VbNameTable.
            if (!exp.equalp((Sexp)VbNameTable.CharUnderscore))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable AppendResultsSecond(Environment env, Globals globals)
        {
            // Only CompName reaches the result; EventName is bound by the match but not read.
            return ApplyString(UpgradeSymbols.CompName, env, globals);
        }

        // Third rule: whole identifier string bound as the event name.

        public Flowable EvaluateThirdHead(Compound exp, Environment env, Globals globals)
        {
            if (IsSingleton(exp))
            {
                return ExpandThirdFunctor(exp.car, PairFrame.nil, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts the same KeywordId form as the second rule, but binds the whole string
            // instead of splitting it.
            Sexp functor = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.KeywordId);
            if (functor != null)
            {
                return ProcessThirdBody(((Compound)functor).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ProcessThirdBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsSingleton(exp))
            {
                return MatchStringThird(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchStringThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            StringAtom text = exp as StringAtom;
            if (text != null)
            {
                return ExpandStringThirdCharList(text.toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandStringThirdCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindThirdSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The whole character list becomes EventName, so any string matches, including an
            // empty one or one with underscores.
            return BindWholeSegment(UpgradeSymbols.EventName, exp, cframe);
        }

        public Flowable AppendThirdResults(Environment env, Globals globals)
        {
            return ApplyString(UpgradeSymbols.EventName, env, globals);
        }

        // Fourth rule: type string bound as the type name.

        public Flowable EvaluateFourthHead(Compound exp, Environment env, Globals globals)
        {
            if (IsSingleton(exp))
            {
                return ExpandFourthFunctor(exp.car, PairFrame.nil, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The fourth rule matches the AmpType functor form with a single string argument.
            Sexp functor = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpType);
            if (functor != null)
            {
                return ProcessFourthBody(((Compound)functor).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ProcessFourthBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsSingleton(exp))
            {
                return MatchStringFourth(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchStringFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            StringAtom text = exp as StringAtom;
            if (text != null)
            {
                return ExpandFourthCharList(text.toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandFourthCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFourthSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindFourthSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds the whole type string as TypeName, which AppendFourthResults turns back into a
            // string value.
            return BindWholeSegment(UpgradeSymbols.TypeName, exp, cframe);
        }

        public Flowable AppendFourthResults(Environment env, Globals globals)
        {
            return ApplyString(UpgradeSymbols.TypeName, env, globals);
        }

        // Delayed continuations resumed by the stream machinery.

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case ConsLabel:
                    // Resumes a first-rule match. The head of arg is the match frame, adjoined to
                    // the closure's environment, and state[0] holds the globals captured in apply.
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before use.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ConsResults(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case AppendSecondLabel:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = AppendResultsSecond(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case ResumeSegmentLabel:
                    // state holds exp at the last split, iseg, the frame before CompName was
                    // bound, env and globals. arg is unused, and the search restarts after the
                    // split point.
                    result = CollectSegmentMatches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case ResumeTailLabel:
                    // Here arg itself is the frame, not a stream whose head is taken; state[0] is
                    // already past the checked character.
                    result = CollectTailBindings((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case AppendThirdLabel:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = AppendThirdResults(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case AppendFourthLabel:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = AppendFourthResults(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matches = null;
            // A reference comparison with Callxoperator switches on all-matches mode, where every
            // match is mapped lazily; otherwise only the first match is used.
            bool allMatches = ReferenceEquals(exp, UpgradeSymbols.Callxoperator);
            switch (closureid)
            {
                case 3:
                    matches = EvaluateFirstElement(args, env, globals);
                    if (!IsEmpty(matches))
                    {
                        if (!allMatches)
                        {
                            // Single-match mode: the first frame is adjoined to the environment
                            // and the result is computed at once.
                            result = ConsResults(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                        else
                        {
                            // All-matches mode: each frame runs ConsResults through call with
                            // ConsLabel. globals travels in the state array because call gets no
                            // globals argument.
                            result = matches.flatmap(NewContinuation(ConsLabel, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    matches = EvaluateSecondHead(args, env, globals);
                    if (!IsEmpty(matches))
                    {
                        if (!allMatches)
                        {
                            result = AppendResultsSecond(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                        else
                        {
                            result = matches.flatmap(NewContinuation(AppendSecondLabel, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    matches = EvaluateThirdHead(args, env, globals);
                    if (!IsEmpty(matches))
                    {
                        if (!allMatches)
                        {
                            result = AppendThirdResults(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                        else
                        {
                            result = matches.flatmap(NewContinuation(AppendThirdLabel, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    matches = EvaluateFourthHead(args, env, globals);
                    if (!IsEmpty(matches))
                    {
                        if (!allMatches)
                        {
                            result = AppendFourthResults(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                        else
                        {
                            result = matches.flatmap(NewContinuation(AppendFourthLabel, new object[] { globals }));
                        }
                    }
                    break;
            }
            // With no match, all-matches mode gives the empty stream. Otherwise a symbol exp is
            // returned as it is, and any other exp raises OutOfTheLanguageException.
            if (IsEmpty(matches))
            {
                if (allMatches)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps closureid and takes the new environment; globals can be null because
            // the constructor ignores it.
            return new PatternClosure(closureid, env, null);
        }
    }
}
