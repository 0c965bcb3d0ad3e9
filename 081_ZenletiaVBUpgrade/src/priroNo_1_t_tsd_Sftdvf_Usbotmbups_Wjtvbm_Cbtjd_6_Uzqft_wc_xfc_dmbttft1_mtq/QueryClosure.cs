/*
 * Matches the argument of a rule call against one of four patterns chosen by closureid and, on a
 * match, builds the rewritten list of web items. Each pattern is a chain of methods: an entry step
 * that demands exactly one argument, a check that it is a segment, then steps that move list
 * elements into frame bindings, with flatmap continuations through call binding the remaining
 * elements to RestProp. apply then uses either the first matching frame or, when the caller passed
 * CallXOperator, every frame, adjoining it to the closure's environment before building the
 * result. The builders look up those bindings and rule functions in that environment and reapply
 * SegmentSymbol to the rest of the list, so items are handled one at a time.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft1_mtq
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
    /// Rule closure that matches web item declarations and registers them in their web class.
    /// </summary>
    [System.Serializable]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Continuation labels passed to GenericInternalFunction and dispatched in call; each value
        /// must stay distinct and match a case there.
        /// </summary>
        private const int AppendResultLabel = 0;
        private const int HeadSegmentLabel = 1;
        private const int PairResultLabel = 2;
        private const int SegmentLabel = 3;
        private const int QueryLabel = 4;

        /// <summary>
        /// Selects which pattern apply tries (0 to 3); getcopy carries it over so a copied closure
        /// keeps the same pattern.
        /// </summary>
        public int closureid = 0;

        public QueryClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Compares by reference, so only the shared nil instance counts as the empty list.
        /// </summary>
        private static bool IsNil(Compound exp)
        {
            return ReferenceEquals(exp, Compound.nil);
        }

        /// <summary>
        /// Also by reference: apply relies on every failing matcher returning this exact shared
        /// instance.
        /// </summary>
        private static bool IsEmptyStream(Flowable stream)
        {
            return ReferenceEquals(stream, KStream.theEmptyStream);
        }

        /// <summary>
        /// Pattern 3: succeeds only for a one-element argument list whose element is an empty
        /// segment. The match binds nothing, so the empty frame itself is returned as the result
        /// and apply reads it back with getHead.
        /// </summary>
        public Flowable ValidateCompound(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame = PairFrame.nil;
            // Rejects both no arguments and more than one; for example, two arguments leave
            // exp.cdr non-nil.
            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            if (exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())
            {
                return emptyFrame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// With nothing left to process, the result is SegmentSymbol applied to no arguments, which
        /// ends the item-by-item recursion.
        /// </summary>
        public Flowable ApplyToEmptyArgs(Environment env, Globals globals)
        {
            return env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Pattern 2 entry: same one-argument rule as ValidateCompound, starting from an empty
        /// frame.
        /// </summary>
        public Flowable ProcessFirstArg(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame = PairFrame.nil;
            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            return ProcessSegmentItem(exp.car, emptyFrame, env, globals);
        }

        /// <summary>
        /// A non-segment argument fails the match instead of raising an error.
        /// </summary>
        public Flowable ProcessSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return ExpandSegments(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first element of the segment and, for every frame that produces, binds the
        /// remaining elements through the SegmentLabel continuation. An empty segment fails here,
        /// since pattern 3 handles that case.
        /// </summary>
        public Flowable ExpandSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = ProcessFunctorExpression(exp.car, cframe, env, globals);
            // Layout read back in call: index 0 the remaining elements, 1 the environment, 2 the
            // globals.
            object[] state = new object[] { exp.cdr, env, globals };
            return frames.flatmap(new GenericInternalFunction(this, SegmentLabel, state));
        }

        public Flowable BindSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the remaining elements in a new segment under RestProp; the iseg argument is not
        /// read.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(WebClassKeywords.RestProp, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The element must pass wfeFunctorCheckExpression against AmpVbProp; on success the
        /// checked expression's tail is matched further.
        /// </summary>
        public Flowable ProcessFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WebClassKeywords.AmpVbProp);
            if (exp != null)
            {
                return BindKeywordClause(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Expects the tail to be NameKey, a name and then any further elements. For a tail of
        /// NameKey, N, a, b this binds WbItemSymbol to N and SymbolF to a segment of a and b. A
        /// tail with only NameKey fails.
        /// </summary>
        public Flowable BindKeywordClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // equalp compares by value, not by reference.
            if (IsNil(exp) || !exp.car.equalp((Sexp)WebClassKeys.NameKey))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(WebClassKeywords.WbItemSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            return BindClauseRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindClauseRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(WebClassKeywords.SymbolF, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Pattern 2 result. Renames the item name, registers type and field maps only when the
        /// rename changed it, then returns a new list headed by the name pair, followed by the
        /// processed remaining elements.
        /// </summary>
        public Flowable SolveQuery(Environment env, Globals globals)
        {
            // TopLevelRenameIfNecessary receives the item symbol as its only argument; the result
            // is stored as WbItemName, which every later lookup here and in SolveAlternative
            // reads.
            var renameArgs = env.lookupVariable(WebClassKeywords.WbItemSymbol).crossCons(Compound.nil);
            ((Sexp)env.defineVariable(WebClassKeywords.WbItemName, env.lookupVariable(WebClassKeywords.TopLevelRenameIfNecessary).apply(renameArgs, null, globals))).forceAllSolutions();

            // EqualP is called with the original symbol and the renamed one.
            var equalArgs = env.lookupVariable(WebClassKeywords.WbItemSymbol).crossCons(env.lookupVariable(WebClassKeywords.WbItemName).crossCons(Compound.nil));
            Flowable namesDiffer;
            // Any head other than FALSE counts as equal. For example, if the rename returns N
            // unchanged, namesDiffer becomes FALSE and no maps are written.
            if (!ReferenceEquals(env.lookupVariable(WebClassKeywords.EqualP).apply(equalArgs, null, globals).getHead(), Globals.FALSE))
            {
                namesDiffer = Globals.FALSE;
            }
            else
            {
                namesDiffer = Globals.TRUE;
            }
            // Only a changed name takes the SolveAlternative branch; forcing right after makes its
            // map updates run at this point.
            Flowable registration = ReferenceEquals(namesDiffer.getHead(), Globals.FALSE) ? (Flowable)Globals.TRUE : SolveAlternative(env, globals);
            registration.forceAllSolutions();

            // The pair is built from three arguments: NameKey, the original symbol and the renamed
            // symbol.
            var pairArgs = ((Sexp)WebClassKeys.NameKey).crossCons(env.lookupVariable(WebClassKeywords.WbItemSymbol).crossCons(env.lookupVariable(WebClassKeywords.WbItemName).crossCons(Compound.nil)));
            var pair = env.lookupVariable(WebClassKeywords.Epair).apply(pairArgs, null, globals);
            // crossAppend spreads the RestProp segment's elements into SegmentSymbol's argument
            // list, so the remaining items go through these same rules again.
            var rest = env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.RestProp).crossAppend(Compound.nil), null, globals);
            var webItems = env.lookupVariable(WebClassKeywords.AddWebItemProp).apply(rest.crossCons(Compound.nil), null, globals);
            // The pair is consed in front of the spread contents of webItems, giving the pair
            // followed by the processed items.
            return env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(pair.crossCons(webItems.crossAppend(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Writes two entries keyed by the same module-qualified name: a type map from
        /// PpinfoPutTypeMap and a field map from PpinfoPutMap. The first is forced here; the second
        /// is returned and forced by SolveQuery.
        /// </summary>
        public Flowable SolveAlternative(Environment env, Globals globals)
        {
            // Joins CurrentModuleName, DotSeparator and the original item symbol with
            // StringAppend.
            var moduleItemName = env.lookupVariable(WebClassKeywords.StringAppend).apply(env.lookupVariable(WebClassKeywords.CurrentModuleName).crossCons(((Sexp)WebClassKeys.DotSeparator).crossCons(env.lookupVariable(WebClassKeywords.WbItemSymbol).crossCons(Compound.nil))), null, globals);
            var typeOptions = env.lookupVariable(WebClassKeywords.StandardTypeOptions).apply(env.lookupVariable(WebClassKeywords.WbItemName).crossCons(Compound.nil), null, globals);
            // The project-qualified name uses the renamed WbItemName, not the original symbol.
            var projectItemName = env.lookupVariable(WebClassKeywords.StringAppend).apply(env.lookupVariable(WebClassKeywords.ProjectNameGlobal).crossCons(((Sexp)WebClassKeys.DotSeparator).crossCons(env.lookupVariable(WebClassKeywords.WbItemName).crossCons(Compound.nil))), null, globals);
            var typeMapArgs = moduleItemName.crossCons(typeOptions.crossCons(env.lookupVariable(WebClassKeywords.PpinfoConstructor).crossCons(projectItemName.crossCons(Compound.nil))));
            env.lookupVariable(WebClassKeywords.PpinfoPutTypeMap).apply(typeMapArgs, null, globals).forceAllSolutions();

            // Built the same way as moduleItemName, so both maps share one key.
            var moduleFieldName = env.lookupVariable(WebClassKeywords.StringAppend).apply(env.lookupVariable(WebClassKeywords.CurrentModuleName).crossCons(((Sexp)WebClassKeys.DotSeparator).crossCons(env.lookupVariable(WebClassKeywords.WbItemSymbol).crossCons(Compound.nil))), null, globals);
            var fieldOptions = env.lookupVariable(WebClassKeywords.StandardFieldOptions).apply(env.lookupVariable(WebClassKeywords.WbItemName).crossCons(Compound.nil), null, globals);
            var mapArgs = moduleFieldName.crossCons(fieldOptions.crossCons(env.lookupVariable(WebClassKeywords.PpinfoStandardFieldOptions).crossCons(env.lookupVariable(WebClassKeywords.WbItemName).crossCons(Compound.nil))));
            return env.lookupVariable(WebClassKeywords.PpinfoPutMap).apply(mapArgs, null, globals);
        }

        /// <summary>
        /// Pattern 1 entry: one argument, empty starting frame, as in the other patterns.
        /// </summary>
        public Flowable ProcessHead(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame = PairFrame.nil;
            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            return ProcessHeadAtom(exp.car, emptyFrame, env, globals);
        }

        public Flowable ProcessHeadAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return ExpandHeadSegments(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Works like ExpandSegments but matches the first element with ProcessHeadFunctor and
        /// continues through HeadSegmentLabel.
        /// </summary>
        public Flowable ExpandHeadSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = ProcessHeadFunctor(exp.car, cframe, env, globals);
            object[] state = new object[] { exp.cdr, env, globals };
            return frames.flatmap(new GenericInternalFunction(this, HeadSegmentLabel, state));
        }

        public Flowable BindHeadSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindHeadSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the remaining elements to RestProp; iseg is not read.
        /// </summary>
        public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(WebClassKeywords.RestProp, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable ProcessHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WebClassKeywords.AmpVbProp);
            if (exp != null)
            {
                return BindPairTerms(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// After the functor check, takes the first two tail elements as NameSymbol and Value, with
        /// no NameKey check. For a tail of k, v, c this binds NameSymbol to k, Value to v and
        /// SymbolF to a segment of c. A tail with fewer than two elements fails.
        /// </summary>
        public Flowable BindPairTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(WebClassKeywords.NameSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(WebClassKeywords.Value, (Flowable)exp.car));
            exp = exp.cdr;
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(WebClassKeywords.SymbolF, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Pattern 1 result: an Epair of the bound name and value, followed by the processed
        /// remaining elements, built in the same order as the end of SolveQuery.
        /// </summary>
        public Flowable BuildPairResult(Environment env, Globals globals)
        {
            var pairArgs = env.lookupVariable(WebClassKeywords.NameSymbol).crossCons(env.lookupVariable(WebClassKeywords.Value).crossCons(Compound.nil));
            var pair = env.lookupVariable(WebClassKeywords.Epair).apply(pairArgs, null, globals);
            var rest = env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.RestProp).crossAppend(Compound.nil), null, globals);
            var webItems = env.lookupVariable(WebClassKeywords.AddWebItemProp).apply(rest.crossCons(Compound.nil), null, globals);
            return env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(pair.crossCons(webItems.crossAppend(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Pattern 0 entry: the one-argument rule again, but the segment is matched directly with
        /// no functor check.
        /// </summary>
        public Flowable ProcessBodyFirst(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame = PairFrame.nil;
            if (IsNil(exp) || !IsNil(exp.cdr))
            {
                return KStream.theEmptyStream;
            }
            return ProcessBodySegment(exp.car, emptyFrame, env, globals);
        }

        public Flowable ProcessBodySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return BindBodyTerm(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first element to Other and the rest to RestProp, so any non-empty segment
        /// matches. For elements E1, E2, E3, Other is E1 and RestProp holds E2 and E3.
        /// </summary>
        public Flowable BindBodyTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(WebClassKeywords.Other, (Flowable)exp.car));
            exp = exp.cdr;
            return BindBodyRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindBodyRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(WebClassKeywords.RestProp, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Pattern 0 result is built from RestProp alone: the remaining elements are processed and
        /// their items spread into a final SegmentSymbol call.
        /// </summary>
        public Flowable BuildAppendResult(Environment env, Globals globals)
        {
            var rest = env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.RestProp).crossAppend(Compound.nil), null, globals);
            var webItems = env.lookupVariable(WebClassKeywords.AddWebItemProp).apply(rest.crossCons(Compound.nil), null, globals);
            return env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(webItems.crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Continuation target for flatmap. The result labels take one solution whose head is a
        /// frame and adjoin it to this closure's env field; the segment labels take the frame
        /// itself and the saved list and environment from state.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case QueryLabel:
                    // The adjoined environment is also stored in the static
                    // InternalFunction.addjoinresult before it is passed on.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = SolveQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case SegmentLabel:
                    // state was built as remaining elements, environment, globals, matching the
                    // array in ExpandSegments.
                    result = BindSegmentStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case PairResultLabel:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildPairResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case HeadSegmentLabel:
                    result = BindHeadSegmentStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case AppendResultLabel:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildAppendResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Runs the pattern selected by closureid. When exp is CallXOperator, all matching frames
        /// are mapped through call; otherwise only the first frame's bindings are used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid)
            {
                case 3:
                    frames = ValidateCompound(args, env, globals);
                    if (!IsEmptyStream(frames))
                    {
                        result = ApplyToEmptyArgs(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    break;
                case 2:
                    frames = ProcessFirstArg(args, env, globals);
                    if (!IsEmptyStream(frames))
                    {
                        // Without CallXOperator the result comes from the first frame alone, and
                        // any later frames are ignored.
                        if (!ReferenceEquals(exp, WebClassKeywords.CallXOperator))
                        {
                            result = SolveQuery(env.adjoin((Frame)(object)frames.getHead()), globals);
                        }
                        else
                        {
                            // Each frame reaches call with QueryLabel, which adjoins it and runs
                            // SolveQuery.
                            result = frames.flatmap(new GenericInternalFunction(this, QueryLabel, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    frames = ProcessHead(args, env, globals);
                    if (!IsEmptyStream(frames))
                    {
                        if (!ReferenceEquals(exp, WebClassKeywords.CallXOperator))
                        {
                            result = BuildPairResult(env.adjoin((Frame)(object)frames.getHead()), globals);
                        }
                        else
                        {
                            result = frames.flatmap(new GenericInternalFunction(this, PairResultLabel, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    frames = ProcessBodyFirst(args, env, globals);
                    if (!IsEmptyStream(frames))
                    {
                        if (!ReferenceEquals(exp, WebClassKeywords.CallXOperator))
                        {
                            result = BuildAppendResult(env.adjoin((Frame)(object)frames.getHead()), globals);
                        }
                        else
                        {
                            result = frames.flatmap(new GenericInternalFunction(this, AppendResultLabel, new object[] { globals }));
                        }
                    }
                    break;
            }
            // No match: with CallXOperator the call yields no solutions, a symbol in exp is
            // returned unchanged, and any other exp raises OutOfTheLanguageException.
            if (IsEmptyStream(frames))
            {
                if (ReferenceEquals(exp, WebClassKeywords.CallXOperator))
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

        /// <summary>
        /// Rebinds the same pattern to another environment; the globals argument is passed as null
        /// because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
    }
}
