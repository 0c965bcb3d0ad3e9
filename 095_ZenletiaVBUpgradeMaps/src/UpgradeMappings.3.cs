/*
 * Builds a shared set of ready-made parser atoms for VB upgrade mapping code: mostly strings, plus
 * a few integers and two characters, from the s-expression atoms namespace. Code that needs one of
 * these values can read a field instead of building a new atom. Each public static field gets its
 * value once, from its initializer, when the class is initialized, and every reader then gets that
 * same instance. The strings hold bare member names, dotted property paths, fully qualified
 * Windows Forms and grid enum members, underscore-prefixed variable names, text fragments and
 * upper-case section keys. The class has no methods and never reads or combines its own fields.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	[System.Serializable()]
	public class UpgradeMappings
	{
		/// <summary>
		/// No field in the class is readonly, so assigning to one from anywhere replaces the shared
		/// instance for every later reader. Static initializers run in textual order, but none of
		/// them refers to another field, so reordering the declarations changes no value.
		/// </summary>
		public static StringAtom ExtendedSelectTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.SelectType.Extended");
		/// <summary>
		/// Holds the bare enum type name. ExtendedSelectTypeName, NoneSelectTypeName and
		/// SingleSelectTypeName are this text followed by a dot and a member name; for example,
		/// this string plus ".Single" is exactly the text of SingleSelectTypeName.
		/// </summary>
		public static StringAtom SelectTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.SelectType");
		public static StringAtom WhereIsName = new StringAtom("WhereIs");
		public static StringAtom UseDefaultName = new StringAtom("UseDefault");
		public static StringAtom RemoveItemName = new StringAtom("RemoveItem");
		public static StringAtom UpdateDataName = new StringAtom("UpdateData");
		public static StringAtom ToArrayName = new StringAtom("ToArray");
		public static StringAtom SetValueName = new StringAtom("SetValue");
		/// <summary>
		/// Lower-case "index" differs in case from IndexPropertyName's "Index", so any ordinal
		/// comparison treats the two atoms as different values.
		/// </summary>
		public static StringAtom IndexName = new StringAtom("index");
		/// <summary>
		/// Holds lower-case "value", while ValueName holds "Value". The two differ only in the case
		/// of the first letter and are separate atoms.
		/// </summary>
		public static StringAtom ValueName2 = new StringAtom("value");
		public static StringAtom WhereName = new StringAtom("Where");
		/// <summary>
		/// In C#, the "\\t" literal is two characters, a backslash and a 't', not a tab character.
		/// BackslashChar and LetterTChar hold the same two characters separately, and VbTabName and
		/// VbTabKeyword hold the VB spellings.
		/// </summary>
		public static StringAtom EscapedTabText = new StringAtom("\\t");
		/// <summary>
		/// Stores the whole dotted path "Rows.Band.AddNew" as one string. Single segments such as
		/// Rows and AddNew are separate atoms, so a match on the full path text does not match the
		/// segment atoms.
		/// </summary>
		public static StringAtom RowsBandAddNewName = new StringAtom("Rows.Band.AddNew");
		public static StringAtom SystemLinqNamespaceName = new StringAtom("System.Linq");
		/// <summary>
		/// Holds the fully qualified VB control-character member. VbTabKeyword holds the short
		/// "vbTab" form, so the two spellings are separate strings.
		/// </summary>
		public static StringAtom VbTabName = new StringAtom("Microsoft.VisualBasic.ControlChars.Tab");
		public static StringAtom OverrideMaxSelectedRowsName = new StringAtom("DisplayLayout.Override.MaxSelectedRows");
		public static StringAtom ActiveCellName = new StringAtom("ActiveCell");
		public static StringAtom FirstRowName = new StringAtom("FirstRow");
		public static StringAtom RowScrollRegionsName = new StringAtom("RowScrollRegions");
		/// <summary>
		/// The path begins at DisplayLayout, like the other DisplayLayout.* atoms.
		/// DisplayLayoutName and OverrideName near the end of the class hold just the first
		/// segments.
		/// </summary>
		public static StringAtom VisibleRowCountName = new StringAtom("DisplayLayout.Rows.VisibleRowCount");
		public static StringAtom SplitterPosName = new StringAtom("SplitterPos");
		public static StringAtom RowSelectionStyleName = new StringAtom("RowSelectionStyle");
		public static StringAtom MoveRecordsName = new StringAtom("MoveRecords");
		public static StringAtom TopName = new StringAtom("Top");
		public static StringAtom ActiveRowIsAddRowName = new StringAtom("ActiveRow.IsAddRow");
		public static StringAtom TabStopName = new StringAtom("TabStop");
		public static StringAtom LayoutTabNavigationName = new StringAtom("DisplayLayout.TabNavigation");
		public static StringAtom SplitterVisibleName = new StringAtom("SplitterVisible");
		public static StringAtom LayoutScrollbarsName = new StringAtom("DisplayLayout.Scrollbars");
		public static StringAtom RowsCountName = new StringAtom("Rows.Count");
		public static StringAtom OverrideDefaultRowHeightName = new StringAtom("DisplayLayout.Override.DefaultRowHeight");
		/// <summary>
		/// A '~' separates the prefix from the member name here, not the '.' used in the other
		/// paths. TwipsToPixelsXName uses the same form, so text built with a dot would not equal
		/// either of them.
		/// </summary>
		public static StringAtom PixelsToTwipsYName = new StringAtom("VB~PixelsToTwipsY");
		public static StringAtom OverrideRowSelectorsName = new StringAtom("DisplayLayout.Override.RowSelectors");
		/// <summary>
		/// The four grid navigation actions share one prefix and differ only in their last segment.
		/// The combo actions below use LastRow and FirstRow rather than LastRowInGrid and
		/// FirstRowInGrid, so the grid and combo strings never coincide.
		/// </summary>
		public static StringAtom GridActionPrevRowName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridAction.PrevRow");
		public static StringAtom GridActionNextRowName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridAction.NextRow");
		public static StringAtom GridActionLastRowInGridName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridAction.LastRowInGrid");
		public static StringAtom GridActionFirstRowInGridName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridAction.FirstRowInGrid");
		public static StringAtom LevelCountName = new StringAtom("LevelCount");
		public static StringAtom LeftName = new StringAtom("Left");
		public static StringAtom HelpContextIdName = new StringAtom("HelpContextID");
		public static StringAtom HeightName = new StringAtom("Height");
		public static StringAtom ColHeaderLinesName = new StringAtom("ColHeaderLines");
		public static StringAtom CaptionFontDataName = new StringAtom("DisplayLayout.CaptionAppearance.FontData");
		public static StringAtom GroupHeadersVisibleName = new StringAtom("GroupHeadersVisible");
		public static StringAtom RedrawName = new StringAtom("Redraw");
		public static StringAtom BandsSerializerName = new StringAtom("BandsSerializer");
		public static StringAtom ActiveRowAppearanceName = new StringAtom("ActiveRowAppearance");
		public static StringAtom CaptionTextHAlignName = new StringAtom("DisplayLayout.CaptionAppearance.TextHAlign");
		public static StringAtom AllowDropName = new StringAtom("AllowDrop");
		/// <summary>
		/// This text differs from DataSourceName's "DataSource" by one letter, so the two atoms are
		/// distinct strings and a comparison against one never matches the other.
		/// </summary>
		public static StringAtom DataSourseName = new StringAtom("DataSourse");
		public static StringAtom LayoutBorderStyleName = new StringAtom("DisplayLayout.BorderStyle");
		public static StringAtom ActivateName = new StringAtom("Activate");
		public static StringAtom NoneSelectTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.SelectType.None");
		public static StringAtom SingleSelectTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.SelectType.Single");
		public static StringAtom OverrideCellMultiLineName = new StringAtom("DisplayLayout.Override.CellMultiLine");
		public static StringAtom OverrideAllowUpdateName = new StringAtom("DisplayLayout.Override.AllowUpdate");
		/// <summary>
		/// The five DockStyle atoms (Right, Left, Bottom, Top and None) are all qualified with the
		/// full System.Windows.Forms namespace. DockName holds only the bare property name.
		/// </summary>
		public static StringAtom DockStyleRightName = new StringAtom("System.Windows.Forms.DockStyle.Right");
		public static StringAtom DockStyleLeftName = new StringAtom("System.Windows.Forms.DockStyle.Left");
		public static StringAtom DockStyleBottomName = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
		public static StringAtom DockStyleTopName = new StringAtom("System.Windows.Forms.DockStyle.Top");
		public static StringAtom DockStyleNoneName = new StringAtom("System.Windows.Forms.DockStyle.None");
		public static StringAtom DockName = new StringAtom("Dock");
		public static StringAtom OverrideAllowColSwappingName = new StringAtom("DisplayLayout.Override.AllowColSwapping");
		public static StringAtom ExtraHeightName = new StringAtom("ExtraHeight");
		public static StringAtom DragIconName = new StringAtom("DragIcon");
		public static StringAtom DragName = new StringAtom("Drag");
		public static StringAtom DividerTypeName = new StringAtom("DividerType");
		public static StringAtom AllowGroupSizingName = new StringAtom("AllowGroupSizing");
		public static StringAtom AllowGroupShrinkingName = new StringAtom("AllowGroupShrinking");
		public static StringAtom AllowColumnShrinkingName = new StringAtom("AllowColumnShrinking");
		public static StringAtom DataChangedName = new StringAtom("DataChanged");
		public static StringAtom ActiveRowDataChangedName = new StringAtom("ActiveRow.DataChanged");
		/// <summary>
		/// The border-style members are declared in two places: BlackLine, Raised, Inset and
		/// Default here, and Solid, None and the type name BorderStyleTypeName further down. All of
		/// them share the same qualified prefix.
		/// </summary>
		public static StringAtom BorderStyleBlackLineName = new StringAtom("Infragistics.Win.UIElementBorderStyle.BlackLine");
		public static StringAtom BorderStyleRaisedName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");
		public static StringAtom BorderStyleInsetName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");
		public static StringAtom BorderStyleDefaultName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Default");
		public static StringAtom OverrideBorderStyleCellName = new StringAtom("DisplayLayout.Override.BorderStyleCell");
		/// <summary>
		/// AllowColSizingNoneName and AllowColSizingSynchronizedName are enum members.
		/// OverrideAllowColSizingName holds the DisplayLayout.Override property path the members
		/// would go with.
		/// </summary>
		public static StringAtom AllowColSizingNoneName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSizing.None");
		public static StringAtom AllowColSizingSynchronizedName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized");
		public static StringAtom OverrideAllowColSizingName = new StringAtom("DisplayLayout.Override.AllowColSizing");
		public static StringAtom AllowColMovingWithinBandName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand");
		public static StringAtom BringToFrontName = new StringAtom("BringToFront");
		public static StringAtom SendToBackName = new StringAtom("SendToBack");
		public static StringAtom ZOrderName = new StringAtom("ZOrder");
		public static StringAtom AllowColMovingDefaultName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColMoving.Default");
		public static StringAtom AllowColMovingWithinGroupName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup");
		public static StringAtom AllowColMovingNotAllowedName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed");
		public static StringAtom OverrideAllowColMovingName = new StringAtom("DisplayLayout.Override.AllowColMoving");
		public static StringAtom RowSizingAreaDefaultName = new StringAtom("Infragistics.Win.UltraWinGrid.RowSizingArea.Default");
		public static StringAtom RowSizingAreaEntireRowName = new StringAtom("Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow");
		public static StringAtom OverrideRowSizingAreaName = new StringAtom("DisplayLayout.Override.RowSizingArea");
		public static StringAtom AllowGroupSwappingNotAllowedName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed");
		public static StringAtom AllowGroupSwappingWithinBandName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowGroupSwapping.WithinBand");
		public static StringAtom OverrideAllowGroupSwappingName = new StringAtom("DisplayLayout.Override.AllowGroupSwapping");
		public static StringAtom AllowGroupMovingNotAllowedName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed");
		public static StringAtom AllowGroupMovingWithinBandName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowGroupMoving.WithinBand");
		public static StringAtom OverrideAllowGroupMovingName = new StringAtom("DisplayLayout.Override.AllowGroupMoving");
		public static StringAtom AllowAddNewNoName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowAddNew.No");
		public static StringAtom AllowAddNewYesName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowAddNew.Yes");
		public static StringAtom OverrideSelectTypeRowName = new StringAtom("DisplayLayout.Override.SelectTypeRow");
		public static StringAtom OverrideSelectTypeColName = new StringAtom("DisplayLayout.Override.SelectTypeCol");
		public static StringAtom ActiveRowCancelUpdateName = new StringAtom("ActiveRow.CancelUpdate");
		public static StringAtom LayoutBorderColorName = new StringAtom("DisplayLayout.Appearance.BorderColor");
		public static StringAtom BevelColorShadowName = new StringAtom("BevelColorShadow");
		public static StringAtom BevelColorHighlightName = new StringAtom("BevelColorHighlight");
		public static StringAtom BevelColorSchemeName = new StringAtom("BevelColorScheme");
		public static StringAtom BalloonHelpName = new StringAtom("BalloonHelp");
		/// <summary>
		/// The AddItem-prefixed names are separate atoms from AddItemName, which holds just
		/// "AddItem". A prefix test against that atom would also match these.
		/// </summary>
		public static StringAtom AddItemRowIndexName = new StringAtom("AddItemRowIndex");
		public static StringAtom AddItemBookmarkName = new StringAtom("AddItemBookmark");
		public static StringAtom UltraGridTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGrid");
		public static StringAtom BoldName = new StringAtom("Bold");
		public static StringAtom FontDataTypeName = new StringAtom("Infragistics.Win.FontData");
		public static StringAtom AppearancesName = new StringAtom("Appearances");
		public static StringAtom StrikeoutName = new StringAtom("Strikeout");
		public static StringAtom ItalicName = new StringAtom("Italic");
		public static StringAtom UnderlineName = new StringAtom("Underline");
		public static StringAtom SizeInPointsName = new StringAtom("SizeInPoints");
		/// <summary>
		/// These three FontStyle members are fully qualified. The bare words Strikeout, Italic and
		/// Underline are declared as separate atoms just above.
		/// </summary>
		public static StringAtom FontStyleStrikeoutName = new StringAtom("System.Drawing.FontStyle.Strikeout");
		public static StringAtom FontStyleItalicName = new StringAtom("System.Drawing.FontStyle.Italic");
		public static StringAtom FontStyleUnderlineName = new StringAtom("System.Drawing.FontStyle.Underline");
		public static StringAtom FontDataName = new StringAtom("FontData");
		/// <summary>
		/// This value is "Image" plus a trailing space, six characters against ImageName's five, so
		/// the two atoms are not equal even though they look alike when printed.
		/// </summary>
		public static StringAtom ImageWithSpaceName = new StringAtom("Image ");
		public static StringAtom ImageName = new StringAtom("Image");
		public static StringAtom PictureName = new StringAtom("Picture");
		public static StringAtom HasFontDataName = new StringAtom("HasFontData");
		public static StringAtom HasFontName = new StringAtom("HasFont");
		/// <summary>
		/// Starts with an underscore, like several other names in the class (_valueListItem,
		/// _UltraDataColumn, _UltraGridColumn, _UltraGridBand, _appearanceItem). The underscore is
		/// part of the stored text.
		/// </summary>
		public static StringAtom UnderscoreAppearanceName = new StringAtom("_Appearance");
		public static StringAtom StyleSetsName = new StringAtom("StyleSets");
		public static StringAtom ColOffsetName = new StringAtom("ColOffset");
		public static StringAtom TextRightName = new StringAtom("TextRight");
		public static StringAtom TextLeftName = new StringAtom("TextLeft");
		public static StringAtom TextBottomName = new StringAtom("TextBottom");
		public static StringAtom PictureRightName = new StringAtom("PictureRight");
		public static StringAtom PictureLeftName = new StringAtom("PictureLeft");
		public static StringAtom PictureBottomName = new StringAtom("PictureBottom");
		public static StringAtom MnemonicName = new StringAtom("Mnemonic");
		public static StringAtom ColumnName = new StringAtom("Column");
		public static StringAtom ButtonToColRightName = new StringAtom("ButtonToColRight");
		public static StringAtom ButtonToColLeftName = new StringAtom("ButtonToColLeft");
		public static StringAtom ButtonToColBottomName = new StringAtom("ButtonToColBottom");
		public static StringAtom ButtonRightName = new StringAtom("ButtonRight");
		public static StringAtom ButtonLeftName = new StringAtom("ButtonLeft");
		public static StringAtom ButtonBottomName = new StringAtom("ButtonBottom");
		public static StringAtom ButtonBitmapIdName = new StringAtom("ButtonBitmapID");
		public static StringAtom CheckStateCheckedName = new StringAtom("System.Windows.Forms.CheckState.Checked");
		public static StringAtom CheckStateName = new StringAtom("CheckState");
		public static StringAtom DisplayTextName = new StringAtom("DisplayText");
		public static StringAtom DataValueName = new StringAtom("DataValue");
		public static StringAtom ButtonsName = new StringAtom("Buttons");
		public static StringAtom NumberOfButtonsName = new StringAtom("NumberOfButtons");
		public static StringAtom AddRangeName = new StringAtom("AddRange");
		public static StringAtom ValueListItemTypeName = new StringAtom("Infragistics.Win.ValueListItem");
		public static StringAtom ValueListItemVariableName = new StringAtom("_valueListItem");
		public static StringAtom ItemsName = new StringAtom("Items");
		public static StringAtom EnabledName = new StringAtom("Enabled");
		public static StringAtom CheckedIndexName = new StringAtom("CheckedIndex");
		public static StringAtom TabIndexName = new StringAtom("TabIndex");
		/// <summary>
		/// _ExtentY, _ExtentX and _Version keep their leading underscores and exact case, so each
		/// is a different string from any underscore-free name.
		/// </summary>
		public static StringAtom ExtentYName = new StringAtom("_ExtentY");
		public static StringAtom ExtentXName = new StringAtom("_ExtentX");
		public static StringAtom VersionName = new StringAtom("_Version");
		public static StringAtom UltraOptionSetTypeName = new StringAtom("Infragistics.Win.UltraWinEditors.UltraOptionSet");
		/// <summary>
		/// Holds lower-case "mapped". NoMapText holds "nomap", also lower case, and the two share
		/// no common prefix.
		/// </summary>
		public static StringAtom MappedText = new StringAtom("mapped");
		public static StringAtom BookmarkName = new StringAtom("Bookmark");
		public static StringAtom IndexPropertyName = new StringAtom("Index");
		public static StringAtom NoMapText = new StringAtom("nomap");
		public static StringAtom ColumnStyleTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle");
		public static StringAtom ValueListItemsName = new StringAtom("ValueListItems");
		public static StringAtom AddItemName = new StringAtom("AddItem");
		public static StringAtom TwipsToPixelsXName = new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom WidthName = new StringAtom("Width");
		public static StringAtom TagName = new StringAtom("Tag");
		public static StringAtom ColumnStyleButtonName = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Button");
		public static StringAtom ColumnStyleDropDownName = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown");
		public static StringAtom ColumnStyleCheckBoxName = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox");
		public static StringAtom ColumnStyleEditButtonName = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton");
		public static StringAtom ColumnStyleEditName = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Edit");
		public static StringAtom StyleName = new StringAtom("Style");
		public static StringAtom FormatName = new StringAtom("Format");
		public static StringAtom DropDownHwnName = new StringAtom("DropDownHwn");
		public static StringAtom LayoutAppearancesName = new StringAtom("DisplayLayout.Appearances");
		public static StringAtom ButtonDisplayStyleOnCellActivateName = new StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate");
		public static StringAtom ButtonDisplayStyleAlwaysName = new StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always");
		public static StringAtom ButtonDisplayStyleName = new StringAtom("ButtonDisplayStyle");
		public static StringAtom CellValueName = new StringAtom("CellValue");
		public static StringAtom TextName = new StringAtom("Text");
		public static StringAtom HiddenName = new StringAtom("Hidden");
		public static StringAtom MaskModeIncludeBothName = new StringAtom("Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth");
		public static StringAtom MaskDisplayModeName = new StringAtom("MaskDisplayMode");
		public static StringAtom MaskInputName = new StringAtom("MaskInput");
		/// <summary>
		/// Holds the lower-case keyword "typeof". GetTypeName and CTypeName hold other spellings,
		/// so the three are separate strings.
		/// </summary>
		public static StringAtom TypeOfName = new StringAtom("typeof");
		public static StringAtom GetTypeName = new StringAtom("GetType");
		public static StringAtom UltraDataColumnVariableName = new StringAtom("_UltraDataColumn");
		public static StringAtom DataTypeName = new StringAtom("DataType");
		public static StringAtom VertScrollBarName = new StringAtom("VertScrollBar");
		public static StringAtom ActivationActivateOnlyName = new StringAtom("Infragistics.Win.UltraWinGrid.Activation.ActivateOnly");
		public static StringAtom ActivationNoEditName = new StringAtom("Infragistics.Win.UltraWinGrid.Activation.NoEdit");
		public static StringAtom ActivationAllowEditName = new StringAtom("Infragistics.Win.UltraWinGrid.Activation.AllowEdit");
		public static StringAtom CellActivationName = new StringAtom("CellActivation");
		public static StringAtom LockedName = new StringAtom("Locked");
		public static StringAtom CharacterCasingLowerName = new StringAtom("System.Windows.Forms.CharacterCasing.Lower");
		public static StringAtom CharacterCasingUpperName = new StringAtom("System.Windows.Forms.CharacterCasing.Upper");
		public static StringAtom CharacterCasingNormalName = new StringAtom("System.Windows.Forms.CharacterCasing.Normal");
		public static StringAtom CharacterCasingName = new StringAtom("CharacterCasing");
		public static StringAtom CaseName = new StringAtom("Case");
		public static StringAtom MaxLengthName = new StringAtom("MaxLength");
		public static StringAtom FieldLenName = new StringAtom("FieldLen");
		public static StringAtom CaptionName = new StringAtom("Caption");
		public static StringAtom HeadForeColorName = new StringAtom("HeadForeColor");
		public static StringAtom HeadBackColorName = new StringAtom("HeadBackColor");
		public static StringAtom HeaderTextHAlignName = new StringAtom("Header.Appearance.TextHAlign");
		public static StringAtom HAlignDefaultName = new StringAtom("Infragistics.Win.HAlign.Default");
		public static StringAtom HeaderName = new StringAtom("Header");
		public static StringAtom CaptionAlignmentName = new StringAtom("CaptionAlignment");
		public static StringAtom TextHAlignName = new StringAtom("TextHAlign");
		public static StringAtom CellAppearanceName = new StringAtom("CellAppearance");
		public static StringAtom AlignmentName = new StringAtom("Alignment");
		public static StringAtom UltraGridColumnVariableName = new StringAtom("_UltraGridColumn");
		public static StringAtom ItemName = new StringAtom("Item");
		public static StringAtom UltraGridColumnTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridColumn");
		/// <summary>
		/// These five short forms start at UltraWinGrid without the leading vendor namespace. The
		/// fully qualified forms are separate atoms further down, so the short and full texts never
		/// compare equal.
		/// </summary>
		public static StringAtom ShortScrollbarsAutomaticName = new StringAtom("UltraWinGrid.Scrollbars.Automatic");
		public static StringAtom ShortScrollbarsBothName = new StringAtom("UltraWinGrid.Scrollbars.Both");
		public static StringAtom ShortScrollbarsVerticalName = new StringAtom("UltraWinGrid.Scrollbars.Vertical");
		public static StringAtom ShortScrollbarsHorizontalName = new StringAtom("UltraWinGrid.Scrollbars.Horizontal");
		public static StringAtom ShortScrollbarsNoneName = new StringAtom("UltraWinGrid.Scrollbars.None");
		public static StringAtom ScrollbarsTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars");
		public static StringAtom BorderStyleSolidName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Solid");
		public static StringAtom BorderStyleNoneName = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
		public static StringAtom BorderStyleTypeName = new StringAtom("Infragistics.Win.UIElementBorderStyle");
		public static StringAtom TabNavigationNextControlName = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextControl");
		public static StringAtom TabNavigationNextCellName = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextCell");
		public static StringAtom TabNavigationTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation");
		public static StringAtom UseColumnAlignmentName = new StringAtom("ssColCapAlignUseColumnAlignment");
		public static StringAtom HAlignRightName = new StringAtom("Infragistics.Win.HAlign.Right");
		public static StringAtom HAlignLeftName = new StringAtom("Infragistics.Win.HAlign.Left");
		public static StringAtom HAlignCenterName = new StringAtom("Infragistics.Win.HAlign.Center");
		public static StringAtom HAlignTypeName = new StringAtom("Infragistics.Win.HAlign");
		public static StringAtom MovePreviousName = new StringAtom("MovePrevious");
		public static StringAtom MoveNextName = new StringAtom("MoveNext");
		public static StringAtom MoveLastName = new StringAtom("MoveLast");
		public static StringAtom MoveFirstName = new StringAtom("MoveFirst");
		public static StringAtom CellsName = new StringAtom("Cells");
		public static StringAtom AddNewName = new StringAtom("AddNew");
		public static StringAtom UltraGridRowTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
		public static StringAtom TempRowName = new StringAtom("tmpRow");
		public static StringAtom VisibleName = new StringAtom("Visible");
		public static StringAtom NamePropertyName = new StringAtom("Name");
		/// <summary>
		/// Holds the dotted path "Handle.ToInt32" with no parentheses. It is one string, not two
		/// atoms.
		/// </summary>
		public static StringAtom HandleToInt32Name = new StringAtom("Handle.ToInt32");
		public static StringAtom FontName = new StringAtom("Font");
		public static StringAtom LayoutForeColorName = new StringAtom("DisplayLayout.Appearance.ForeColor");
		public static StringAtom LayoutBackColorName = new StringAtom("DisplayLayout.Appearance.BackColor");
		public static StringAtom UltraDropDownTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
		/// <summary>
		/// "UseExtractRowCount" and UseExactRowCountName's "UseExactRowCount" differ by a few
		/// letters and are separate atoms.
		/// </summary>
		public static StringAtom UseExtractRowCountName = new StringAtom("UseExtractRowCount");
		public static StringAtom SelectedRowsName = new StringAtom("Selected.Rows");
		public static StringAtom RebindName = new StringAtom("Rebind");
		/// <summary>
		/// The combo action atoms share the UltraComboAction prefix. The CloseDropdown and Dropdown
		/// members are declared lower down with PerformActionName.
		/// </summary>
		public static StringAtom ComboActionPrevRowName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
		public static StringAtom ComboActionNextRowName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
		public static StringAtom ComboActionLastRowName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
		public static StringAtom ComboActionFirstRowName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
		public static StringAtom MinDropDownItemsName = new StringAtom("MinDropDownItems");
		public static StringAtom MaxDropDownItemsName = new StringAtom("MaxDropDownItems");
		public static StringAtom IsItemInListName = new StringAtom("IsItemInList");
		public static StringAtom HeaderFontDataName = new StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
		public static StringAtom LayoutFontDataName = new StringAtom("DisplayLayout.Appearance.FontData");
		public static StringAtom FieldSeparatorName = new StringAtom("FieldSeparator");
		public static StringAtom RowForeColorName = new StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
		public static StringAtom RowAlternateForeColorName = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
		public static StringAtom RowBackColorName = new StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
		public static StringAtom RowAlternateBackColorName = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
		public static StringAtom RefreshRowReloadDataName = new StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
		public static StringAtom RefreshName = new StringAtom("Refresh");
		public static StringAtom UltraGridBandVariableName = new StringAtom("_UltraGridBand");
		public static StringAtom ColHeadersVisibleName = new StringAtom("ColHeadersVisible");
		public static StringAtom ForeColorName = new StringAtom("ForeColor");
		public static StringAtom AppearanceName = new StringAtom("Appearance");
		public static StringAtom AppearanceTypeName = new StringAtom("Infragistics.Win.Appearance");
		public static StringAtom AppearanceItemVariableName = new StringAtom("_appearanceItem");
		public static StringAtom BackColorName = new StringAtom("BackColor");
		public static StringAtom DefaultableFalseName = new StringAtom("Infragistics.Win.DefaultableBoolean.False");
		public static StringAtom DefaultableTrueName = new StringAtom("Infragistics.Win.DefaultableBoolean.True");
		public static StringAtom AllowNullName = new StringAtom("AllowNull");
		public static StringAtom ScrollbarsAutomaticName = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
		/// <summary>
		/// This integer atom is declared next to ScrollbarsAutomaticName, and ScrollbarsBothValue
		/// sits next to ScrollbarsBothName. The Vertical, Horizontal and None names have no integer
		/// atom beside them.
		/// </summary>
		public static IntegerAtom ScrollbarsAutomaticValue = new IntegerAtom(4);
		public static StringAtom ScrollbarsBothName = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
		public static IntegerAtom ScrollbarsBothValue = new IntegerAtom(3);
		public static StringAtom ScrollbarsVerticalName = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
		public static StringAtom ScrollbarsHorizontalName = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
		public static StringAtom ScrollbarsNoneName = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
		public static StringAtom ScrollbarsName = new StringAtom("Scrollbars");
		public static StringAtom ComboStyleDropDownListName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
		public static StringAtom ComboStyleDropDownName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
		public static StringAtom DropDownStyleName = new StringAtom("DropDownStyle");
		/// <summary>
		/// Unlike the member and path names, this keyword is lower case, uses a hyphen and ends
		/// with '!'. Those characters are part of the stored text.
		/// </summary>
		public static StringAtom MatchCaseKeyword = new StringAtom("match-case!");
		public static StringAtom ComboActionCloseDropdownName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
		public static StringAtom ComboActionDropdownName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
		public static StringAtom PerformActionName = new StringAtom("PerformAction");
		public static StringAtom DroppedDownName = new StringAtom("DroppedDown");
		/// <summary>
		/// The stored text has three 'p's and is one character longer than DroppedDownName's
		/// "DroppedDown", so the two atoms hold different strings.
		/// </summary>
		public static StringAtom MisspelledDroppedDownName = new StringAtom("DropppedDown");
		public static StringAtom UseExactRowCountName = new StringAtom("UseExactRowCount");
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
		/// "Columns.Count" has a dot, while ColumnsCountName holds "ColumnsCount" with none. The
		/// two are separate strings.
		/// </summary>
		public static StringAtom ColumnsCountPathName = new StringAtom("Columns.Count");
		public static StringAtom BandsName = new StringAtom("Bands");
		public static StringAtom ActiveRowName = new StringAtom("ActiveRow");
		public static StringAtom ActiveRowIndexName = new StringAtom("ActiveRow.Index");
		public static StringAtom OverrideAllowDeleteName = new StringAtom("DisplayLayout.Override.AllowDelete");
		public static StringAtom DefaultRowHeightName = new StringAtom("DefaultRowHeight");
		public static StringAtom OverrideName = new StringAtom("Override");
		public static StringAtom DisplayLayoutName = new StringAtom("DisplayLayout");
		public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
		public static StringAtom SelectionLengthName = new StringAtom("SelectionLength");
		public static StringAtom OverrideAllowAddNewName = new StringAtom("DisplayLayout.Override.AllowAddNew");
		/// <summary>
		/// A shared integer atom. OneValue, MinusOneValue and ZeroValue are declared further down
		/// rather than together, but all of them are public static fields like the string atoms.
		/// </summary>
		public static IntegerAtom TwoValue = new IntegerAtom(2);
		public static StringAtom RecordsetName = new StringAtom("Recordset");
		public static StringAtom DataModeName = new StringAtom("DataMode");
		public static StringAtom DataFieldToDisplayName = new StringAtom("DataFieldToDisplay");
		public static StringAtom DisplayMemberName = new StringAtom("DisplayMember");
		public static StringAtom DataFiledListName = new StringAtom("DataFiledList");
		/// <summary>
		/// ClosingParenNameText, ClosingParenDataFieldText and ColumnsOpenParenText are fragments,
		/// not whole names. Placing a number such as 3 between "Columns(" and ")Name" gives the
		/// text "Columns(3)Name".
		/// </summary>
		public static StringAtom ClosingParenNameText = new StringAtom(")Name");
		public static StringAtom ClosingParenDataFieldText = new StringAtom(")DataField");
		public static StringAtom ColumnsOpenParenText = new StringAtom("Columns(");
		public static IntegerAtom OneValue = new IntegerAtom(1);
		public static StringAtom ColumnsCountName = new StringAtom("ColumnsCount");
		public static StringAtom ValueMemberName = new StringAtom("ValueMember");
		public static IntegerAtom MinusOneValue = new IntegerAtom(-1);
		public static IntegerAtom ZeroValue = new IntegerAtom(0);
		public static StringAtom DropDownWidthName = new StringAtom("DropDownWidth");
		/// <summary>
		/// LetterTChar and BackslashChar are the only character atoms in the class. Together,
		/// backslash then 't', they are the same two characters as EscapedTabText.
		/// </summary>
		public static CharacterAtom LetterTChar = new CharacterAtom('t');
		public static CharacterAtom BackslashChar = new CharacterAtom('\\');
		public static StringAtom VbTabKeyword = new StringAtom("vbTab");
		public static StringAtom SplitName = new StringAtom("Split");
		public static StringAtom RowsName = new StringAtom("Rows");
		public static StringAtom UltraDataSourceTypeName = new StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
		public static StringAtom DataSourceName = new StringAtom("DataSource");
		public static StringAtom CTypeName = new StringAtom("CType");
		/// <summary>
		/// DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are the only
		/// all-upper-case values in the class. A case-sensitive comparison with a lower-case or
		/// mixed-case spelling would not match them.
		/// </summary>
		public static StringAtom DefaultPropertiesSection = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom UltraComboTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom AppearancesCollectionTypeName = new StringAtom("Infragistics.Win.AppearancesCollection");
		public static StringAtom RemoveAllName = new StringAtom("RemoveAll");
		public static StringAtom RemoveName = new StringAtom("Remove");
		public static StringAtom HeadStyleSetName = new StringAtom("HeadStyleSet");
		public static StringAtom InsertName = new StringAtom("Insert");
		public static StringAtom ValueListTypeName = new StringAtom("Infragistics.Win.ValueList");
		public static StringAtom ValueListName = new StringAtom("ValueList");
		public static StringAtom ColumnsCollectionTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom SelStartName = new StringAtom("SelStart");
		public static StringAtom SelLengthName = new StringAtom("SelLength");
		public static StringAtom UltraGridCellTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
		public static StringAtom AllowColSwappingWithinGroupName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
		public static StringAtom AllowColSwappingNotAllowedName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
		public static StringAtom AllowColSwappingDefaultName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
		public static StringAtom TypeMapsSection = new StringAtom("TYPEMAPS");
		/// <summary>
		/// Starts with an underscore and has underscores inside. The whole string, underscores
		/// included, is one atom.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceSection = new StringAtom("INHERITANCE");
		public static StringAtom AllowColSwappingTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
		public static StringAtom ActiveXToIntrinsicSection = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyText = new StringAtom("");
	}
}
