/*
 * Builds a list of mapping rows for control-extender members and passes it to the environment's
 * IncludeValuesInTable function. initialize first runs DefineFacts against the shared environment
 * and forces it. It then creates fifty rows of its own and appends the twenty-three rows that
 * DefineRules returns, so the result is one flat list whose head is the current MapsTable value.
 * Each row comes from calling the ListStar function on a key symbol and a handler. Most handlers
 * are closures or logging calls whose argument lists are built by PairOf or SingletonOf and cached
 * in static fields of ControlExtenderSymbols.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq {
    /// <summary>
    /// Marks instances as serializable by the runtime; the class declares no instance fields of its
    /// own, so any serialized state comes from FileBase.
    /// </summary>
    [System.Serializable()]
    public class ExtenderMappingTable: Zenletia.Kablok.Runtime.utils.FileBase {
        
        /// <summary>
        /// Entry point: builds the whole table in env and includes it through IncludeValuesInTable,
        /// then returns the constant 1. It returns nothing else, so callers cannot tell from the
        /// result whether any row produced solutions; failures surface only as exceptions from the
        /// calls inside.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs first, and is forced at once, so the variables DefineFacts defines exist in env
            // before any row below looks up a variable or builds a closure over env.
            this.DefineFacts(env, globals).forceAllSolutions();
            // Looked up once and applied only at the end. The lookup happens after DefineFacts has
            // run, so it sees env as DefineFacts left it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable includeValuesInTable = env.lookupVariable(KnownSymbols.IncludeValuesInTable);
            // Row 0 is the MapsTable value itself and becomes the head of the final list; every
            // other entry is ListStar applied to a two-element list (key, handler). Handlers take
            // one of four shapes. The first is a closure built from env and globals with an index.
            // The second is a logging or option function applied to a cached Compound. The third
            // is LogWasNotUpgradedOnActivex applied, through ApplyToPair, to a label and a
            // closure. The fourth is StandardSubOptions nested the same way. ListStar is looked up
            // again for every entry.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable[] rows = new Zenletia.Kablok.Runtime.evaluator.streams.Flowable[] {
                env.lookupVariable(KnownSymbols.MapsTable),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.VbExtenderRemovePath, new RowSelector(3, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderRemoveQualifiedName, new PatternClosure(0, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderAlignQualifiedName, new PatternClosure(1, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderAppearanceQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex).apply(ControlExtenderSymbols.DockCompound ?? (ControlExtenderSymbols.DockCompound = PairOf(ControlExtenderSymbols.ExtenderAppearanceLabel, ControlExtenderSymbols.AppearanceMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderBorderStyleQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex).apply(ControlExtenderSymbols.AppearanceCompound ?? (ControlExtenderSymbols.AppearanceCompound = PairOf(ControlExtenderSymbols.ExtenderBorderStyleLabel, ControlExtenderSymbols.BorderStyleMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderMousePointerQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderMousePointerLabel, new PatternClosure(2, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderCancelQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex).apply(ControlExtenderSymbols.CausesValidationCompound ?? (ControlExtenderSymbols.CausesValidationCompound = PairOf(ControlExtenderSymbols.ExtenderCancelLabel, ControlExtenderSymbols.CancelMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderCausesValidationQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderCausesValidationLabel, new PatternClosure(3, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderContainerQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderContainerLabel, new SequenceClosure(0, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderDataBindingsQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.DataChangedCompound ?? (ControlExtenderSymbols.DataChangedCompound = PairOf(ControlExtenderSymbols.ExtenderDataBindingsLabel, ControlExtenderSymbols.DataBindingsMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderDataChangedQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.DataFieldCompound ?? (ControlExtenderSymbols.DataFieldCompound = PairOf(ControlExtenderSymbols.ExtenderDataChangedLabel, ControlExtenderSymbols.DataChangedMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderDataFieldQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.DataFormatCompound ?? (ControlExtenderSymbols.DataFormatCompound = PairOf(ControlExtenderSymbols.ExtenderDataFieldLabel, ControlExtenderSymbols.DataFieldMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderDataFormatQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.DataMemberCompound ?? (ControlExtenderSymbols.DataMemberCompound = PairOf(ControlExtenderSymbols.ExtenderDataFormatLabel, ControlExtenderSymbols.DataFormatMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderDataMemberQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.DataSourceCompound ?? (ControlExtenderSymbols.DataSourceCompound = PairOf(ControlExtenderSymbols.ExtenderDataMemberLabel, ControlExtenderSymbols.DataMemberMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderDataSourceQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.DefaultCompound ?? (ControlExtenderSymbols.DefaultCompound = PairOf(ControlExtenderSymbols.ExtenderDataSourceLabel, ControlExtenderSymbols.DataSourceMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderDefaultQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.DragIconCompound ?? (ControlExtenderSymbols.DragIconCompound = PairOf(ControlExtenderSymbols.ExtenderDefaultLabel, ControlExtenderSymbols.DefaultMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderDragIconQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.EnabledCompound ?? (ControlExtenderSymbols.EnabledCompound = PairOf(ControlExtenderSymbols.ExtenderDragIconLabel, ControlExtenderSymbols.DragIconMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderEnabledQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderEnabledLabel, new SequenceClosure(1, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderHeightQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderHeightLabel, new SequenceClosure(2, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderHelpContextIdQualifiedName, new SequenceClosure(3, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderIndexQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.ImageCompound ?? (ControlExtenderSymbols.ImageCompound = PairOf(ControlExtenderSymbols.ExtenderIndexLabel, ControlExtenderSymbols.IndexMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderLeftQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderLeftLabel, new RuleClosure(0, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderImageQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.ControlCompound ?? (ControlExtenderSymbols.ControlCompound = PairOf(ControlExtenderSymbols.ExtenderImageLabel, ControlExtenderSymbols.ImageMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderNameQualifiedName, env.lookupVariable(KnownSymbols.PropSupActivexUnlessSpec).apply(ControlExtenderSymbols.FindFormCompound ?? (ControlExtenderSymbols.FindFormCompound = PairOf(ControlExtenderSymbols.ExtenderNameLabel, ControlExtenderSymbols.NameMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderParentQualifiedName, new RuleClosure(1, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderObjectQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedFunc).apply(ControlExtenderSymbols.ObjectEventCompound ?? (ControlExtenderSymbols.ObjectEventCompound = SingletonOf(ControlExtenderSymbols.ExtenderObjectLabel)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderObjectEventQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.RefreshCompound ?? (ControlExtenderSymbols.RefreshCompound = PairOf(ControlExtenderSymbols.ExtenderObjectEventLabel, ControlExtenderSymbols.ObjectEventMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderRefreshQualifiedName, env.lookupVariable(KnownSymbols.StandardSubOptions).apply(ControlExtenderSymbols.FocusCompound ?? (ControlExtenderSymbols.FocusCompound = SingletonOf(ControlExtenderSymbols.RefreshMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderSetFocusQualifiedName, env.lookupVariable(KnownSymbols.StandardSubOptions).apply(ControlExtenderSymbols.CaptionCompound ?? (ControlExtenderSymbols.CaptionCompound = SingletonOf(ControlExtenderSymbols.FocusMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderCaptionQualifiedName, new RuleClosure(2, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderForeColorQualifiedName, new RuleClosure(3, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderAlignmentQualifiedName, new ValueSelector(0, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderPictureQualifiedName, env.lookupVariable(KnownSymbols.StandardFieldOptions).apply(ControlExtenderSymbols.TabIndexCompound ?? (ControlExtenderSymbols.TabIndexCompound = SingletonOf(ControlExtenderSymbols.PictureMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderShowWhatsThisQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.TabStopCompound ?? (ControlExtenderSymbols.TabStopCompound = PairOf(ControlExtenderSymbols.ExtenderShowWhatsThisLabel, ControlExtenderSymbols.ShowWhatsThisMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderTabIndexQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderTabIndexLabel, new ValueSelector(1, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderTabStopQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderTabStopLabel, new ValueSelector(2, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderTopQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderTopLabel, new ValueSelector(3, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderTagQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderTagLabel, new RuleClosure2(0, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderVisibleQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderVisibleLabel, new RuleClosure2(1, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderWhatsThisHelpIdQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.WidthCompound ?? (ControlExtenderSymbols.WidthCompound = PairOf(ControlExtenderSymbols.ExtenderWhatsThisHelpIdLabel, ControlExtenderSymbols.WhatsThisHelpIdMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderWidthQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderWidthLabel, new RuleClosure2(2, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderZOrderQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderZOrderLabel, new RuleClosure2(3, env, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderAutoRedrawQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.AutoRedrawCompound ?? (ControlExtenderSymbols.AutoRedrawCompound = PairOf(ControlExtenderSymbols.ExtenderAutoRedrawLabel, ControlExtenderSymbols.AutoRedrawMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderAutoScaleBaseSizeQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.AutoScaleBaseSizeCompound ?? (ControlExtenderSymbols.AutoScaleBaseSizeCompound = PairOf(ControlExtenderSymbols.ExtenderAutoScaleBaseSizeLabel, ControlExtenderSymbols.AutoScaleBaseSizeMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderBackStyleQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.BackStyleCompound ?? (ControlExtenderSymbols.BackStyleCompound = PairOf(ControlExtenderSymbols.ExtenderBackStyleLabel, ControlExtenderSymbols.BackStyleMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderClipControlsQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.ClipControlsCompound ?? (ControlExtenderSymbols.ClipControlsCompound = PairOf(ControlExtenderSymbols.ExtenderClipControlsLabel, ControlExtenderSymbols.ClipControlsMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderCurrentXQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.CurrentXCompound ?? (ControlExtenderSymbols.CurrentXCompound = PairOf(ControlExtenderSymbols.ExtenderCurrentXLabel, ControlExtenderSymbols.CurrentXMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderCurrentYQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.CurrentYCompound ?? (ControlExtenderSymbols.CurrentYCompound = PairOf(ControlExtenderSymbols.ExtenderCurrentYLabel, ControlExtenderSymbols.CurrentYMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderFillColorQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.FillColorCompound ?? (ControlExtenderSymbols.FillColorCompound = PairOf(ControlExtenderSymbols.ExtenderFillColorLabel, ControlExtenderSymbols.FillColorMember)), null, globals), globals)
            };
            // Seeds the list with the last row consed onto the DefineRules list rather than onto
            // nil, which appends DefineRules' twenty-three rows after this method's fifty. For
            // example, rows[49], the FillColor row, is followed directly by DefineRules' first
            // row, the FillStyle row. The array must stay non-empty: with no rows, rows.Length - 1
            // would be -1 and the indexing would throw.
            var rules = rows[rows.Length - 1].crossCons(this.DefineRules(env, globals));
            // Walks backwards from index 48 to 0 because each crossCons puts its row in front of
            // the list so far. Going in reverse leaves rows[0] at the head and keeps array order:
            // MapsTable, the VbExtenderRemovePath row, the remove row, and so on.
            for (int index = rows.Length - 2; index >= 0; index--) {
                // Each step replaces rules with a new list one row longer; after the loop it holds
                // all 50 + 23 = 73 elements.
                rules = rows[index].crossCons(rules);
            }
            // Applies IncludeValuesInTable to the finished list and forces every solution, so the
            // inclusion runs in full here rather than lazily. This is the only place the assembled
            // rows are consumed.
            includeValuesInTable.apply(rules, null, globals).forceAllSolutions();
            // The constant result is the same on every successful call.
            return 1;
        }
        
        /// <summary>
        /// Builds the second batch of rows and returns them as an unevaluated list ending in nil;
        /// initialize splices this list onto its own rows. Nothing here forces the result. The
        /// ListStar calls are made while the array is built, but forcing of the list happens only
        /// when initialize's final IncludeValuesInTable call is forced. Calling this alone adds
        /// nothing to any table.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Uses the same row shapes as initialize but has no MapsTable head. It also includes
            // the User...Path keys, which are handled by RuleClosure3 and RuleClosure4 closures or
            // by LogWasNotUpgradedFunc with a single-element argument list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable[] rows = new Zenletia.Kablok.Runtime.evaluator.streams.Flowable[] {
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderFillStyleQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.FillStyleCompound ?? (ControlExtenderSymbols.FillStyleCompound = PairOf(ControlExtenderSymbols.ExtenderFillStyleLabel, ControlExtenderSymbols.FillStyleMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderFontTransparentQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.FontTransparentCompound ?? (ControlExtenderSymbols.FontTransparentCompound = PairOf(ControlExtenderSymbols.ExtenderFontTransparentLabel, ControlExtenderSymbols.FontTransparentMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderHasDcQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.HasDcCompound ?? (ControlExtenderSymbols.HasDcCompound = PairOf(ControlExtenderSymbols.ExtenderHasDcLabel, ControlExtenderSymbols.HasDcMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderHDcQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.HDcCompound ?? (ControlExtenderSymbols.HDcCompound = PairOf(ControlExtenderSymbols.ExtenderHDcLabel, ControlExtenderSymbols.HDcMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderHWndQualifiedName, new RuleClosure3(0, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderLinkItemQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.LinkItemCompound ?? (ControlExtenderSymbols.LinkItemCompound = PairOf(ControlExtenderSymbols.ExtenderLinkItemLabel, ControlExtenderSymbols.LinkItemMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderLinkModeQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.LinkModeCompound ?? (ControlExtenderSymbols.LinkModeCompound = PairOf(ControlExtenderSymbols.ExtenderLinkModeLabel, ControlExtenderSymbols.LinkModeMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderLinkTimeoutQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.LinkTimeoutCompound ?? (ControlExtenderSymbols.LinkTimeoutCompound = PairOf(ControlExtenderSymbols.ExtenderLinkTimeoutLabel, ControlExtenderSymbols.LinkTimeoutMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderMouseIconQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex).apply(ControlExtenderSymbols.MouseIconCompound ?? (ControlExtenderSymbols.MouseIconCompound = PairOf(ControlExtenderSymbols.ExtenderMouseIconLabel, ControlExtenderSymbols.MouseIconMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderOleDragQualifiedName, ApplyToPair(env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex), ControlExtenderSymbols.ExtenderOleDragLabel, env.lookupVariable(KnownSymbols.StandardSubOptions).apply(ControlExtenderSymbols.OleDragCompound ?? (ControlExtenderSymbols.OleDragCompound = SingletonOf(ControlExtenderSymbols.OleDragMember)), null, globals), globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderOleDragModeQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex).apply(ControlExtenderSymbols.OleDragModeCompound ?? (ControlExtenderSymbols.OleDragModeCompound = PairOf(ControlExtenderSymbols.ExtenderOleDragModeLabel, ControlExtenderSymbols.OleDragModeMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderOleDropModeQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex).apply(ControlExtenderSymbols.OleDropModeCompound ?? (ControlExtenderSymbols.OleDropModeCompound = PairOf(ControlExtenderSymbols.ExtenderOleDropModeLabel, ControlExtenderSymbols.OleDropModeMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderRightToLeftQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivex).apply(ControlExtenderSymbols.RightToLeftCompound ?? (ControlExtenderSymbols.RightToLeftCompound = PairOf(ControlExtenderSymbols.ExtenderRightToLeftLabel, ControlExtenderSymbols.RightToLeftMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderScaleLeftQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.ScaleLeftCompound ?? (ControlExtenderSymbols.ScaleLeftCompound = PairOf(ControlExtenderSymbols.ExtenderScaleLeftLabel, ControlExtenderSymbols.ScaleLeftMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderScaleTopQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.ScaleTopCompound ?? (ControlExtenderSymbols.ScaleTopCompound = PairOf(ControlExtenderSymbols.ExtenderScaleTopLabel, ControlExtenderSymbols.ScaleTopMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.ExtenderWhatsThisHelpQualifiedName, env.lookupVariable(KnownSymbols.LogWasNotUpgradedOnActivexStub).apply(ControlExtenderSymbols.WhatsThisHelpCompound ?? (ControlExtenderSymbols.WhatsThisHelpCompound = PairOf(ControlExtenderSymbols.ExtenderWhatsThisHelpLabel, ControlExtenderSymbols.WhatsThisHelpMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.UserExtenderLeftPath, new RuleClosure3(1, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.UserExtenderParentPath, new RuleClosure3(2, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.UserExtenderSetFocusPath, new RuleClosure3(3, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.UserExtenderVisiblePath, new RuleClosure4(0, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.UserExtenderZOrderPath, new RuleClosure4(1, env, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.UserExtenderContainerPath, env.lookupVariable(KnownSymbols.LogWasNotUpgradedFunc).apply(ControlExtenderSymbols.SeedCompound ?? (ControlExtenderSymbols.SeedCompound = SingletonOf(ControlExtenderSymbols.ContainerMember)), null, globals), globals),
                ApplyToPair(env.lookupVariable(KnownSymbols.ListStar), ControlExtenderSymbols.UserExtenderTopPath, new RuleClosure4(2, env, globals), globals)
            };
            // Starts from Compound.nil, cast to Flowable so crossCons accepts it, which makes this
            // list a proper list that ends the combined table. With 23 rows, rows[22], the
            // UserExtenderTopPath row, is consed onto nil first.
            var rules = rows[rows.Length - 1].crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // Same reverse walk as in initialize, from index 21 down to 0, so the FillStyle row
            // ends up first and array order is kept.
            for (int index = rows.Length - 2; index >= 0; index--) {
                rules = rows[index].crossCons(rules);
            }
            // Returns the 23-element list. Reordering rows in the array changes their order in the
            // final table in the same way.
            return rules;
        }
        
        /// <summary>
        /// Defines variables in env and returns a Segment call for the caller to force.
        /// DeffIdentation is bound to EmptyTextAtom, and EvalDepthFirst is defined twice, first
        /// with RowSelector 0 and then with RowSelector 1. The order is fixed by the code. Each
        /// defineVariable result is cast to Sexp and forced right away, so the definitions take
        /// effect before this method returns. The closures capture env and globals at construction
        /// time.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFacts(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.DeffIdentation, ControlExtenderSymbols.EmptyTextAtom)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.EvalDepthFirst, new RowSelector(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.EvalDepthFirst, new RowSelector(1, env, globals))).forceAllSolutions();
            // Calls Segment with an empty list and leaves the result unforced; initialize forces
            // it immediately after this returns.
            return env.lookupVariable(KnownSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Calls function with the two-element argument list (first second), building it with
        /// crossCons onto nil. second is consed first, onto nil, and first is consed in front of
        /// that, giving the order first then second. The second argument to apply is passed as null
        /// every time. Both ListStar rows and the nested LogWasNotUpgradedOnActivex calls go
        /// through here.
        /// </summary>
        private static Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToPair(Zenletia.Kablok.Runtime.evaluator.streams.Flowable function, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp first, Zenletia.Kablok.Runtime.evaluator.streams.Flowable second, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // first is a Sexp key or label and second a Flowable handler, so the key stays at the
            // head of the argument list that function receives.
            return function.apply(first.crossCons(second.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Builds a proper two-element Compound (first second) ending in nil. It creates new cells
        /// on every call; the callers keep the result in a ControlExtenderSymbols static field
        /// through ??, so it is built only when that field is null and reused afterwards.
        /// </summary>
        private static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PairOf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp first, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp second) {
            // The inner cell holds second and nil; the outer cell holds first and points at the
            // inner one. For example, PairOf(ExtenderAppearanceLabel, AppearanceMember) gives the
            // list (ExtenderAppearanceLabel AppearanceMember).
            return new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(first, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(second, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
        }
        
        /// <summary>
        /// Builds a one-element Compound (first) ending in nil. It is used where the called
        /// function takes only a member or label, such as StandardSubOptions with RefreshMember or
        /// LogWasNotUpgradedFunc with ExtenderObjectLabel.
        /// </summary>
        private static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SingletonOf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp first) {
            // Casts Compound.nil to Compound so it fits the constructor's tail parameter; the
            // result is a single cell whose tail is nil.
            return new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(first, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
    }
}
