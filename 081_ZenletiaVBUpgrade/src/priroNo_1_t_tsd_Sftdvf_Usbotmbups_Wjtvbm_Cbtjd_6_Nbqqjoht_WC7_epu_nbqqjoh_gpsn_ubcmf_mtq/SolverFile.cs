/*
 * Builds a table of form-member entries and hands it to the runtime in one call. initialize first
 * runs DefineBuiltins to bind a few variables and get a Segment result, which it forces. It then
 * builds one entry per FormSymbols key by applying the ListStar function to the key and a value. A
 * value is one of three things: a closure object made from env, globals and a small index; the
 * result of LogWasNotUpgradedFunc on a symbol list; or the result of StandardFieldOptions on a
 * symbol list. BuildSecondaryRules supplies the tail of the list, and the whole list, led by the
 * MapsTable value, goes to IncludeValuesInTable and is forced. One-symbol lists are cached in
 * FormSymbols slot fields, and both builders share two of those slots.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq {
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    
    using Zenletia.Kablok.Runtime.evaluator.streams;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    
    
    using Zenletia.Kablok.Runtime.evaluator;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    using Zenletia.Kablok.Runtime.utils;
    using CellSelector = Zenletia.VBUpgrade.Closures12.CellSelector;
    
    
    [System.Serializable()]
    public class SolverFile : FileBase {
        /// <summary>
        /// Entry point. The environment must already bind ListStar, LogWasNotUpgradedFunc,
        /// StandardFieldOptions, Boolean, IncludeValuesInTable, MapsTable and Segment, because each
        /// is fetched with lookupVariable; what happens for a missing name is up to the
        /// environment. The steps run in a fixed order: builtins, then the table lookups, then
        /// building the entries, then one forced call that registers them.
        /// </summary>
        public int initialize(Environment env, Globals globals) {
            // Forcing the Segment result first means the DeffIdentation and EvalDepthFirst
            // bindings made inside DefineBuiltins already exist before any closure below is built
            // or the table is filled.
            DefineBuiltins(env, globals).forceAllSolutions();
            // Fetched once, after DefineBuiltins, and held until the final call, where it is
            // applied to the whole argument list.
            Flowable includeValues = env.lookupVariable(SymbolRegistry.IncludeValuesInTable);
            // MapsTable is not itself an entry. It becomes the first element of the argument list,
            // ahead of every key/value entry.
            Flowable mapsTable = env.lookupVariable(SymbolRegistry.MapsTable);
            // Each entry is ListStar applied to a two-element list built with crossCons, which
            // puts its receiver in front of its argument.
            // VbFormActiveControl.crossCons(value.crossCons(nil)) gives the list (key value).
            // Every apply call in this class passes the argument list, null, then globals. Here
            // the value is ArgumentFlow index 3; DefineBuiltins makes indices 0 and 1 with the
            // same env and globals.
            Flowable activeControlRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormActiveControl).crossCons(((Sexp)new ArgumentFlow(3, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // QueryClosure appears with indices 0 to 3, for Arrange, AutoScaleBaseSize,
            // BorderStyle and Cls. The index is all that tells these four instances apart here, so
            // keep each key paired with its index.
            Flowable arrangeRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormArrange).crossCons(((Sexp)new QueryClosure(0, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable autoRedrawListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp autoRedrawName = FormSymbols.VbFormAutoRedraw;
            // Log entries do not store a closure. The value is what LogWasNotUpgradedFunc returns
            // when it is called right here, during initialize, with a one-element list holding the
            // matching symbol.
            Flowable autoRedrawLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound autoRedrawArgs;
            // Lazy cache. The list (AutoRedrawSymbol) is built the first time and stored in
            // CompoundSlot099, and later runs reuse that same object. The cast to object makes the
            // null test a plain reference comparison, so no == overload on the compound type is
            // involved.
            if ((object)FormSymbols.CompoundSlot099 != null) autoRedrawArgs = FormSymbols.CompoundSlot099;
            else {
                autoRedrawArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.AutoRedrawSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot099 = autoRedrawArgs;
            }
            // Same shape as the closure entries. For AutoRedraw, ListStar receives
            // (VbFormAutoRedraw, result of LogWasNotUpgradedFunc on (AutoRedrawSymbol)).
            Flowable autoRedrawRule = autoRedrawListStar.apply(((Sexp)autoRedrawName).crossCons(autoRedrawLog.apply(autoRedrawArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable autoScaleRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormAutoScaleBaseSize).crossCons(((Sexp)new QueryClosure(1, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable borderStyleRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormBorderStyle).crossCons(((Sexp)new QueryClosure(2, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable clsRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormCls).crossCons(((Sexp)new QueryClosure(3, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable controlBoxListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp controlBoxName = FormSymbols.VbFormControlBox;
            // Option entries follow the log pattern but call StandardFieldOptions instead. Here
            // the argument is the one-element list (ControlBoxSymbol), cached in CompoundSlot091.
            Flowable controlBoxOptions = env.lookupVariable(SymbolRegistry.StandardFieldOptions);
            Compound controlBoxArgs;
            // CompoundSlot091 is also read and filled at the VirtualFormsControlBox entry in
            // BuildSecondaryRules. Both sites build a list holding only ControlBoxSymbol, so
            // whichever runs first creates the object and the other reuses it. If the symbol
            // changed at one site only, the result would depend on which site ran first.
            if ((object)FormSymbols.CompoundSlot091 != null) controlBoxArgs = FormSymbols.CompoundSlot091;
            else {
                controlBoxArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.ControlBoxSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot091 = controlBoxArgs;
            }
            Flowable controlBoxRule = controlBoxListStar.apply(((Sexp)controlBoxName).crossCons(controlBoxOptions.apply(controlBoxArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // SearchClosure indices 0 to 3 go to Count, Controls, FsBorderStyle and HelpContextId,
            // in that order.
            Flowable countRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormCount).crossCons(((Sexp)new SearchClosure(0, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable controlsRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormControls).crossCons(((Sexp)new SearchClosure(1, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable fsBorderStyleRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormFsBorderStyle).crossCons(((Sexp)new SearchClosure(2, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable helpContextRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormHelpContextId).crossCons(((Sexp)new SearchClosure(3, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // RuleClosure indices 0 to 3 go to Hide, Icon, MdiChild and Picture. Other entries are
            // built between them, but the indices still rise in source order.
            Flowable hideRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormHide).crossCons(((Sexp)new RuleClosure(0, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable iconRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormIcon).crossCons(((Sexp)new RuleClosure(1, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable keyPreviewListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp keyPreviewName = FormSymbols.VbFormKeyPreview;
            Flowable keyPreviewOptions = env.lookupVariable(SymbolRegistry.StandardFieldOptions);
            Compound keyPreviewArgs;
            if ((object)FormSymbols.CompoundSlot075 != null) keyPreviewArgs = FormSymbols.CompoundSlot075;
            else {
                keyPreviewArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.KeyPreviewSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot075 = keyPreviewArgs;
            }
            Flowable keyPreviewRule = keyPreviewListStar.apply(((Sexp)keyPreviewName).crossCons(keyPreviewOptions.apply(keyPreviewArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // MaxButton differs from MinButton. MinButton's options call receives only
            // (MinimizeBoxSymbol), while this one receives a two-element list: MaximizeBoxSymbol,
            // then the result of calling Boolean with no arguments. This list is built fresh on
            // every run and is not cached in a slot.
            Flowable maxButtonRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormMaxButton).crossCons(env.lookupVariable(SymbolRegistry.StandardFieldOptions).apply(((Sexp)FormSymbols.MaximizeBoxSymbol).crossCons(env.lookupVariable(SymbolRegistry.Boolean).apply(((Compound)Compound.nil), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable mdiChildRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormMdiChild).crossCons(((Sexp)new RuleClosure(2, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable minButtonListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp minButtonName = FormSymbols.VbFormMinButton;
            Flowable minButtonOptions = env.lookupVariable(SymbolRegistry.StandardFieldOptions);
            Compound minButtonArgs;
            if ((object)FormSymbols.CompoundSlot073 != null) minButtonArgs = FormSymbols.CompoundSlot073;
            else {
                minButtonArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.MinimizeBoxSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot073 = minButtonArgs;
            }
            // CompoundSlot073 is shared with the VirtualFormsMinButton entry in
            // BuildSecondaryRules, in the same way as CompoundSlot091. Both sites store a list
            // holding only MinimizeBoxSymbol.
            Flowable minButtonRule = minButtonListStar.apply(((Sexp)minButtonName).crossCons(minButtonOptions.apply(minButtonArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable moveableListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp moveableName = FormSymbols.VbFormMoveable;
            Flowable moveableLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound moveableArgs;
            // Moveable, NegotiateMenus, PaintPicture, Palette and PaletteMode are built one after
            // another with the log pattern. Each has its own slot, 072 down to 068, and its own
            // symbol.
            if ((object)FormSymbols.CompoundSlot072 != null) moveableArgs = FormSymbols.CompoundSlot072;
            else {
                moveableArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.MoveableSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot072 = moveableArgs;
            }
            Flowable moveableRule = moveableListStar.apply(((Sexp)moveableName).crossCons(moveableLog.apply(moveableArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable negotiateMenusListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp negotiateMenusName = FormSymbols.VbFormNegotiateMenus;
            Flowable negotiateMenusLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound negotiateMenusArgs;
            if ((object)FormSymbols.CompoundSlot071 != null) negotiateMenusArgs = FormSymbols.CompoundSlot071;
            else {
                negotiateMenusArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.NegotiateMenusSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot071 = negotiateMenusArgs;
            }
            Flowable negotiateMenusRule = negotiateMenusListStar.apply(((Sexp)negotiateMenusName).crossCons(negotiateMenusLog.apply(negotiateMenusArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable paintPictureListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp paintPictureName = FormSymbols.VbFormPaintPicture;
            Flowable paintPictureLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound paintPictureArgs;
            if ((object)FormSymbols.CompoundSlot070 != null) paintPictureArgs = FormSymbols.CompoundSlot070;
            else {
                paintPictureArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.PaintPictureSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot070 = paintPictureArgs;
            }
            Flowable paintPictureRule = paintPictureListStar.apply(((Sexp)paintPictureName).crossCons(paintPictureLog.apply(paintPictureArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable paletteListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp paletteName = FormSymbols.VbFormPalette;
            Flowable paletteLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound paletteArgs;
            if ((object)FormSymbols.CompoundSlot069 != null) paletteArgs = FormSymbols.CompoundSlot069;
            else {
                paletteArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.PaletteSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot069 = paletteArgs;
            }
            Flowable paletteRule = paletteListStar.apply(((Sexp)paletteName).crossCons(paletteLog.apply(paletteArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable paletteModeListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp paletteModeName = FormSymbols.VbFormPaletteMode;
            Flowable paletteModeLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound paletteModeArgs;
            if ((object)FormSymbols.CompoundSlot068 != null) paletteModeArgs = FormSymbols.CompoundSlot068;
            else {
                paletteModeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.PaletteModeSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot068 = paletteModeArgs;
            }
            Flowable paletteModeRule = paletteModeListStar.apply(((Sexp)paletteModeName).crossCons(paletteModeLog.apply(paletteModeArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // RuleClosure index 3 completes that class's set. VbFormPicture gets a closure,
            // whereas the MDI picture key in BuildSecondaryRules gets a log entry.
            Flowable pictureRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormPicture).crossCons(((Sexp)new RuleClosure(3, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable pointListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp pointName = FormSymbols.VbFormPoint;
            Flowable pointLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound pointArgs;
            if ((object)FormSymbols.CompoundSlot062 != null) pointArgs = FormSymbols.CompoundSlot062;
            else {
                pointArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.PointSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot062 = pointArgs;
            }
            Flowable pointRule = pointListStar.apply(((Sexp)pointName).crossCons(pointLog.apply(pointArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // QueryClosure2 is a different class from QueryClosure, so its indices 0 to 3
            // (PopupMenu, PrintForm, Print, PSet) form a separate set.
            Flowable popupMenuRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormPopupMenu).crossCons(((Sexp)new QueryClosure2(0, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable printFormRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormPrintForm).crossCons(((Sexp)new QueryClosure2(1, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable printRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormPrint).crossCons(((Sexp)new QueryClosure2(2, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable pSetRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormPSet).crossCons(((Sexp)new QueryClosure2(3, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable scrollBarsListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp scrollBarsName = FormSymbols.VbFormScrollBars;
            Flowable scrollBarsOptions = env.lookupVariable(SymbolRegistry.StandardFieldOptions);
            Compound scrollBarsArgs;
            if ((object)FormSymbols.CompoundSlot052 != null) scrollBarsArgs = FormSymbols.CompoundSlot052;
            else {
                // The key is VbFormScrollBars, but StandardFieldOptions receives AutoScrollSymbol.
                // The symbol in the cached list, not the key's name, is what the options call
                // sees. WhatsThisButton works the same way with HelpButtonSymbol.
                scrollBarsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.AutoScrollSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot052 = scrollBarsArgs;
            }
            Flowable scrollBarsRule = scrollBarsListStar.apply(((Sexp)scrollBarsName).crossCons(scrollBarsOptions.apply(scrollBarsArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // MatchClosure indices 0 to 3 go to Show, StartUpPosition, SetFocus and Tag. The
            // ShowInTaskbar and LockControls entries are built between Show and StartUpPosition.
            Flowable showRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormShow).crossCons(((Sexp)new MatchClosure(0, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable showInTaskbarListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp showInTaskbarName = FormSymbols.VbFormShowInTaskbar;
            Flowable showInTaskbarOptions = env.lookupVariable(SymbolRegistry.StandardFieldOptions);
            Compound showInTaskbarArgs;
            if ((object)FormSymbols.CompoundSlot046 != null) showInTaskbarArgs = FormSymbols.CompoundSlot046;
            else {
                showInTaskbarArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.ShowInTaskbarSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot046 = showInTaskbarArgs;
            }
            Flowable showInTaskbarRule = showInTaskbarListStar.apply(((Sexp)showInTaskbarName).crossCons(showInTaskbarOptions.apply(showInTaskbarArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // LockControls is a log entry cached in CompoundSlot045, the same pattern as
            // AutoRedraw above.
            Flowable lockControlsListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp lockControlsName = FormSymbols.VbFormLockControls;
            Flowable lockControlsLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound lockControlsArgs;
            if ((object)FormSymbols.CompoundSlot045 != null) lockControlsArgs = FormSymbols.CompoundSlot045;
            else {
                lockControlsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.LockControlsSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot045 = lockControlsArgs;
            }
            Flowable lockControlsRule = lockControlsListStar.apply(((Sexp)lockControlsName).crossCons(lockControlsLog.apply(lockControlsArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable startUpPositionRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormStartUpPosition).crossCons(((Sexp)new MatchClosure(1, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable setFocusRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormSetFocus).crossCons(((Sexp)new MatchClosure(2, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable tagRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormTag).crossCons(((Sexp)new MatchClosure(3, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // CellSelector is the alias from the using directive at the top, resolving to
            // Closures12.CellSelector. Its indices 0 to 3 go to TextHeight, TextWidth, ToolTipText
            // and ValidateControls.
            Flowable textHeightRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormTextHeight).crossCons(((Sexp)new CellSelector(0, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable textWidthRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormTextWidth).crossCons(((Sexp)new CellSelector(1, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable toolTipTextRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormToolTipText).crossCons(((Sexp)new CellSelector(2, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable validateControlsRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormValidateControls).crossCons(((Sexp)new CellSelector(3, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable whatsThisButtonListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp whatsThisButtonName = FormSymbols.VbFormWhatsThisButton;
            Flowable whatsThisButtonOptions = env.lookupVariable(SymbolRegistry.StandardFieldOptions);
            Compound whatsThisButtonArgs;
            if ((object)FormSymbols.CompoundSlot032 != null) whatsThisButtonArgs = FormSymbols.CompoundSlot032;
            else {
                whatsThisButtonArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.HelpButtonSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot032 = whatsThisButtonArgs;
            }
            Flowable whatsThisButtonRule = whatsThisButtonListStar.apply(((Sexp)whatsThisButtonName).crossCons(whatsThisButtonOptions.apply(whatsThisButtonArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable whatsThisHelpListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp whatsThisHelpName = FormSymbols.VbFormWhatsThisHelp;
            Flowable whatsThisHelpLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound whatsThisHelpArgs;
            if ((object)FormSymbols.CompoundSlot028 != null) whatsThisHelpArgs = FormSymbols.CompoundSlot028;
            else {
                // This log entry uses WhatsThisHelpId with CompoundSlot028. The
                // VirtualFormsWhatsThisHelp entry in BuildSecondaryRules uses a different symbol,
                // WhatsThisHelpSymbol, with CompoundSlot001, so the two lists are separate
                // objects.
                whatsThisHelpArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.WhatsThisHelpId, (Compound)Compound.nil);
                FormSymbols.CompoundSlot028 = whatsThisHelpArgs;
            }
            Flowable whatsThisHelpRule = whatsThisHelpListStar.apply(((Sexp)whatsThisHelpName).crossCons(whatsThisHelpLog.apply(whatsThisHelpArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // MatrixSelector indices 0 and 1 are bound here to ZOrder and the MDI Arrange key.
            // Indices 2 and 3 are created inline in the final call, for IsMdiContainer and
            // ActiveForm.
            Flowable zOrderRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbFormZOrder).crossCons(((Sexp)new MatrixSelector(0, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable mdiArrangeRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbMdiFormArrange).crossCons(((Sexp)new MatrixSelector(1, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable mdiBackColorListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp mdiBackColorName = FormSymbols.VbMdiFormBackColor;
            Flowable mdiBackColorLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound mdiBackColorArgs;
            // The MdiBackColor list is only prepared here. Its entry is assembled inside the final
            // call, where it is the receiver at the head of the inline part of the chain.
            if ((object)FormSymbols.CompoundSlot012 != null) mdiBackColorArgs = FormSymbols.CompoundSlot012;
            else {
                mdiBackColorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.BackColorSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot012 = mdiBackColorArgs;
            }
            // Registers every entry in one call. The nested crossCons calls build a single list:
            // MapsTable first, then the named entries in source order, then MdiBackColor,
            // IsMdiContainer and ActiveForm built inline. The list from BuildSecondaryRules is
            // passed as the tail of the last cell, so its entries become further elements rather
            // than one nested sublist. C# evaluates receivers before arguments, so the three
            // inline entries are built before BuildSecondaryRules runs. forceAllSolutions then
            // drives the call to completion.
            includeValues.apply(mapsTable.crossCons(activeControlRule.crossCons(arrangeRule.crossCons(autoRedrawRule.crossCons(autoScaleRule.crossCons(borderStyleRule.crossCons(clsRule.crossCons(controlBoxRule.crossCons(countRule.crossCons(controlsRule.crossCons(fsBorderStyleRule.crossCons(helpContextRule.crossCons(hideRule.crossCons(iconRule.crossCons(keyPreviewRule.crossCons(maxButtonRule.crossCons(mdiChildRule.crossCons(minButtonRule.crossCons(moveableRule.crossCons(negotiateMenusRule.crossCons(paintPictureRule.crossCons(paletteRule.crossCons(paletteModeRule.crossCons(pictureRule.crossCons(pointRule.crossCons(popupMenuRule.crossCons(printFormRule.crossCons(printRule.crossCons(pSetRule.crossCons(scrollBarsRule.crossCons(showRule.crossCons(showInTaskbarRule.crossCons(lockControlsRule.crossCons(startUpPositionRule.crossCons(setFocusRule.crossCons(tagRule.crossCons(textHeightRule.crossCons(textWidthRule.crossCons(toolTipTextRule.crossCons(validateControlsRule.crossCons(whatsThisButtonRule.crossCons(whatsThisHelpRule.crossCons(zOrderRule.crossCons(mdiArrangeRule.crossCons(mdiBackColorListStar.apply(((Sexp)mdiBackColorName).crossCons(mdiBackColorLog.apply(mdiBackColorArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbMdiFormIsMdiContainer).crossCons(((Sexp)new MatrixSelector(2, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbMdiFormActiveForm).crossCons(((Sexp)new MatrixSelector(3, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals).crossCons(BuildSecondaryRules(env, globals)))))))))))))))))))))))))))))))))))))))))))))))), ((Flowable)null), globals).forceAllSolutions();
            // Returns the constant 1 whenever control reaches this line. This method does not turn
            // failures inside the runtime calls into another code.
            return 1;
        }
        /// <summary>
        /// Builds the tail of the table list: sixteen entries for MDI form, extender and
        /// VirtualForms keys, in the same shapes initialize uses, ending in nil. It registers
        /// nothing itself. Its result is registered only because initialize passes it as the
        /// innermost argument of the final call. It does write FormSymbols slots that are still
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondaryRules(Environment env, Globals globals) {
            // RowSelector indices 0 to 3 go to AutoShowChildren, MdiExtendActiveForm,
            // MdiExtendExForms and ExFormsCount.
            Flowable autoShowChildrenRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VbMdiFormAutoShowChildren).crossCons(((Sexp)new RowSelector(0, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable negotiateToolbarsListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp negotiateToolbarsName = FormSymbols.VbMdiFormNegotiateToolbars;
            Flowable negotiateToolbarsLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound negotiateToolbarsArgs;
            // Slot 007 pairs with NegotiateToolbarsSymbol. Each slot is read and written with only
            // one symbol, which is what lets the cached list stand for that symbol on every later
            // run.
            if ((object)FormSymbols.CompoundSlot007 != null) negotiateToolbarsArgs = FormSymbols.CompoundSlot007;
            else {
                negotiateToolbarsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.NegotiateToolbarsSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot007 = negotiateToolbarsArgs;
            }
            Flowable negotiateToolbarsRule = negotiateToolbarsListStar.apply(((Sexp)negotiateToolbarsName).crossCons(negotiateToolbarsLog.apply(negotiateToolbarsArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable mdiPictureListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp mdiPictureName = FormSymbols.VbMdiFormPicture;
            Flowable mdiPictureLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound mdiPictureArgs;
            if ((object)FormSymbols.CompoundSlot066 != null) mdiPictureArgs = FormSymbols.CompoundSlot066;
            else {
                // The MDI Picture key logs PictureSymbol through CompoundSlot066. The
                // VbFormPicture key in initialize uses RuleClosure 3 and no slot.
                mdiPictureArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.PictureSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot066 = mdiPictureArgs;
            }
            Flowable mdiPictureRule = mdiPictureListStar.apply(((Sexp)mdiPictureName).crossCons(mdiPictureLog.apply(mdiPictureArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable mdiScrollBarsListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp mdiScrollBarsName = FormSymbols.VbMdiFormScrollBars;
            Flowable mdiScrollBarsLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound mdiScrollBarsArgs;
            if ((object)FormSymbols.CompoundSlot006 != null) mdiScrollBarsArgs = FormSymbols.CompoundSlot006;
            else {
                mdiScrollBarsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.ScrollBarsSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot006 = mdiScrollBarsArgs;
            }
            Flowable mdiScrollBarsRule = mdiScrollBarsListStar.apply(((Sexp)mdiScrollBarsName).crossCons(mdiScrollBarsLog.apply(mdiScrollBarsArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable extendActiveFormRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.MdiExtendActiveForm).crossCons(((Sexp)new RowSelector(1, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable extendExFormsRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.MdiExtendExForms).crossCons(((Sexp)new RowSelector(2, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable exFormsCountRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.ExFormsCount).crossCons(((Sexp)new RowSelector(3, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // DispatchClosure indices 0 to 3 go to ExFormsItem, VirtualFormsCount,
            // VirtualFormsPopupMenu and VirtualFormsPrintForm.
            Flowable exFormsItemRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.ExFormsItem).crossCons(((Sexp)new DispatchClosure(0, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable virtualBorderStyleListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp virtualBorderStyleName = FormSymbols.VirtualFormsBorderStyle;
            Flowable virtualBorderStyleOptions = env.lookupVariable(SymbolRegistry.StandardFieldOptions);
            Compound virtualBorderStyleArgs;
            // BorderStyleSymbol is cached in CompoundSlot088 and used only at this entry. The
            // VbFormBorderStyle key in initialize takes QueryClosure 2 instead of an options call.
            if ((object)FormSymbols.CompoundSlot088 != null) virtualBorderStyleArgs = FormSymbols.CompoundSlot088;
            else {
                virtualBorderStyleArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.BorderStyleSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot088 = virtualBorderStyleArgs;
            }
            Flowable virtualBorderStyleRule = virtualBorderStyleListStar.apply(((Sexp)virtualBorderStyleName).crossCons(virtualBorderStyleOptions.apply(virtualBorderStyleArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable virtualControlBoxListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp virtualControlBoxName = FormSymbols.VirtualFormsControlBox;
            Flowable virtualControlBoxOptions = env.lookupVariable(SymbolRegistry.StandardFieldOptions);
            Compound virtualControlBoxArgs;
            // This reads the slot that initialize's ControlBox entry fills. When called from
            // initialize, this branch finds the slot set and reuses that list. When called on its
            // own with the slot empty, it creates and stores the list itself.
            if ((object)FormSymbols.CompoundSlot091 != null) virtualControlBoxArgs = FormSymbols.CompoundSlot091;
            else {
                virtualControlBoxArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.ControlBoxSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot091 = virtualControlBoxArgs;
            }
            Flowable virtualControlBoxRule = virtualControlBoxListStar.apply(((Sexp)virtualControlBoxName).crossCons(virtualControlBoxOptions.apply(virtualControlBoxArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable virtualCountRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VirtualFormsCount).crossCons(((Sexp)new DispatchClosure(1, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // Rebuilds the two-element MaximizeBoxSymbol and Boolean list used by initialize's
            // MaxButton entry, again without a cache. Boolean is called once more and a new list
            // is passed.
            Flowable virtualMaxButtonRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VirtualFormsMaxButton).crossCons(env.lookupVariable(SymbolRegistry.StandardFieldOptions).apply(((Sexp)FormSymbols.MaximizeBoxSymbol).crossCons(env.lookupVariable(SymbolRegistry.Boolean).apply(((Compound)Compound.nil), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable virtualMinButtonListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp virtualMinButtonName = FormSymbols.VirtualFormsMinButton;
            Flowable virtualMinButtonOptions = env.lookupVariable(SymbolRegistry.StandardFieldOptions);
            Compound virtualMinButtonArgs;
            // Shares CompoundSlot073 with initialize's MinButton entry. Both sites store a list
            // holding only MinimizeBoxSymbol, so the shared object has the same content whichever
            // site fills it.
            if ((object)FormSymbols.CompoundSlot073 != null) virtualMinButtonArgs = FormSymbols.CompoundSlot073;
            else {
                virtualMinButtonArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.MinimizeBoxSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot073 = virtualMinButtonArgs;
            }
            Flowable virtualMinButtonRule = virtualMinButtonListStar.apply(((Sexp)virtualMinButtonName).crossCons(virtualMinButtonOptions.apply(virtualMinButtonArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable virtualPopupMenuRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VirtualFormsPopupMenu).crossCons(((Sexp)new DispatchClosure(2, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable virtualPrintFormRule = env.lookupVariable(SymbolRegistry.ListStar).apply(((Sexp)FormSymbols.VirtualFormsPrintForm).crossCons(((Sexp)new DispatchClosure(3, env, globals)).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            Flowable virtualWhatsThisHelpListStar = env.lookupVariable(SymbolRegistry.ListStar);
            Sexp virtualWhatsThisHelpName = FormSymbols.VirtualFormsWhatsThisHelp;
            Flowable virtualWhatsThisHelpLog = env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc);
            Compound virtualWhatsThisHelpArgs;
            if ((object)FormSymbols.CompoundSlot001 != null) virtualWhatsThisHelpArgs = FormSymbols.CompoundSlot001;
            else {
                virtualWhatsThisHelpArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)FormSymbols.WhatsThisHelpSymbol, (Compound)Compound.nil);
                FormSymbols.CompoundSlot001 = virtualWhatsThisHelpArgs;
            }
            Flowable virtualWhatsThisHelpRule = virtualWhatsThisHelpListStar.apply(((Sexp)virtualWhatsThisHelpName).crossCons(virtualWhatsThisHelpLog.apply(virtualWhatsThisHelpArgs, ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
            // The crossCons nesting yields the entries in declaration order, followed by nil. In
            // initialize's final list, the first element after the ActiveForm entry is therefore
            // the AutoShowChildren entry, and the VirtualFormsWhatsThisHelp entry comes last.
            return autoShowChildrenRule.crossCons(negotiateToolbarsRule.crossCons(mdiPictureRule.crossCons(mdiScrollBarsRule.crossCons(extendActiveFormRule.crossCons(extendExFormsRule.crossCons(exFormsCountRule.crossCons(exFormsItemRule.crossCons(virtualBorderStyleRule.crossCons(virtualControlBoxRule.crossCons(virtualCountRule.crossCons(virtualMaxButtonRule.crossCons(virtualMinButtonRule.crossCons(virtualPopupMenuRule.crossCons(virtualPrintFormRule.crossCons(virtualWhatsThisHelpRule.crossCons(((Flowable)Compound.nil)))))))))))))))));
        }
        /// <summary>
        /// Binds variables that initialize depends on and returns a value for initialize to force.
        /// Among the forceAllSolutions calls on Compound.nil sit three definitions, and each
        /// defineVariable result is forced too. DeffIdentation is bound to FormSymbols.EmptyString.
        /// EvalDepthFirst is defined twice in a row, first to ArgumentFlow 0, then to ArgumentFlow
        /// 1. Which binding later lookups see depends on how defineVariable treats a repeated name,
        /// so their order matters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBuiltins(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.DeffIdentation, ((Flowable)FormSymbols.EmptyString))).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.EvalDepthFirst, ((Flowable)new ArgumentFlow(0, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.EvalDepthFirst, ((Flowable)new ArgumentFlow(1, env, globals)))).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            // Segment is looked up only after the definitions above and is applied to an empty
            // argument list. initialize calls forceAllSolutions on this result right away.
            return env.lookupVariable(SymbolRegistry.Segment).apply(((Compound)Compound.nil), ((Flowable)null), globals);
        }
    }
}
