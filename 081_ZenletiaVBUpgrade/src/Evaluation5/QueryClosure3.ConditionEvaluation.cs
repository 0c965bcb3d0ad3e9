/*
 * Implements pattern-matching and condition steps of QueryClosure3. Each step takes an
 * s-expression plus a frame or environment and returns a Flowable, where KStream.theEmptyStream
 * means no match. One chain checks a list headed by TabSizeModeName and splits its string argument
 * at two CaretCharacter marks into segments bound as W, Th and T, trying split points in order and
 * deferring further work through numbered GenericPromise cases. Another chain compares the
 * object's type name with control names, gated by the SwFeatureMscomctllib switch, and builds
 * array names and GlobalToolbarButtonsControlArray entries. Definition matchers pull Form and
 * IdName out of a dot form whose last argument is an id form.
 */
using System;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
    public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        #region Synthetics
        /// <summary>
        /// Matches a list whose first element equals TabSizeModeName and whose second element is a
        /// string. Each frame produced by splitting that string goes through flatmap to
        /// continuation case 77, together with the remaining elements, env and globals. Any other
        /// shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Consumes the leading marker. A nil list or a different head ends the match at once.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.TabSizeModeName))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // A list holding only the marker has no string to split, so it also fails.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Only the second element is split. The tail after it is passed unevaluated to
                // case 77.
                return EvaluateString(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 77, new object[] { exp.cdr, env, globals }));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Succeeds only on a one-element list, binding Flag to that element in the caller's frame.
        /// An empty list, or one with two or more elements, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Flag, exp.car));
                // The extended frame is itself the single solution returned.
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Accepts only a StringAtom. Numbers, symbols and compound values yield the empty stream
        /// rather than an error.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom stringAtom = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp;
                // The string is matched as a list of characters so the segment matchers below can
                // walk it one cell at a time.
                return EvaluateCharSegments(stringAtom.toCharList(), cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        #endregion

        #region Synthetics
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts the first segment with its start and current position both at the head of the
            // character list, so W begins empty.
            return EvaluateSegments(exp, exp, cframe, env, globals);
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Searches for the first caret. W is bound to a SegmentAtom running from iseg up to the
        /// current position, and EvaluateAfterMarker is tried at each position. For "ab^cd^ef",
        /// positions a and b fail and the caret at index 2 succeeds with W covering "ab". A
        /// non-empty result is returned at once, interleaved with a promise for case 76.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the frame from before W is bound, so case 76 receives a frame without this W
            // binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeAux = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            // The same SegmentAtom object goes into the binding and is later moved by setEnd, so
            // the bound W always spans the characters passed so far.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.W, seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The stream is kept in solutions by the assignment, so the match is not run a
                // second time for the return.
                if ((solutions = EvaluateAfterMarker(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Case 76 gets the current position, the segment start and the saved frame;
                    // its results are interleaved with this split's results.
                    return solutions.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 76, new object[] { exp, iseg, cframeAux, env, globals }));
                }
                // Advance one character, then stretch W to end at the new position before the next
                // try.
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // At the end of the list EvaluateAfterMarker sees nil and returns the empty stream, so
            // a string with no caret yields no solutions.
            return EvaluateAfterMarker(exp, cframe, env, globals);
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Succeeds only when the current character equals CaretCharacter. The caret is consumed,
        /// belongs to neither neighbouring segment, and the next segment starts right after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAfterMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.CaretCharacter))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return EvaluateSegmentBody(exp, exp, cframe, env, globals);
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Runs the same search as EvaluateSegments, for the middle segment. Th grows from just
        /// after the first caret until EvaluateAfterSkip finds a second caret, with case 75
        /// deferred for later positions. For "cd^ef", Th ends up as "cd".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame without the Th binding, handed to case 75.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeAux = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The bound SegmentAtom is the same object that setEnd moves below.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Th, seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((solutions = EvaluateAfterSkip(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return solutions.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 75, new object[] { exp, iseg, cframeAux, env, globals }));
                }
                // Advance and extend Th by one character.
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Without a second caret this is the empty stream, so a string with only one caret
            // does not match.
            return EvaluateAfterSkip(exp, cframe, env, globals);
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Mirrors EvaluateAfterMarker for the second caret, consuming it before the remainder is
        /// bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAfterSkip(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.CaretCharacter))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindSegment3(exp, exp, cframe, env, globals);
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Binds T to everything after the second caret, up to the end of the list. This step
        /// cannot fail, so reaching it means the whole string matched. For "ab^cd^ef", T is "ef"; T
        /// is empty when the second caret is the last character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.T, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Runs EvaluateProcedureCall first and forces all of its solutions for their effects. It
        /// then returns TRUE at once when IsEqual finds ObjectTypeCompleteName equal to EmptyAtom;
        /// otherwise EvaluateAlternatives supplies the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            EvaluateProcedureCall(env, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable negated = null;
            // Any head other than FALSE counts as equal. negated stores the inverted outcome,
            // which the return line reads back.
            if (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.EmptyAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                negated = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            else
                negated = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // negated is FALSE exactly when the names were equal, which selects TRUE.
            return negated.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : EvaluateAlternatives(env, globals);
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Runs two guarded actions in fixed order. Each compares ObjectTypeCompleteName with a
        /// control name and passes the comparison through a continuation case: 69 for the status
        /// bar, 74 for the tool bar. If that result is not FALSE, it asks SwitchableFeatureManager
        /// whether SwFeatureMscomctllib is on. The status-bar action EvaluateTopLevel is forced and
        /// its result discarded; the tool-bar action's EvaluateDefinitions result is returned. A
        /// FALSE guard yields TRUE instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // When case 69 gives FALSE, the feature switch is never queried, because the inner
            // conditional picks FALSE before IsFeatureOn is called.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable statusBarCheck = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.MsComctlStatusBarName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            ((statusBarCheck.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 69, new object[] { env, globals })).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureMscomctllib).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : EvaluateTopLevel(env, globals)).forceAllSolutions();
            // This check is evaluated whatever the status-bar branch did, so both actions may run
            // in one call.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toolBarCheck = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.MsComctlToolBarName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            return (toolBarCheck.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 74, new object[] { env, globals })).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureMscomctllib).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : EvaluateDefinitions(env, globals);
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Accepts only symbolic values and throws UnknownErrorException for anything else. A
        /// symbolic value other than FALSE is returned unchanged. FALSE falls through to a further
        /// IsEqual test of ObjectTypeCompleteName against ComctlToolBarName, continued by case 73,
        /// so TRUE stays TRUE and FALSE becomes whatever that test and case 73 produce.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAndCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!arg.symbolicP())
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            // Compared by reference with the shared Globals.FALSE object.
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.ComctlToolBarName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 73, new object[] { env, globals }));
            }
            else
                return arg;
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Same fallthrough as ReduceAndCondition, but a FALSE argument leads to a test against
        /// M4ToolBarComponentName, continued by case 72.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceOrCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!arg.symbolicP())
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.M4ToolBarComponentName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 72, new object[] { env, globals }));
            }
            else
                return arg;
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// After the symbolic check the argument comes back unchanged, FALSE included. A FALSE that
        /// reaches here therefore stays FALSE, and any other symbolic value is passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!arg.symbolicP())
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            else
                return arg;
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Matches the head of the Properties value with EvaluateSegment2, starting from an empty
        /// PairFrame. On a match, only the first solution frame is adjoined to env and the body
        /// runs in that extended environment; further solutions are ignored. With no match, nil is
        /// returned and the body does not run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchExp = env.lookupVariable(MigrationSymbols.Properties).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((matchResult = EvaluateSegment2(matchExp, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The extended environment is the one EvaluateBodyWithFrame receives, so the
                // matched bindings are visible there.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead());
                return EvaluateBodyWithFrame(env, globals);
            }
            else
            {
                matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Defines ArrayName from IdAmpersand applied to Name, passed through ResultArrow, then
        /// overwrites it with ResolveDefinition2, which reads ArrayName as its input. Swapping
        /// these steps would make that read run before ArrayName has its first value. Finally
        /// IterSegment is applied to a new QueryClosure3 of case 18, which captures this
        /// environment, and to the Elements value; its stream is the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ArrayName, env.lookupVariable(MigrationSymbols.ResultArrow).apply(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // setVariable replaces the value just defined, so the closure built below sees the
            // resolved name.
            env.setVariable(MigrationSymbols.ArrayName, ResolveDefinition2(env, globals)).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.IterSegment).apply(new QueryClosure3(18, env, globals).crossCons(env.lookupVariable(MigrationSymbols.Elements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Works like AddSingleBinding but always starts from the empty PairFrame. The returned
        /// frame holds only Elem, bound to the sole element of a one-element list; any other length
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Elem, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Appends one entry to GlobalToolbarButtonsControlArray via AppendSegment and stores the
        /// result back. The entry is a Segment of one Epair: its first part is ArrayName, its
        /// second is StringAppend of UnderscoreText, ArrayName, UnderscoreText and NumberToString
        /// of Elem. With Elem 3, the last piece is the text "3". ArrayName and Elem must be visible
        /// in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(MigrationSymbols.GlobalToolbarButtonsControlArray, env.lookupVariable(MigrationSymbols.AppendSegment).apply(env.lookupVariable(MigrationSymbols.GlobalToolbarButtonsControlArray).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.ArrayName).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(SExpressionAtoms.UnderscoreText.crossCons(env.lookupVariable(MigrationSymbols.ArrayName).crossCons(SExpressionAtoms.UnderscoreText.crossCons(env.lookupVariable(MigrationSymbols.NumberToString).apply(env.lookupVariable(MigrationSymbols.Elem).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Chooses a name from the current ArrayName value. A match by EvaluateBindForm, or else by
        /// TryDefineFrame, each starting from an empty frame, returns the IdName that match bound.
        /// When neither matches, the Name variable is returned. The first matcher wins, and only
        /// its first solution frame is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefinition2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchExp = env.lookupVariable(MigrationSymbols.ArrayName).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((matchResult = EvaluateBindForm(matchExp, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead());
                // IdName comes from the frame just adjoined, not from the outer environment.
                return env.lookupVariable(MigrationSymbols.IdName);
            }
            else if ((matchResult = TryDefineFrame(matchExp, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead());
                return env.lookupVariable(MigrationSymbols.IdName);
            }
            else
            {
                matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead());
                // Fallback when ArrayName holds neither accepted form.
                return env.lookupVariable(MigrationSymbols.Name);
            }
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Matches a form whose functor is DotKeyword; wfeFunctorCheckExpression returns null
        /// otherwise, giving the empty stream. The arguments go to BindDefinitionPair. The full
        /// shape this chain accepts is (DotKeyword form (IdKeyword name)), binding Form to form and
        /// IdName to name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryDefineFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotKeyword);
            if (exp != null)
                return BindDefinitionPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Binds Form to the first argument, then requires exactly one more argument, which must
        /// itself be an IdKeyword form. Zero arguments, one argument, or three or more give the
        /// empty stream, and the Form binding is dropped with the failed frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Form, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ResolveBindingFunctor(exp.car, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Runs the same functor test for IdKeyword; the cdr of the returned compound holds the id
        /// form's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdKeyword);
            if (exp != null)
                return BindSingleDefinition(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        #endregion

        #region Synthetics
        /// <summary>
        /// Binds IdName to the single argument of the id form, in the frame that already holds
        /// Form. Any other argument count fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.IdName, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        #endregion

    }
}
