/*
 * Holds a shared library of prebuilt s-expression values for grid, drop-down and combo mappings:
 * 143 Compound slots and a long run of atoms carrying member names, dotted member paths, fully
 * qualified type and enum-member names, a few integers and two characters. Every member is a
 * public static field, so the whole set is one piece of shared state that callers reach without an
 * instance. The atoms are built by their field initializers, in textual order, when the type is
 * first initialized. The Compound slots are set to null there, and nothing in this class assigns
 * them. There are no methods, so any order between filling the slots and reading them rests with
 * the code that does so.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel
{
  /// <summary>
  /// Serializable has no effect on the data below: serialization captures instance fields only, and
  /// every field here is static, so a serialized UltraGridSexpressionLibrary carries none of these
  /// atoms or compounds.
  /// </summary>
  [Serializable()]
  public class UltraGridSexpressionLibrary
  {
    /// <summary>
    /// The 143 numbered Compound slots are mutable public statics that start as null, so a reader
    /// must expect null until some caller stores a compound. The type has one copy of each field,
    /// so an assignment replaces the value every other user sees. The numbers are zero-padded only
    /// up to 99, so sorting the names as text puts GridMappingCompound100 between
    /// GridMappingCompound10 and GridMappingCompound11.
    /// </summary>
    public static Compound GridMappingCompound01 = null;
    public static Compound GridMappingCompound02 = null;
    public static Compound GridMappingCompound03 = null;
    public static Compound GridMappingCompound04 = null;
    public static Compound GridMappingCompound05 = null;
    public static Compound GridMappingCompound06 = null;
    public static Compound GridMappingCompound07 = null;
    public static Compound GridMappingCompound08 = null;
    public static Compound GridMappingCompound09 = null;
    public static Compound GridMappingCompound10 = null;
    public static Compound GridMappingCompound11 = null;
    public static Compound GridMappingCompound12 = null;
    public static Compound GridMappingCompound13 = null;
    public static Compound GridMappingCompound14 = null;
    public static Compound GridMappingCompound15 = null;
    public static Compound GridMappingCompound16 = null;
    public static Compound GridMappingCompound17 = null;
    public static Compound GridMappingCompound18 = null;
    public static Compound GridMappingCompound19 = null;
    public static Compound GridMappingCompound20 = null;
    public static Compound GridMappingCompound21 = null;
    public static Compound GridMappingCompound22 = null;
    public static Compound GridMappingCompound23 = null;
    public static Compound GridMappingCompound24 = null;
    public static Compound GridMappingCompound25 = null;
    public static Compound GridMappingCompound26 = null;
    public static Compound GridMappingCompound27 = null;
    public static Compound GridMappingCompound28 = null;
    public static Compound GridMappingCompound29 = null;
    public static Compound GridMappingCompound30 = null;
    public static Compound GridMappingCompound31 = null;
    public static Compound GridMappingCompound32 = null;
    public static Compound GridMappingCompound33 = null;
    public static Compound GridMappingCompound34 = null;
    public static Compound GridMappingCompound35 = null;
    public static Compound GridMappingCompound36 = null;
    public static Compound GridMappingCompound37 = null;
    public static Compound GridMappingCompound38 = null;
    public static Compound GridMappingCompound39 = null;
    public static Compound GridMappingCompound40 = null;
    public static Compound GridMappingCompound41 = null;
    public static Compound GridMappingCompound42 = null;
    public static Compound GridMappingCompound43 = null;
    public static Compound GridMappingCompound44 = null;
    public static Compound GridMappingCompound45 = null;
    public static Compound GridMappingCompound46 = null;
    public static Compound GridMappingCompound47 = null;
    public static Compound GridMappingCompound48 = null;
    public static Compound GridMappingCompound49 = null;
    public static Compound GridMappingCompound50 = null;
    public static Compound GridMappingCompound51 = null;
    public static Compound GridMappingCompound52 = null;
    public static Compound GridMappingCompound53 = null;
    public static Compound GridMappingCompound54 = null;
    public static Compound GridMappingCompound55 = null;
    public static Compound GridMappingCompound56 = null;
    public static Compound GridMappingCompound57 = null;
    public static Compound GridMappingCompound58 = null;
    public static Compound GridMappingCompound59 = null;
    public static Compound GridMappingCompound60 = null;
    public static Compound GridMappingCompound61 = null;
    public static Compound GridMappingCompound62 = null;
    public static Compound GridMappingCompound63 = null;
    public static Compound GridMappingCompound64 = null;
    public static Compound GridMappingCompound65 = null;
    public static Compound GridMappingCompound66 = null;
    public static Compound GridMappingCompound67 = null;
    public static Compound GridMappingCompound68 = null;
    public static Compound GridMappingCompound69 = null;
    public static Compound GridMappingCompound70 = null;
    public static Compound GridMappingCompound71 = null;
    public static Compound GridMappingCompound72 = null;
    public static Compound GridMappingCompound73 = null;
    public static Compound GridMappingCompound74 = null;
    public static Compound GridMappingCompound75 = null;
    public static Compound GridMappingCompound76 = null;
    public static Compound GridMappingCompound77 = null;
    public static Compound GridMappingCompound78 = null;
    public static Compound GridMappingCompound79 = null;
    public static Compound GridMappingCompound80 = null;
    public static Compound GridMappingCompound81 = null;
    public static Compound GridMappingCompound82 = null;
    public static Compound GridMappingCompound83 = null;
    public static Compound GridMappingCompound84 = null;
    public static Compound GridMappingCompound85 = null;
    public static Compound GridMappingCompound86 = null;
    public static Compound GridMappingCompound87 = null;
    public static Compound GridMappingCompound88 = null;
    public static Compound GridMappingCompound89 = null;
    public static Compound GridMappingCompound90 = null;
    public static Compound GridMappingCompound91 = null;
    public static Compound GridMappingCompound92 = null;
    public static Compound GridMappingCompound93 = null;
    public static Compound GridMappingCompound94 = null;
    public static Compound GridMappingCompound95 = null;
    public static Compound GridMappingCompound96 = null;
    public static Compound GridMappingCompound97 = null;
    public static Compound GridMappingCompound98 = null;
    public static Compound GridMappingCompound99 = null;
    public static Compound GridMappingCompound100 = null;
    public static Compound GridMappingCompound101 = null;
    public static Compound GridMappingCompound102 = null;
    public static Compound GridMappingCompound103 = null;
    public static Compound GridMappingCompound104 = null;
    public static Compound GridMappingCompound105 = null;
    public static Compound GridMappingCompound106 = null;
    public static Compound GridMappingCompound107 = null;
    public static Compound GridMappingCompound108 = null;
    public static Compound GridMappingCompound109 = null;
    public static Compound GridMappingCompound110 = null;
    public static Compound GridMappingCompound111 = null;
    public static Compound GridMappingCompound112 = null;
    public static Compound GridMappingCompound113 = null;
    public static Compound GridMappingCompound114 = null;
    public static Compound GridMappingCompound115 = null;
    public static Compound GridMappingCompound116 = null;
    public static Compound GridMappingCompound117 = null;
    public static Compound GridMappingCompound118 = null;
    public static Compound GridMappingCompound119 = null;
    public static Compound GridMappingCompound120 = null;
    public static Compound GridMappingCompound121 = null;
    public static Compound GridMappingCompound122 = null;
    public static Compound GridMappingCompound123 = null;
    public static Compound GridMappingCompound124 = null;
    public static Compound GridMappingCompound125 = null;
    public static Compound GridMappingCompound126 = null;
    public static Compound GridMappingCompound127 = null;
    public static Compound GridMappingCompound128 = null;
    public static Compound GridMappingCompound129 = null;
    public static Compound GridMappingCompound130 = null;
    public static Compound GridMappingCompound131 = null;
    public static Compound GridMappingCompound132 = null;
    public static Compound GridMappingCompound133 = null;
    public static Compound GridMappingCompound134 = null;
    public static Compound GridMappingCompound135 = null;
    public static Compound GridMappingCompound136 = null;
    public static Compound GridMappingCompound137 = null;
    public static Compound GridMappingCompound138 = null;
    public static Compound GridMappingCompound139 = null;
    public static Compound GridMappingCompound140 = null;
    public static Compound GridMappingCompound141 = null;
    public static Compound GridMappingCompound142 = null;
    public static Compound GridMappingCompound143 = null;
    /// <summary>
    /// From here on, each field holds one atom built once by its initializer, so every reference to
    /// MoveNextName, for example, returns the same StringAtom object rather than a fresh one. The
    /// fields are not readonly, so reassigning one changes what all later readers get.
    /// </summary>
    public static StringAtom MovePreviousName = new StringAtom("MovePrevious");
    public static StringAtom MoveNextName = new StringAtom("MoveNext");
    public static StringAtom MoveLastName = new StringAtom("MoveLast");
    public static StringAtom MoveFirstName = new StringAtom("MoveFirst");
    public static StringAtom CellsName = new StringAtom("Cells");
    public static StringAtom AddNewName = new StringAtom("AddNew");
    /// <summary>
    /// Type-name atoms like this one hold the full namespace-qualified name as one string, so the
    /// text equals Infragistics.Win.UltraWinGrid.UltraGridRow exactly and is not equal, as a
    /// string, to the bare name UltraGridRow.
    /// </summary>
    public static StringAtom UltraGridRowTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
    public static StringAtom TempRowName = new StringAtom("tmpRow");
    public static StringAtom VisibleName = new StringAtom("Visible");
    public static StringAtom NameProperty = new StringAtom("Name");
    /// <summary>
    /// Holds Handle.ToInt32 as one atom: a property and a method name joined by a dot with no call
    /// parentheses, so the text is a two-member path rather than an invocation expression.
    /// </summary>
    public static StringAtom HandleToInt32Name = new StringAtom("Handle.ToInt32");
    public static StringAtom FontName = new StringAtom("Font");
    /// <summary>
    /// Dotted paths like this keep the whole chain DisplayLayout.Appearance.ForeColor in one atom.
    /// DisplayLayoutName, OverrideName, AppearanceName and ForeColorName further down hold single
    /// segments, so the same path exists both whole and in pieces, and the two forms are different
    /// strings.
    /// </summary>
    public static StringAtom DisplayLayoutAppearanceForeColor = new StringAtom("DisplayLayout.Appearance.ForeColor");
    public static StringAtom DisplayLayoutAppearanceBackColor = new StringAtom("DisplayLayout.Appearance.BackColor");
    public static StringAtom UltraDropDownTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
    public static StringAtom UseExtractRowCount = new StringAtom("UseExtractRowCount");
    public static StringAtom SelectedRows = new StringAtom("Selected.Rows");
    public static StringAtom RebindName = new StringAtom("Rebind");
    /// <summary>
    /// The UltraComboAction atoms name enum members as qualified text, type path then member. They
    /// are strings, not enum values, so no numeric value is attached to them here.
    /// </summary>
    public static StringAtom UltraComboPrevRowAction = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
    public static StringAtom UltraComboNextRowAction = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
    public static StringAtom UltraComboLastRowAction = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
    public static StringAtom UltraComboFirstRowAction = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
    public static StringAtom MinDropDownItems = new StringAtom("MinDropDownItems");
    public static StringAtom MaxDropDownItems = new StringAtom("MaxDropDownItems");
    public static StringAtom IsItemInList = new StringAtom("IsItemInList");
    public static StringAtom DisplayLayoutHeaderFontData = new StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
    public static StringAtom DisplayLayoutAppearanceFontData = new StringAtom("DisplayLayout.Appearance.FontData");
    public static StringAtom FieldSeparator = new StringAtom("FieldSeparator");
    /// <summary>
    /// The four Override row atoms pair regular and alternate appearances for fore and back colour.
    /// Each alternate form differs from its regular partner only by RowAlternateAppearance in the
    /// middle segment.
    /// </summary>
    public static StringAtom OverrideRowForeColor = new StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
    public static StringAtom OverrideRowAlternateForeColor = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
    public static StringAtom OverrideRowBackColor = new StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
    public static StringAtom OverrideRowAlternateBackColor = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
    public static StringAtom RefreshRowReloadData = new StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
    public static StringAtom RefreshName = new StringAtom("Refresh");
    /// <summary>
    /// The leading underscore in _UltraGridBand, _appearanceItem, _StockProps and
    /// _VbControlExtender_Intrinsic is part of the atom text, so any string comparison against
    /// these must include it.
    /// </summary>
    public static StringAtom UltraGridBandFieldName = new StringAtom("_UltraGridBand");
    public static StringAtom ColHeadersVisible = new StringAtom("ColHeadersVisible");
    public static StringAtom ForeColorName = new StringAtom("ForeColor");
    public static StringAtom AppearanceName = new StringAtom("Appearance");
    public static StringAtom InfragisticsAppearanceTypeName = new StringAtom("Infragistics.Win.Appearance");
    public static StringAtom AppearanceItemName = new StringAtom("_appearanceItem");
    public static StringAtom BackColorName = new StringAtom("BackColor");
    /// <summary>
    /// The two DefaultableBoolean atoms hold the qualified member names for False and True as text,
    /// so a bare True or False string does not equal either of them.
    /// </summary>
    public static StringAtom DefaultableFalse = new StringAtom("Infragistics.Win.DefaultableBoolean.False");
    public static StringAtom DefaultableTrue = new StringAtom("Infragistics.Win.DefaultableBoolean.True");
    public static StringAtom AllowNull = new StringAtom("AllowNull");
    public static StringAtom ScrollbarsAutomatic = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
    /// <summary>
    /// IntegerAtom takes a long, hence the L suffix. This value atom is a separate object from the
    /// ScrollbarsAutomatic name atom above it, and nothing in the class ties the two together, so
    /// changing one leaves the other as it was. The same holds for ScrollbarsBoth and
    /// ScrollbarsBothValue. The Vertical, Horizontal and None names have no value atom beside them.
    /// </summary>
    public static IntegerAtom ScrollbarsAutomaticValue = new IntegerAtom(4L);
    public static StringAtom ScrollbarsBoth = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
    public static IntegerAtom ScrollbarsBothValue = new IntegerAtom(3L);
    public static StringAtom ScrollbarsVertical = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
    public static StringAtom ScrollbarsHorizontal = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
    public static StringAtom ScrollbarsNone = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
    public static StringAtom ScrollbarsName = new StringAtom("Scrollbars");
    public static StringAtom UltraComboStyleDropDownList = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
    public static StringAtom UltraComboStyleDropDown = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
    public static StringAtom DropDownStyle = new StringAtom("DropDownStyle");
    public static StringAtom MatchCase = new StringAtom("match-case!");
    public static StringAtom CloseDropdownAction = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
    public static StringAtom DropdownAction = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
    public static StringAtom PerformActionName = new StringAtom("PerformAction");
    public static StringAtom DroppedDown = new StringAtom("DroppedDown");
    public static StringAtom DroppedDownAlt = new StringAtom("DropppedDown");
    public static StringAtom UseExactRowCount = new StringAtom("UseExactRowCount");
    public static StringAtom BevelColorFace = new StringAtom("BevelColorFace");
    public static StringAtom StockProps = new StringAtom("_StockProps");
    public static StringAtom DoClick = new StringAtom("DoClick");
    public static StringAtom DataField = new StringAtom("DataField");
    public static StringAtom ListAutoValidate = new StringAtom("ListAutoValidate");
    public static StringAtom PromptInclude = new StringAtom("PromptInclude");
    public static StringAtom Mask = new StringAtom("Mask");
    public static StringAtom ListAutoPosition = new StringAtom("ListAutoPosition");
    public static StringAtom GroupHeaders = new StringAtom("GroupHeaders");
    public static StringAtom CountName = new StringAtom("Count");
    public static StringAtom ColumnsName = new StringAtom("Columns");
    /// <summary>
    /// Columns.Count here and ColumnsCount further down are distinct strings, one with a dot and
    /// one without, so they are not interchangeable. The same split exists between ActiveRow and
    /// ActiveRowIndex, and between CountName and this path.
    /// </summary>
    public static StringAtom ColumnsCountPath = new StringAtom("Columns.Count");
    public static StringAtom Bands = new StringAtom("Bands");
    public static StringAtom ActiveRow = new StringAtom("ActiveRow");
    public static StringAtom ActiveRowIndex = new StringAtom("ActiveRow.Index");
    public static StringAtom DisplayLayoutOverrideAllowDelete = new StringAtom("DisplayLayout.Override.AllowDelete");
    public static StringAtom DefaultRowHeight = new StringAtom("DefaultRowHeight");
    public static StringAtom OverrideName = new StringAtom("Override");
    public static StringAtom DisplayLayoutName = new StringAtom("DisplayLayout");
    /// <summary>
    /// SelectionStart and SelectionLength have shorter counterparts, SelStart and SelLength,
    /// declared later. Each pair holds two different strings, so a comparison by one spelling will
    /// not match the other.
    /// </summary>
    public static StringAtom SelectionStart = new StringAtom("SelectionStart");
    public static StringAtom SelectionLength = new StringAtom("SelectionLength");
    public static StringAtom OverrideAllowAddNew = new StringAtom("DisplayLayout.Override.AllowAddNew");
    /// <summary>
    /// TwoValue, OneValue, MinusOneValue and ZeroValue are shared integer atoms for the literals 2,
    /// 1, -1 and 0. They are declared out of numeric order and mixed in with string atoms, which
    /// does not affect initialization because no initializer reads another field.
    /// </summary>
    public static IntegerAtom TwoValue = new IntegerAtom(2L);
    public static StringAtom Recordset = new StringAtom("Recordset");
    public static StringAtom DataMode = new StringAtom("DataMode");
    public static StringAtom DataFieldToDisplay = new StringAtom("DataFieldToDisplay");
    public static StringAtom DisplayMember = new StringAtom("DisplayMember");
    public static StringAtom DataFieldList = new StringAtom("DataFiledList");
    /// <summary>
    /// This atom and ClosingParenDataField begin with a closing parenthesis, while ColumnsOpenParen
    /// ends with an opening one. Their texts read as a whole path only when an index is placed
    /// between them: Columns( then 2 then )Name gives Columns(2)Name. Nothing in this class does
    /// that joining.
    /// </summary>
    public static StringAtom ClosingParenName = new StringAtom(")Name");
    public static StringAtom ClosingParenDataField = new StringAtom(")DataField");
    public static StringAtom ColumnsOpenParen = new StringAtom("Columns(");
    public static IntegerAtom OneValue = new IntegerAtom(1L);
    public static StringAtom ColumnsCount = new StringAtom("ColumnsCount");
    public static StringAtom ValueMember = new StringAtom("ValueMember");
    public static IntegerAtom MinusOneValue = new IntegerAtom(-1L);
    public static IntegerAtom ZeroValue = new IntegerAtom(0L);
    public static StringAtom DropDownWidth = new StringAtom("DropDownWidth");
    public static CharacterAtom TabCharacter = new CharacterAtom('t');
    /// <summary>
    /// The C# escape '\\' yields a single backslash character, so this atom holds one character,
    /// not two.
    /// </summary>
    public static CharacterAtom BackslashCharacter = new CharacterAtom('\\');
    /// <summary>
    /// Holds the five-letter name vbTab as text, not the tab character itself.
    /// </summary>
    public static StringAtom VbTabName = new StringAtom("vbTab");
    public static StringAtom Split = new StringAtom("Split");
    public static StringAtom Rows = new StringAtom("Rows");
    public static StringAtom UltraDataSourceTypeName = new StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
    public static StringAtom DataSource = new StringAtom("DataSource");
    public static StringAtom CType = new StringAtom("CType");
    /// <summary>
    /// DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are spelled wholly in
    /// capitals, unlike the member-name atoms around them, so a case-sensitive string comparison
    /// matches only the exact capitalised text.
    /// </summary>
    public static StringAtom DefaultProperties = new StringAtom("DEFAULTPROPERTIES");
    public static StringAtom UltraComboTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
    /// <summary>
    /// Clear, Add, RemoveAll, Remove and Insert are bare method names with no type attached. The
    /// AppearancesCollection type name sits among them as its own atom.
    /// </summary>
    public static StringAtom ClearName = new StringAtom("Clear");
    public static StringAtom AddName = new StringAtom("Add");
    public static StringAtom AppearancesCollectionTypeName = new StringAtom("Infragistics.Win.AppearancesCollection");
    public static StringAtom RemoveAll = new StringAtom("RemoveAll");
    public static StringAtom RemoveName = new StringAtom("Remove");
    public static StringAtom HeadStyleSet = new StringAtom("HeadStyleSet");
    public static StringAtom Insert = new StringAtom("Insert");
    public static StringAtom ValueListType = new StringAtom("Infragistics.Win.ValueList");
    public static StringAtom ValueList = new StringAtom("ValueList");
    public static StringAtom ColumnsCollectionType = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
    public static StringAtom Value = new StringAtom("Value");
    public static StringAtom SelStart = new StringAtom("SelStart");
    public static StringAtom SelLength = new StringAtom("SelLength");
    /// <summary>
    /// UltraGridCell is one of several type-name atoms, along with UltraGridRow, UltraDropDown,
    /// UltraCombo, UltraDataSource, ValueList, Appearance and ColumnsCollection. They sit under
    /// different namespaces (UltraWinGrid, UltraWinDataSource and the Infragistics.Win root), so
    /// the namespace part cannot be assumed to be the same across them.
    /// </summary>
    public static StringAtom UltraGridCellType = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
    /// <summary>
    /// The three AllowColSwapping member atoms come before the atom for the type itself further
    /// down. That type atom's text is the common prefix of each member atom's text:
    /// Infragistics.Win.UltraWinGrid.AllowColSwapping plus .Default gives the last of the three.
    /// </summary>
    public static StringAtom AllowColSwappingWithinGroup = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
    public static StringAtom AllowColSwappingNotAllowed = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
    public static StringAtom AllowColSwappingDefault = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
    public static StringAtom TypeMaps = new StringAtom("TYPEMAPS");
    public static StringAtom VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");
    public static StringAtom Inheritance = new StringAtom("INHERITANCE");
    public static StringAtom AllowColSwapping = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
    public static StringAtom ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
    public static StringAtom BlankStringAtom = new StringAtom("");
  }
}
