/*
 * Holds a fixed table of parser atoms: text naming grid-control types, enum members, properties,
 * methods and dotted member paths, plus a few integers and two characters, alongside 149 slots for
 * compound expressions. Every member is static, so callers read them through the type name and
 * share a single copy. Nothing here computes anything, so the values are used only where other
 * code reads them. The atom initializers run in declaration order as part of type initialization,
 * before the first read of any static field. The compound slots have no initializer and read as
 * null until assigned.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// The attribute makes instances serializable, but static fields are never part of serialized
    /// state and the class declares no instance fields, so a serialized instance carries no data;
    /// the table is rebuilt by type initialization in each process, not restored from a stream.
    /// </summary>
    [Serializable]
    public class UpgradeMappings
    {
        /// <summary>
        /// The object holds no state, since every member of the class is static; code that builds
        /// one gets nothing it could not already read through the type name.
        /// </summary>
        public UpgradeMappings()
        {
        }

        /// <summary>
        /// These slots are declared without initializers, so each starts as null and stays null
        /// until some code assigns it; anything that walks them has to handle null entries. The
        /// fields are public and not readonly, so one assignment replaces the value seen by every
        /// reader.
        /// </summary>
        public static Compound MappingRule001;
        public static Compound MappingRule002;
        public static Compound MappingRule003;
        public static Compound MappingRule004;
        public static Compound MappingRule005;
        public static Compound MappingRule006;
        public static Compound MappingRule007;
        public static Compound MappingRule008;
        public static Compound MappingRule009;
        public static Compound MappingRule010;
        public static Compound MappingRule011;
        public static Compound MappingRule012;
        public static Compound MappingRule013;
        public static Compound MappingRule014;
        public static Compound MappingRule015;
        public static Compound MappingRule016;
        public static Compound MappingRule017;
        public static Compound MappingRule018;
        public static Compound MappingRule019;
        public static Compound MappingRule020;
        public static Compound MappingRule021;
        public static Compound MappingRule022;
        public static Compound MappingRule023;
        public static Compound MappingRule024;
        public static Compound MappingRule025;
        public static Compound MappingRule026;
        public static Compound MappingRule027;
        public static Compound MappingRule028;
        public static Compound MappingRule029;
        public static Compound MappingRule030;
        public static Compound MappingRule031;
        public static Compound MappingRule032;
        public static Compound MappingRule033;
        public static Compound MappingRule034;
        public static Compound MappingRule035;
        public static Compound MappingRule036;
        public static Compound MappingRule037;
        public static Compound MappingRule038;
        public static Compound MappingRule039;
        public static Compound MappingRule040;
        public static Compound MappingRule041;
        public static Compound MappingRule042;
        public static Compound MappingRule043;
        public static Compound MappingRule044;
        public static Compound MappingRule045;
        public static Compound MappingRule046;
        public static Compound MappingRule047;
        public static Compound MappingRule048;
        public static Compound MappingRule049;
        public static Compound MappingRule050;
        public static Compound MappingRule051;
        public static Compound MappingRule052;
        public static Compound MappingRule053;
        public static Compound MappingRule054;
        public static Compound MappingRule055;
        public static Compound MappingRule056;
        public static Compound MappingRule057;
        public static Compound MappingRule058;
        public static Compound MappingRule059;
        public static Compound MappingRule060;
        public static Compound MappingRule061;
        public static Compound MappingRule062;
        public static Compound MappingRule063;
        public static Compound MappingRule064;
        public static Compound MappingRule065;
        public static Compound MappingRule066;
        public static Compound MappingRule067;
        public static Compound MappingRule068;
        public static Compound MappingRule069;
        public static Compound MappingRule070;
        public static Compound MappingRule071;
        public static Compound MappingRule072;
        public static Compound MappingRule073;
        public static Compound MappingRule074;
        public static Compound MappingRule075;
        public static Compound MappingRule076;
        public static Compound MappingRule077;
        public static Compound MappingRule078;
        public static Compound MappingRule079;
        public static Compound MappingRule080;
        public static Compound MappingRule081;
        public static Compound MappingRule082;
        public static Compound MappingRule083;
        public static Compound MappingRule084;
        public static Compound MappingRule085;
        public static Compound MappingRule086;
        public static Compound MappingRule087;
        public static Compound MappingRule088;
        public static Compound MappingRule089;
        public static Compound MappingRule090;
        public static Compound MappingRule091;
        public static Compound MappingRule092;
        public static Compound MappingRule093;
        public static Compound MappingRule094;
        public static Compound MappingRule095;
        public static Compound MappingRule096;
        public static Compound MappingRule097;
        public static Compound MappingRule098;
        public static Compound MappingRule099;
        public static Compound MappingRule100;
        public static Compound MappingRule101;
        public static Compound MappingRule102;
        public static Compound MappingRule103;
        public static Compound MappingRule104;
        public static Compound MappingRule105;
        public static Compound MappingRule106;
        public static Compound MappingRule107;
        public static Compound MappingRule108;
        public static Compound MappingRule109;
        public static Compound MappingRule110;
        public static Compound MappingRule111;
        public static Compound MappingRule112;
        public static Compound MappingRule113;
        public static Compound MappingRule114;
        public static Compound MappingRule115;
        public static Compound MappingRule116;
        public static Compound MappingRule117;
        public static Compound MappingRule118;
        public static Compound MappingRule119;
        public static Compound MappingRule120;
        public static Compound MappingRule121;
        public static Compound MappingRule122;
        public static Compound MappingRule123;
        public static Compound MappingRule124;
        public static Compound MappingRule125;
        public static Compound MappingRule126;
        public static Compound MappingRule127;
        public static Compound MappingRule128;
        public static Compound MappingRule129;
        public static Compound MappingRule130;
        public static Compound MappingRule131;
        public static Compound MappingRule132;
        public static Compound MappingRule133;
        public static Compound MappingRule134;
        public static Compound MappingRule135;
        public static Compound MappingRule136;
        public static Compound MappingRule137;
        public static Compound MappingRule138;
        public static Compound MappingRule139;
        public static Compound MappingRule140;
        public static Compound MappingRule141;
        public static Compound MappingRule142;
        public static Compound MappingRule143;
        public static Compound MappingRule144;
        public static Compound MappingRule145;
        public static Compound MappingRule146;
        public static Compound MappingRule147;
        public static Compound MappingRule148;
        /// <summary>
        /// Numbering runs without gaps from 001 to 149, always three digits wide, so the names sort
        /// as strings in the same order they are declared.
        /// </summary>
        public static Compound MappingRule149;
        /// <summary>
        /// Enum members are stored as fully qualified dotted text, namespace and type included, so
        /// each is one string value rather than a path split into parts.
        /// </summary>
        public static StringAtom HAlignRightText = new StringAtom("Infragistics.Win.HAlign.Right");
        public static StringAtom HAlignLeftText = new StringAtom("Infragistics.Win.HAlign.Left");
        public static StringAtom HAlignCenterText = new StringAtom("Infragistics.Win.HAlign.Center");
        /// <summary>
        /// The enum type's own name is a separate atom from its three members, so code needing the
        /// type alone does not have to strip the last segment from a member such as the Right
        /// alignment.
        /// </summary>
        public static StringAtom HAlignTypeName = new StringAtom("Infragistics.Win.HAlign");
        /// <summary>
        /// Navigation method names are bare identifiers with no owner or parentheses, unlike the
        /// qualified enum members above.
        /// </summary>
        public static StringAtom MovePreviousText = new StringAtom("MovePrevious");
        public static StringAtom MoveNextText = new StringAtom("MoveNext");
        public static StringAtom MoveLastText = new StringAtom("MoveLast");
        public static StringAtom MoveFirstText = new StringAtom("MoveFirst");
        public static StringAtom CellsText = new StringAtom("Cells");
        public static StringAtom AddNewText = new StringAtom("AddNew");
        /// <summary>
        /// The row type name is fully qualified, while tmpRow, the atom after Visible's neighbour
        /// above, is a short identifier held as its own atom.
        /// </summary>
        public static StringAtom UltraGridRowTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
        public static StringAtom TempRowText = new StringAtom("tmpRow");
        public static StringAtom VisibleText = new StringAtom("Visible");
        public static StringAtom NameProperty = new StringAtom("Name");
        /// <summary>
        /// Dotted member chains like this one are held whole, dot inside the string, so one atom
        /// covers two members; the same form recurs for colour, selected-rows, column-count and
        /// active-row-index paths.
        /// </summary>
        public static StringAtom HandleToInt32Path = new StringAtom("Handle.ToInt32");
        public static StringAtom FontProperty = new StringAtom("Font");
        /// <summary>
        /// Both colour paths start at DisplayLayout and carry three segments in one atom, which
        /// keeps them distinct from the bare ForeColor and BackColor atoms further down.
        /// </summary>
        public static StringAtom DisplayLayoutAppearanceForeColor = new StringAtom("DisplayLayout.Appearance.ForeColor");
        public static StringAtom DisplayLayoutAppearanceBackColor = new StringAtom("DisplayLayout.Appearance.BackColor");
        public static StringAtom UltraDropDownTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
        public static StringAtom UseExtractRowCountText = new StringAtom("UseExtractRowCount");
        public static StringAtom SelectedRowsPath = new StringAtom("Selected.Rows");
        public static StringAtom RebindText = new StringAtom("Rebind");
        /// <summary>
        /// The four combo actions follow the same order as the four navigation methods above,
        /// Previous, Next, Last, First, but each is a qualified enum member rather than a method
        /// name.
        /// </summary>
        public static StringAtom ComboActionPrevRowText = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
        public static StringAtom ComboActionNextRowText = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
        public static StringAtom ComboActionLastRowText = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
        public static StringAtom ComboActionFirstRowText = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
        /// <summary>
        /// Minimum and maximum item counts appear only as names; no numeric bound atom accompanies
        /// them.
        /// </summary>
        public static StringAtom MinDropDownItemsText = new StringAtom("MinDropDownItems");
        public static StringAtom MaxDropDownItemsText = new StringAtom("MaxDropDownItems");
        public static StringAtom IsItemInListText = new StringAtom("IsItemInList");
        /// <summary>
        /// Font settings use the FontData member under either the header override or the layout
        /// appearance, unlike the bare Font atom above, which has no path prefix.
        /// </summary>
        public static StringAtom OverrideHeaderAppearanceFontData = new StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
        public static StringAtom AppearanceFontData = new StringAtom("DisplayLayout.Appearance.FontData");
        public static StringAtom FieldSeparatorText = new StringAtom("FieldSeparator");
        /// <summary>
        /// The row colour paths come in four: plain and alternate rows, each with fore and back
        /// colour, every one running from DisplayLayout through Override.
        /// </summary>
        public static StringAtom OverrideRowAppearanceForeColor = new StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
        public static StringAtom OverrideRowAlternateAppearanceForeColor = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
        public static StringAtom OverrideRowAppearanceBackColor = new StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
        public static StringAtom OverrideRowAlternateAppearanceBackColor = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
        /// <summary>
        /// The reload member is a qualified enum name, kept apart from the bare Refresh method name
        /// that follows it.
        /// </summary>
        public static StringAtom RefreshRowReloadDataText = new StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
        public static StringAtom RefreshText = new StringAtom("Refresh");
        /// <summary>
        /// Leading underscores here and in the appearance-item and stock-props atoms are part of
        /// the stored text, so each differs from the same name written without one.
        /// </summary>
        public static StringAtom UltraGridBandFieldName = new StringAtom("_UltraGridBand");
        public static StringAtom ColHeadersVisibleText = new StringAtom("ColHeadersVisible");
        public static StringAtom ForeColorText = new StringAtom("ForeColor");
        public static StringAtom AppearanceText = new StringAtom("Appearance");
        public static StringAtom AppearanceTypeName = new StringAtom("Infragistics.Win.Appearance");
        public static StringAtom AppearanceItemFieldName = new StringAtom("_appearanceItem");
        public static StringAtom BackColorText = new StringAtom("BackColor");
        /// <summary>
        /// True and false settings are represented as full enum-member text, not as a boolean atom.
        /// </summary>
        public static StringAtom DefaultableBooleanFalseText = new StringAtom("Infragistics.Win.DefaultableBoolean.False");
        public static StringAtom DefaultableBooleanTrueText = new StringAtom("Infragistics.Win.DefaultableBoolean.True");
        public static StringAtom AllowNullText = new StringAtom("AllowNull");
        /// <summary>
        /// Of the five scrollbar members, only Automatic and Both are followed by an integer atom;
        /// Vertical, Horizontal and None have text only.
        /// </summary>
        public static StringAtom ScrollbarsAutomaticText = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
        /// <summary>
        /// The cast makes the argument a long, so the atom receives 4 as a 64-bit value.
        /// </summary>
        public static IntegerAtom ScrollbarsAutomaticValue = new IntegerAtom((long)4);
        public static StringAtom ScrollbarsBothText = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
        /// <summary>
        /// Built the same way with 3; nothing in the code links either integer to its text atom
        /// except their position next to each other.
        /// </summary>
        public static IntegerAtom ScrollbarsBothValue = new IntegerAtom((long)3);
        public static StringAtom ScrollbarsVerticalText = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
        public static StringAtom ScrollbarsHorizontalText = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
        public static StringAtom ScrollbarsNoneText = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
        public static StringAtom ScrollbarsText = new StringAtom("Scrollbars");
        /// <summary>
        /// Each style value is named in full, and the DropDownStyle property name is a separate
        /// atom, so the property is named once for both styles.
        /// </summary>
        public static StringAtom DropDownListStyleText = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
        public static StringAtom DropDownStyleText = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
        public static StringAtom DropDownStyleProperty = new StringAtom("DropDownStyle");
        /// <summary>
        /// The exclamation mark and the hyphen are part of the stored text, making this the only
        /// atom here that is not an identifier, a dotted path or a parenthesis fragment.
        /// </summary>
        public static StringAtom MatchCaseBangText = new StringAtom("match-case!");
        /// <summary>
        /// Closing and opening the drop-down are action members held by qualified name, and the
        /// PerformAction method name follows as its own atom.
        /// </summary>
        public static StringAtom CloseDropdownActionText = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
        public static StringAtom DropdownActionText = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
        public static StringAtom PerformActionText = new StringAtom("PerformAction");
        public static StringAtom DroppedDownText = new StringAtom("DroppedDown");
        public static StringAtom DropppedDownText = new StringAtom("DropppedDown");
        public static StringAtom UseExactRowCountText = new StringAtom("UseExactRowCount");
        public static StringAtom BevelColorFaceText = new StringAtom("BevelColorFace");
        public static StringAtom StockPropsFieldName = new StringAtom("_StockProps");
        public static StringAtom DoClickText = new StringAtom("DoClick");
        public static StringAtom DataFieldText = new StringAtom("DataField");
        public static StringAtom ListAutoValidateText = new StringAtom("ListAutoValidate");
        public static StringAtom PromptIncludeText = new StringAtom("PromptInclude");
        public static StringAtom MaskText = new StringAtom("Mask");
        public static StringAtom ListAutoPositionText = new StringAtom("ListAutoPosition");
        public static StringAtom GroupHeadersText = new StringAtom("GroupHeaders");
        public static StringAtom CountText = new StringAtom("Count");
        public static StringAtom ColumnsText = new StringAtom("Columns");
        /// <summary>
        /// The dotted Columns.Count here and the unbroken ColumnsCount further down are different
        /// strings, so they are never equal as values.
        /// </summary>
        public static StringAtom ColumnsCountPath = new StringAtom("Columns.Count");
        public static StringAtom BandsText = new StringAtom("Bands");
        public static StringAtom ActiveRowText = new StringAtom("ActiveRow");
        public static StringAtom ActiveRowIndexPath = new StringAtom("ActiveRow.Index");
        public static StringAtom OverrideAllowDeleteText = new StringAtom("DisplayLayout.Override.AllowDelete");
        public static StringAtom DefaultRowHeightText = new StringAtom("DefaultRowHeight");
        public static StringAtom OverrideText = new StringAtom("Override");
        public static StringAtom DisplayLayoutText = new StringAtom("DisplayLayout");
        public static StringAtom SelectionStartText = new StringAtom("SelectionStart");
        public static StringAtom SelectionLengthText = new StringAtom("SelectionLength");
        public static StringAtom OverrideAllowAddNewText = new StringAtom("DisplayLayout.Override.AllowAddNew");
        /// <summary>
        /// The small integers 2, 1, -1 and 0 each exist once as a shared atom built from a long, so
        /// every reader gets the same object rather than a new atom.
        /// </summary>
        public static IntegerAtom IntegerTwoValue = new IntegerAtom((long)2);
        public static StringAtom RecordsetText = new StringAtom("Recordset");
        public static StringAtom DataModeText = new StringAtom("DataMode");
        public static StringAtom DataFieldToDisplayText = new StringAtom("DataFieldToDisplay");
        public static StringAtom DisplayMemberText = new StringAtom("DisplayMember");
        public static StringAtom DataFieldListText = new StringAtom("DataFiledList");
        /// <summary>
        /// These two begin with a closing parenthesis and the atom after them ends with an opening
        /// one, so none of the three is a plain identifier; the bracket is part of each value.
        /// </summary>
        public static StringAtom NameClosingParenText = new StringAtom(")Name");
        public static StringAtom DataFieldClosingParenText = new StringAtom(")DataField");
        public static StringAtom ColumnsOpenParenText = new StringAtom("Columns(");
        public static IntegerAtom IntegerOneValue = new IntegerAtom((long)1);
        public static StringAtom ColumnsCountText = new StringAtom("ColumnsCount");
        public static StringAtom ValueMemberText = new StringAtom("ValueMember");
        /// <summary>
        /// The negation sits in parentheses inside the cast, so the atom receives the long -1.
        /// </summary>
        public static IntegerAtom IntegerNegativeOneValue = new IntegerAtom((long)(-1));
        public static IntegerAtom IntegerZeroValue = new IntegerAtom((long)0);
        public static StringAtom DropDownWidthText = new StringAtom("DropDownWidth");
        /// <summary>
        /// The escape denotes the lowercase letter t, held as a character atom rather than a
        /// one-letter string, next to a backslash character and the vbTab name.
        /// </summary>
        public static CharacterAtom TCharacterValue = new CharacterAtom('\u0074');
        /// <summary>
        /// The backslash is escaped in the literal, so the atom holds one backslash character, not
        /// two.
        /// </summary>
        public static CharacterAtom BackslashCharacterValue = new CharacterAtom('\\');
        public static StringAtom VbTabText = new StringAtom("vbTab");
        public static StringAtom SplitText = new StringAtom("Split");
        public static StringAtom RowsText = new StringAtom("Rows");
        /// <summary>
        /// The data source type is qualified like the grid types, and DataSource follows as a bare
        /// property name.
        /// </summary>
        public static StringAtom UltraDataSourceTypeName = new StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
        public static StringAtom DataSourceText = new StringAtom("DataSource");
        public static StringAtom CTypeText = new StringAtom("CType");
        /// <summary>
        /// This word and TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are held in capitals exactly
        /// as written, unlike the mixed-case names elsewhere.
        /// </summary>
        public static StringAtom DefaultPropertiesText = new StringAtom("DEFAULTPROPERTIES");
        public static StringAtom UltraComboTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
        public static StringAtom ClearText = new StringAtom("Clear");
        public static StringAtom AddText = new StringAtom("Add");
        /// <summary>
        /// Collection type names and the collection method names around them, Clear, Add,
        /// RemoveAll, Remove and Insert, are separate atoms, so no string here joins a type to a
        /// member.
        /// </summary>
        public static StringAtom AppearancesCollectionTypeName = new StringAtom("Infragistics.Win.AppearancesCollection");
        public static StringAtom RemoveAllText = new StringAtom("RemoveAll");
        public static StringAtom RemoveText = new StringAtom("Remove");
        public static StringAtom HeadStyleSetText = new StringAtom("HeadStyleSet");
        public static StringAtom InsertText = new StringAtom("Insert");
        /// <summary>
        /// The ValueList type name and the bare ValueList word differ only by the namespace prefix,
        /// so they are distinct atoms.
        /// </summary>
        public static StringAtom ValueListTypeName = new StringAtom("Infragistics.Win.ValueList");
        public static StringAtom ValueListText = new StringAtom("ValueList");
        public static StringAtom ColumnsCollectionTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
        public static StringAtom ValueText = new StringAtom("Value");
        /// <summary>
        /// The short SelStart and SelLength sit apart from SelectionStart and SelectionLength
        /// above; both forms exist as separate atoms.
        /// </summary>
        public static StringAtom SelStartText = new StringAtom("SelStart");
        public static StringAtom SelLengthText = new StringAtom("SelLength");
        public static StringAtom UltraGridCellTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
        /// <summary>
        /// As with the alignment group, the members come first and the enum type name follows, here
        /// a few lines below with other atoms in between.
        /// </summary>
        public static StringAtom AllowColSwappingWithinGroupText = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
        public static StringAtom AllowColSwappingNotAllowedText = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
        public static StringAtom AllowColSwappingDefaultText = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
        public static StringAtom TypeMapsText = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicText = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceText = new StringAtom("INHERITANCE");
        public static StringAtom AllowColSwappingText = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
        public static StringAtom ActiveXToIntrinsicText = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom PlaceholderText = new StringAtom("");
    }
}
