/*
 * Holds a fixed set of shared atoms: mostly string atoms, plus four integer atoms. They name grid
 * properties, events, methods, type names, enum member paths, alignment and relocation values, and
 * a few upper-case keys. Every field is public and static and is built by its initializer when the
 * type is first initialized, so every reader of a field gets the same atom instance. The class has
 * no methods and no instance state. Any pairing between fields exists only through their names and
 * order; nothing here joins them.
 */
namespace Zenletia.VBUpgrade.Maps
{
    #pragma warning disable
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    /// <summary>
    /// The type is marked serializable, but it declares only static fields, so an instance carries
    /// no data and none of these atoms travel with a serialized instance.
    /// </summary>
    [Serializable] 
    public class GridUpgradeMaps
    {
        /// <summary>
        /// The fields are not readonly, so assigning a new atom to any of them changes what every
        /// later reader in the process sees; the initializers run only once.
        /// </summary>
        public static StringAtom ColProperty = new StringAtom("Col"); 
        public static StringAtom ToStringName = new StringAtom("ToString"); 
        public static StringAtom ActiveCellProperty = new StringAtom("ActiveCell"); 
        public static StringAtom EditActiveProperty = new StringAtom("EditActive"); 
        public static StringAtom SelectionLengthProperty = new StringAtom("SelectionLength"); 
        public static StringAtom SelectionStartProperty = new StringAtom("SelectionStart"); 
        /// <summary>
        /// The whole qualified method name is stored as one string value, dots included, rather
        /// than as separate namespace, type and member atoms.
        /// </summary>
        public static StringAtom ConvertToInt32Path = new StringAtom("System.Convert.ToInt32"); 
        public static StringAtom TwipsToPixelsYName = new StringAtom("VB~TwipsToPixelsY"); 
        public static StringAtom RowProperty = new StringAtom("Row"); 
        public static StringAtom RowHeightProperty = new StringAtom("RowHeight"); 
        public static StringAtom RecordSelectorsProperty = new StringAtom("RecordSelectors"); 
        public static StringAtom PageHeaderStyleProperty = new StringAtom("PageHeaderStyle"); 
        public static StringAtom NameAttribute = new StringAtom("name"); 
        public static StringAtom ChangeEventName = new StringAtom("Change"); 
        public static StringAtom FontHelperName = new StringAtom("FontHelper"); 
        public static StringAtom PageFooterStyleProperty = new StringAtom("PageFooterStyle"); 
        public static StringAtom PrintInfoProperty = new StringAtom("PrintInfo"); 
        public static StringAtom HelpContextIdProperty = new StringAtom("HelpContextID"); 
        public static StringAtom HeightProperty = new StringAtom("Height"); 
        public static StringAtom HeadLinesProperty = new StringAtom("HeadLines"); 
        /// <summary>
        /// Dotted paths like this one keep the owner and its member in a single string. The same
        /// holds for the other style paths such as OddRowStyle.BackColor and
        /// HeadingStyle.HorizontalAlignment.
        /// </summary>
        public static StringAtom HeadingStyleFontPath = new StringAtom("HeadingStyle.Font"); 
        public static StringAtom LeftProperty = new StringAtom("Left"); 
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
        /// This enum member path has no leading space, and neither does the FixedSingle path.
        /// Fields declared further down hold the same paths with a leading space, and the two forms
        /// are different string values.
        /// </summary>
        public static StringAtom BorderStyleNonePath = new StringAtom("System.Windows.Forms.BorderStyle.None"); 
        public static StringAtom BorderStyleProperty = new StringAtom("BorderStyle"); 
        public static StringAtom BookmarkProperty = new StringAtom("Bookmark"); 
        public static StringAtom BorderStyleFixedSinglePath = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle"); 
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
        /// <summary>
        /// Row sizing values are stored fully qualified, with namespace, enum type and member, so
        /// each atom holds the complete member path as one string.
        /// </summary>
        public static StringAtom RowSizingNoneValue = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None"); 
        public static StringAtom RowSizingAllRowsValue = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows"); 
        public static StringAtom AllowRowSizingProperty = new StringAtom("AllowRowSizing"); 
        public static StringAtom AllowDeleteProperty = new StringAtom("AllowDelete"); 
        public static StringAtom AllowColumnSwappingProperty = new StringAtom("AllowColumnSwapping"); 
        public static StringAtom AllowColumnShrinkingProperty = new StringAtom("AllowColumnShrinking"); 
        public static StringAtom AllowSizingProperty = new StringAtom("AllowSizing"); 
        public static StringAtom AllowColumnSizingProperty = new StringAtom("AllowColumnSizing"); 
        public static StringAtom IterationDColName = new StringAtom("iteration_DCol"); 
        /// <summary>
        /// The name includes a hyphen and a trailing exclamation mark and is stored verbatim, like
        /// every other atom here.
        /// </summary>
        public static StringAtom MatchCaseOperatorName = new StringAtom("match-case!"); 
        /// <summary>
        /// The relocation values are bare names with no type or namespace qualifier, unlike the
        /// grid enum paths declared elsewhere in this class.
        /// </summary>
        public static StringAtom RelocateAnywhereValue = new StringAtom("ssRelocateAnywhere"); 
        public static StringAtom AllowColumnMovingProperty = new StringAtom("AllowColumnMoving"); 
        public static StringAtom RelocateNotAllowedValue = new StringAtom("ssRelocateNotAllowed"); 
        public static StringAtom AllowColMoveName = new StringAtom("AllowColMove"); 
        public static StringAtom AllowAddNewProperty = new StringAtom("AllowAddNew"); 
        public static StringAtom C1TrueDBGridTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid"); 
        public static StringAtom RelocateWithinGroupValue = new StringAtom("ssRelocateWithinGroup"); 
        public static StringAtom C1WinAllowColMovePath = new StringAtom("C1.Win.C1TrueDBGrid.C1WinTrueDBGrid.AllowColMove"); 
        /// <summary>
        /// The leading space is part of the stored text. AlignHorzCenterEnumPath, declared later,
        /// holds the same path without the space, so the two atoms hold different strings and are
        /// not interchangeable.
        /// </summary>
        public static StringAtom AlignHorzCenterPath = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center"); 
        public static StringAtom AlignHorzFarPath = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far"); 
        public static StringAtom AlignHorzEnumName = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum"); 
        /// <summary>
        /// This atom follows the same spaced pattern as the Center and Far entries above. The enum
        /// name on the line before it has no space.
        /// </summary>
        public static StringAtom AlignHorzNearPath = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near"); 
        /// <summary>
        /// These two BorderStyle paths repeat the earlier unspaced ones with a leading space added.
        /// Which form a caller reads decides whether the space ends up in the text.
        /// </summary>
        public static StringAtom BorderStyleNoneWithSpacePath = new StringAtom(" System.Windows.Forms.BorderStyle.None"); 
        public static StringAtom BorderStyleFixedSingleWithSpacePath = new StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle"); 
        public static StringAtom BorderStyleEnumName = new StringAtom("System.Windows.Forms.BorderStyle"); 
        public static StringAtom C1StyleTypeName = new StringAtom("C1.Win.C1TrueDBGrid.Style"); 
        public static StringAtom StylesProperty = new StringAtom("Styles"); 
        public static StringAtom NameProperty = new StringAtom("Name"); 
        /// <summary>
        /// Lower-case names such as styleTemp and tempVar are stored the same way as property and
        /// method names. The class does not mark which atoms name variables and which name members.
        /// </summary>
        public static StringAtom StyleTempName = new StringAtom("styleTemp"); 
        public static StringAtom GridStyleCollectionTypeName = new StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection"); 
        public static StringAtom ClearName = new StringAtom("Clear"); 
        public static StringAtom ColumnNameProperty = new StringAtom("ColumnName"); 
        public static StringAtom AddName = new StringAtom("Add"); 
        public static StringAtom RemoveAtName = new StringAtom("RemoveAt"); 
        public static StringAtom RebindName = new StringAtom("Rebind"); 
        public static StringAtom SystemStringTypeName = new StringAtom("System.String"); 
        public static StringAtom ColumnProperty = new StringAtom("Column"); 
        public static StringAtom GetTypeName = new StringAtom("GetType"); 
        public static StringAtom TempVarName = new StringAtom("tempVar"); 
        public static StringAtom C1DisplayColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn"); 
        public static StringAtom InsertName = new StringAtom("Insert"); 
        public static StringAtom C1DataColumnCollectionPath = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection"); 
        /// <summary>
        /// This upper-case key is an ordinary string atom. TYPEMAPS, INHERITANCE and
        /// ACTIVEXTOINTRINSIC are declared the same way, and nothing in this class treats them
        /// differently from property names.
        /// </summary>
        public static StringAtom DefaultPropertiesName = new StringAtom("DEFAULTPROPERTIES"); 
        public static StringAtom CountProperty = new StringAtom("Count"); 
        public static StringAtom VisibleProperty = new StringAtom("Visible"); 
        public static StringAtom IndexOfName = new StringAtom("IndexOf"); 
        public static StringAtom WidthProperty = new StringAtom("Width"); 
        public static StringAtom CellTextProperty = new StringAtom("CellText"); 
        public static StringAtom TextProperty = new StringAtom("Text"); 
        public static StringAtom ValueProperty = new StringAtom("Value"); 
        public static StringAtom ItemName = new StringAtom("Item"); 
        public static StringAtom StyleProperty = new StringAtom("Style"); 
        public static StringAtom LockedProperty = new StringAtom("Locked"); 
        public static StringAtom CaptionAlignmentProperty = new StringAtom("CaptionAlignment"); 
        /// <summary>
        /// The column caption alignment values are plain names with no enum qualifier. Their order
        /// here is UseColumnAlignment, Center, RightJustify, LeftJustify.
        /// </summary>
        public static StringAtom ColCapAlignUseColumnAlignmentValue = new StringAtom("ssColCapAlignUseColumnAlignment"); 
        public static StringAtom ColCapAlignCenterValue = new StringAtom("ssColCapAlignCenter"); 
        public static StringAtom ColCapAlignRightValue = new StringAtom("ssColCapAlignRightJustify"); 
        public static StringAtom ColCapAlignLeftValue = new StringAtom("ssColCapAlignLeftJustify"); 
        public static StringAtom CaptionProperty = new StringAtom("Caption"); 
        public static StringAtom SplitsProperty = new StringAtom("Splits"); 
        public static StringAtom StyleHorizontalAlignmentPath = new StringAtom("Style.HorizontalAlignment"); 
        public static StringAtom AlignmentProperty = new StringAtom("Alignment"); 
        public static StringAtom DisplayColumnsProperty = new StringAtom("DisplayColumns"); 
        public static StringAtom HeadingStyleHorizontalAlignmentPath = new StringAtom("HeadingStyle.HorizontalAlignment"); 
        /// <summary>
        /// These unspaced alignment paths sit alongside the spaced variants declared earlier.
        /// Choose the form deliberately, since the space is part of the value.
        /// </summary>
        public static StringAtom AlignHorzNearEnumPath = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near"); 
        public static StringAtom AlignHorzCenterEnumPath = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center"); 
        public static StringAtom CaptionAlignmentCenterValue = new StringAtom("ssCaptionAlignmentCenter"); 
        /// <summary>
        /// Integer atoms hold a fixed number. Each one sits next to the caption alignment string
        /// whose name it shares, but only by name and position: no field or table here links the
        /// number to the string.
        /// </summary>
        public static IntegerAtom CaptionAlignmentCenterIndex = new IntegerAtom(2); 
        public static StringAtom AlignHorzFarEnumPath = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far"); 
        public static StringAtom CaptionAlignmentRightValue = new StringAtom("ssCaptionAlignmentRight"); 
        public static IntegerAtom CaptionAlignmentRightIndex = new IntegerAtom(1); 
        public static StringAtom CaptionAlignmentLeftValue = new StringAtom("ssCaptionAlignmentLeft"); 
        /// <summary>
        /// The four integer atoms hold 0, 1, 2 and 3. CaptionAlignmentCenterIndex is 2 while
        /// ColCapAlignCenterIndex is 3, so the two center indices differ and swapping their names
        /// would change the number a reader gets.
        /// </summary>
        public static IntegerAtom NoneIndex = new IntegerAtom(0); 
        public static StringAtom ColumnsProperty = new StringAtom("Columns"); 
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS"); 
        public static IntegerAtom ColCapAlignCenterIndex = new IntegerAtom(3); 
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic"); 
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE"); 
        /// <summary>
        /// This column type name shares the C1TrueDBGrid namespace with C1DisplayColumnTypeName.
        /// The collection path above it names the column collection type, not a single column.
        /// </summary>
        public static StringAtom C1DataColumnTypeNameAlt = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn"); 
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC"); 
        public static StringAtom EmptyStringValue = new StringAtom(""); 
    } 
    #pragma warning restore
}
