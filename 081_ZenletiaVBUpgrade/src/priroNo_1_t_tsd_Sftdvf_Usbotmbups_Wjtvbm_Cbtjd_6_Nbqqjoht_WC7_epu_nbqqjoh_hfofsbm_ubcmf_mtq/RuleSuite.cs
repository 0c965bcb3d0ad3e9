/*
 * Builds a table that pairs names from VbRuntimeNames with translation rules and hands it to a
 * function held in the interpreter environment. initialize first runs DefineBuiltins and forces
 * its result. It then assembles the entries in two halves: its own array, followed by the list
 * that BuildClauses returns. Each entry comes from MappingEntry, which pairs a name with a rule
 * closure, or from OptionEntry, which pairs a name with the result of calling an options function
 * on a one-element argument list. That argument list is cached in a static field of
 * VbRuntimeNames. The joined list, with the maps table put in front, is passed to the
 * environment's IncludeValuesInTable function.
 */
using System;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KablokEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
using LogicQueryClosure = Zenletia.VBUpgrade.Closures7.LogicQueryClosure;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{

    #region KablokTranslated
    /// <summary>
    /// RuleSuite declares no instance fields of its own. Everything it builds lives in env, globals
    /// or the static PendingCompound fields of VbRuntimeNames.
    /// </summary>
    [Serializable]
    
    public class RuleSuite : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Runs the whole build in a fixed order: builtins are defined and forced, two variables
        /// are looked up, the entries are built and joined, and then IncludeValuesInTable is called
        /// once. The return value is the constant 1, whatever the table holds.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
        {DefineBuiltins(env,globals).forceAllSolutions();
         // Both values are read from env rather than from globals. includeValues is applied as a
         // function below, and mapsTable is passed to it as the first argument.
         Flowable includeValues = env.lookupVariable(SymbolCatalog.IncludeValuesInTable);
         Flowable mapsTable = env.lookupVariable(SymbolCatalog.MapsTable);
         // Rows keep this array order in the final list. Each closure is built from an integer
         // together with env and globals, and rows that share a closure type differ only by that
         // integer; for example, SelectorGoal 0 to 3 covers the four clipboard members. In
         // OptionEntry rows, the ?? assignment builds the one-element argument list on first use
         // and reuses the stored Compound on later runs. The VbDirListBoxPath row is built inline
         // because its options call takes two arguments: Path, and the result of calling
         // StringType with no arguments. That list is rebuilt on every call instead of being
         // cached.
         Flowable[] entries = new Flowable[]
         {
             MappingEntry(env, globals, VbRuntimeNames.VbClipboard, (Sexp)new PairGoal(3, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbClipboardGetData, (Sexp)new SelectorGoal(0, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbClipboardGetFormat, (Sexp)new SelectorGoal(1, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbClipboardGetText, (Sexp)new SelectorGoal(2, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbClipboardSetData, (Sexp)new SelectorGoal(3, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbaCollectionRemove, (Sexp)new MappingRuleClosure(0, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbaCollectionItem, (Sexp)new MappingRuleClosure(1, env, globals)),
             OptionEntry(env, globals, VbRuntimeNames.VbaCollectionNewEnum, env.lookupVariable(SymbolCatalog.StandardFunOptions),
                 VbRuntimeNames.PendingCompound95 ?? (VbRuntimeNames.PendingCompound95 = Single((Sexp)VbRuntimeNames.GetEnumerator))),
             MappingEntry(env, globals, VbRuntimeNames.VbDirListBoxAppearance, (Sexp)new MappingRuleClosure(2, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbDirListBoxList, (Sexp)new MappingRuleClosure(5, env, globals)),
             OptionEntry(env, globals, VbRuntimeNames.VbDirListBoxListCount, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound87 ?? (VbRuntimeNames.PendingCompound87 = Single((Sexp)VbRuntimeNames.DirListCount))),
             OptionEntry(env, globals, VbRuntimeNames.VbDirListBoxListIndex, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound86 ?? (VbRuntimeNames.PendingCompound86 = Single((Sexp)VbRuntimeNames.DirListIndex))),
             env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbRuntimeNames.VbDirListBoxPath).crossCons(env.lookupVariable(SymbolCatalog.StandardFieldOptions).apply(((Sexp)VbRuntimeNames.Path).crossCons(env.lookupVariable(SymbolCatalog.StringType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals),
             OptionEntry(env, globals, VbRuntimeNames.VbDriveListBoxTopIndex, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound85 ?? (VbRuntimeNames.PendingCompound85 = Single((Sexp)VbRuntimeNames.TopIndex))),
             OptionEntry(env, globals, VbRuntimeNames.VbDriveListBoxDrive, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound84 ?? (VbRuntimeNames.PendingCompound84 = Single((Sexp)VbRuntimeNames.Drive))),
             MappingEntry(env, globals, VbRuntimeNames.VbDriveListBoxList, (Sexp)new RuleClosure2(0, env, globals)),
             OptionEntry(env, globals, VbRuntimeNames.VbaErrObjectClear, env.lookupVariable(SymbolCatalog.StandardSubOptions),
                 VbRuntimeNames.PendingCompound105 ?? (VbRuntimeNames.PendingCompound105 = Single((Sexp)VbRuntimeNames.Clear))),
             MappingEntry(env, globals, VbRuntimeNames.VbaErrObjectDescription, (Sexp)new RuleClosure2(1, env, globals)),
             OptionEntry(env, globals, VbRuntimeNames.VbaErrObjectHelpContext, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound81 ?? (VbRuntimeNames.PendingCompound81 = Single((Sexp)VbRuntimeNames.HelpContext))),
             OptionEntry(env, globals, VbRuntimeNames.VbaErrObjectHelpFile, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound80 ?? (VbRuntimeNames.PendingCompound80 = Single((Sexp)VbRuntimeNames.HelpFile))),
             OptionEntry(env, globals, VbRuntimeNames.VbaErrObjectLastDllError, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound79 ?? (VbRuntimeNames.PendingCompound79 = Single((Sexp)VbRuntimeNames.LastDllError))),
             MappingEntry(env, globals, VbRuntimeNames.VbaErrObjectNumber, (Sexp)new RuleClosure2(2, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbaErrObjectRaise, (Sexp)new RuleClosure2(3, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbaErrObjectSource, (Sexp)new IndexGoal(0, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbFileListBoxAppearance, (Sexp)new IndexGoal(1, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbFileListBoxPath, (Sexp)new IndexGoal(4, env, globals)),
             OptionEntry(env, globals, VbRuntimeNames.VbFileListBoxArchive, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound73 ?? (VbRuntimeNames.PendingCompound73 = Single((Sexp)VbRuntimeNames.Archive))),
             OptionEntry(env, globals, VbRuntimeNames.VbFileListBoxFileName, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound72 ?? (VbRuntimeNames.PendingCompound72 = Single((Sexp)VbRuntimeNames.FileName))),
             MappingEntry(env, globals, VbRuntimeNames.VbFileListBoxList, (Sexp)new QueryClosure(0, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbFileListBoxSelected, (Sexp)new QueryClosure(1, env, globals)),
             OptionEntry(env, globals, VbRuntimeNames.VbFileListBoxReadOnly, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound70 ?? (VbRuntimeNames.PendingCompound70 = Single((Sexp)VbRuntimeNames.ReadOnly))),
             OptionEntry(env, globals, VbRuntimeNames.FrameMousePointer, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound69 ?? (VbRuntimeNames.PendingCompound69 = Single((Sexp)VbRuntimeNames.Cursor))),
             OptionEntry(env, globals, VbRuntimeNames.VbFrameRefresh, env.lookupVariable(SymbolCatalog.StandardSubOptions),
                 VbRuntimeNames.PendingCompound68 ?? (VbRuntimeNames.PendingCompound68 = Single((Sexp)VbRuntimeNames.Refresh))),
             MappingEntry(env, globals, VbRuntimeNames.StdoleFontEventsFontChanged, (Sexp)new QueryClosure(2, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.StdoleFontEventsDispFontChanged, (Sexp)new QueryClosure(4, env, globals)),
             OptionEntry(env, globals, VbRuntimeNames.StdoleFontWeight, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound53 ?? (VbRuntimeNames.PendingCompound53 = Single((Sexp)VbRuntimeNames.StdoleFontWeightLabel)))
         };
         // This is the last row of the first half. Its cons cell takes the whole BuildClauses list
         // as its tail, so the two halves form one list with no nil between them.
         Flowable table = OptionEntry(env, globals, VbRuntimeNames.VirtualFormsAdd, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
             VbRuntimeNames.PendingCompound52 ?? (VbRuntimeNames.PendingCompound52 = Single((Sexp)VbRuntimeNames.FormsAddForms))).crossCons(BuildClauses(env, globals));
         // Prepends rows from the last array slot to the first so the list keeps array order. With
         // entries [a, b] and tail t, index 1 gives (b . t) and index 0 gives (a b . t). Looping
         // forward would reverse the rows.
         for (int index = entries.Length - 1; index >= 0; index--)
             table = entries[index].crossCons(table);
         // mapsTable is consed onto the front, so the argument list is the maps table followed by
         // every row from both halves. forceAllSolutions drives the call to completion before
         // initialize returns.
         includeValues.apply(mapsTable.crossCons(table), (Flowable)null, globals).forceAllSolutions();
         // The result carries no information about the table; callers get 1 on every path that
         // reaches here.
         return 1;
        }
        /// <summary>
        /// Builds the second half of the table as a proper list ending in nil, using the same two
        /// row builders. It writes no state except the cached argument lists, so calling it again
        /// reuses those Compounds and builds fresh rows around them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         // PendingCompound46 appears twice, for the horizontal and the vertical SmallChange rows.
         // The first use creates it, and the second finds it set and reuses the same Compound. The
         // VbLabelUseMnemonic row is built inline because its options function,
         // StandardFieldOptionsRemoveInWebgui, is given a second argument: the result of
         // BooleanType called with an empty list. That list is not cached.
         Flowable[] entries = new Flowable[]
         {
             MappingEntry(env, globals, VbRuntimeNames.VbHScrollBarMin, (Sexp)new LogicQueryClosure(0, env, globals)),
             OptionEntry(env, globals, VbRuntimeNames.VbHScrollBarSmallChange, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound46 ?? (VbRuntimeNames.PendingCompound46 = Single((Sexp)VbRuntimeNames.SmallChange))),
             MappingEntry(env, globals, VbRuntimeNames.VbHScrollBarValue, (Sexp)new LogicQueryClosure(1, env, globals)),
             OptionEntry(env, globals, VbRuntimeNames.VbVScrollBarMin, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound47 ?? (VbRuntimeNames.PendingCompound47 = Single((Sexp)VbRuntimeNames.Minimum))),
             OptionEntry(env, globals, VbRuntimeNames.VbVScrollBarSmallChange, env.lookupVariable(SymbolCatalog.StandardFieldOptions),
                 VbRuntimeNames.PendingCompound46 ?? (VbRuntimeNames.PendingCompound46 = Single((Sexp)VbRuntimeNames.SmallChange))),
             MappingEntry(env, globals, VbRuntimeNames.VbVScrollBarValue, (Sexp)new LogicQueryClosure(2, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbImageStretch, (Sexp)new LogicQueryClosure(3, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLabelCorrectFlatStyle, (Sexp)new RuleClosure(0, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLabelAutoSize, (Sexp)new RuleClosure(1, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLabelAlignment, (Sexp)new RuleClosure(2, env, globals)),
             OptionEntry(env, globals, VbRuntimeNames.VbLabelBackStyle, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound31 ?? (VbRuntimeNames.PendingCompound31 = Single((Sexp)VbRuntimeNames.BackStyle))),
             env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbRuntimeNames.VbLabelUseMnemonic).crossCons(env.lookupVariable(SymbolCatalog.StandardFieldOptionsRemoveInWebgui).apply(((Sexp)VbRuntimeNames.UseMnemonic).crossCons(env.lookupVariable(SymbolCatalog.BooleanType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals),
             OptionEntry(env, globals, VbRuntimeNames.VbLabelWordWrap, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound30 ?? (VbRuntimeNames.PendingCompound30 = Single((Sexp)VbRuntimeNames.WordWrap))),
             MappingEntry(env, globals, VbRuntimeNames.VbLineDefault, (Sexp)new RuleClosure(3, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineAddItem, (Sexp)new TagGoal(0, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineBorderColor, (Sexp)new TagGoal(1, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineBorderStyle, (Sexp)new TagGoal(2, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineBorderWidth, (Sexp)new TagGoal(3, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineClear, (Sexp)new PatternMatchClosure(0, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineHeight, (Sexp)new PatternMatchClosure(1, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineIndex, (Sexp)new PatternMatchClosure(2, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineRemoveItem, (Sexp)new PatternMatchClosure(3, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineWidth, (Sexp)new PatternRuleClosure(0, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineVisible, (Sexp)new PatternRuleClosure(1, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineX1, (Sexp)new PatternRuleClosure(2, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineY1, (Sexp)new PatternRuleClosure(3, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineX2, (Sexp)new ExpansionClosure(0, env, globals)),
             MappingEntry(env, globals, VbRuntimeNames.VbLineY2, (Sexp)new ExpansionClosure(1, env, globals)),
             OptionEntry(env, globals, VbRuntimeNames.VbUserDocumentHyperlink, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound17 ?? (VbRuntimeNames.PendingCompound17 = Single((Sexp)VbRuntimeNames.UserDocumentHyperlink))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunContainedControlsCount, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound16 ?? (VbRuntimeNames.PendingCompound16 = Single((Sexp)VbRuntimeNames.ContainedControlsCount))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunContainedControlsItem, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound15 ?? (VbRuntimeNames.PendingCompound15 = Single((Sexp)VbRuntimeNames.ContainedControlsItem))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunDataBindingsCount, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound14 ?? (VbRuntimeNames.PendingCompound14 = Single((Sexp)VbRuntimeNames.DataBindingsCount))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunDataBindingsItem, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound13 ?? (VbRuntimeNames.PendingCompound13 = Single((Sexp)VbRuntimeNames.DataBindingsItem))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunDataMembersAdd, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound12 ?? (VbRuntimeNames.PendingCompound12 = Single((Sexp)VbRuntimeNames.DataMembersAdd))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunDataMembersClear, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound11 ?? (VbRuntimeNames.PendingCompound11 = Single((Sexp)VbRuntimeNames.DataMembersClear))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunDataMembersCount, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound10 ?? (VbRuntimeNames.PendingCompound10 = Single((Sexp)VbRuntimeNames.DataMembersCount))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunDataMembersItem, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound09 ?? (VbRuntimeNames.PendingCompound09 = Single((Sexp)VbRuntimeNames.DataMembersItem))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunDataMembersRemove, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound08 ?? (VbRuntimeNames.PendingCompound08 = Single((Sexp)VbRuntimeNames.DataMembersRemove))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunEventInfoEventParameters, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound07 ?? (VbRuntimeNames.PendingCompound07 = Single((Sexp)VbRuntimeNames.EventInfoEventParameters))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunEventInfoName, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound06 ?? (VbRuntimeNames.PendingCompound06 = Single((Sexp)VbRuntimeNames.EventInfoName))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunHyperlinkGoBack, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound05 ?? (VbRuntimeNames.PendingCompound05 = Single((Sexp)VbRuntimeNames.HyperlinkGoBack))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunHyperlinkGoForward, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound04 ?? (VbRuntimeNames.PendingCompound04 = Single((Sexp)VbRuntimeNames.HyperlinkGoForward))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunHyperlinkNavigateTo, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound03 ?? (VbRuntimeNames.PendingCompound03 = Single((Sexp)VbRuntimeNames.HyperlinkNavigateTo))),
             OptionEntry(env, globals, VbRuntimeNames.VbrunSelectedControlsCount, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
                 VbRuntimeNames.PendingCompound02 ?? (VbRuntimeNames.PendingCompound02 = Single((Sexp)VbRuntimeNames.SelectedControlsCount)))
         };
         // The final row is consed onto nil, which ends the list that initialize later extends
         // with its own rows at the front.
         Flowable clauses = OptionEntry(env, globals, VbRuntimeNames.VbrunSelectedControlsItem, env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc),
             VbRuntimeNames.PendingCompound01 ?? (VbRuntimeNames.PendingCompound01 = Single((Sexp)VbRuntimeNames.SelectedControlsItem))).crossCons((Flowable)Compound.nil);
         // Same back-to-front prepend as in initialize, so the returned list keeps array order
         // with the SelectedControlsItem row last.
         for (int index = entries.Length - 1; index >= 0; index--)
             clauses = entries[index].crossCons(clauses);
         // Returns the head of the list, whose first element is the VbHScrollBarMin row.
         return clauses;
        }
        /// <summary>
        /// Defines variables in env and forces each definition immediately, so the bindings are
        /// made one after another in the listed order. DeffIdentation gets the EmptyString value
        /// from VbRuntimeNames, and EvalDepthFirst is given PairGoal closures built with env and
        /// globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBuiltins(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         ((Sexp)env.defineVariable(SymbolCatalog.DeffIdentation, (Flowable)VbRuntimeNames.EmptyString)).forceAllSolutions();
         ((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirst, (Flowable)new PairGoal(0, env, globals))).forceAllSolutions();
         ((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirst, (Flowable)new PairGoal(1, env, globals))).forceAllSolutions();
         // Segment is called with an empty argument list, and its result is not forced here.
         // initialize calls forceAllSolutions on it before it looks up any other variable.
         return env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
        }
        /// <summary>
        /// Puts name and rule into the two-element argument list (name rule) and applies ListStar
        /// from env to it. The rule closure is passed in as a value and is not called here.
        /// </summary>
        private static Flowable MappingEntry(KablokEnvironment env, Globals globals, StringAtom name, Sexp rule)
        {
         return env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)name).crossCons(rule.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }
        /// <summary>
        /// Unlike MappingEntry, the second element is computed. options is called on arguments
        /// first, and its result becomes the value paired with name. Every call in this class
        /// passes a one-element list made by Single.
        /// </summary>
        private static Flowable OptionEntry(KablokEnvironment env, Globals globals, StringAtom name, Flowable options, Compound arguments)
        {
         // ListStar is looked up on every call rather than stored, so the class keeps no reference
         // to it between rows.
         Flowable listStar = env.lookupVariable(SymbolCatalog.ListStar);
         // The options call and the ListStar call both pass null as the second argument and
         // globals as the third, as every apply in this class does.
         return listStar.apply(((Sexp)name).crossCons(options.apply(arguments, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }
        /// <summary>
        /// Wraps one element in a Compound whose tail is nil, giving a one-element list such as
        /// (Clear) for the VbaErrObjectClear row.
        /// </summary>
        private static Compound Single(Sexp element)
        {
         return new Compound(element, (Compound)Compound.nil);
        }
        /// <summary>
        /// The constructor does nothing. No table exists until initialize is called with an
        /// environment and globals.
        /// </summary>
        public RuleSuite()
        {
        }
    }

    #endregion
}
