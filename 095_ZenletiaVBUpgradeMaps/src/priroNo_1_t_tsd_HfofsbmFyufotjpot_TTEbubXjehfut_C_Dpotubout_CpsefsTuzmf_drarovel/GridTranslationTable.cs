/*
 * Declares a class whose only content is public static fields: 166 Compound slots that start as
 * null, followed by string, integer and character atoms built from literals such as qualified type
 * names, enum member names, property names, dotted member paths and a few uppercase keys. Nothing
 * in the class reads or writes these fields after initialization, so all use happens in other
 * code, and every reader shares the single atom object held by each field. None of the fields is
 * readonly, so an assignment anywhere replaces the value for every later reader in the process.
 * The static members need no instance.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel
{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.VBUpgrade;
    using System;
    
    /// <summary>
    /// The attribute makes instances eligible for serialization, but the class declares no instance
    /// fields, so a serialized instance carries no data; static fields are not part of an object's
    /// serialized state, and the atoms below never travel with an instance.
    /// </summary>
    [System.Serializable()]
	public class GridTranslationTable
	{

        /// <summary>
        /// Does nothing: all state lives in static fields, which the runtime initializes on its own
        /// before first use, so creating an instance is never needed to read any field.
        /// </summary>
        public GridTranslationTable()
		{
		}
        /// <summary>
        /// First of 166 Compound slots, numbered 001 to 166 with no gaps, each set to null by its
        /// initializer. No code in this class assigns any of them, so code that reads a slot must
        /// handle null unless something outside this class assigns it first. Because the slots are
        /// static and writable, an assignment made by one caller is seen by every later reader, and
        /// the order in which callers assign and read decides what each one sees.
        /// </summary>
        public static Compound UnassignedCompound001 = null;

        public static Compound UnassignedCompound002 = null;

        public static Compound UnassignedCompound003 = null;

        public static Compound UnassignedCompound004 = null;

        public static Compound UnassignedCompound005 = null;

        public static Compound UnassignedCompound006 = null;

        public static Compound UnassignedCompound007 = null;

        public static Compound UnassignedCompound008 = null;

        public static Compound UnassignedCompound009 = null;

        public static Compound UnassignedCompound010 = null;

        public static Compound UnassignedCompound011 = null;

        public static Compound UnassignedCompound012 = null;

        public static Compound UnassignedCompound013 = null;

        public static Compound UnassignedCompound014 = null;

        public static Compound UnassignedCompound015 = null;

        public static Compound UnassignedCompound016 = null;

        public static Compound UnassignedCompound017 = null;

        public static Compound UnassignedCompound018 = null;

        public static Compound UnassignedCompound019 = null;

        public static Compound UnassignedCompound020 = null;

        public static Compound UnassignedCompound021 = null;

        public static Compound UnassignedCompound022 = null;

        public static Compound UnassignedCompound023 = null;

        public static Compound UnassignedCompound024 = null;

        public static Compound UnassignedCompound025 = null;

        public static Compound UnassignedCompound026 = null;

        public static Compound UnassignedCompound027 = null;

        public static Compound UnassignedCompound028 = null;

        public static Compound UnassignedCompound029 = null;

        public static Compound UnassignedCompound030 = null;

        public static Compound UnassignedCompound031 = null;

        public static Compound UnassignedCompound032 = null;

        public static Compound UnassignedCompound033 = null;

        public static Compound UnassignedCompound034 = null;

        public static Compound UnassignedCompound035 = null;

        public static Compound UnassignedCompound036 = null;

        public static Compound UnassignedCompound037 = null;

        public static Compound UnassignedCompound038 = null;

        public static Compound UnassignedCompound039 = null;

        public static Compound UnassignedCompound040 = null;

        public static Compound UnassignedCompound041 = null;

        public static Compound UnassignedCompound042 = null;

        public static Compound UnassignedCompound043 = null;

        public static Compound UnassignedCompound044 = null;

        public static Compound UnassignedCompound045 = null;

        public static Compound UnassignedCompound046 = null;

        public static Compound UnassignedCompound047 = null;

        public static Compound UnassignedCompound048 = null;

        public static Compound UnassignedCompound049 = null;

        public static Compound UnassignedCompound050 = null;

        public static Compound UnassignedCompound051 = null;

        public static Compound UnassignedCompound052 = null;

        public static Compound UnassignedCompound053 = null;

        public static Compound UnassignedCompound054 = null;

        public static Compound UnassignedCompound055 = null;

        public static Compound UnassignedCompound056 = null;

        public static Compound UnassignedCompound057 = null;

        public static Compound UnassignedCompound058 = null;

        public static Compound UnassignedCompound059 = null;

        public static Compound UnassignedCompound060 = null;

        public static Compound UnassignedCompound061 = null;

        public static Compound UnassignedCompound062 = null;

        public static Compound UnassignedCompound063 = null;

        public static Compound UnassignedCompound064 = null;

        public static Compound UnassignedCompound065 = null;

        public static Compound UnassignedCompound066 = null;

        public static Compound UnassignedCompound067 = null;

        public static Compound UnassignedCompound068 = null;

        public static Compound UnassignedCompound069 = null;

        public static Compound UnassignedCompound070 = null;

        public static Compound UnassignedCompound071 = null;

        public static Compound UnassignedCompound072 = null;

        public static Compound UnassignedCompound073 = null;

        public static Compound UnassignedCompound074 = null;

        public static Compound UnassignedCompound075 = null;

        public static Compound UnassignedCompound076 = null;

        public static Compound UnassignedCompound077 = null;

        public static Compound UnassignedCompound078 = null;

        public static Compound UnassignedCompound079 = null;

        public static Compound UnassignedCompound080 = null;

        public static Compound UnassignedCompound081 = null;

        public static Compound UnassignedCompound082 = null;

        public static Compound UnassignedCompound083 = null;

        public static Compound UnassignedCompound084 = null;

        public static Compound UnassignedCompound085 = null;

        public static Compound UnassignedCompound086 = null;

        public static Compound UnassignedCompound087 = null;

        public static Compound UnassignedCompound088 = null;

        public static Compound UnassignedCompound089 = null;

        public static Compound UnassignedCompound090 = null;

        public static Compound UnassignedCompound091 = null;

        public static Compound UnassignedCompound092 = null;

        public static Compound UnassignedCompound093 = null;

        public static Compound UnassignedCompound094 = null;

        public static Compound UnassignedCompound095 = null;

        public static Compound UnassignedCompound096 = null;

        public static Compound UnassignedCompound097 = null;

        public static Compound UnassignedCompound098 = null;

        public static Compound UnassignedCompound099 = null;

        public static Compound UnassignedCompound100 = null;

        public static Compound UnassignedCompound101 = null;

        public static Compound UnassignedCompound102 = null;

        public static Compound UnassignedCompound103 = null;

        public static Compound UnassignedCompound104 = null;

        public static Compound UnassignedCompound105 = null;

        public static Compound UnassignedCompound106 = null;

        public static Compound UnassignedCompound107 = null;

        public static Compound UnassignedCompound108 = null;

        public static Compound UnassignedCompound109 = null;

        public static Compound UnassignedCompound110 = null;

        public static Compound UnassignedCompound111 = null;

        public static Compound UnassignedCompound112 = null;

        public static Compound UnassignedCompound113 = null;

        public static Compound UnassignedCompound114 = null;

        public static Compound UnassignedCompound115 = null;

        public static Compound UnassignedCompound116 = null;

        public static Compound UnassignedCompound117 = null;

        public static Compound UnassignedCompound118 = null;

        public static Compound UnassignedCompound119 = null;

        public static Compound UnassignedCompound120 = null;

        public static Compound UnassignedCompound121 = null;

        public static Compound UnassignedCompound122 = null;

        public static Compound UnassignedCompound123 = null;

        public static Compound UnassignedCompound124 = null;

        public static Compound UnassignedCompound125 = null;

        public static Compound UnassignedCompound126 = null;

        public static Compound UnassignedCompound127 = null;

        public static Compound UnassignedCompound128 = null;

        public static Compound UnassignedCompound129 = null;

        public static Compound UnassignedCompound130 = null;

        public static Compound UnassignedCompound131 = null;

        public static Compound UnassignedCompound132 = null;

        public static Compound UnassignedCompound133 = null;

        public static Compound UnassignedCompound134 = null;

        public static Compound UnassignedCompound135 = null;

        public static Compound UnassignedCompound136 = null;

        public static Compound UnassignedCompound137 = null;

        public static Compound UnassignedCompound138 = null;

        public static Compound UnassignedCompound139 = null;

        public static Compound UnassignedCompound140 = null;

        public static Compound UnassignedCompound141 = null;

        public static Compound UnassignedCompound142 = null;

        public static Compound UnassignedCompound143 = null;

        public static Compound UnassignedCompound144 = null;

        public static Compound UnassignedCompound145 = null;

        public static Compound UnassignedCompound146 = null;

        public static Compound UnassignedCompound147 = null;

        public static Compound UnassignedCompound148 = null;

        public static Compound UnassignedCompound149 = null;

        public static Compound UnassignedCompound150 = null;

        public static Compound UnassignedCompound151 = null;

        public static Compound UnassignedCompound152 = null;

        public static Compound UnassignedCompound153 = null;

        public static Compound UnassignedCompound154 = null;

        public static Compound UnassignedCompound155 = null;

        public static Compound UnassignedCompound156 = null;

        public static Compound UnassignedCompound157 = null;

        public static Compound UnassignedCompound158 = null;

        public static Compound UnassignedCompound159 = null;

        public static Compound UnassignedCompound160 = null;

        public static Compound UnassignedCompound161 = null;

        public static Compound UnassignedCompound162 = null;

        public static Compound UnassignedCompound163 = null;

        public static Compound UnassignedCompound164 = null;

        public static Compound UnassignedCompound165 = null;

        /// <summary>
        /// Last of the numbered Compound slots; the atom fields that follow are the first members
        /// of this class whose initializers build objects rather than leave the field null.
        /// </summary>
        public static Compound UnassignedCompound166 = null;

        /// <summary>
        /// Static field initializers run in their textual order, once per process, when the type is
        /// initialized, so each atom below is built once and the same object is returned on every
        /// read. Code that holds a reference to one of these atoms and changes it, if the atom type
        /// allows changes, affects every other reader.
        /// </summary>
        public static StringAtom BorderStyleSolid = new StringAtom("Infragistics.Win.UIElementBorderStyle.Solid");

        public static StringAtom BorderStyleNone = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");

        /// <summary>
        /// The type-name atom is the exact prefix of both member atoms above, followed by a dot:
        /// the type string plus ".Solid" gives the BorderStyleSolid text and plus ".None" gives the
        /// BorderStyleNone text. The tab navigation, horizontal alignment and column swapping
        /// groups below follow the same pattern.
        /// </summary>
        public static StringAtom BorderStyleType = new StringAtom("Infragistics.Win.UIElementBorderStyle");

        public static StringAtom TabNextControl = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextControl");

        public static StringAtom TabNextCell = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextCell");

        /// <summary>
        /// Worked example of the prefix rule: TabNavigationType followed by ".NextCell" spells the
        /// full text held in TabNextCell, and followed by ".NextControl" spells TabNextControl.
        /// </summary>
        public static StringAtom TabNavigationType = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation");

        /// <summary>
        /// Unlike its neighbours this literal is a single bare identifier with no dots or
        /// namespace, so any comparison against a qualified name will not match it.
        /// </summary>
        public static StringAtom ColumnCaptionAlignUseColumn = new StringAtom("ssColCapAlignUseColumnAlignment");

        public static StringAtom HAlignRight = new StringAtom("Infragistics.Win.HAlign.Right");

        public static StringAtom HAlignLeft = new StringAtom("Infragistics.Win.HAlign.Left");

        public static StringAtom HAlignCenter = new StringAtom("Infragistics.Win.HAlign.Center");

        /// <summary>
        /// HAlignType is the prefix shared by the Right, Left and Center atoms above; it is
        /// declared after its members, so all four are built before this class finishes
        /// initializing and order does not matter to readers.
        /// </summary>
        public static StringAtom HAlignType = new StringAtom("Infragistics.Win.HAlign");

        /// <summary>
        /// These four atoms hold bare method names with no owning type or dotted path, so they can
        /// only be matched against plain member names.
        /// </summary>
        public static StringAtom RecordsetMovePrevious = new StringAtom("MovePrevious");

        public static StringAtom RecordsetMoveNext = new StringAtom("MoveNext");

        public static StringAtom RecordsetMoveLast = new StringAtom("MoveLast");

        public static StringAtom RecordsetMoveFirst = new StringAtom("MoveFirst");

        public static StringAtom CellsName = new StringAtom("Cells");

        public static StringAtom AddNewName = new StringAtom("AddNew");

        /// <summary>
        /// Fully qualified type names like this one sit among plain member names in the same table;
        /// the field name, not the atom type, tells which kind of text each atom holds.
        /// </summary>
        public static StringAtom UltraGridRowType = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");

        public static StringAtom TempRowName = new StringAtom("tmpRow");

        public static StringAtom VisibleName = new StringAtom("Visible");

        public static StringAtom NameProperty = new StringAtom("Name");

        /// <summary>
        /// One atom holds a property name and a method name joined by a dot with no parentheses, so
        /// it is one dotted path rather than two separate names.
        /// </summary>
        public static StringAtom HandleToInt32Path = new StringAtom("Handle.ToInt32");

        public static StringAtom FontName = new StringAtom("Font");

        /// <summary>
        /// Dotted member paths such as this one are kept whole in a single atom; code that needs
        /// the separate segments has to split the text itself, since nothing here does.
        /// </summary>
        public static StringAtom AppearanceForeColorPath = new StringAtom("DisplayLayout.Appearance.ForeColor");

        public static StringAtom AppearanceBackColorPath = new StringAtom("DisplayLayout.Appearance.BackColor");

        public static StringAtom UltraDropDownType = new StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");

        /// <summary>
        /// Bare property name with no type prefix; it sits among qualified names and dotted paths,
        /// and only the surrounding code that reads it decides how it is matched.
        /// </summary>
        public static StringAtom UseExtractRowCount = new StringAtom("UseExtractRowCount");

        public static StringAtom SelectedRowsPath = new StringAtom("Selected.Rows");

        public static StringAtom RebindName = new StringAtom("Rebind");

        /// <summary>
        /// The four combo action atoms share one dotted prefix, but unlike the alignment and border
        /// groups no separate atom for that prefix alone is declared in this class.
        /// </summary>
        public static StringAtom ComboActionPrevRow = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");

        public static StringAtom ComboActionNextRow = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");

        public static StringAtom ComboActionLastRow = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");

        public static StringAtom ComboActionFirstRow = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");

        public static StringAtom MinDropDownItemsName = new StringAtom("MinDropDownItems");

        public static StringAtom MaxDropDownItemsName = new StringAtom("MaxDropDownItems");

        public static StringAtom IsItemInListName = new StringAtom("IsItemInList");

        /// <summary>
        /// Both FontData paths start from DisplayLayout; the header path goes through
        /// Override.HeaderAppearance while the other goes straight through Appearance, so they name
        /// different settings and cannot stand in for each other.
        /// </summary>
        public static StringAtom HeaderFontDataPath = new StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");

        public static StringAtom AppearanceFontDataPath = new StringAtom("DisplayLayout.Appearance.FontData");

        public static StringAtom FieldSeparatorName = new StringAtom("FieldSeparator");

        /// <summary>
        /// The four row colour paths come in pairs: each RowAppearance path has a
        /// RowAlternateAppearance twin that differs only in that one segment, for ForeColor and
        /// then for BackColor.
        /// </summary>
        public static StringAtom RowForeColorPath = new StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");

        public static StringAtom RowAlternateForeColorPath = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");

        public static StringAtom RowBackColorPath = new StringAtom("DisplayLayout.Override.RowAppearance.BackColor");

        public static StringAtom RowAlternateBackColorPath = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");

        public static StringAtom RefreshRowReloadData = new StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");

        public static StringAtom RefreshName = new StringAtom("Refresh");

        /// <summary>
        /// Names beginning with an underscore, here and in the appearance item, stock properties
        /// and extender atoms, are kept exactly as written, underscore included, so matching
        /// against them must include it too.
        /// </summary>
        public static StringAtom UltraGridBandName = new StringAtom("_UltraGridBand");

        public static StringAtom ColHeadersVisibleName = new StringAtom("ColHeadersVisible");

        public static StringAtom ForeColorName = new StringAtom("ForeColor");

        public static StringAtom AppearanceName = new StringAtom("Appearance");

        public static StringAtom AppearanceType = new StringAtom("Infragistics.Win.Appearance");

        public static StringAtom AppearanceItemName = new StringAtom("_appearanceItem");

        public static StringAtom BackColorName = new StringAtom("BackColor");

        /// <summary>
        /// The False and True atoms share a dotted prefix, but no atom holding that prefix alone is
        /// declared here, unlike the alignment and column swapping groups.
        /// </summary>
        public static StringAtom DefaultableBooleanFalse = new StringAtom("Infragistics.Win.DefaultableBoolean.False");

        public static StringAtom DefaultableBooleanTrue = new StringAtom("Infragistics.Win.DefaultableBoolean.True");

        public static StringAtom AllowNullName = new StringAtom("AllowNull");

        public static StringAtom ScrollbarsAutomatic = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");

        /// <summary>
        /// Integer companion declared directly after the Automatic string atom; together with the
        /// value 3 after the Both atom these are the only scrollbar options given an integer atom,
        /// so the Vertical, Horizontal and None options have text only.
        /// </summary>
        public static IntegerAtom ScrollbarsAutomaticValue = new IntegerAtom(4);

        public static StringAtom ScrollbarsBoth = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");

        /// <summary>
        /// Integer companion for the Both option, holding 3; like the value 4 above it is built
        /// once and shared, so code comparing by reference sees the same object on every read.
        /// </summary>
        public static IntegerAtom ScrollbarsBothValue = new IntegerAtom(3);

        public static StringAtom ScrollbarsVertical = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");

        public static StringAtom ScrollbarsHorizontal = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");

        public static StringAtom ScrollbarsNone = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");

        /// <summary>
        /// Bare property name; it is not the prefix of the scrollbar option atoms above, which
        /// carry the full namespace before the option name.
        /// </summary>
        public static StringAtom ScrollbarsName = new StringAtom("Scrollbars");

        public static StringAtom ComboStyleDropDownList = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");

        public static StringAtom ComboStyleDropDown = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");

        public static StringAtom DropDownStyleName = new StringAtom("DropDownStyle");

        /// <summary>
        /// Written in lower case with a hyphen and a trailing exclamation mark, unlike the
        /// mixed-case member names around it, so it cannot be compared with those names without
        /// changing case or punctuation.
        /// </summary>
        public static StringAtom MatchCaseName = new StringAtom("match-case!");

        public static StringAtom ComboActionCloseDropdown = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");

        public static StringAtom ComboActionDropdown = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");

        public static StringAtom PerformActionName = new StringAtom("PerformAction");

        public static StringAtom DroppedDownName = new StringAtom("DroppedDown");

        public static StringAtom DroppedDownMisspelledName = new StringAtom("DropppedDown");

        public static StringAtom UseExactRowCount = new StringAtom("UseExactRowCount");

        public static StringAtom BevelColorFaceName = new StringAtom("BevelColorFace");

        public static StringAtom StockPropsName = new StringAtom("_StockProps");

        public static StringAtom DoClickName = new StringAtom("DoClick");

        public static StringAtom DataFieldName = new StringAtom("DataField");

        public static StringAtom ListAutoValidateName = new StringAtom("ListAutoValidate");

        public static StringAtom PromptIncludeName = new StringAtom("PromptInclude");

        public static StringAtom MaskName = new StringAtom("Mask");

        public static StringAtom ListAutoPositionName = new StringAtom("ListAutoPosition");

        public static StringAtom GroupHeadersName = new StringAtom("GroupHeaders");

        public static StringAtom CountName = new StringAtom("Count");

        public static StringAtom ColumnsName = new StringAtom("Columns");

        /// <summary>
        /// Holds a dotted path, while ColumnsCountName further down holds the same two words joined
        /// with no dot; the two literals differ, so a comparison against one will not match the
        /// other.
        /// </summary>
        public static StringAtom ColumnsCountPath = new StringAtom("Columns.Count");

        public static StringAtom BandsName = new StringAtom("Bands");

        public static StringAtom ActiveRowName = new StringAtom("ActiveRow");

        public static StringAtom ActiveRowIndexPath = new StringAtom("ActiveRow.Index");

        public static StringAtom AllowDeletePath = new StringAtom("DisplayLayout.Override.AllowDelete");

        public static StringAtom DefaultRowHeightName = new StringAtom("DefaultRowHeight");

        public static StringAtom OverrideName = new StringAtom("Override");

        public static StringAtom DisplayLayoutName = new StringAtom("DisplayLayout");

        public static StringAtom SelectionStartName = new StringAtom("SelectionStart");

        public static StringAtom SelectionLengthName = new StringAtom("SelectionLength");

        public static StringAtom AllowAddNewPath = new StringAtom("DisplayLayout.Override.AllowAddNew");

        /// <summary>
        /// Small integer atoms are scattered through the table rather than grouped: this one holds
        /// 2, and later fields hold 1, -1 and 0, each its own shared object.
        /// </summary>
        public static IntegerAtom IntegerTwo = new IntegerAtom(2);

        public static StringAtom RecordsetName = new StringAtom("Recordset");

        public static StringAtom DataModeName = new StringAtom("DataMode");

        public static StringAtom DataFieldToDisplayName = new StringAtom("DataFieldToDisplay");

        public static StringAtom DisplayMemberName = new StringAtom("DisplayMember");

        public static StringAtom DataFiledListName = new StringAtom("DataFiledList");

        /// <summary>
        /// This atom and the next begin with a closing parenthesis and ColumnsOpenParenText ends
        /// with an opening one, so none of the three is a complete name alone; placed around an
        /// index they would spell text like "Columns(3)Name", though nothing in this class joins
        /// them.
        /// </summary>
        public static StringAtom CloseParenNameText = new StringAtom(")Name");

        public static StringAtom CloseParenDataFieldText = new StringAtom(")DataField");

        public static StringAtom ColumnsOpenParenText = new StringAtom("Columns(");

        public static IntegerAtom IntegerOne = new IntegerAtom(1);

        public static StringAtom ColumnsCountName = new StringAtom("ColumnsCount");

        public static StringAtom ValueMemberName = new StringAtom("ValueMember");

        /// <summary>
        /// Holds -1 and is the only negative atom in this class.
        /// </summary>
        public static IntegerAtom IntegerMinusOne = new IntegerAtom(-1);

        public static IntegerAtom IntegerZero = new IntegerAtom(0);

        public static StringAtom DropDownWidthName = new StringAtom("DropDownWidth");

        /// <summary>
        /// Holds the plain letter t, not a tab character; the next field holds a single backslash,
        /// since the C# literal '\\' is one character, so the two together spell a backslash
        /// followed by t, though this class never combines them.
        /// </summary>
        public static CharacterAtom TabCharacterLetter = new CharacterAtom('t');

        public static CharacterAtom BackslashCharacter = new CharacterAtom('\\');

        /// <summary>
        /// Text of the name vbTab as a string atom, declared right after the two character atoms;
        /// no tab character is stored in any field of this class.
        /// </summary>
        public static StringAtom VbTabName = new StringAtom("vbTab");

        public static StringAtom SplitName = new StringAtom("Split");

        public static StringAtom RowsName = new StringAtom("Rows");

        public static StringAtom UltraDataSourceType = new StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");

        public static StringAtom DataSourceName = new StringAtom("DataSource");

        /// <summary>
        /// Bare function name with no arguments or parentheses, kept among property names as the
        /// same kind of string atom.
        /// </summary>
        public static StringAtom CTypeName = new StringAtom("CType");

        /// <summary>
        /// One of several all-uppercase keys in this table, along with TYPEMAPS, INHERITANCE and
        /// ACTIVEXTOINTRINSIC below; their letter case differs from every other atom here, so
        /// case-sensitive matching keeps them apart from ordinary member names.
        /// </summary>
        public static StringAtom DefaultPropertiesName = new StringAtom("DEFAULTPROPERTIES");

        public static StringAtom UltraComboType = new StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");

        public static StringAtom ClearName = new StringAtom("Clear");

        public static StringAtom AddName = new StringAtom("Add");

        /// <summary>
        /// Collection type names here and below are stored fully qualified, so they only match text
        /// that carries the same namespace.
        /// </summary>
        public static StringAtom AppearancesCollectionType = new StringAtom("Infragistics.Win.AppearancesCollection");

        public static StringAtom RemoveAllName = new StringAtom("RemoveAll");

        public static StringAtom RemoveName = new StringAtom("Remove");

        public static StringAtom HeadStyleSetName = new StringAtom("HeadStyleSet");

        public static StringAtom InsertName = new StringAtom("Insert");

        public static StringAtom ValueListType = new StringAtom("Infragistics.Win.ValueList");

        public static StringAtom ValueListName = new StringAtom("ValueList");

        public static StringAtom ColumnsCollectionType = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");

        public static StringAtom ValueName = new StringAtom("Value");

        public static StringAtom SelStartName = new StringAtom("SelStart");

        public static StringAtom SelLengthName = new StringAtom("SelLength");

        public static StringAtom UltraGridCellType = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");

        /// <summary>
        /// The WithinGroup, NotAllowed and Default atoms all start with the text held in
        /// AllowColSwappingName followed by a dot; the prefix atom is declared later, after
        /// unrelated keys, unlike the border style group where it follows its members directly.
        /// </summary>
        public static StringAtom AllowColSwappingWithinGroup = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");

        public static StringAtom AllowColSwappingNotAllowed = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");

        public static StringAtom AllowColSwappingDefault = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");

        /// <summary>
        /// Uppercase key like DEFAULTPROPERTIES above; it sits between the column swapping members
        /// and the extender name, so fields in this table are not grouped strictly by kind.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");

        /// <summary>
        /// Leading underscore and mixed case are part of the literal; this is the only atom here
        /// whose text contains underscores inside the name as well as at the start.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");

        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");

        /// <summary>
        /// Shared dotted prefix for the three column swapping atoms above; appending ".Default" to
        /// this text gives exactly the literal in AllowColSwappingDefault.
        /// </summary>
        public static StringAtom AllowColSwappingName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");

        /// <summary>
        /// Last of the all-uppercase keys in this table; like the others it is a single word with
        /// no dots or namespace.
        /// </summary>
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");

        public static StringAtom EmptyStringAtom = new StringAtom("");
	}
}
