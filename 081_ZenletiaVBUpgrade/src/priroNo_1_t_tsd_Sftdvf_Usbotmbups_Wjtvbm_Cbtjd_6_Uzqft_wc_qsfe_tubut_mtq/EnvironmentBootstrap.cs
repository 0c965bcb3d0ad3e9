/*
 * Fills a Kablok runtime Environment with the definitions used by a VB upgrade rule set. It does
 * this by running a long fixed series of define and register calls, all against one Environment
 * and Globals pair. initialize first runs GetNilForms, which binds a few symbols and then applies
 * the Segment flowable to the empty compound. After that, initialize works through its list,
 * calling forceAllSolutions on each returned Flowable and then dropping it. Every step shares env
 * and globals, so each call sees env as the calls before it left it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
using ValueFlowable = Zenletia.VBUpgrade.Closures27.ValueFlowable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
    /// <summary>
    /// Has no fields of its own, so all the setup it performs goes into the Environment and Globals
    /// passed in.
    /// </summary>
    [System.Serializable]
    public class EnvironmentBootstrap : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Returns 1 after the last step finishes; if a step throws, nothing here undoes the
        /// definitions made before it, so env is left partly filled.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Must run first so that its DeffIdentation and EvalDepthFirst bindings are in env
            // before any helper below runs; it also looks up Segment before initialize makes any
            // definition of its own, so Segment has to resolve in env when initialize is entered.
            GetNilForms(env, globals).forceAllSolutions();
            // Each helper takes the VbSymbols atom it works on plus env and globals and returns a
            // Flowable; that Flowable is forced and discarded, so only the helper's effect on env
            // matters.
            SegmentPattern.DefineInstance(VbSymbols.AmpAppActivate, env, globals).forceAllSolutions();
            EmptyArgumentType.DefineEmptyArgumentType(VbSymbols.AmpBeep, env, globals).forceAllSolutions();
            PairArgumentType.DefinePairArgumentType(VbSymbols.AmpChdir, env, globals).forceAllSolutions();
            SingleArgumentType.DefineSingleArgumentType(VbSymbols.AmpChdrive, env, globals).forceAllSolutions();
            PairPatternType.Define(VbSymbols.AmpPoint, env, globals).forceAllSolutions();
            // AmpClose is handled by two helpers in a row, an empty pattern and then a segment
            // pattern; the second meets env as the first left it, and the same shared-symbol
            // pairing recurs for AmpTab, AmpSpc, AmpLock, AmpUnlock, AmpMidEq, AmpMidbEq and
            // AmpPut, so swapping such lines changes the order in which their effects land.
            EmptyPatternType.Define(VbSymbols.AmpClose, env, globals).forceAllSolutions();
            SegmentPatternType.Define(VbSymbols.AmpClose, env, globals).forceAllSolutions();
            EmptyListConstructor.DefineEmptyList(VbSymbols.AmpEnd, env, globals).forceAllSolutions();
            InterleaveForm.DefineInterleave(VbSymbols.AmpGet, env, globals).forceAllSolutions();
            PairTypeConstructor2.DefinePairForm(VbSymbols.AmpLineInp, env, globals).forceAllSolutions();
            FormTypeConstructor.DefineForm(VbSymbols.AmpPrintItem, env, globals).forceAllSolutions();
            ProcedureTypeConstructor.Define(VbSymbols.AmpPrintItem, env, globals).forceAllSolutions();
            // A direct binding instead of a helper: a BindingClosure over env and globals goes
            // onto AmpPrintItem after the form and procedure helpers for the same symbol, making
            // three steps for that symbol.
            env.defineVariable(VbSymbols.AmpPrintItem, new BindingClosure(3, env, globals)).forceAllSolutions();
            ListTypeConstructor.Define(VbSymbols.AmpComma, env, globals).forceAllSolutions();
            // Takes no symbol; the pattern is only constructed and forced, so any effect on env
            // comes from that and not from a binding on this line.
            new TypeCheckPattern(env, globals).forceAllSolutions();
            NotTypeConstructor.Define(VbSymbols.AmpSemiColon, env, globals).forceAllSolutions();
            ForkTypeConstructor.Define(VbSymbols.AmpNewLine, env, globals).forceAllSolutions();
            SingleArgumentConstructor.InstallSingleArgument(VbSymbols.AmpTab, env, globals).forceAllSolutions();
            EmptyFormConstructor.InstallEmptyForm(VbSymbols.AmpTab, env, globals).forceAllSolutions();
            SetVariableConstructor.InstallSetVariable(VbSymbols.AmpSpc, env, globals).forceAllSolutions();
            LetStarDefinitions.Define(VbSymbols.AmpSpc, env, globals).forceAllSolutions();
            LetrecDefinitions.Define(VbSymbols.AmpPrint, env, globals).forceAllSolutions();
            SegmentTypeConstructor.Install(VbSymbols.AmpAssert, env, globals).forceAllSolutions();
            RestFormConstructor.Install(VbSymbols.AmpInput, env, globals).forceAllSolutions();
            SegmentFormConstructor.Install(VbSymbols.AmpWidth, env, globals).forceAllSolutions();
            OrDefinitions.Define(VbSymbols.AmpLock, env, globals).forceAllSolutions();
            WhenDefinitions.Define(VbSymbols.AmpLock, env, globals).forceAllSolutions();
            UnlessDefinitions.Define(VbSymbols.AmpLock, env, globals).forceAllSolutions();
            PairBindingForm.RegisterPairForm(VbSymbols.AmpUnlock, env, globals).forceAllSolutions();
            SelectorForm.RegisterSelectorForm(VbSymbols.AmpUnlock, env, globals).forceAllSolutions();
            SingleBindingForm.RegisterForm(VbSymbols.AmpUnlock, env, globals).forceAllSolutions();
            SingletonType.DefineSingleton(VbSymbols.AmpUnlock, env, globals).forceAllSolutions();
            RelationType.DefineRelation(VbSymbols.AmpWrite, env, globals).forceAllSolutions();
            PairTypeConstructor.DefineType(VbSymbols.AmpName, env, globals).forceAllSolutions();
            TripleTypeConstructor.DefineType(VbSymbols.AmpMove, env, globals).forceAllSolutions();
            RuleConstructor.Register(VbSymbols.AmpErase, env, globals).forceAllSolutions();
            PairType.DefinePair(VbSymbols.AmpSetDate, env, globals).forceAllSolutions();
            ListType.DefineList(VbSymbols.AmpSetTime, env, globals).forceAllSolutions();
            ReferenceType.DefineReference(VbSymbols.AmpModeSeqIn, env, globals).forceAllSolutions();
            CellType.DefineCell(VbSymbols.AmpModeSeqOut, env, globals).forceAllSolutions();
            LookupType.DefineLookupType(VbSymbols.AmpModeSeqApp, env, globals).forceAllSolutions();
            ValueType.DefineValueType(VbSymbols.AmpModeBinary, env, globals).forceAllSolutions();
            AssignType.DefineAssignType(VbSymbols.AmpModeRandom, env, globals).forceAllSolutions();
            FrameTypeConstructor.DefineFrameInstance(VbSymbols.AmpAccessReadWrite, env, globals).forceAllSolutions();
            ListTypeConstructor2.DefineListInstance(VbSymbols.AmpAccessRead, env, globals).forceAllSolutions();
            PairTypeConstructor3.DefinePairInstance(VbSymbols.AmpAccessWrite, env, globals).forceAllSolutions();
            PortDefinitions.Define(VbSymbols.AmpLockShared, env, globals).forceAllSolutions();
            ReadDefinitions.Define(VbSymbols.AmpLockReadWrite, env, globals).forceAllSolutions();
            WriteDefinitions.Define(VbSymbols.AmpLockRead, env, globals).forceAllSolutions();
            NilMatcher.DefineNilMatcher(VbSymbols.AmpLockWrite, env, globals).forceAllSolutions();
            SegmentMatcher.DefineSegmentMatcher(VbSymbols.AmpOpen, env, globals).forceAllSolutions();
            // MidAssignmentReplaceInCasting is bound on two consecutive lines to ConstantFlowable
            // instances with different integer arguments; both reach defineVariable in this order.
            env.defineVariable(VbSymbols.MidAssignmentReplaceInCasting, new ConstantFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.MidAssignmentReplaceInCasting, new ConstantFlowable(1, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.MidAssignmentUpgrade, new ConstantFlowable(2, env, globals)).forceAllSolutions();
            PairFormConstructor2.Register(VbSymbols.AmpMidEq, env, globals).forceAllSolutions();
            LetFormConstructor.Register(VbSymbols.AmpMidEq, env, globals).forceAllSolutions();
            TripleConstructor.DefineTriple(VbSymbols.AmpMidbEq, env, globals).forceAllSolutions();
            QuadConstructor.DefineQuad(VbSymbols.AmpMidbEq, env, globals).forceAllSolutions();
            env.defineVariable(VbSymbols.RaiseeventHasByrefArgs, new ConstantFlowable(3, env, globals)).forceAllSolutions();
            // This ValueFlowable is the Closures27 type aliased at the top; RaiseeventHasByrefArgs
            // receives it after the ConstantFlowable on the line above.
            env.defineVariable(VbSymbols.RaiseeventHasByrefArgs, new ValueFlowable(0, env, globals)).forceAllSolutions();
            new ExpressionPattern(env, globals).forceAllSolutions();
            // GenerateBackAssignEventargsStatements receives five definitions in a row, three
            // ValueFlowable instances and then two PatternClosure instances, handed to env in
            // exactly this order.
            env.defineVariable(VbSymbols.GenerateBackAssignEventargsStatements, new ValueFlowable(1, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.GenerateBackAssignEventargsStatements, new ValueFlowable(2, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.GenerateBackAssignEventargsStatements, new ValueFlowable(3, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.GenerateBackAssignEventargsStatements, new PatternClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.GenerateBackAssignEventargsStatements, new PatternClosure(1, env, globals)).forceAllSolutions();
            {
                // The braces keep these temporaries out of the method's scope; env_ is the same
                // Environment as env.
                Environment env_ = env;
                SymbolAtom a = VbSymbols.InvalidEventsForExtractByrefArgs;
                // Segment is looked up at this point, so it must already be bound in env when this
                // block runs.
                Flowable b = env.lookupVariable(VbSymbols.Segment);
                // Builds the six event atoms MouseDownEvent, MouseUpEvent, MouseMoveEvent,
                // KeyUpEvent, KeyDownEvent and KeyPressEvent as nested Compound cells ending in
                // Compound.nil, and caches the list in the static VbKeywordAtoms.CompoundSlot06 so
                // later runs reuse it; if that slot is already set, its current value is used
                // unchanged.
                Compound c; if (VbKeywordAtoms.CompoundSlot06 == null) VbKeywordAtoms.CompoundSlot06 = new Compound(VbKeywordAtoms.MouseDownEvent, new Compound(VbKeywordAtoms.MouseUpEvent, new Compound(VbKeywordAtoms.MouseMoveEvent, new Compound(VbKeywordAtoms.KeyUpEvent, new Compound(VbKeywordAtoms.KeyDownEvent, new Compound(VbKeywordAtoms.KeyPressEvent, Compound.nil)))))); c = VbKeywordAtoms.CompoundSlot06;
                // InvalidEventsForExtractByrefArgs is bound to the result of applying Segment to
                // that list with a null second argument, so what it holds depends entirely on how
                // Segment treats the list.
                env_.defineVariable(a, b.apply(c, (Flowable) null, globals)).forceAllSolutions();
            }
            // The IsEventValidForExtractByrefArgs, EvaluateIsRefParamSafe and
            // RaiseeventExtractByrefArgs definitions come after the block above, so
            // InvalidEventsForExtractByrefArgs is already in env when they are defined.
            env.defineVariable(VbSymbols.IsEventValidForExtractByrefArgs, new PatternClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.IsEventValidForExtractByrefArgs, new PatternClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.EvaluateIsRefParamSafe, new ClauseClosure2(0, env, globals)).forceAllSolutions();
            // RaiseeventExtractByrefArgs receives four definitions in order: one ClauseClosure2
            // and then three StepFlowable instances.
            env.defineVariable(VbSymbols.RaiseeventExtractByrefArgs, new ClauseClosure2(3, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.RaiseeventExtractByrefArgs, new StepFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.RaiseeventExtractByrefArgs, new StepFlowable(2, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.RaiseeventExtractByrefArgs, new StepFlowable(3, env, globals)).forceAllSolutions();
            ConjunctionConstructor.DefineConjunction(VbSymbols.AmpRaiseEvent, env, globals).forceAllSolutions();
            new TypeSpecPattern(env, globals).forceAllSolutions();
            VectorOpsDefinitions.Define(VbSymbols.AmpNop, env, globals).forceAllSolutions();
            ByteDefinitions.Define(VbSymbols.AmpRem, env, globals).forceAllSolutions();
            BitDefinitions.Define(VbSymbols.AmpLineRem, env, globals).forceAllSolutions();
            TailSegmentConstructor.Create(VbSymbols.AmpBlockRem, env, globals).forceAllSolutions();
            SegmentPatternConstructor.Create(VbSymbols.AmpTodo, env, globals).forceAllSolutions();
            ListPatternConstructor.Create(VbSymbols.AmpUpgradeTodo, env, globals).forceAllSolutions();
            PairTypeConstructor5.Define(VbSymbols.AmpSeek, env, globals).forceAllSolutions();
            ClauseTypeConstructor.RegisterConstructor(VbSymbols.AmpPut, env, globals).forceAllSolutions();
            // AmpPut was already handled by the helper on the line above; this second step for the
            // same symbol meets env as that call left it.
            NumberFormatDefinitions.createtype(VbSymbols.AmpPut, env, globals).forceAllSolutions();
            EnvironmentDefinitions.createtype(VbSymbols.AmpWith, env, globals).forceAllSolutions();
            SegmentPatternConstructor2.DefineInEnvironment(VbSymbols.AmpDebugPrint, env, globals).forceAllSolutions();
            ObjectType.DefineConstructor(VbSymbols.AmpDebugAssert, env, globals).forceAllSolutions();
            // The constant is returned no matter what was defined, so callers learn only that
            // every step returned without throwing.
            return 1;
        }
        /// <summary>
        /// Binds DeffIdentation and two EvalDepthFirst closures, then returns Segment applied to
        /// the empty compound; initialize forces that returned Flowable.
        /// </summary>
        public Flowable GetNilForms(Environment env, Globals globals) {
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // An atom is passed here directly as the value, unlike the closure objects bound
            // elsewhere in this class.
            env.defineVariable(VbSymbols.DeffIdentation, VbKeywordAtoms.EmptyString).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // EvalDepthFirst receives two BindingClosure instances on consecutive lines; they
            // reach defineVariable in this order.
            env.defineVariable(VbSymbols.EvalDepthFirst, new BindingClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(VbSymbols.EvalDepthFirst, new BindingClosure(1, env, globals)).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // Segment is looked up when this line runs, so it must already resolve in env; it is
            // applied to Compound.nil with a null second argument, the same call shape as the
            // block in initialize, and the result is returned unforced.
            return env.lookupVariable(VbSymbols.Segment).apply(Compound.nil, (Flowable) null, globals);
        }
    }
}
