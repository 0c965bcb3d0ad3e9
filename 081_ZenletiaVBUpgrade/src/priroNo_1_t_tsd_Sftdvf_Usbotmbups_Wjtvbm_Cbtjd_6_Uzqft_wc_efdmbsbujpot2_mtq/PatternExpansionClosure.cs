/*
 * Implements four rule bodies of a rewriting runtime as one closure. apply picks a body by
 * closureid, checks the shape of the argument list, adjoins a binding frame to the captured
 * environment and runs the body. The bodies read and write variables in that environment. Body 3
 * compares the formatted ArrayName with RenamesToName, body 2 defines ResultSymbol as a possibly
 * renamed identifier, body 1 turns InitValue into a processed assignment and extracts the assigned
 * value, and body 0 computes VarNotDefined and stores it. Matchers return KStream.theEmptyStream
 * for no match or a Frame of bindings. Multi-valued steps go through FlatMap or GenericPromise,
 * which re-enter call with a label and a state array whose layout must match that label's casts.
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
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
    /// <summary>
    /// Instances differ only in closureid and the captured environment, and getcopy keeps the id,
    /// so the id alone selects the body a copy runs.
    /// </summary>
    [System.Serializable]
    public class PatternExpansionClosure : ClosureAtom
    {
        /// <summary>
        /// Continuation labels. Every FlatMap or GenericPromise call here passes one, and call
        /// switches on it to resume the matching method, so the values must stay distinct and each
        /// needs a case in call.
        /// </summary>
        private const int ReturnFalseOrSelfLabel = 0;
        private const int ResolveLiteralFlagLabel = 1;
        private const int KeepSingleMatchLabel = 2;
        private const int BindItemBindingLabel = 3;
        private const int KeepCombinedMatchLabel = 4;
        private const int BindSingleSymbolLabel = 5;
        private const int MatchSequenceTailLabel = 6;
        /// <summary>
        /// Used with GenericPromise rather than FlatMap. It restarts MatchSegmentSequence one
        /// element further on, so further matches are produced lazily.
        /// </summary>
        private const int RetrySegmentSequenceLabel = 7;
        private const int SelectAltFalseLabel = 8;
        private const int ExpandAltBranchLabel = 9;
        private const int SelectIfFalseLabel = 10;
        private const int ExpandIfBranchLabel = 11;

        /// <summary>
        /// Selects which body apply runs: 0, 1, 2 or 3.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored. The environment goes to the base closure, and apply adjoins
        /// frames onto it.
        /// </summary>
        public PatternExpansionClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Empty-list terminator for argument lists built with crossCons, such as
        /// a.crossCons(EmptyList) for the one-element list (a).
        /// </summary>
        private static Flowable EmptyList
        {
            get { return (Flowable)Compound.nil; }
        }

        /// <summary>
        /// The same nil value typed as Compound. It is passed as the argument list of zero-argument
        /// applications.
        /// </summary>
        private static Compound NoArgs
        {
            get { return (Compound)Compound.nil; }
        }

        /// <summary>
        /// Null is passed as the exp argument of every nested apply call made in this class.
        /// </summary>
        private static Flowable NoExpression
        {
            get { return null; }
        }

        /// <summary>
        /// Compares by reference with the single FALSE atom. Any other value, including nil or the
        /// empty stream, counts as true.
        /// </summary>
        private static bool IsFalse(object value)
        {
            return value == (object)Globals.FALSE;
        }

        /// <summary>
        /// Matchers signal failure by returning this shared empty stream, so a reference comparison
        /// is enough.
        /// </summary>
        private static bool IsEmptyStream(object stream)
        {
            return stream == (object)KStream.theEmptyStream;
        }

        private static bool IsNil(Compound exp)
        {
            return (object)exp == (object)Compound.nil;
        }

        /// <summary>
        /// Example: (a) gives true, while () and (a b) give false.
        /// </summary>
        private static bool IsSingleElement(Compound exp)
        {
            return !IsNil(exp) && IsNil(exp.cdr);
        }

        /// <summary>
        /// Collapses a match result to TRUE or FALSE. A stream holding several frames still gives
        /// TRUE.
        /// </summary>
        private static Flowable ToBoolean(Flowable match)
        {
            if (IsEmptyStream(match))
            {
                return Globals.FALSE;
            }
            return Globals.TRUE;
        }

        /// <summary>
        /// Guard for every continuation that branches on a value. A symbolic value cannot be tested
        /// as true or false, so it aborts with UnknownErrorException.
        /// </summary>
        private static void RequireConstant(Sexp arg)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
        }

        /// <summary>
        /// Each element of the stream is handed back to call with this label and state, so the
        /// order of state must match the casts in that label's case.
        /// </summary>
        private Flowable FlatMap(Flowable stream, int label, params object[] state)
        {
            return stream.flatmap(new GenericInternalFunction(this, label, state));
        }

        /// <summary>
        /// Supplies the type used for default values. When the IsEmptySegment check on IsTypeQuery
        /// is non-FALSE it falls back to VariantMarker(); otherwise it takes SegmentFirst of
        /// IsTypeQuery.
        /// </summary>
        private static Flowable GetTypeOrVariant(Environment env, Globals globals)
        {
            bool noTypeQuery = !IsFalse(env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons(EmptyList), NoExpression, globals).getHead());
            if (noTypeQuery)
            {
                return env.lookupVariable(UpgradeSymbols.VariantMarker).apply(NoArgs, NoExpression, globals);
            }
            return env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons(EmptyList), NoExpression, globals);
        }

        /// <summary>
        /// Body of closure 3. Returns TRUE when StringEquals gives FALSE for the formatted
        /// ArrayName and RenamesToName, and FALSE when it gives any other value.
        /// </summary>
        public Flowable EvaluateTruthCheck(Environment env, Globals globals)
        {
            // Formats ArrayName through the GetExpr method of FormatExpression. This is the same
            // value EvaluateDefineForm binds to VarName.
            Flowable formatted = MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(EmptyList), NoExpression, globals);
            Flowable renamesTo = env.lookupVariable(UpgradeSymbols.RenamesToName).apply(NoArgs, NoExpression, globals);
            Flowable equal = env.lookupVariable(UpgradeSymbols.StringEquals).apply(formatted.crossCons(renamesTo.crossCons(EmptyList)), NoExpression, globals);
            if (IsFalse(equal.getHead()))
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Body of closure 2. Binds VarName, chooses one naming rule, stores the result in
        /// ResultSymbol and returns it through a fresh lookup.
        /// </summary>
        public Flowable EvaluateDefineForm(Environment env, Globals globals)
        {
            // VarName must be defined before the branches, because the duplicate, type-name,
            // module-name and keyword checks all read it.
            Flowable expression = MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(EmptyList), NoExpression, globals);
            ((Sexp)env.defineVariable(UpgradeSymbols.VarName, expression)).forceAllSolutions();

            Flowable result;
            // When the IsEmptySegment check on IsRenames is non-FALSE, the name is derived here.
            // Otherwise ApplyBindingForm takes it from the first IsRenames entry.
            if (!IsFalse(env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsRenames).crossCons(EmptyList), NoExpression, globals).getHead()))
            {
                Flowable webClassWord;
                // webClassWord is an OR built from continuations. A non-FALSE
                // VerifyWcWord(ArrayName) is kept; on FALSE, ExpandIfBranch asks whether
                // ArrayName's WebItemProperties hash is a non-empty segment.
                if (!IsFalse(env.lookupVariable(UpgradeSymbols.IsMigratingWebClass).getHead()))
                {
                    Flowable verified = env.lookupVariable(UpgradeSymbols.VerifyWcWord).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(EmptyList), NoExpression, globals);
                    webClassWord = FlatMap(verified, ExpandIfBranchLabel, env, globals);
                }
                else
                {
                    webClassWord = Globals.FALSE;
                }

                // Rules are tried in order: web class word, then duplicate with container, then
                // type or module name clash, then keyword conflict, and otherwise VarName
                // unchanged.
                if (!IsFalse(webClassWord.getHead()))
                {
                    result = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(((Sexp)VbLiteralAtoms.RenamedSuffix).crossCons(EmptyList)), NoExpression, globals);
                }
                else if (!IsFalse(env.lookupVariable(UpgradeSymbols.IsDuplicateElementWithContainer).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(EmptyList), NoExpression, globals).getHead()))
                {
                    // Example: CurrentModuleName M and VarName x give StringAppend(M,
                    // UnderscoreAtom, x).
                    result = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(((Sexp)VbLiteralAtoms.UnderscoreAtom).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(EmptyList))), NoExpression, globals);
                }
                else
                {
                    Flowable typeDeclName;
                    // Without GenerateCsharp the type-name test is skipped. FALSE still flows into
                    // ExpandAltBranch, so the module-name test runs in both modes.
                    if (IsFalse(env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead()))
                    {
                        typeDeclName = Globals.FALSE;
                    }
                    else
                    {
                        typeDeclName = env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.ProcessingTypeDeclName).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(EmptyList)), NoExpression, globals);
                    }

                    // True when VarName equals ProcessingTypeDeclName or CurrentModuleName.
                    // ExpandAltBranch runs the second test only when the first gives FALSE.
                    if (!IsFalse(FlatMap(typeDeclName, ExpandAltBranchLabel, env, globals).getHead()))
                    {
                        result = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(((Sexp)VbLiteralAtoms.RenamedSuffix).crossCons(EmptyList)), NoExpression, globals);
                    }
                    else
                    {
                        // Keyword renaming needs all three checks: outside a type declaration, a
                        // conflict reported by IsKeywordInConflictInContext for VarName, and no
                        // user-control migration. The checks short-circuit from left to right.
                        bool inConflict = IsFalse(env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead())
                            && !IsFalse(env.lookupVariable(UpgradeSymbols.IsKeywordInConflictInContext).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(EmptyList), NoExpression, globals).getHead())
                            && IsFalse(env.lookupVariable(UpgradeSymbols.IsMigratingUserControl).getHead());
                        if (inConflict)
                        {
                            result = env.lookupVariable(UpgradeSymbols.RsGetRenamedIdentifier).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(EmptyList), NoExpression, globals);
                        }
                        else
                        {
                            result = env.lookupVariable(UpgradeSymbols.VarName);
                        }
                    }
                }
            }
            else
            {
                result = ApplyBindingForm(env, globals);
            }

            ((Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol, result)).forceAllSolutions();
            // Looks the name up again instead of returning result, so the caller receives the
            // value the environment now holds.
            return env.lookupVariable(UpgradeSymbols.ResultSymbol);
        }

        /// <summary>
        /// OR continuation for the web class test. A non-FALSE value passes through unchanged;
        /// FALSE falls to BuildConsequent, whose answer SelectIfFalse passes on.
        /// </summary>
        public Flowable ExpandIfBranch(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (IsFalse(arg))
            {
                return FlatMap(BuildConsequent(env, globals), SelectIfFalseLabel, env, globals);
            }
            return arg;
        }

        /// <summary>
        /// TRUE only when GetHash(ArrayName, WebItemProperties) yields a segment with at least one
        /// element.
        /// </summary>
        public Flowable BuildConsequent(Environment env, Globals globals)
        {
            Sexp hash = env.lookupVariable(UpgradeSymbols.GetHash).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(env.lookupVariable(UpgradeSymbols.WebItemProperties).crossCons(EmptyList)), NoExpression, globals).getHead();
            return ToBoolean(MatchSegmentElement(hash, PairFrame.nil, env, globals));
        }

        /// <summary>
        /// Any head that is not a SegmentAtom is a non-match.
        /// </summary>
        public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentFrame(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: segment (p q r) binds Elem1 to p and Elems to (q r). An empty segment fails.
        /// </summary>
        public Flowable MatchSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Elem1, exp.car));
            exp = exp.cdr;
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Always succeeds. The remaining elements, even none, become the Elems segment.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.Elems, new SegmentAtom(exp, NoArgs)));
        }

        /// <summary>
        /// Closes the OR. FALSE stays FALSE, and any other constant is the answer.
        /// </summary>
        public Flowable SelectIfFalse(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (IsFalse(arg))
            {
                return Globals.FALSE;
            }
            return arg;
        }

        /// <summary>
        /// Second half of the name-clash OR. If the type-name test gave FALSE, CurrentModuleName is
        /// compared with VarName instead.
        /// </summary>
        public Flowable ExpandAltBranch(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (IsFalse(arg))
            {
                Flowable moduleName = env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(EmptyList)), NoExpression, globals);
                return FlatMap(moduleName, SelectAltFalseLabel, env, globals);
            }
            return arg;
        }

        public Flowable SelectAltFalse(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (IsFalse(arg))
            {
                return Globals.FALSE;
            }
            return arg;
        }

        /// <summary>
        /// Matches the first IsRenames entry against (RenamesToMarker new rest...) and returns the
        /// bound NewName. Any other shape throws OutOfTheLanguageException carrying MatchCaseFlag.
        /// Example: (RenamesToMarker n a b) returns n.
        /// </summary>
        public Flowable ApplyBindingForm(Environment env, Globals globals)
        {
            Sexp first = env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.IsRenames).crossCons(EmptyList), NoExpression, globals).getHead();
            Flowable match = MatchFirstPattern(first, PairFrame.nil, env, globals);
            if (IsEmptyStream(match))
            {
                throw new OutOfTheLanguageException((Flowable)VbLiteralAtoms.MatchCaseFlag);
            }
            // Only the first solution's frame is used.
            env = env.adjoin((Frame)(object)match.getHead());
            return env.lookupVariable(UpgradeSymbols.NewName);
        }

        public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the head is not RenamesToMarker. Otherwise its cdr is the
            // argument list.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.RenamesToMarker);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindTailMatch(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable BindTailMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // At least one argument is required.
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.NewName, exp.car));
            exp = exp.cdr;
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The remaining arguments, possibly none, are kept as the VbctrlFlag segment.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.VbctrlFlag, new SegmentAtom(exp, NoArgs)));
        }

        /// <summary>
        /// Argument check for closure 1. It needs exactly one argument, bound to RenamedName, and
        /// the assignment matchers later compare assigned identifiers against that name.
        /// </summary>
        public Flowable ExtractSingleBinding(Compound exp, Environment env, Globals globals)
        {
            if (!IsSingleElement(exp))
            {
                return KStream.theEmptyStream;
            }
            Frame frame = PairFrame.nil;
            frame = frame.addBinding(new Binding(UpgradeSymbols.RenamedName, exp.car));
            return frame;
        }

        /// <summary>
        /// Body of closure 1. Runs ProcessStatement on an assignment of InitValue to the ArrayName
        /// id, then replaces InitValueResult with the value extracted from that output.
        /// </summary>
        public Flowable ExecuteSetForm(Environment env, Globals globals)
        {
            // IsMigratingInitValue is TRUE only while the assignment is processed. It is reset
            // before ResolveDefinedValue runs.
            env.setVariable(UpgradeSymbols.IsMigratingInitValue, Globals.TRUE).forceAllSolutions();

            Flowable initValue;
            // When the IsNull check on InitValue gives FALSE an assignment is built. Otherwise the
            // result is an empty Segment().
            if (IsFalse(env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.InitValue).crossCons(EmptyList), NoExpression, globals).getHead()))
            {
                bool isSet = !IsFalse(env.lookupVariable(UpgradeSymbols.IsSetFlag).getHead());
                Flowable id = env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(EmptyList), NoExpression, globals);
                var assignmentArgs = id.crossCons(env.lookupVariable(UpgradeSymbols.InitValue).crossCons(EmptyList));
                Flowable assignment;
                // IsSetFlag chooses SetMarker over EqualsMarker. Both receive the same (id
                // InitValue) arguments.
                if (isSet)
                {
                    assignment = env.lookupVariable(UpgradeSymbols.SetMarker).apply(assignmentArgs, NoExpression, globals);
                }
                else
                {
                    assignment = env.lookupVariable(UpgradeSymbols.EqualsMarker).apply(assignmentArgs, NoExpression, globals);
                }
                initValue = env.lookupVariable(UpgradeSymbols.ProcessStatement).apply(assignment.crossCons(EmptyList), NoExpression, globals);
            }
            else
            {
                initValue = env.lookupVariable(UpgradeSymbols.Segment).apply(NoArgs, NoExpression, globals);
            }
            ((Sexp)env.defineVariable(UpgradeSymbols.InitValueResult, initValue)).forceAllSolutions();

            env.setVariable(UpgradeSymbols.IsMigratingInitValue, Globals.FALSE).forceAllSolutions();
            // ResolveDefinedValue reads InitValueResult, so the define above must come first.
            // setVariable then overwrites that value with the extracted one.
            env.setVariable(UpgradeSymbols.InitValueResult, ResolveDefinedValue(env, globals)).forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.InitValueResult);
        }

        /// <summary>
        /// Tries three shapes in order, each on its first solution. A lone assignment to the
        /// RenamedName id gives its Value. A SeqKeyword form containing such an assignment also
        /// gives its Value, after its neighbours are handed on. An RStatement gives a default array
        /// value, and anything else is reported and gets a default value.
        /// </summary>
        public Flowable ResolveDefinedValue(Environment env, Globals globals)
        {
            Sexp value = env.lookupVariable(UpgradeSymbols.InitValueResult).getHead();

            Flowable match = MatchOptionalHead(value, PairFrame.nil, env, globals);
            if (!IsEmptyStream(match))
            {
                env = env.adjoin((Frame)(object)match.getHead());
                return env.lookupVariable(UpgradeSymbols.Value);
            }

            // Example: (SeqKeyword s1 (AssignOperator (IdKeyword x) 5) s2) with RenamedName x
            // binds PreStats (s1), Value 5 and PostStats (s2).
            match = MatchPatternPrefix(value, PairFrame.nil, env, globals);
            if (!IsEmptyStream(match))
            {
                env = env.adjoin((Frame)(object)match.getHead());
                return ForceBranchResult(env, globals);
            }

            // CheckTypeMatch adds no bindings, so the frame it returns is unchanged.
            match = CheckTypeMatch(value, PairFrame.nil, env, globals);
            if (!IsEmptyStream(match))
            {
                env = env.adjoin((Frame)(object)match.getHead());
                return ApplyAlternateBody(env, globals);
            }

            // In the fallback the head of PairFrame.nil is adjoined, so the body sees no new
            // bindings.
            Flowable emptyFrame = PairFrame.nil;
            env = env.adjoin((Frame)(object)emptyFrame.getHead());
            return ApplyDefinitionBody(env, globals);
        }

        /// <summary>
        /// Fallback. Sends InvalidInitValueMessage and the unmatched result to
        /// ReportErrorToConsole, then returns the default value for the type from GetTypeOrVariant.
        /// </summary>
        public Flowable ApplyDefinitionBody(Environment env, Globals globals)
        {
            env.lookupVariable(UpgradeSymbols.ReportErrorToConsole).apply(((Sexp)VbLiteralAtoms.InvalidInitValueMessage).crossCons(env.lookupVariable(UpgradeSymbols.InitValueResult).crossCons(EmptyList)), NoExpression, globals).forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.GetDefaultValue).apply(GetTypeOrVariant(env, globals).crossCons(EmptyList), NoExpression, globals);
        }

        /// <summary>
        /// RStatement case. Inside a sub body the whole statement goes to AddPostStats of
        /// StatementsControl, and the value returned is GetDefaultValue of ArrayMarker around the
        /// type.
        /// </summary>
        public Flowable ApplyAlternateBody(Environment env, Globals globals)
        {
            if (!IsFalse(env.lookupVariable(UpgradeSymbols.ProcessingSubBody).getHead()))
            {
                MUtils.the_sexecuting(UpgradeSymbols.AddPostStats, env.lookupVariable(UpgradeSymbols.StatementsControl)).apply(env.lookupVariable(UpgradeSymbols.InitValueResult).crossCons(EmptyList), NoExpression, globals).forceAllSolutions();
            }
            Flowable arrayType = env.lookupVariable(UpgradeSymbols.ArrayMarker).apply(GetTypeOrVariant(env, globals).crossCons(EmptyList), NoExpression, globals);
            return env.lookupVariable(UpgradeSymbols.GetDefaultValue).apply(arrayType.crossCons(EmptyList), NoExpression, globals);
        }

        /// <summary>
        /// Returns the incoming frame unchanged when AMHelper.isType accepts expr as RStatement.
        /// </summary>
        public Flowable CheckTypeMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(UpgradeSymbols.RStatement, expr, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Inside a sub body, the statements around the matched assignment are handed to
        /// StatementsControl. In every case only the assigned Value is returned.
        /// </summary>
        public Flowable ForceBranchResult(Environment env, Globals globals)
        {
            if (!IsFalse(env.lookupVariable(UpgradeSymbols.ProcessingSubBody).getHead()))
            {
                RunSubstitution(env, globals).forceAllSolutions();
            }
            return env.lookupVariable(UpgradeSymbols.Value);
        }

        /// <summary>
        /// PreStats are added first and forced at once. The PostStats call's stream is returned for
        /// the caller to force.
        /// </summary>
        public Flowable RunSubstitution(Environment env, Globals globals)
        {
            MUtils.the_sexecuting(UpgradeSymbols.AddPreStats, env.lookupVariable(UpgradeSymbols.StatementsControl)).apply(env.lookupVariable(UpgradeSymbols.PreStats).crossAppend(EmptyList), NoExpression, globals).forceAllSolutions();
            return MUtils.the_sexecuting(UpgradeSymbols.AddPostStats, env.lookupVariable(UpgradeSymbols.StatementsControl)).apply(env.lookupVariable(UpgradeSymbols.PostStats).crossAppend(EmptyList), NoExpression, globals);
        }

        public Flowable MatchPatternPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.SeqKeyword);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchTailPattern(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchTailPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans for the first element matching (AssignOperator (IdKeyword RenamedName) v).
        /// PreStats is one SegmentAtom running from iseg to the current position, and setEnd grows
        /// it as the scan advances. Because the frame holds that same object, the binding follows
        /// the growth. On a hit the result is interleaved with a promise that restarts at the next
        /// element.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // startFrame lacks the PreStats binding, so each retry binds its own fresh segment.
            Frame startFrame = cframe;
            SegmentAtom preStats = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.PreStats, preStats));

            while (!IsNil(exp))
            {
                Flowable match = MatchLastElement(exp, cframe, env, globals);
                if (!IsEmptyStream(match))
                {
                    object[] state = new object[] { exp, iseg, startFrame, env, globals };
                    return match.interleave(new GenericPromise(this, RetrySegmentSequenceLabel, state));
                }
                exp = exp.cdr;
                preStats.setEnd(exp);
            }
            // exp is nil here, so this yields the empty stream.
            return MatchLastElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head as an assignment, then binds everything after it as PostStats.
        /// </summary>
        public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            return FlatMap(MatchSequenceHead(exp.car, cframe, env, globals), MatchSequenceTailLabel, exp.cdr, env, globals);
        }

        public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSequenceSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.PostStats, new SegmentAtom(exp, NoArgs)));
        }

        /// <summary>
        /// Expects (AssignOperator target value). The target goes to MatchFirstElement, and exactly
        /// one value must follow it.
        /// </summary>
        public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AssignOperator);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchSequenceRest(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            return FlatMap(MatchFirstElement(exp.car, cframe, env, globals), BindSingleSymbolLabel, exp.cdr, env, globals);
        }

        /// <summary>
        /// Example: the remaining list (5) binds Value to 5, while () or (5 6) fail.
        /// </summary>
        public Flowable BindSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!IsSingleElement(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value, exp.car));
            return cframe;
        }

        /// <summary>
        /// The target must be (IdKeyword name) with exactly one name.
        /// </summary>
        public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchSingleItem(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!IsSingleElement(exp))
            {
                return KStream.theEmptyStream;
            }
            return CombineMatchResult(BindElementValue(exp.car, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Keeps the frame only if IsEqual(NameSymbol, RenamedName) is non-FALSE in the environment
        /// extended by that frame. A multi-valued check is flatmapped through
        /// KeepCombinedMatchLabel, which yields the same frame once for each non-FALSE answer.
        /// </summary>
        public Flowable CombineMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if (IsEmptyStream(matchresult))
            {
                return KStream.theEmptyStream;
            }
            // The frame is adjoined so that NameSymbol is visible next to RenamedName from the
            // outer environment.
            Flowable check = AdjoinMatchFrame(env.adjoin((Frame)(object)matchresult), globals);
            if (IsEmptyStream(check))
            {
                return KStream.theEmptyStream;
            }
            if (!check.isSingletonStream())
            {
                return FlatMap(check, KeepCombinedMatchLabel, matchresult);
            }
            if (IsFalse(check))
            {
                return KStream.theEmptyStream;
            }
            return matchresult;
        }

        public Flowable AdjoinMatchFrame(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.NameSymbol).crossCons(env.lookupVariable(UpgradeSymbols.RenamedName).crossCons(EmptyList)), NoExpression, globals);
        }

        public Flowable BindElementValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.NameSymbol, exp));
            return cframe;
        }

        /// <summary>
        /// Matches the same (AssignOperator (IdKeyword name) value) shape as MatchSequenceHead, but
        /// on the whole init result.
        /// </summary>
        public Flowable MatchOptionalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AssignOperator);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchListTail(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchListTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            return FlatMap(MatchItemValue(exp.car, cframe, env, globals), BindItemBindingLabel, exp.cdr, env, globals);
        }

        /// <summary>
        /// Exactly one value must follow the target, and it is bound as Value.
        /// </summary>
        public Flowable BindItemBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!IsSingleElement(exp))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value, exp.car));
            return cframe;
        }

        public Flowable MatchItemValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchSingleTail(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!IsSingleElement(exp))
            {
                return KStream.theEmptyStream;
            }
            return CombineSingleMatch(BindSingleElement(exp.car, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Applies the same name check as CombineMatchResult, resumed through KeepSingleMatchLabel.
        /// </summary>
        public Flowable CombineSingleMatch(Flowable matchresult, Environment env, Globals globals)
        {
            if (IsEmptyStream(matchresult))
            {
                return KStream.theEmptyStream;
            }
            Flowable check = AdjoinSingleFrame(env.adjoin((Frame)(object)matchresult), globals);
            if (IsEmptyStream(check))
            {
                return KStream.theEmptyStream;
            }
            if (!check.isSingletonStream())
            {
                return FlatMap(check, KeepSingleMatchLabel, matchresult);
            }
            if (IsFalse(check))
            {
                return KStream.theEmptyStream;
            }
            return matchresult;
        }

        public Flowable AdjoinSingleFrame(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.NameSymbol).crossCons(env.lookupVariable(UpgradeSymbols.RenamedName).crossCons(EmptyList)), NoExpression, globals);
        }

        public Flowable BindSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.NameSymbol, exp));
            return cframe;
        }

        /// <summary>
        /// Body of closure 0. VarNotDefined is computed only when the IsNull check on it is
        /// non-FALSE, so later calls return the stored value. The stored value is (first AND NOT
        /// second) OR literal. first: BagInfo is (Bag MinusOneValue ...). second: ArrayName is a
        /// DotMarker form. literal: ReDeclaringAFunc is exactly (Bag TRUE FALSE).
        /// </summary>
        public Flowable SetBooleanVariable(Environment env, Globals globals)
        {
            Flowable outcome;
            if (!IsFalse(env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.VarNotDefined).crossCons(EmptyList), NoExpression, globals).getHead()))
            {
                Flowable flags;
                // Example: first TRUE and second FALSE give TRUE. first FALSE gives FALSE without
                // testing second.
                if (IsFalse(CheckFirstFlag(env, globals).getHead()))
                {
                    flags = Globals.FALSE;
                }
                else if (IsFalse(CheckSecondFlag(env, globals).getHead()))
                {
                    flags = Globals.TRUE;
                }
                else
                {
                    flags = Globals.FALSE;
                }
                // The literal test runs only when flags is FALSE, through ResolveLiteralFlag.
                outcome = env.setVariable(UpgradeSymbols.VarNotDefined, FlatMap(flags, ResolveLiteralFlagLabel, env, globals));
            }
            else
            {
                outcome = Globals.TRUE;
            }
            // Forces the setVariable, or the TRUE placeholder, so the write happens before the
            // lookup below.
            outcome.forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.VarNotDefined);
        }

        public Flowable CheckFirstFlag(Environment env, Globals globals)
        {
            Sexp bagInfo = env.lookupVariable(UpgradeSymbols.BagInfo).getHead();
            return ToBoolean(MatchFlagPattern(bagInfo, PairFrame.nil, env, globals));
        }

        public Flowable MatchFlagPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return SkipLeadingKeyword(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The first argument must equal MinusOneValue. The rest, possibly empty, is bound as Rest.
        /// </summary>
        public Flowable SkipLeadingKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp) || !exp.car.equalp((Sexp)VbLiteralAtoms.MinusOneValue))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return BindKeywordTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindKeywordTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.Rest, new SegmentAtom(exp, NoArgs)));
        }

        public Flowable CheckSecondFlag(Environment env, Globals globals)
        {
            Sexp arrayName = env.lookupVariable(UpgradeSymbols.ArrayName).getHead();
            return ToBoolean(MatchSecondFlag(arrayName, PairFrame.nil, env, globals));
        }

        /// <summary>
        /// Any argument list is accepted and bound as Decl, so only the DotMarker head decides.
        /// </summary>
        public Flowable MatchSecondFlag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotMarker);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchFlagTail(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchFlagTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFlagSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindFlagSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.Decl, new SegmentAtom(exp, NoArgs)));
        }

        /// <summary>
        /// OR continuation. Non-FALSE flags pass through, while FALSE defers to
        /// CheckLiteralPattern.
        /// </summary>
        public Flowable ResolveLiteralFlag(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (IsFalse(arg))
            {
                return FlatMap(CheckLiteralPattern(env, globals), ReturnFalseOrSelfLabel, env, globals);
            }
            return arg;
        }

        public Flowable CheckLiteralPattern(Environment env, Globals globals)
        {
            Sexp redeclaring = env.lookupVariable(UpgradeSymbols.ReDeclaringAFunc).getHead();
            return ToBoolean(MatchTruePair(redeclaring, PairFrame.nil, env, globals));
        }

        public Flowable MatchTruePair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckTruePairShape(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Requires exactly two arguments, TRUE then FALSE, compared with equalp. No bindings are
        /// added.
        /// </summary>
        public Flowable CheckTruePairShape(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            if (!exp.car.equalp((Sexp)Globals.TRUE))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp((Sexp)Globals.FALSE))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable ReturnFalseOrSelf(Sexp arg, Environment env, Globals globals)
        {
            RequireConstant(arg);
            if (IsFalse(arg))
            {
                return Globals.FALSE;
            }
            return arg;
        }

        /// <summary>
        /// Resumes a continuation. Labels that branch on a value take {env, globals}. Match steps
        /// take {remaining list, env, globals}, with arg as the frame built so far. The Keep labels
        /// hold {frame} and drop it on FALSE. RetrySegmentSequence holds {position, iseg,
        /// startFrame, env, globals} and resumes at position.cdr. Unknown labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch (label)
            {
                case ExpandIfBranchLabel:
                    return ExpandIfBranch(arg, (Environment)state[0], (Globals)state[1]);
                case SelectIfFalseLabel:
                    return SelectIfFalse(arg, (Environment)state[0], (Globals)state[1]);
                case ExpandAltBranchLabel:
                    return ExpandAltBranch(arg, (Environment)state[0], (Globals)state[1]);
                case SelectAltFalseLabel:
                    return SelectAltFalse(arg, (Environment)state[0], (Globals)state[1]);
                case RetrySegmentSequenceLabel:
                    return MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                case MatchSequenceTailLabel:
                    return MatchSequenceTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case BindSingleSymbolLabel:
                    return BindSingleSymbol((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case KeepCombinedMatchLabel:
                case KeepSingleMatchLabel:
                    if (IsFalse(arg))
                    {
                        return KStream.theEmptyStream;
                    }
                    return (Flowable)state[0];
                case BindItemBindingLabel:
                    return BindItemBinding((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case ResolveLiteralFlagLabel:
                    return ResolveLiteralFlag(arg, (Environment)state[0], (Globals)state[1]);
                case ReturnFalseOrSelfLabel:
                    return ReturnFalseOrSelf(arg, (Environment)state[0], (Globals)state[1]);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Closures 0, 2 and 3 take no arguments, and closure 1 takes exactly one. On a mismatch
        /// the frame is the empty stream and exp decides: CallXOperator yields no results, any
        /// other SymbolAtom is returned as is, and anything else throws OutOfTheLanguageException.
        /// An unlisted closureid leaves frame and result null, and null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frame = null;
            switch (closureid)
            {
                case 3:
                    if (IsNil(args))
                    {
                        frame = PairFrame.nil;
                        result = EvaluateTruthCheck(env.adjoin((Frame)(object)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (IsNil(args))
                    {
                        frame = PairFrame.nil;
                        result = EvaluateDefineForm(env.adjoin((Frame)(object)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    frame = ExtractSingleBinding(args, env, globals);
                    if (!IsEmptyStream(frame))
                    {
                        result = ExecuteSetForm(env.adjoin((Frame)(object)frame.getHead()), globals);
                    }
                    break;
                case 0:
                    if (IsNil(args))
                    {
                        frame = PairFrame.nil;
                        result = SetBooleanVariable(env.adjoin((Frame)(object)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
            }

            if (IsEmptyStream(frame))
            {
                if ((object)exp == (object)UpgradeSymbols.CallXOperator)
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
        /// The copy keeps closureid and binds the new environment. Passing null for globals loses
        /// nothing, because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternExpansionClosure(closureid, env, null);
        }
    }
}
