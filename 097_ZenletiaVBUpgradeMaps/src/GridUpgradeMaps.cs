/*
 * Holds a fixed set of atom values as public static fields for other code to read. Most are
 * StringAtom instances that wrap type names, member names, dotted property paths and enum member
 * names, and a few are IntegerAtom numbers. The class has no instance state and no methods beyond
 * an empty constructor, so every use goes through the static fields. Each field is created once by
 * the static initializer the first time the type is touched. No field refers to another, so the
 * order of declaration carries no meaning. The fields are not readonly, so any code can replace
 * one, and every later reader then sees the replacement.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps
{ 
	/// <summary>
	/// The attribute only affects instances. The class declares no instance fields, so serializing
	/// an instance records its type and nothing else, and static fields are never part of
	/// serialized data in .NET.
	/// </summary>
	[Serializable()]
	public class GridUpgradeMaps
	{
		/// <summary>
		/// Creating an instance gives access to nothing extra, because every member is static and
		/// is reached through the type name.
		/// </summary>
		public GridUpgradeMaps()
		{
		}
		/// <summary>
		/// Fields named for methods, like this one, hold bare member names with no receiver. Fields
		/// ending in Path hold dotted chains such as HeadingStyle.BackColor or fully qualified
		/// names, so callers that join a receiver onto a name must pick the matching kind.
		/// </summary>
		public static StringAtom AddRowName = new StringAtom("AddRow");
		public static StringAtom HeadingStyleBackColorPath = new StringAtom("HeadingStyle.BackColor");
		/// <summary>
		/// Fully qualified type names are kept as single strings that include their namespace, so
		/// any comparison or output built from them uses the whole dotted text rather than a short
		/// type name.
		/// </summary>
		public static StringAtom C1DropDownTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBDropDown");
		public static StringAtom MappedMarker = new StringAtom("mapped");
		public static StringAtom BevelTypeEnumName = new StringAtom("SSDataWidgets_B.Constants_BevelType");
		public static StringAtom BevelColorSchemeEnumName = new StringAtom("SSDataWidgets_B.Constants_BevelColorScheme");
		/// <summary>
		/// Like DefaultPropertiesName, TypeMapsName, InheritanceName and ActiveXToIntrinsicName
		/// further down, this value is written entirely in capitals. It is stored exactly in that
		/// casing, unlike the mixed-case member and type names around it.
		/// </summary>
		public static StringAtom ClassNotSupportedMarker = new StringAtom("CLASSNOTSUPPORTED");
		public static StringAtom SSDataWidgetsAssemblyName = new StringAtom("SSDataWidgets_B");
		public static StringAtom DataColumnTypeName = new StringAtom("DataColumn");
		/// <summary>
		/// This collection type name and C1DataColumnCollectionPath further down share the final
		/// segment C1DataColumnCollection but sit under different namespaces, C1List here and
		/// C1TrueDBGrid there. The two atoms are therefore distinct values and cannot be swapped
		/// for each other.
		/// </summary>
		public static StringAtom C1DataColumnCollectionTypeName = new StringAtom("C1.Win.C1List.C1DataColumnCollection");
		public static StringAtom TopProperty = new StringAtom("Top");
		public static StringAtom HasHeadBackColorProperty = new StringAtom("HasHeadBackColor");
		public static StringAtom FieldLenProperty = new StringAtom("FieldLen");
		public static StringAtom DataTypeProperty = new StringAtom("DataType");
		/// <summary>
		/// Same pairing as the collection names. This field holds the C1List form of C1DataColumn,
		/// while C1DataColumnTypeNameAlt holds the C1TrueDBGrid form, so code must pick the one for
		/// the namespace it targets.
		/// </summary>
		public static StringAtom C1DataColumnTypeName = new StringAtom("C1.Win.C1List.C1DataColumn");
		public static StringAtom TagProperty = new StringAtom("Tag");
		public static StringAtom TabIndexProperty = new StringAtom("TabIndex");
		public static StringAtom ClearItemsName = new StringAtom("ClearItems");
		public static StringAtom FocusName = new StringAtom("Focus");
		public static StringAtom ListCountProperty = new StringAtom("ListCount");
		public static StringAtom MaxDropDownItemsProperty = new StringAtom("MaxDropDownItems");
		/// <summary>
		/// Built from the long literal -1L, unlike the other integer atoms here, which take int
		/// literals from 0 to 3; the stored value is still minus one.
		/// </summary>
		public static IntegerAtom NoIndexValue = new IntegerAtom(-1L);
		public static StringAtom FindStringExactName = new StringAtom("FindStringExact");
		public static StringAtom EnabledProperty = new StringAtom("Enabled");
		public static StringAtom DroppedDownProperty = new StringAtom("DroppedDown");
		public static StringAtom OddRowStyleForeColorPath = new StringAtom("OddRowStyle.ForeColor");
		public static StringAtom EvenRowStyleForeColorPath = new StringAtom("EvenRowStyle.ForeColor");
		public static StringAtom InsertItemName = new StringAtom("InsertItem");
		public static StringAtom AddItemName = new StringAtom("AddItem");
		public static StringAtom C1ComboTypeName = new StringAtom("C1.Win.C1List.C1Combo");
		public static StringAtom ToStringName = new StringAtom("ToString");
		public static StringAtom ColProperty = new StringAtom("Col");
		public static StringAtom SelectionStartProperty = new StringAtom("SelectionStart");
		public static StringAtom SelectionLengthProperty = new StringAtom("SelectionLength");
		public static StringAtom EditActiveProperty = new StringAtom("EditActive");
		public static StringAtom ActiveCellProperty = new StringAtom("ActiveCell");
		/// <summary>
		/// The tilde is part of the text, so this atom is the single string VB~TwipsToPixelsY
		/// rather than a dotted path.
		/// </summary>
		public static StringAtom TwipsToPixelsYName = new StringAtom("VB~TwipsToPixelsY");
		public static StringAtom ConvertToInt32Path = new StringAtom("System.Convert.ToInt32");
		public static StringAtom RowHeightProperty = new StringAtom("RowHeight");
		public static StringAtom RowProperty = new StringAtom("Row");
		public static StringAtom RecordSelectorsProperty = new StringAtom("RecordSelectors");
		public static StringAtom PageHeaderStyleProperty = new StringAtom("PageHeaderStyle");
		public static StringAtom NameAttribute = new StringAtom("name");
		public static StringAtom ChangeEventName = new StringAtom("Change");
		public static StringAtom FontHelperName = new StringAtom("FontHelper");
		public static StringAtom PageFooterStyleProperty = new StringAtom("PageFooterStyle");
		public static StringAtom PrintInfoProperty = new StringAtom("PrintInfo");
		public static StringAtom LeftProperty = new StringAtom("Left");
		public static StringAtom HelpContextIdProperty = new StringAtom("HelpContextID");
		public static StringAtom HeightProperty = new StringAtom("Height");
		public static StringAtom HeadLinesProperty = new StringAtom("HeadLines");
		public static StringAtom HeadingStyleFontPath = new StringAtom("HeadingStyle.Font");
		public static StringAtom GroupHeadersProperty = new StringAtom("GroupHeaders");
		public static StringAtom OddRowStyleProperty = new StringAtom("OddRowStyle");
		public static StringAtom EvenRowStyleProperty = new StringAtom("EvenRowStyle");
		public static StringAtom HeadingStyleProperty = new StringAtom("HeadingStyle");
		public static StringAtom ForeColorProperty = new StringAtom("ForeColor");
		public static StringAtom CaptionStyleProperty = new StringAtom("CaptionStyle");
		public static StringAtom FontProperty = new StringAtom("Font");
		public static StringAtom FirstRowProperty = new StringAtom("FirstRow");
		public static StringAtom DataModeProperty = new StringAtom("DataMode");
		public static StringAtom ColumnHeadersProperty = new StringAtom("ColumnHeaders");
		public static StringAtom ColsProperty = new StringAtom("Cols");
		public static StringAtom CaptionStyleHorizontalAlignmentPath = new StringAtom("CaptionStyle.HorizontalAlignment");
		/// <summary>
		/// Each BorderStyle member is kept in two forms. These have no leading character, while
		/// BorderStyleNoneWithSpacePath and BorderStyleFixedSingleWithSpacePath begin with a space,
		/// so a string comparison between the two forms does not match.
		/// </summary>
		public static StringAtom BorderStyleNonePath = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStyleFixedSinglePath = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleProperty = new StringAtom("BorderStyle");
		public static StringAtom BookmarkProperty = new StringAtom("Bookmark");
		public static StringAtom OddRowStyleBackColorPath = new StringAtom("OddRowStyle.BackColor");
		public static StringAtom BackColorOddName = new StringAtom("BackColorOdd");
		public static StringAtom EvenRowStyleBackColorPath = new StringAtom("EvenRowStyle.BackColor");
		public static StringAtom BackColorEvenName = new StringAtom("BackColorEven");
		public static StringAtom BevelColorShadowName = new StringAtom("BevelColorShadow");
		public static StringAtom BevelColorHighlightName = new StringAtom("BevelColorHighlight");
		public static StringAtom BevelColorFrameName = new StringAtom("BevelColorFrame");
		public static StringAtom BevelColorFaceName = new StringAtom("BevelColorFace");
		public static StringAtom ColorConstantsName = new StringAtom("ColorConstants");
		public static StringAtom BackColorProperty = new StringAtom("BackColor");
		public static StringAtom AllowUpdateProperty = new StringAtom("AllowUpdate");
		public static StringAtom RowSizingNoneValue = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
		public static StringAtom RowSizingAllRowsValue = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
		public static StringAtom AllowRowSizingProperty = new StringAtom("AllowRowSizing");
		public static StringAtom AllowDeleteProperty = new StringAtom("AllowDelete");
		public static StringAtom AllowColumnSwappingProperty = new StringAtom("AllowColumnSwapping");
		public static StringAtom AllowColumnShrinkingProperty = new StringAtom("AllowColumnShrinking");
		public static StringAtom AllowSizingProperty = new StringAtom("AllowSizing");
		public static StringAtom IterationDColName = new StringAtom("iteration_DCol");
		public static StringAtom AllowColumnSizingProperty = new StringAtom("AllowColumnSizing");
		/// <summary>
		/// The trailing exclamation mark is part of the text, so this atom holds match-case! with
		/// that character included.
		/// </summary>
		public static StringAtom MatchCaseOperatorName = new StringAtom("match-case!");
		public static StringAtom RelocateAnywhereValue = new StringAtom("ssRelocateAnywhere");
		public static StringAtom AllowColumnMovingProperty = new StringAtom("AllowColumnMoving");
		public static StringAtom RelocateNotAllowedValue = new StringAtom("ssRelocateNotAllowed");
		public static StringAtom AllowColMoveName = new StringAtom("AllowColMove");
		public static StringAtom AllowAddNewProperty = new StringAtom("AllowAddNew");
		public static StringAtom C1TrueDBGridTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
		public static StringAtom RelocateWithinGroupValue = new StringAtom("ssRelocateWithinGroup");
		public static StringAtom C1WinAllowColMovePath = new StringAtom("C1.Win.C1TrueDBGrid.C1WinTrueDBGrid.AllowColMove");
		/// <summary>
		/// These three alignment paths begin with a space. AlignHorzNearEnumPath,
		/// AlignHorzFarEnumPath and AlignHorzCenterEnumPath further down hold the same dotted names
		/// without it. The two sets are distinct strings, so using one in place of the other
		/// changes the text produced or matched.
		/// </summary>
		public static StringAtom AlignHorzFarPath = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static StringAtom AlignHorzNearPath = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		public static StringAtom AlignHorzCenterPath = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static StringAtom AlignHorzEnumName = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
		public static StringAtom BorderStyleNoneWithSpacePath = new StringAtom(" System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStyleFixedSingleWithSpacePath = new StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleEnumName = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom StylesProperty = new StringAtom("Styles");
		public static StringAtom NameProperty = new StringAtom("Name");
		public static StringAtom C1StyleTypeName = new StringAtom("C1.Win.C1TrueDBGrid.Style");
		/// <summary>
		/// StyleTempName and TempVarName hold lowercase identifiers shaped like local variable
		/// names. This sets them apart from the capitalized property and method names that fill the
		/// rest of the class.
		/// </summary>
		public static StringAtom StyleTempName = new StringAtom("styleTemp");
		public static StringAtom GridStyleCollectionTypeName = new StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static StringAtom ColumnNameProperty = new StringAtom("ColumnName");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom RebindName = new StringAtom("Rebind");
		public static StringAtom VisibleProperty = new StringAtom("Visible");
		public static StringAtom IndexOfName = new StringAtom("IndexOf");
		public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
		public static StringAtom C1DisplayColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
		public static StringAtom SystemStringTypeName = new StringAtom("System.String");
		public static StringAtom GetTypeName = new StringAtom("GetType");
		public static StringAtom InsertName = new StringAtom("Insert");
		public static StringAtom TempVarName = new StringAtom("tempVar");
		public static StringAtom ColumnProperty = new StringAtom("Column");
		public static StringAtom CountProperty = new StringAtom("Count");
		public static StringAtom ItemName = new StringAtom("Item");
		public static StringAtom DefaultPropertiesName = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom C1DataColumnCollectionPath = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		public static StringAtom CellTextProperty = new StringAtom("CellText");
		public static StringAtom WidthProperty = new StringAtom("Width");
		public static StringAtom ValueProperty = new StringAtom("Value");
		public static StringAtom TextProperty = new StringAtom("Text");
		public static StringAtom StyleProperty = new StringAtom("Style");
		public static StringAtom LockedProperty = new StringAtom("Locked");
		public static StringAtom CaptionAlignmentProperty = new StringAtom("CaptionAlignment");
		public static StringAtom ColCapAlignUseColumnAlignmentValue = new StringAtom("ssColCapAlignUseColumnAlignment");
		/// <summary>
		/// Holds the integer 3 next to the string ColCapAlignCenterValue. The two atoms are
		/// separate objects, and nothing here links the number to the name apart from where they
		/// are declared.
		/// </summary>
		public static IntegerAtom ColCapAlignCenterIndex = new IntegerAtom(3);
		public static StringAtom ColCapAlignCenterValue = new StringAtom("ssColCapAlignCenter");
		public static StringAtom ColCapAlignRightValue = new StringAtom("ssColCapAlignRightJustify");
		public static StringAtom ColCapAlignLeftValue = new StringAtom("ssColCapAlignLeftJustify");
		public static StringAtom CaptionProperty = new StringAtom("Caption");
		public static StringAtom AlignmentProperty = new StringAtom("Alignment");
		public static StringAtom AlignHorzCenterEnumPath = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static StringAtom CaptionAlignmentCenterValue = new StringAtom("ssCaptionAlignmentCenter");
		/// <summary>
		/// The caption alignment integers in this class are NoneIndex 0, CaptionAlignmentRightIndex
		/// 1 and this one 2, each declared beside a string value. Changing one of the numbers
		/// leaves the neighbouring string as it was.
		/// </summary>
		public static IntegerAtom CaptionAlignmentCenterIndex = new IntegerAtom(2);
		public static StringAtom AlignHorzFarEnumPath = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static StringAtom CaptionAlignmentRightValue = new StringAtom("ssCaptionAlignmentRight");
		public static IntegerAtom CaptionAlignmentRightIndex = new IntegerAtom(1);
		public static StringAtom StyleHorizontalAlignmentPath = new StringAtom("Style.HorizontalAlignment");
		public static StringAtom AlignHorzNearEnumPath = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		public static StringAtom HeadingStyleHorizontalAlignmentPath = new StringAtom("HeadingStyle.HorizontalAlignment");
		public static StringAtom DisplayColumnsProperty = new StringAtom("DisplayColumns");
		public static StringAtom SplitsProperty = new StringAtom("Splits");
		public static StringAtom CaptionAlignmentLeftValue = new StringAtom("ssCaptionAlignmentLeft");
		public static IntegerAtom NoneIndex = new IntegerAtom(0);
		public static StringAtom ColumnsProperty = new StringAtom("Columns");
		/// <summary>
		/// Another all-capitals word, like DefaultPropertiesName above and InheritanceName and
		/// ActiveXToIntrinsicName below. It is stored as written, with no namespace or dotted path
		/// attached.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		/// <summary>
		/// Pairs with C1DataColumnTypeName: same final segment, different namespace, as with the
		/// two collection names. Both are kept so code can refer to either form.
		/// </summary>
		public static StringAtom C1DataColumnTypeNameAlt = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		/// <summary>
		/// ActiveXToIntrinsicName and VbControlExtenderIntrinsicName both contain the word
		/// Intrinsic but differ in case, underscores and prefix. As far as this class shows, they
		/// are two unrelated strings.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyStringValue = new StringAtom("");
	}
}
