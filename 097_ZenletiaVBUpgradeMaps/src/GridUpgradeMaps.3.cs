/*
 * Holds a fixed set of s-expression atoms, each a public static StringAtom or IntegerAtom built
 * from a literal that spells a property, method, type path, enum member or keyword. The class has
 * no methods and no per-instance state, so every reader shares the same atom objects. The field
 * initializers run in declaration order the first time the type is touched, and none of them reads
 * another field, so that order creates no dependency. The fields are not readonly, so assigning a
 * new atom to any of them changes it for every user in the process.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System.Reflection.Emit;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Serializing an instance carries no data, because static fields are not part of an object's
    /// serialized state and the class declares no instance fields.
    /// </summary>
    [Serializable]
    public class GridUpgradeMaps
    {
	
	    /// <summary>
	    /// Left empty because there is nothing per instance to set up. Every value below is static
	    /// and can be reached without constructing an object.
	    /// </summary>
	    public GridUpgradeMaps ()
	    {
		}

        /// <summary>
        /// Each atom wraps exactly one literal, and that literal is its whole value. A dotted entry
        /// such as OddRowStyleForeColorPath is therefore one atom holding the full path, not a list
        /// of its parts.
        /// </summary>
        public static StringAtom SSDataWidgetsAssemblyName = new StringAtom("SSDataWidgets_B");
        public static StringAtom DataColumnTypeName = new StringAtom("DataColumn");
        /// <summary>
        /// Names the collection type in the C1.Win.C1List namespace. C1DataColumnCollectionPath
        /// further down names a type with the same short name in C1.Win.C1TrueDBGrid, and the two
        /// strings are not equal.
        /// </summary>
        public static StringAtom C1DataColumnCollectionTypeName = new StringAtom("C1.Win.C1List.C1DataColumnCollection");
        public static StringAtom TopProperty = new StringAtom("Top");
        public static StringAtom HasHeadBackColorProperty = new StringAtom("HasHeadBackColor");
        public static StringAtom FieldLenProperty = new StringAtom("FieldLen");
        public static StringAtom DataTypeProperty = new StringAtom("DataType");
        /// <summary>
        /// Names the column type under C1.Win.C1List. C1DataColumnTypeNameAlt near the end holds
        /// the C1.Win.C1TrueDBGrid type with the same short name, so the two atoms differ.
        /// </summary>
        public static StringAtom C1DataColumnTypeName = new StringAtom("C1.Win.C1List.C1DataColumn");
        public static StringAtom TagProperty = new StringAtom("Tag");
        public static StringAtom TabIndexProperty = new StringAtom("TabIndex");
        public static StringAtom ClearItemsName = new StringAtom("ClearItems");
        public static StringAtom FocusName = new StringAtom("Focus");
        public static StringAtom ListCountProperty = new StringAtom("ListCount");
        public static StringAtom MaxDropDownItemsProperty = new StringAtom("MaxDropDownItems");
        /// <summary>
        /// This is the only negative IntegerAtom in the class; the others hold 0, 1, 2 and 3. The
        /// class attaches no meaning to the value, so any meaning comes from the code that compares
        /// against it.
        /// </summary>
        public static IntegerAtom NoIndexValue = new IntegerAtom(-1);
        public static StringAtom FindStringExactName = new StringAtom("FindStringExact");
        public static StringAtom EnabledProperty = new StringAtom("Enabled");
        public static StringAtom DroppedDownProperty = new StringAtom("DroppedDown");
        /// <summary>
        /// Pairs by naming pattern with EvenRowStyleForeColorPath and with the BackColor paths
        /// further down. All four are single-atom paths of the form style-property dot
        /// colour-property.
        /// </summary>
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
        /// Kept exactly as written, tilde included. Any change to a character yields a different
        /// atom value.
        /// </summary>
        public static StringAtom TwipsToPixelsYName = new StringAtom("VB~TwipsToPixelsY");
        /// <summary>
        /// A fully qualified method path held as one string, not split into namespace, type and
        /// member.
        /// </summary>
        public static StringAtom ConvertToInt32Path = new StringAtom("System.Convert.ToInt32");
        public static StringAtom RowHeightProperty = new StringAtom("RowHeight");
        public static StringAtom RowProperty = new StringAtom("Row");
        public static StringAtom RecordSelectorsProperty = new StringAtom("RecordSelectors");
        public static StringAtom PageHeaderStyleProperty = new StringAtom("PageHeaderStyle");
        /// <summary>
        /// Lowercase, so it is a different string from NameProperty further down, which is
        /// capitalised.
        /// </summary>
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
        /// Holds the path without a leading space. BorderStyleNoneWithSpacePath later holds the
        /// same path preceded by a space, so the two atoms are not equal as strings.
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
        /// <summary>
        /// This and the next field are full enum-member paths, while AllowRowSizingProperty holds
        /// only the bare property name they sit beside.
        /// </summary>
        public static StringAtom RowSizingNoneValue = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
        public static StringAtom RowSizingAllRowsValue = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
        public static StringAtom AllowRowSizingProperty = new StringAtom("AllowRowSizing");
        public static StringAtom AllowDeleteProperty = new StringAtom("AllowDelete");
        public static StringAtom AllowColumnSwappingProperty = new StringAtom("AllowColumnSwapping");
        public static StringAtom AllowColumnShrinkingProperty = new StringAtom("AllowColumnShrinking");
        public static StringAtom AllowSizingProperty = new StringAtom("AllowSizing");
        /// <summary>
        /// The underscore and mixed case are part of the literal and must stay as written for any
        /// exact-match comparison.
        /// </summary>
        public static StringAtom IterationDColName = new StringAtom("iteration_DCol");
        public static StringAtom AllowColumnSizingProperty = new StringAtom("AllowColumnSizing");
        /// <summary>
        /// The trailing exclamation mark is part of the value.
        /// </summary>
        public static StringAtom MatchCaseOperatorName = new StringAtom("match-case!");
        /// <summary>
        /// The ss-prefixed relocate values here and below sit among C1TrueDBGrid paths, but the
        /// class itself links no value to any other. Any pairing is made by the code that reads
        /// them.
        /// </summary>
        public static StringAtom RelocateAnywhereValue = new StringAtom("ssRelocateAnywhere");
        public static StringAtom AllowColumnMovingProperty = new StringAtom("AllowColumnMoving");
        public static StringAtom RelocateNotAllowedValue = new StringAtom("ssRelocateNotAllowed");
        public static StringAtom AllowColMoveName = new StringAtom("AllowColMove");
        public static StringAtom AllowAddNewProperty = new StringAtom("AllowAddNew");
        public static StringAtom C1TrueDBGridTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
        public static StringAtom RelocateWithinGroupValue = new StringAtom("ssRelocateWithinGroup");
        /// <summary>
        /// One atom holding a path whose last segment matches the text of AllowColMoveName above.
        /// </summary>
        public static StringAtom C1WinAllowColMovePath = new StringAtom("C1.Win.C1TrueDBGrid.C1WinTrueDBGrid.AllowColMove");
        /// <summary>
        /// Begins with a space, unlike AlignHorzFarEnumPath further down, which holds the same path
        /// without it. The same holds for the Near and Center entries that follow, so each spaced
        /// atom differs as a string from its unspaced counterpart.
        /// </summary>
        public static StringAtom AlignHorzFarPath = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
        public static StringAtom AlignHorzNearPath = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
        public static StringAtom AlignHorzCenterPath = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
        /// <summary>
        /// The enum type name alone, with no member and no leading space.
        /// </summary>
        public static StringAtom AlignHorzEnumName = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
        /// <summary>
        /// Spaced counterpart of BorderStyleNonePath; the only difference is the first character.
        /// </summary>
        public static StringAtom BorderStyleNoneWithSpacePath = new StringAtom(" System.Windows.Forms.BorderStyle.None");
        public static StringAtom BorderStyleFixedSingleWithSpacePath = new StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");
        /// <summary>
        /// The enum type name without a member, matching the prefix that BorderStyleNonePath and
        /// BorderStyleFixedSinglePath share.
        /// </summary>
        public static StringAtom BorderStyleEnumName = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom StylesProperty = new StringAtom("Styles");
        public static StringAtom NameProperty = new StringAtom("Name");
        public static StringAtom C1StyleTypeName = new StringAtom("C1.Win.C1TrueDBGrid.Style");
        /// <summary>
        /// An identifier-like literal. As with tempVar below, the class only stores the text.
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
        /// <summary>
        /// Written in capitals, as are TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC further down.
        /// Under a case-sensitive comparison they do not match mixed-case spellings.
        /// </summary>
        public static StringAtom DefaultPropertiesName = new StringAtom("DEFAULTPROPERTIES");
        /// <summary>
        /// The C1.Win.C1TrueDBGrid counterpart of C1DataColumnCollectionTypeName near the top.
        /// Despite the different field-name suffix, both hold a fully qualified type name.
        /// </summary>
        public static StringAtom C1DataColumnCollectionPath = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
        public static StringAtom CellTextProperty = new StringAtom("CellText");
        public static StringAtom WidthProperty = new StringAtom("Width");
        public static StringAtom ValueProperty = new StringAtom("Value");
        public static StringAtom TextProperty = new StringAtom("Text");
        public static StringAtom StyleProperty = new StringAtom("Style");
        public static StringAtom LockedProperty = new StringAtom("Locked");
        public static StringAtom CaptionAlignmentProperty = new StringAtom("CaptionAlignment");
        /// <summary>
        /// Starts a run of column-caption alignment values. One IntegerAtom, 3, is declared among
        /// them; the strings themselves carry no number.
        /// </summary>
        public static StringAtom ColCapAlignUseColumnAlignmentValue = new StringAtom("ssColCapAlignUseColumnAlignment");
        public static IntegerAtom ColCapAlignCenterIndex = new IntegerAtom(3);
        public static StringAtom ColCapAlignCenterValue = new StringAtom("ssColCapAlignCenter");
        public static StringAtom ColCapAlignRightValue = new StringAtom("ssColCapAlignRightJustify");
        public static StringAtom ColCapAlignLeftValue = new StringAtom("ssColCapAlignLeftJustify");
        public static StringAtom CaptionProperty = new StringAtom("Caption");
        public static StringAtom AlignmentProperty = new StringAtom("Alignment");
        /// <summary>
        /// Same path as AlignHorzCenterPath but without its leading space. The Far and Near entries
        /// below follow the same pattern.
        /// </summary>
        public static StringAtom AlignHorzCenterEnumPath = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
        public static StringAtom CaptionAlignmentCenterValue = new StringAtom("ssCaptionAlignmentCenter");
        /// <summary>
        /// The caption-alignment fields interleave strings with the integers 2 and 1, and NoneIndex
        /// (0) appears further down. Adjacency in this file is the only link between them.
        /// </summary>
        public static IntegerAtom CaptionAlignmentCenterIndex = new IntegerAtom(2);
        public static StringAtom AlignHorzFarEnumPath = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
        public static StringAtom CaptionAlignmentRightValue = new StringAtom("ssCaptionAlignmentRight");
        public static IntegerAtom CaptionAlignmentRightIndex = new IntegerAtom(1);
        /// <summary>
        /// Holds a relative style path with no control or type prefix, like
        /// HeadingStyleHorizontalAlignmentPath and CaptionStyleHorizontalAlignmentPath.
        /// </summary>
        public static StringAtom StyleHorizontalAlignmentPath = new StringAtom("Style.HorizontalAlignment");
        public static StringAtom AlignHorzNearEnumPath = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
        public static StringAtom HeadingStyleHorizontalAlignmentPath = new StringAtom("HeadingStyle.HorizontalAlignment");
        public static StringAtom DisplayColumnsProperty = new StringAtom("DisplayColumns");
        public static StringAtom SplitsProperty = new StringAtom("Splits");
        public static StringAtom CaptionAlignmentLeftValue = new StringAtom("ssCaptionAlignmentLeft");
        /// <summary>
        /// Holds 0; together with the other IntegerAtom fields it completes the set -1, 0, 1, 2, 3
        /// defined in this class.
        /// </summary>
        public static IntegerAtom NoneIndex = new IntegerAtom(0);
        public static StringAtom ColumnsProperty = new StringAtom("Columns");
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading underscore is part of the literal.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        /// <summary>
        /// Differs from C1DataColumnTypeName only in the namespace segment, C1TrueDBGrid instead of
        /// C1List.
        /// </summary>
        public static StringAtom C1DataColumnTypeNameAlt = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyStringValue = new StringAtom("");
    }
}
