/*
 * Loads a rule set into a Kablok runtime environment by binding symbols from SymbolCatalog to
 * closure objects and lookup tables. initialize first calls RunEntryGoal, which binds
 * StarDeffIdentation and EvalDepthFirst and returns the Flowable from applying the Segment binding
 * to an empty argument list; initialize forces that Flowable before doing anything else. It then
 * binds StarApplyCodeImprovements to TRUE and registers closures in a fixed order, with many
 * symbols receiving several in a row. It also builds five tables with the HashTableEqual binding,
 * keyed by VbNameMappings text constants. Each statement is forced as soon as it is issued, and
 * the results live in env rather than in the ClauseFile object.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    /// <summary>
    /// Although the class is marked serializable, ClauseFile adds no instance fields of its own.
    /// Everything initialize produces is stored in env. The only other state it touches is the two
    /// compounds cached on VbNameMappings when the properties table is built.
    /// </summary>
    [System.Serializable()]
    public class ClauseFile : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Populates env in one pass and returns 1 once every step has been forced. No step's
        /// result is inspected, so the return value carries no success information. Before this is
        /// called, env must already resolve Segment, HashTableEqual, ListStar and
        /// LogConstNotUpgradedFunc, because this method and RunEntryGoal look them up but never
        /// bind them. The defineVariable calls reach the runtime in exactly this order, which
        /// matters wherever a symbol is bound more than once.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs the entry goal first and drains all of its solutions. While it runs, none of
            // the symbols bound later in this method have been defined yet by it; only
            // StarDeffIdentation and EvalDepthFirst from RunEntryGoal, plus whatever env already
            // held, are in place.
            this.RunEntryGoal(env, globals).forceAllSolutions();
            // Uses the runtime's shared Globals.TRUE constant. Unlike the bindings that follow,
            // this one is a plain value, not a closure.
            env.defineVariable(SymbolCatalog.StarApplyCodeImprovements, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions(); // Defining basic type
            // ConvertToDoubleOrZero is bound twice in a row, first to a RelationalGoalClosure with
            // index 3 and then to a QueryClosure2 with index 0. How a second defineVariable on the
            // same symbol combines with the first is decided by Environment, so keep these two in
            // this order when editing. Each closure receives an integer index together with env
            // and globals.
            env.defineVariable(SymbolCatalog.ConvertToDoubleOrZero, new RelationalGoalClosure(3, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.ConvertToDoubleOrZero, new QueryClosure2(0, env, globals)).forceAllSolutions(); // Define implementation with body
            // ConvertDueToDueDate, IsUsedInAssignmentLeftSideQ and GetRightSideOfCurrentAssignment
            // each receive a single QueryClosure2, with indices 1 to 3. This continues the
            // numbering begun for ConvertToDoubleOrZero.
            env.defineVariable(SymbolCatalog.ConvertDueToDueDate, new QueryClosure2(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.IsUsedInAssignmentLeftSideQ, new QueryClosure2(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.GetRightSideOfCurrentAssignment, new QueryClosure2(3, env, globals)).forceAllSolutions(); // Define implementation with body
            // CiIsValidDateStringQ takes PatternClosure indices 0 and 1. Indices 2 and 3 of the
            // same class go to CiNeedsFullRuntimeQualificationQ, after the five matcher objects
            // that follow.
            env.defineVariable(SymbolCatalog.CiIsValidDateStringQ, new PatternClosure(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiIsValidDateStringQ, new PatternClosure(1, env, globals)).forceAllSolutions(); // Define implementation with body
            // These five objects are constructed with env and globals and forced immediately, but
            // none is passed to defineVariable here. Any registration they perform therefore
            // happens inside their own types. They run after the conversion and date-string
            // bindings and before the qualification predicate and the mapping tables.
            new AlternativeRule(env, globals).forceAllSolutions();
            new InterleavingPatternRule(env, globals).forceAllSolutions();
            new TypedExpressionMatcher(env, globals).forceAllSolutions();
            new ChainedPropertyMatcher(env, globals).forceAllSolutions();
            new ChainedSymbolMatcher(env, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // CiNeedsFullRuntimeQualificationQ is bound twice, to PatternClosure indices 2 and 3.
            // This is the same repeated-binding pattern used for CiIsValidDateStringQ.
            env.defineVariable(SymbolCatalog.CiNeedsFullRuntimeQualificationQ, new PatternClosure(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiNeedsFullRuntimeQualificationQ, new PatternClosure(3, env, globals)).forceAllSolutions(); // Define implementation with body
            // Builds the CiMappedFunctions table. Each entry comes from applying the ListStar
            // binding to a two-element argument list of a VbNameMappings text and a closure, for
            // example (VbFileSystemChDirText, ReverseGoal 0). The 21 entries are chained with
            // crossCons, ending in nil, and the chain is passed straight to HashTableEqual as its
            // argument list. The closures are ReverseGoal, ClosureForm, SpecialFormClosure,
            // ExpansionClosure and UnifyGoal, each with indices 0 to 3, then PairBindingClosure 0
            // for TimerText: 20 + 1 = 21.
            env.defineVariable(SymbolCatalog.CiMappedFunctions, env.lookupVariable(SymbolCatalog.HashTableEqual).apply(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileSystemChDirText.crossCons(new ReverseGoal(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileSystemChDriveText.crossCons(new ReverseGoal(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbInteractionCommandText.crossCons(new ReverseGoal(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileSystemCurDirText.crossCons(new ReverseGoal(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFinancialDdbText.crossCons(new ClosureForm(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileSystemEofText.crossCons(new ClosureForm(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileSystemFileAttrText.crossCons(new ClosureForm(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileSystemFileDateTimeText.crossCons(new ClosureForm(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileSystemFreeFileText.crossCons(new SpecialFormClosure(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbInteractionGetSettingText.crossCons(new SpecialFormClosure(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileSystemGetAttrText.crossCons(new SpecialFormClosure(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbHiddenModuleInputText.crossCons(new SpecialFormClosure(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileSystemResetText.crossCons(new ExpansionClosure(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbRmDirText.crossCons(new ExpansionClosure(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbSaveSettingText.crossCons(new ExpansionClosure(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileSystemSeekText.crossCons(new ExpansionClosure(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbInteractionShellText.crossCons(new UnifyGoal(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFinancialSlnText.crossCons(new UnifyGoal(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbInteractionSwitchText.crossCons(new UnifyGoal(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbHiddenWidthText.crossCons(new UnifyGoal(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.TimerText.crossCons(new PairBindingClosure(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))))))))))))), null, globals)).forceAllSolutions(); // Defining symbol atom by structure ...
            // CiMappedTypes is built the same way, with 11 entries keyed by VbNameMappings texts
            // from VbMsgBoxResultTypeText through VbAppWinStyleTypeText. It continues the
            // PairBindingClosure numbering at indices 1 to 3, then uses StreamClosureB and
            // StreamClosureA with indices 0 to 3 each: 3 + 4 + 4 = 11.
            env.defineVariable(SymbolCatalog.CiMappedTypes, env.lookupVariable(SymbolCatalog.HashTableEqual).apply(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbMsgBoxResultTypeText.crossCons(new PairBindingClosure(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VariantTypeConstantsText.crossCons(new PairBindingClosure(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbMsgBoxStyleTypeText.crossCons(new PairBindingClosure(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileAttributeTypeText.crossCons(new StreamClosureB(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbVarTypeTypeText.crossCons(new StreamClosureB(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbCompareMethodTypeText.crossCons(new StreamClosureB(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbTriStateTypeText.crossCons(new StreamClosureB(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFirstWeekOfYearTypeText.crossCons(new StreamClosureA(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbDayOfWeekTypeText.crossCons(new StreamClosureA(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbDateTimeFormatTypeText.crossCons(new StreamClosureA(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbAppWinStyleTypeText.crossCons(new StreamClosureA(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))), null, globals)).forceAllSolutions(); // Defining symbol atom by structure ...
            // CiMappingsForAmpLtGt holds two entries, VbFormHWndText and VbInformationRgbText,
            // bound to PatternClosure2 indices 0 and 1.
            env.defineVariable(SymbolCatalog.CiMappingsForAmpLtGt, env.lookupVariable(SymbolCatalog.HashTableEqual).apply(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFormHWndText.crossCons(new PatternClosure2(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbInformationRgbText.crossCons(new PatternClosure2(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions(); // Defining symbol atom by structure ...
            // CiMappingsForAmpEqEq has a single entry. Its key, VbFormHWndText, also appears in
            // CiMappingsForAmpLtGt, but the two tables come from separate HashTableEqual calls. So
            // the same key maps to PatternClosure2 index 0 there and index 2 here.
            env.defineVariable(SymbolCatalog.CiMappingsForAmpEqEq, env.lookupVariable(SymbolCatalog.HashTableEqual).apply(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFormHWndText.crossCons(new PatternClosure2(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions(); // Defining symbol atom by structure ...
            // CiMappingsForProperties holds 15 entries. Thirteen of the values are closures:
            // PatternClosure2 3, BindingClosure 0 to 3, StreamTailClosure 0 to 3 and
            // StreamHeadClosure 0 to 3. For VbFileAttributeVolumeText and
            // VbFileAttributeAliasText, the value is instead the result of calling
            // LogConstNotUpgradedFunc now, during initialize, with a one-element list holding
            // VbVolumeNameText or VbAliasNameText. Those lists are created only while
            // PendingCompound54 or PendingCompound51 is null and are then cached on
            // VbNameMappings. A later initialize reuses them but still calls
            // LogConstNotUpgradedFunc again.
            env.defineVariable(SymbolCatalog.CiMappingsForProperties, env.lookupVariable(SymbolCatalog.HashTableEqual).apply(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbDateTimeNowText.crossCons(new PatternClosure2(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbAppWinHideText.crossCons(new BindingClosure(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbAppWinNormalFocusText.crossCons(new BindingClosure(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbAppWinMinimizedFocusText.crossCons(new BindingClosure(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbAppWinMaximizedFocusText.crossCons(new BindingClosure(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbAppWinNormalNoFocusText.crossCons(new StreamTailClosure(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbAppWinMinimizedNoFocusText.crossCons(new StreamTailClosure(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileAttributeNormalText.crossCons(new StreamTailClosure(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileAttributeReadOnlyText.crossCons(new StreamTailClosure(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileAttributeHiddenText.crossCons(new StreamHeadClosure(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileAttributeSystemText.crossCons(new StreamHeadClosure(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileAttributeVolumeText.crossCons(env.lookupVariable(SymbolCatalog.LogConstNotUpgradedFunc).apply(VbNameMappings.PendingCompound54 != null ? VbNameMappings.PendingCompound54 : (VbNameMappings.PendingCompound54 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.VbVolumeNameText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileAttributeDirectoryText.crossCons(new StreamHeadClosure(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileAttributeArchiveText.crossCons(new StreamHeadClosure(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListStar).apply(VbNameMappings.VbFileAttributeAliasText.crossCons(env.lookupVariable(SymbolCatalog.LogConstNotUpgradedFunc).apply(VbNameMappings.PendingCompound51 != null ? VbNameMappings.PendingCompound51 : (VbNameMappings.PendingCompound51 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.VbAliasNameText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))))))), null, globals)).forceAllSolutions(); // Defining symbol atom by structure ...
            // CiMappingsForIoFunctions is not a table like the mapping symbols above. It is bound
            // through defineVariable six times, to QueryClosure 0 to 3 and ExpressionClosure 0 to
            // 1; keep these six in order when adding or removing one.
            env.defineVariable(SymbolCatalog.CiMappingsForIoFunctions, new QueryClosure(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMappingsForIoFunctions, new QueryClosure(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMappingsForIoFunctions, new QueryClosure(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMappingsForIoFunctions, new QueryClosure(3, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMappingsForIoFunctions, new ExpressionClosure(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMappingsForIoFunctions, new ExpressionClosure(1, env, globals)).forceAllSolutions(); // Define implementation with body
            // CiArith gets one closure, ExpressionClosure index 2, and it is bound before any of
            // the CiArithRules bindings.
            env.defineVariable(SymbolCatalog.CiArith, new ExpressionClosure(2, env, globals)).forceAllSolutions(); // Define implementation with body
            // First of the fifteen CiArithRules bindings: ExpressionClosure 3, MatchRuleClosure 0
            // to 3, RuleClosure 0 to 3, PatternClosure3 0 to 3 and RelationClosure 0 to 1, that is
            // 1 + 4 + 4 + 4 + 2 = 15, all issued back to back.
            env.defineVariable(SymbolCatalog.CiArithRules, new ExpressionClosure(3, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new MatchRuleClosure(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new MatchRuleClosure(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new MatchRuleClosure(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new MatchRuleClosure(3, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new RuleClosure(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new RuleClosure(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new RuleClosure(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new RuleClosure(3, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new PatternClosure3(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new PatternClosure3(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new PatternClosure3(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new PatternClosure3(3, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new RelationClosure(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiArithRules, new RelationClosure(1, env, globals)).forceAllSolutions(); // Define implementation with body
            // CiSwitchTo2 takes RelationClosure indices 2 and 3 and is bound before CiSwitchTo,
            // which gets AmbClosure 0.
            env.defineVariable(SymbolCatalog.CiSwitchTo2, new RelationClosure(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiSwitchTo2, new RelationClosure(3, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiSwitchTo, new AmbClosure(0, env, globals)).forceAllSolutions(); // Define implementation with body
            // CiMsgboxToNativeQ and CiMsgboxStyle each get one AmbClosure, with indices 1 and 3
            // respectively.
            env.defineVariable(SymbolCatalog.CiMsgboxToNativeQ, new AmbClosure(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMsgboxStyle, new AmbClosure(3, env, globals)).forceAllSolutions(); // Define implementation with body
            // The five symbols ending in ToRes are bound in turn. The button, icon, default-button
            // and msgbox ones get SolveClosure 0 to 3, and CiMsgboxOtherToRes gets JoinClosure 0.
            env.defineVariable(SymbolCatalog.CiMsgboxButtonToRes, new SolveClosure(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMsgboxIconToRes, new SolveClosure(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMsgboxDefbuttonToRes, new SolveClosure(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMsgboxMsgboxToRes, new SolveClosure(3, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMsgboxOtherToRes, new JoinClosure(0, env, globals)).forceAllSolutions(); // Define implementation with body
            // CiMsgboxProcessStyle is bound three times, to JoinClosure 1 to 3, continuing that
            // class's numbering after CiMsgboxOtherToRes.
            env.defineVariable(SymbolCatalog.CiMsgboxProcessStyle, new JoinClosure(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMsgboxProcessStyle, new JoinClosure(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMsgboxProcessStyle, new JoinClosure(3, env, globals)).forceAllSolutions(); // Define implementation with body
            // CiMsgboxButton, CiMsgboxIcon, CiMsgboxDefbutton and CiMsgboxMsgbox each get one
            // BooleanClosure, indices 0 to 3, in the same category order as the ToRes symbols
            // above.
            env.defineVariable(SymbolCatalog.CiMsgboxButton, new BooleanClosure(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMsgboxIcon, new BooleanClosure(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMsgboxDefbutton, new BooleanClosure(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiMsgboxMsgbox, new BooleanClosure(3, env, globals)).forceAllSolutions(); // Define implementation with body
            // CiMsgboxBitor takes JoinClosure2 index 0. Indices 1 and 2 of that class go to
            // CheckEndDollar, and index 3 goes to the first CiIsCandidateQ binding.
            env.defineVariable(SymbolCatalog.CiMsgboxBitor, new JoinClosure2(0, env, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            env.defineVariable(SymbolCatalog.CheckEndDollar, new JoinClosure2(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CheckEndDollar, new JoinClosure2(2, env, globals)).forceAllSolutions(); // Define implementation with body
            // CiIsCandidateQ is bound nine times in a row: JoinClosure2 3, SpecialFormClosure2 0
            // to 3 and ZipGoal 0 to 3, that is 1 + 4 + 4 = 9.
            env.defineVariable(SymbolCatalog.CiIsCandidateQ, new JoinClosure2(3, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiIsCandidateQ, new SpecialFormClosure2(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiIsCandidateQ, new SpecialFormClosure2(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiIsCandidateQ, new SpecialFormClosure2(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiIsCandidateQ, new SpecialFormClosure2(3, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiIsCandidateQ, new ZipGoal(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiIsCandidateQ, new ZipGoal(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiIsCandidateQ, new ZipGoal(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiIsCandidateQ, new ZipGoal(3, env, globals)).forceAllSolutions(); // Define implementation with body
            // CiProcessCandidate is bound eight times: MatcherClosure with indices 0, 1 and 8,
            // then ClosureEvaluator 0 to 3, then PrintGoal 0.
            env.defineVariable(SymbolCatalog.CiProcessCandidate, new MatcherClosure(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiProcessCandidate, new MatcherClosure(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiProcessCandidate, new MatcherClosure(8, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiProcessCandidate, new ClosureEvaluator(0, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiProcessCandidate, new ClosureEvaluator(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiProcessCandidate, new ClosureEvaluator(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiProcessCandidate, new ClosureEvaluator(3, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.CiProcessCandidate, new PrintGoal(0, env, globals)).forceAllSolutions(); // Define implementation with body
            // The three statement-level symbols ending in Cynero each receive one PrintGoal,
            // indices 1 to 3, continuing after the PrintGoal 0 given to CiProcessCandidate.
            env.defineVariable(SymbolCatalog.RemoveInitfspStatementCynero, new PrintGoal(1, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.RemoveSecurityQuestionStatementsCynero, new PrintGoal(2, env, globals)).forceAllSolutions(); // Define implementation with body
            env.defineVariable(SymbolCatalog.ReplaceArrayStructureInitializationStatementsCynero, new PrintGoal(3, env, globals)).forceAllSolutions(); // Define implementation with body
            // Returned unconditionally once every forced step above has finished; the value does
            // not depend on any step's outcome.
            return 1;
        }

        /// <summary>
        /// Sets up the two bindings the entry run needs, then returns the Segment application
        /// without forcing it. StarDeffIdentation is set to VbNameMappings.EmptyText,
        /// EvalDepthFirst is bound twice, and Segment is looked up from env and applied to an empty
        /// argument list. initialize forces the returned Flowable; any other caller that needs all
        /// of its solutions must force it too, because this method does not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunEntryGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();

            // Bound before EvalDepthFirst and before Segment is applied, so it is already defined
            // in env for both.
            env.defineVariable(SymbolCatalog.StarDeffIdentation, VbNameMappings.EmptyText).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // EvalDepthFirst gets RelationalGoalClosure indices 0 and 1, in that order. initialize
            // later uses index 3 of the same class for ConvertToDoubleOrZero.
            env.defineVariable(SymbolCatalog.EvalDepthFirst, new RelationalGoalClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.EvalDepthFirst, new RelationalGoalClosure(1, env, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // Segment is not bound anywhere in this class, so env must already resolve it. The
            // empty list Compound.nil is its argument list, and the null second argument matches
            // every other apply call in this class.
            return env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }

        /// <summary>
        /// Does nothing. An instance has no effect until initialize is called with an env and
        /// globals, and each call to initialize repeats every binding and every forced run.
        /// </summary>
        public ClauseFile() {}
    }
}
