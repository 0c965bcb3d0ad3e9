/*
 * Holds a fixed table of shared static atoms: 128 Compound slots that start as null, followed by
 * StringAtom and IntegerAtom values. The atoms are built from literal text: fully qualified type
 * and enum names, plain member names, dotted member paths, uppercase keys and four small integers.
 * No method in the class reads or writes these fields. Callers reach every value through the class
 * name, so there is one copy per process, and any reassignment is seen by every reader. The static
 * initializers run once, in declaration order, before the class is first used. None reads another
 * field, so reordering the declarations changes no value.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_TTECHsje_drarovel
{
    /// <summary>
    /// The Serializable attribute does not reach this table. Serialization covers instance fields,
    /// and the class declares none, so a serialized instance carries none of the atoms or slots
    /// below.
    /// </summary>
    [Serializable]
    public class TrueDBGridMappings
    {
        /// <summary>
        /// The constructor has an empty body and sets up nothing. Every field is static, so an
        /// instance adds no state, and code can use the whole table without ever creating one.
        /// </summary>
        public TrueDBGridMappings () { }
		/// <summary>
		/// The 128 slots are declared null and are not readonly. Nothing in this class assigns
		/// them, so a read returns null unless some caller has stored a Compound first. A stored
		/// value stays in the static field and is shared by every reader of that slot.
		/// </summary>
		public static Compound ExpressionSlot001 = null;
		public static Compound ExpressionSlot002 = null;
		public static Compound ExpressionSlot003 = null;
		public static Compound ExpressionSlot004 = null;
		public static Compound ExpressionSlot005 = null;
		public static Compound ExpressionSlot006 = null;
		public static Compound ExpressionSlot007 = null;
		public static Compound ExpressionSlot008 = null;
		public static Compound ExpressionSlot009 = null;
		public static Compound ExpressionSlot010 = null;
		public static Compound ExpressionSlot011 = null;
		public static Compound ExpressionSlot012 = null;
		public static Compound ExpressionSlot013 = null;
		public static Compound ExpressionSlot014 = null;
		public static Compound ExpressionSlot015 = null;
		public static Compound ExpressionSlot016 = null;
		public static Compound ExpressionSlot017 = null;
		public static Compound ExpressionSlot018 = null;
		public static Compound ExpressionSlot019 = null;
		public static Compound ExpressionSlot020 = null;
		public static Compound ExpressionSlot021 = null;
		public static Compound ExpressionSlot022 = null;
		public static Compound ExpressionSlot023 = null;
		public static Compound ExpressionSlot024 = null;
		public static Compound ExpressionSlot025 = null;
		public static Compound ExpressionSlot026 = null;
		public static Compound ExpressionSlot027 = null;
		public static Compound ExpressionSlot028 = null;
		public static Compound ExpressionSlot029 = null;
		public static Compound ExpressionSlot030 = null;
		public static Compound ExpressionSlot031 = null;
		public static Compound ExpressionSlot032 = null;
		public static Compound ExpressionSlot033 = null;
		public static Compound ExpressionSlot034 = null;
		public static Compound ExpressionSlot035 = null;
		public static Compound ExpressionSlot036 = null;
		public static Compound ExpressionSlot037 = null;
		public static Compound ExpressionSlot038 = null;
		public static Compound ExpressionSlot039 = null;
		public static Compound ExpressionSlot040 = null;
		public static Compound ExpressionSlot041 = null;
		public static Compound ExpressionSlot042 = null;
		public static Compound ExpressionSlot043 = null;
		public static Compound ExpressionSlot044 = null;
		public static Compound ExpressionSlot045 = null;
		public static Compound ExpressionSlot046 = null;
		public static Compound ExpressionSlot047 = null;
		public static Compound ExpressionSlot048 = null;
		public static Compound ExpressionSlot049 = null;
		public static Compound ExpressionSlot050 = null;
		public static Compound ExpressionSlot051 = null;
		public static Compound ExpressionSlot052 = null;
		public static Compound ExpressionSlot053 = null;
		public static Compound ExpressionSlot054 = null;
		public static Compound ExpressionSlot055 = null;
		public static Compound ExpressionSlot056 = null;
		public static Compound ExpressionSlot057 = null;
		public static Compound ExpressionSlot058 = null;
		public static Compound ExpressionSlot059 = null;
		public static Compound ExpressionSlot060 = null;
		public static Compound ExpressionSlot061 = null;
		public static Compound ExpressionSlot062 = null;
		public static Compound ExpressionSlot063 = null;
		public static Compound ExpressionSlot064 = null;
		public static Compound ExpressionSlot065 = null;
		public static Compound ExpressionSlot066 = null;
		public static Compound ExpressionSlot067 = null;
		public static Compound ExpressionSlot068 = null;
		public static Compound ExpressionSlot069 = null;
		public static Compound ExpressionSlot070 = null;
		public static Compound ExpressionSlot071 = null;
		public static Compound ExpressionSlot072 = null;
		public static Compound ExpressionSlot073 = null;
		public static Compound ExpressionSlot074 = null;
		public static Compound ExpressionSlot075 = null;
		public static Compound ExpressionSlot076 = null;
		public static Compound ExpressionSlot077 = null;
		public static Compound ExpressionSlot078 = null;
		public static Compound ExpressionSlot079 = null;
		public static Compound ExpressionSlot080 = null;
		public static Compound ExpressionSlot081 = null;
		public static Compound ExpressionSlot082 = null;
		public static Compound ExpressionSlot083 = null;
		public static Compound ExpressionSlot084 = null;
		public static Compound ExpressionSlot085 = null;
		public static Compound ExpressionSlot086 = null;
		public static Compound ExpressionSlot087 = null;
		public static Compound ExpressionSlot088 = null;
		public static Compound ExpressionSlot089 = null;
		public static Compound ExpressionSlot090 = null;
		public static Compound ExpressionSlot091 = null;
		public static Compound ExpressionSlot092 = null;
		public static Compound ExpressionSlot093 = null;
		public static Compound ExpressionSlot094 = null;
		public static Compound ExpressionSlot095 = null;
		public static Compound ExpressionSlot096 = null;
		public static Compound ExpressionSlot097 = null;
		public static Compound ExpressionSlot098 = null;
		public static Compound ExpressionSlot099 = null;
		public static Compound ExpressionSlot100 = null;
		public static Compound ExpressionSlot101 = null;
		public static Compound ExpressionSlot102 = null;
		public static Compound ExpressionSlot103 = null;
		public static Compound ExpressionSlot104 = null;
		public static Compound ExpressionSlot105 = null;
		public static Compound ExpressionSlot106 = null;
		public static Compound ExpressionSlot107 = null;
		public static Compound ExpressionSlot108 = null;
		public static Compound ExpressionSlot109 = null;
		public static Compound ExpressionSlot110 = null;
		public static Compound ExpressionSlot111 = null;
		public static Compound ExpressionSlot112 = null;
		public static Compound ExpressionSlot113 = null;
		public static Compound ExpressionSlot114 = null;
		public static Compound ExpressionSlot115 = null;
		public static Compound ExpressionSlot116 = null;
		public static Compound ExpressionSlot117 = null;
		public static Compound ExpressionSlot118 = null;
		public static Compound ExpressionSlot119 = null;
		public static Compound ExpressionSlot120 = null;
		public static Compound ExpressionSlot121 = null;
		public static Compound ExpressionSlot122 = null;
		public static Compound ExpressionSlot123 = null;
		public static Compound ExpressionSlot124 = null;
		public static Compound ExpressionSlot125 = null;
		public static Compound ExpressionSlot126 = null;
		public static Compound ExpressionSlot127 = null;
		public static Compound ExpressionSlot128 = null;
        public static StringAtom EmptyMarkerAtom = new StringAtom("");
		/// <summary>
		/// From here on, each atom is created once during type initialization. The fields are not
		/// readonly, so any of them can be replaced at run time. Until that happens, every reader
		/// gets the same object.
		/// </summary>
		public static StringAtom DataColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		/// <summary>
		/// The uppercase keys here, at 142, at 144 and at 174 are separate atoms from the
		/// mixed-case member names. Case alone also separates "name" at 256 from "Name" at 192, so
		/// choosing between those two fields changes the emitted text.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom ColumnsName = new StringAtom("Columns");
		/// <summary>
		/// The four IntegerAtom codes 0 to 3 (here, 153, 156 and 159) are interleaved with
		/// alignment strings rather than grouped. The code stores no link between a number and a
		/// string, and their place in the declaration order links nothing.
		/// </summary>
		public static IntegerAtom NoAlignmentCode = new IntegerAtom(0);
		/// <summary>
		/// The three ssCaptionAlignment values (here, 154 and 158) are distinct strings from the
		/// four ssColCapAlign values at 162 to 165. None of the fields is derived from another.
		/// </summary>
		public static StringAtom CaptionAlignmentLeftValue = new StringAtom("ssCaptionAlignmentLeft");
		public static StringAtom SplitsName = new StringAtom("Splits");
		public static StringAtom DisplayColumnsName = new StringAtom("DisplayColumns");
		/// <summary>
		/// One atom holds the whole dotted path "HeadingStyle.HorizontalAlignment". This is not a
		/// combination of HeadingStyleName at 239 and a property name. The same holds for the paths
		/// at 152, 227, 229, 234 and 246.
		/// </summary>
		public static StringAtom HeadingStyleAlignmentName = new StringAtom("HeadingStyle.HorizontalAlignment");
		/// <summary>
		/// The AlignHorzEnum values here, at 155 and at 157 have no leading space. The variants at
		/// 198 to 200 repeat them with one leading space, so the two sets never compare equal as
		/// strings. For example, this text is 38 characters long, and its spaced twin at 200 is 39.
		/// </summary>
		public static StringAtom AlignHorzNearValue = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		public static StringAtom StyleAlignmentName = new StringAtom("Style.HorizontalAlignment");
		public static IntegerAtom FirstAlignmentCode = new IntegerAtom(1);
		public static StringAtom CaptionAlignmentRightValue = new StringAtom("ssCaptionAlignmentRight");
		public static StringAtom AlignHorzFarValue = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static IntegerAtom SecondAlignmentCode = new IntegerAtom(2);
		public static StringAtom AlignHorzCenterValue = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static StringAtom CaptionAlignmentCenterValue = new StringAtom("ssCaptionAlignmentCenter");
		public static IntegerAtom ThirdAlignmentCode = new IntegerAtom(3);
		public static StringAtom AlignmentName = new StringAtom("Alignment");
		public static StringAtom CaptionName = new StringAtom("Caption");
		/// <summary>
		/// This set of column-caption values has four members, while the caption set at 147, 154
		/// and 158 has three. The extra member, at 165, has no counterpart in the other set.
		/// </summary>
		public static StringAtom ColCapAlignLeftValue = new StringAtom("ssColCapAlignLeftJustify");
		public static StringAtom ColCapAlignRightValue = new StringAtom("ssColCapAlignRightJustify");
		public static StringAtom ColCapAlignCenterValue = new StringAtom("ssColCapAlignCenter");
		public static StringAtom ColCapAlignUseColumnValue = new StringAtom("ssColCapAlignUseColumnAlignment");
		public static StringAtom CaptionAlignmentName = new StringAtom("CaptionAlignment");
		public static StringAtom LockedName = new StringAtom("Locked");
		public static StringAtom StyleName = new StringAtom("Style");
		public static StringAtom TextName = new StringAtom("Text");
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom WidthName = new StringAtom("Width");
		public static StringAtom CellTextName = new StringAtom("CellText");
		/// <summary>
		/// Full type names such as this one are stored as single atoms. They are separate from the
		/// short member names like "Columns" at 145 and "Item" at 175, and they do not reuse them.
		/// </summary>
		public static StringAtom DataColumnCollectionTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		public static StringAtom DefaultPropertiesName = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom ItemName = new StringAtom("Item");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom ColumnName = new StringAtom("Column");
		/// <summary>
		/// "tempVar", "styleTemp" at 191 and "iteration_DCol" at 211 are fixed identifier-like
		/// texts. Nothing here makes them unique per use, so every use of a field yields the same
		/// identifier.
		/// </summary>
		public static StringAtom TempVarName = new StringAtom("tempVar");
		public static StringAtom InsertName = new StringAtom("Insert");
		public static StringAtom StringTypeName = new StringAtom("System.String");
		public static StringAtom GetTypeName = new StringAtom("GetType");
		public static StringAtom DisplayColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
		/// <summary>
		/// "ColumnName" is kept as its own atom. It is separate from "Column" at 177 and from
		/// "Name" at 192, and it is not formed by joining them.
		/// </summary>
		public static StringAtom ColumnNameProperty = new StringAtom("ColumnName");
		public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
		public static StringAtom IndexOfName = new StringAtom("IndexOf");
		public static StringAtom VisibleName = new StringAtom("Visible");
		public static StringAtom RebindName = new StringAtom("Rebind");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static StringAtom GridStyleCollectionTypeName = new StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
		public static StringAtom StyleTempName = new StringAtom("styleTemp");
		public static StringAtom NameProperty = new StringAtom("Name");
		public static StringAtom StylesName = new StringAtom("Styles");
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// The BorderStyle values here and at 196 carry one leading space. Their unspaced twins are
		/// at 232 and 233. For example, "System.Windows.Forms.BorderStyle.FixedSingle" is 44
		/// characters long, and this spaced form is 45, so the two never match as strings.
		/// </summary>
		public static StringAtom BorderStyleFixedSingleSpacedValue = new StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleNoneSpacedValue = new StringAtom(" System.Windows.Forms.BorderStyle.None");
		public static StringAtom AlignHorzEnumName = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
		public static StringAtom AlignHorzCenterSpacedValue = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static StringAtom AlignHorzFarSpacedValue = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static StringAtom AlignHorzNearSpacedValue = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		public static StringAtom GridAllowColMoveName = new StringAtom("C1.Win.C1TrueDBGrid.C1WinTrueDBGrid.AllowColMove");
		/// <summary>
		/// The three ssRelocate values (here, 207 and 209) are plain literals. There is no integer
		/// code beside them, unlike the alignment group above.
		/// </summary>
		public static StringAtom RelocateWithinGroupValue = new StringAtom("ssRelocateWithinGroup");
		public static StringAtom GridControlTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
		/// <summary>
		/// The Allow-prefixed member names from here to 219 are distinct atoms. Pairs such as
		/// "AllowColMove" at 205 and "AllowColumnMoving" at 206 differ in text, and the code does
		/// not connect them.
		/// </summary>
		public static StringAtom AllowAddNewName = new StringAtom("AllowAddNew");
		public static StringAtom AllowColMoveName = new StringAtom("AllowColMove");
		public static StringAtom AllowColumnMovingName = new StringAtom("AllowColumnMoving");
		public static StringAtom RelocateNotAllowedValue = new StringAtom("ssRelocateNotAllowed");
		/// <summary>
		/// "match-case!" contains a hyphen and an exclamation mark, so it is not a valid C# or VB
		/// identifier. This sets it apart from the neighbouring member-name atoms.
		/// </summary>
		public static StringAtom MatchCaseFlagName = new StringAtom("match-case!");
		public static StringAtom RelocateAnywhereValue = new StringAtom("ssRelocateAnywhere");
		public static StringAtom AllowColumnSizingName = new StringAtom("AllowColumnSizing");
		public static StringAtom IterationDColName = new StringAtom("iteration_DCol");
		public static StringAtom AllowSizingName = new StringAtom("AllowSizing");
		public static StringAtom AllowColumnShrinkingName = new StringAtom("AllowColumnShrinking");
		public static StringAtom AllowColumnSwappingName = new StringAtom("AllowColumnSwapping");
		public static StringAtom AllowDeleteName = new StringAtom("AllowDelete");
		/// <summary>
		/// Both RowSizingEnum values are stored as full dotted enum paths with no leading space. No
		/// spaced variant of them is declared.
		/// </summary>
		public static StringAtom RowSizingAllRowsValue = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
		public static StringAtom RowSizingNoneValue = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
		public static StringAtom AllowRowSizingName = new StringAtom("AllowRowSizing");
		public static StringAtom AllowUpdateName = new StringAtom("AllowUpdate");
		public static StringAtom ColorConstantsName = new StringAtom("ColorConstants");
		public static StringAtom BackColorName = new StringAtom("BackColor");
		/// <summary>
		/// The four BevelColor names here and at 223 to 225 are separate plain atoms. No dotted
		/// style path is declared for any of them.
		/// </summary>
		public static StringAtom BevelColorFaceName = new StringAtom("BevelColorFace");
		public static StringAtom BevelColorFrameName = new StringAtom("BevelColorFrame");
		public static StringAtom BevelColorHighlightName = new StringAtom("BevelColorHighlight");
		public static StringAtom BevelColorShadowName = new StringAtom("BevelColorShadow");
		/// <summary>
		/// "BackColorEven" and "BackColorOdd" at 228 sit next to the dotted paths at 227 and 229.
		/// Only adjacent declaration places them together, and no code ties them to each other.
		/// </summary>
		public static StringAtom BackColorEvenName = new StringAtom("BackColorEven");
		public static StringAtom EvenRowBackColorName = new StringAtom("EvenRowStyle.BackColor");
		public static StringAtom BackColorOddName = new StringAtom("BackColorOdd");
		public static StringAtom OddRowBackColorName = new StringAtom("OddRowStyle.BackColor");
		public static StringAtom BookmarkName = new StringAtom("Bookmark");
		public static StringAtom BorderStyleName = new StringAtom("BorderStyle");
		public static StringAtom BorderStyleFixedSingleValue = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleNoneValue = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom CaptionStyleAlignmentName = new StringAtom("CaptionStyle.HorizontalAlignment");
		public static StringAtom ColsName = new StringAtom("Cols");
		public static StringAtom ColumnHeadersName = new StringAtom("ColumnHeaders");
		public static StringAtom DataModeName = new StringAtom("DataMode");
		/// <summary>
		/// This type-name atom is separate from the short "Style" at 168 and from the style names
		/// at 239 to 242. Each of these holds its own literal.
		/// </summary>
		public static StringAtom StyleTypeName = new StringAtom("C1.Win.C1TrueDBGrid.Style");
		public static StringAtom HeadingStyleName = new StringAtom("HeadingStyle");
		public static StringAtom CaptionStyleName = new StringAtom("CaptionStyle");
		public static StringAtom OddRowStyleName = new StringAtom("OddRowStyle");
		public static StringAtom EvenRowStyleName = new StringAtom("EvenRowStyle");
		public static StringAtom FirstRowName = new StringAtom("FirstRow");
		public static StringAtom ForeColorName = new StringAtom("ForeColor");
		public static StringAtom FontName = new StringAtom("Font");
		public static StringAtom HeadingStyleFontName = new StringAtom("HeadingStyle.Font");
		public static StringAtom GroupHeadersName = new StringAtom("GroupHeaders");
		public static StringAtom HeightName = new StringAtom("Height");
		public static StringAtom HeadLinesName = new StringAtom("HeadLines");
		public static StringAtom HelpContextIdName = new StringAtom("HelpContextID");
		public static StringAtom LeftName = new StringAtom("Left");
		/// <summary>
		/// "PrintInfo", "PageFooterStyle" at 253 and "PageHeaderStyle" at 257 are plain member
		/// names. They are not dotted paths like the style entries at 227 and 229.
		/// </summary>
		public static StringAtom PrintInfoName = new StringAtom("PrintInfo");
		public static StringAtom PageFooterStyleName = new StringAtom("PageFooterStyle");
		public static StringAtom FontHelperName = new StringAtom("FontHelper");
		public static StringAtom ChangeName = new StringAtom("Change");
		/// <summary>
		/// This is the only lowercase plain word in the table. A lookup keyed on "Name" and one
		/// keyed on "name" would use different atoms.
		/// </summary>
		public static StringAtom LowercaseNameKey = new StringAtom("name");
		public static StringAtom PageHeaderStyleName = new StringAtom("PageHeaderStyle");
		public static StringAtom RowName = new StringAtom("Row");
		public static StringAtom RecordSelectorsName = new StringAtom("RecordSelectors");
		public static StringAtom RowHeightName = new StringAtom("RowHeight");
		/// <summary>
		/// The whole qualified method path "System.Convert.ToInt32" is one atom. No separate atoms
		/// hold its namespace, class or method part.
		/// </summary>
		public static StringAtom ToInt32MethodName = new StringAtom("System.Convert.ToInt32");
		/// <summary>
		/// This is the last field, so it is initialized last. Its text contains a tilde, so unlike
		/// 261 it is not a plain dotted .NET name. It is kept verbatim.
		/// </summary>
		public static StringAtom TwipsToPixelsYName = new StringAtom("VB~TwipsToPixelsY");
    }
}
