/*
 * Holds a shared set of parser atoms and compound slots as public static fields of one class.
 * String atoms carry property names, method names, fully qualified type names and enum member
 * texts, integer atoms carry the values -1 through 3, and every Compound field starts out null.
 * The class has no methods, so other code reads these atoms by field name, and anything that needs
 * a non-null Compound must assign it first. Static initialization creates each atom once, before
 * any static field is first read, and every reader then shares that one instance.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_TTECDpncp_drarovel
{
    /// <summary>
    /// The attribute marks instances for runtime serialization, but runtime serializers copy only
    /// instance fields. Every field here is static, so a serialized instance carries no data, and
    /// deserializing one restores none of these atoms or slots.
    /// </summary>
    [System.Serializable]
    public class GridUpgradeMappings
    {
        /// <summary>
        /// Each Compound field is declared with a null initializer, so until some code assigns it,
        /// a read returns null and a member access on it throws NullReferenceException. The numeric
        /// suffix only orders the slots from 001 to 153, and nothing in this class ties a number to
        /// any atom.
        /// </summary>
        public static Compound GridMapping001 = null;
        /// <summary>
        /// Each atom is constructed once during static initialization, and the same instance is
        /// handed to every reader. The fields are not readonly, so an assignment anywhere replaces
        /// the atom for all later readers across the program.
        /// </summary>
        public static StringAtom TagKey = new StringAtom("Tag");
        public static Compound GridMapping002 = null;
        public static StringAtom TabIndexKey = new StringAtom("TabIndex");
        public static Compound GridMapping003 = null;
        public static Compound GridMapping004 = null;
        public static StringAtom ClearItemsKey = new StringAtom("ClearItems");
        public static Compound GridMapping005 = null;
        public static StringAtom FocusKey = new StringAtom("Focus");
        public static Compound GridMapping006 = null;
        public static StringAtom ListCountKey = new StringAtom("ListCount");
        public static StringAtom MaxDropDownItemsKey = new StringAtom("MaxDropDownItems");
        /// <summary>
        /// The only negative integer atom in the class; the other four integer atoms hold 0, 1, 2
        /// and 3. The cast passes the constructor a long, the same form every integer atom here
        /// uses.
        /// </summary>
        public static IntegerAtom NoSelectionIndex = new IntegerAtom((long)-1);
        public static Compound GridMapping007 = null;
        public static StringAtom FindStringExactKey = new StringAtom("FindStringExact");
        public static Compound GridMapping008 = null;
        public static StringAtom EnabledKey = new StringAtom("Enabled");
        public static StringAtom DroppedDownKey = new StringAtom("DroppedDown");
        public static Compound GridMapping009 = null;
        public static Compound GridMapping010 = null;
        public static Compound GridMapping011 = null;
        public static Compound GridMapping012 = null;
        public static Compound GridMapping013 = null;
        /// <summary>
        /// The text holds a dotted path, OddRowStyle then ForeColor, as one string. Nothing here
        /// splits it, so code using this field receives the whole path as a single atom. The first
        /// segment also exists on its own as OddRowStyleKey further down.
        /// </summary>
        public static StringAtom OddRowForeColorKey = new StringAtom("OddRowStyle.ForeColor");
        public static StringAtom EvenRowForeColorKey = new StringAtom("EvenRowStyle.ForeColor");
        public static Compound GridMapping014 = null;
        public static StringAtom InsertItemKey = new StringAtom("InsertItem");
        public static Compound GridMapping015 = null;
        public static StringAtom AddItemKey = new StringAtom("AddItem");
        public static Compound GridMapping016 = null;
        /// <summary>
        /// A fully qualified type name kept as plain text. The atom holds only the characters, so
        /// no compiler check ties it to a real type, and a change to the spelling changes the text
        /// every consumer receives.
        /// </summary>
        public static StringAtom C1ComboTypeName = new StringAtom("C1.Win.C1List.C1Combo");
        public static Compound GridMapping017 = null;
        public static Compound GridMapping018 = null;
        public static Compound GridMapping019 = null;
        public static StringAtom ToStringKey = new StringAtom("ToString");
        public static StringAtom ColKey = new StringAtom("Col");
        public static Compound GridMapping020 = null;
        public static Compound GridMapping021 = null;
        public static Compound GridMapping022 = null;
        public static StringAtom SelectionStartKey = new StringAtom("SelectionStart");
        public static Compound GridMapping023 = null;
        public static StringAtom SelectionLengthKey = new StringAtom("SelectionLength");
        public static StringAtom EditActiveKey = new StringAtom("EditActive");
        public static Compound GridMapping024 = null;
        public static Compound GridMapping025 = null;
        public static Compound GridMapping026 = null;
        public static StringAtom ActiveCellKey = new StringAtom("ActiveCell");
        public static Compound GridMapping027 = null;
        public static StringAtom TwipsToPixelsYKey = new StringAtom("VB~TwipsToPixelsY");
        /// <summary>
        /// Holds the fully qualified name of the framework method that converts a value to a 32-bit
        /// integer, as text only; no conversion or call happens here.
        /// </summary>
        public static StringAtom ToInt32MethodName = new StringAtom("System.Convert.ToInt32");
        public static Compound GridMapping028 = null;
        public static StringAtom RowHeightKey = new StringAtom("RowHeight");
        public static Compound GridMapping029 = null;
        public static StringAtom RowKey = new StringAtom("Row");
        public static Compound GridMapping030 = null;
        public static StringAtom RecordSelectorsKey = new StringAtom("RecordSelectors");
        public static Compound GridMapping031 = null;
        public static StringAtom PageHeaderStyleKey = new StringAtom("PageHeaderStyle");
        public static Compound GridMapping032 = null;
        /// <summary>
        /// Differs from NameKey only in the case of its first letter. The two are separate atoms
        /// with separate text, so which field a consumer reads decides which spelling it sees.
        /// </summary>
        public static StringAtom NameLowerKey = new StringAtom("name");
        public static StringAtom ChangeKey = new StringAtom("Change");
        public static Compound GridMapping033 = null;
        public static Compound GridMapping034 = null;
        public static StringAtom FontHelperKey = new StringAtom("FontHelper");
        public static StringAtom PageFooterStyleKey = new StringAtom("PageFooterStyle");
        public static StringAtom PrintInfoKey = new StringAtom("PrintInfo");
        public static Compound GridMapping035 = null;
        public static StringAtom LeftKey = new StringAtom("Left");
        public static StringAtom HelpContextIdKey = new StringAtom("HelpContextID");
        public static Compound GridMapping036 = null;
        public static Compound GridMapping037 = null;
        public static StringAtom HeightKey = new StringAtom("Height");
        public static Compound GridMapping038 = null;
        public static StringAtom HeadLinesKey = new StringAtom("HeadLines");
        public static Compound GridMapping039 = null;
        public static StringAtom HeadingStyleFontKey = new StringAtom("HeadingStyle.Font");
        public static Compound GridMapping040 = null;
        public static StringAtom GroupHeadersKey = new StringAtom("GroupHeaders");
        public static Compound GridMapping041 = null;
        public static StringAtom OddRowStyleKey = new StringAtom("OddRowStyle");
        public static StringAtom EvenRowStyleKey = new StringAtom("EvenRowStyle");
        public static Compound GridMapping042 = null;
        public static StringAtom HeadingStyleKey = new StringAtom("HeadingStyle");
        public static Compound GridMapping043 = null;
        public static StringAtom ForeColorKey = new StringAtom("ForeColor");
        public static StringAtom CaptionStyleKey = new StringAtom("CaptionStyle");
        public static Compound GridMapping044 = null;
        public static StringAtom FontKey = new StringAtom("Font");
        public static Compound GridMapping045 = null;
        public static StringAtom FirstRowKey = new StringAtom("FirstRow");
        public static Compound GridMapping046 = null;
        public static StringAtom DataModeKey = new StringAtom("DataMode");
        public static Compound GridMapping047 = null;
        public static StringAtom ColumnHeadersKey = new StringAtom("ColumnHeaders");
        public static StringAtom ColsKey = new StringAtom("Cols");
        public static Compound GridMapping048 = null;
        public static Compound GridMapping049 = null;
        public static StringAtom CaptionHorizontalAlignmentKey = new StringAtom("CaptionStyle.HorizontalAlignment");
        public static Compound GridMapping050 = null;
        /// <summary>
        /// Fully qualified member names of the framework's System.Windows.Forms.BorderStyle
        /// enumeration, stored as text rather than as enum values. No conversion or validation
        /// against the enumeration happens when these atoms are created.
        /// </summary>
        public static StringAtom BorderStyleNoneValue = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static StringAtom BorderStyleFixedSingleValue = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static Compound GridMapping051 = null;
        public static StringAtom BorderStyleKey = new StringAtom("BorderStyle");
        public static Compound GridMapping052 = null;
        public static StringAtom BookmarkKey = new StringAtom("Bookmark");
        /// <summary>
        /// Row colors appear in two spellings: the dotted OddRowStyle.BackColor and
        /// EvenRowStyle.BackColor, and the single-word BackColorOdd and BackColorEven. They are
        /// separate atoms, and this class does not link one spelling to the other.
        /// </summary>
        public static StringAtom OddRowBackColorKey = new StringAtom("OddRowStyle.BackColor");
        public static Compound GridMapping053 = null;
        public static StringAtom BackColorOddKey = new StringAtom("BackColorOdd");
        public static StringAtom EvenRowBackColorKey = new StringAtom("EvenRowStyle.BackColor");
        public static StringAtom BackColorEvenKey = new StringAtom("BackColorEven");
        public static Compound GridMapping054 = null;
        public static StringAtom BevelColorShadowKey = new StringAtom("BevelColorShadow");
        public static StringAtom BevelColorHighlightKey = new StringAtom("BevelColorHighlight");
        public static Compound GridMapping055 = null;
        public static StringAtom BevelColorFrameKey = new StringAtom("BevelColorFrame");
        public static StringAtom BevelColorFaceKey = new StringAtom("BevelColorFace");
        public static Compound GridMapping056 = null;
        public static StringAtom ColorConstantsKey = new StringAtom("ColorConstants");
        public static StringAtom BackColorKey = new StringAtom("BackColor");
        public static Compound GridMapping057 = null;
        public static StringAtom AllowUpdateKey = new StringAtom("AllowUpdate");
        public static Compound GridMapping058 = null;
        /// <summary>
        /// Member names of a row-sizing enumeration held as text, following the same fully
        /// qualified pattern as the border-style values above.
        /// </summary>
        public static StringAtom RowSizingNoneValue = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
        public static StringAtom RowSizingAllRowsValue = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
        public static StringAtom AllowRowSizingKey = new StringAtom("AllowRowSizing");
        public static Compound GridMapping059 = null;
        public static StringAtom AllowDeleteKey = new StringAtom("AllowDelete");
        public static StringAtom AllowColumnSwappingKey = new StringAtom("AllowColumnSwapping");
        public static Compound GridMapping060 = null;
        public static StringAtom AllowColumnShrinkingKey = new StringAtom("AllowColumnShrinking");
        public static StringAtom AllowSizingKey = new StringAtom("AllowSizing");
        public static Compound GridMapping061 = null;
        public static StringAtom IterationDColKey = new StringAtom("iteration_DCol");
        public static StringAtom AllowColumnSizingKey = new StringAtom("AllowColumnSizing");
        public static Compound GridMapping062 = null;
        public static StringAtom MatchCaseKey = new StringAtom("match-case!");
        /// <summary>
        /// A plain value name with no namespace, unlike the fully qualified values near it.
        /// Together with RelocateNotAllowedValue and RelocateWithinGroupValue below, it forms a set
        /// of three such texts.
        /// </summary>
        public static StringAtom RelocateAnywhereValue = new StringAtom("ssRelocateAnywhere");
        public static Compound GridMapping063 = null;
        public static StringAtom AllowColumnMovingKey = new StringAtom("AllowColumnMoving");
        public static Compound GridMapping064 = null;
        public static StringAtom RelocateNotAllowedValue = new StringAtom("ssRelocateNotAllowed");
        public static Compound GridMapping065 = null;
        public static StringAtom AllowColMoveKey = new StringAtom("AllowColMove");
        public static Compound GridMapping066 = null;
        public static StringAtom AllowAddNewKey = new StringAtom("AllowAddNew");
        public static Compound GridMapping067 = null;
        public static StringAtom C1TrueDBGridTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
        public static Compound GridMapping068 = null;
        public static StringAtom RelocateWithinGroupValue = new StringAtom("ssRelocateWithinGroup");
        /// <summary>
        /// This line declares two fields, the column-move name atom and the GridMapping069 slot.
        /// The second declaration still initializes after the first, in textual order.
        /// </summary>
        public static StringAtom C1WinAllowColMoveName = new StringAtom("C1.Win.C1TrueDBGrid.C1WinTrueDBGrid.AllowColMove");        public static Compound GridMapping069 = null;
        /// <summary>
        /// These three texts begin with a space, so as strings they are not equal to
        /// AlignHorzFarTypeValue, AlignHorzNearTypeValue and AlignHorzCenterTypeValue declared
        /// later, whose text has no leading space. Both sets exist side by side as independent
        /// atoms.
        /// </summary>
        public static StringAtom AlignHorzFarValue = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
        public static StringAtom AlignHorzNearValue = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
        public static Compound GridMapping070 = null;
        public static StringAtom AlignHorzCenterValue = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
        public static StringAtom AlignHorzEnumTypeName = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
        public static Compound GridMapping071 = null;
        /// <summary>
        /// These use the same leading-space form as the alignment values above, here for the two
        /// border-style members. BorderStyleNoneValue and BorderStyleFixedSingleValue hold the same
        /// names without the space.
        /// </summary>
        public static StringAtom BorderStyleNoneLeadingValue = new StringAtom(" System.Windows.Forms.BorderStyle.None");
        public static StringAtom BorderStyleFixedSingleLeadingValue = new StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");
        public static Compound GridMapping072 = null;
        /// <summary>
        /// Holds only the enumeration's type name, with no member part. It is therefore distinct
        /// text from the member-name atoms that begin with it.
        /// </summary>
        public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
        public static Compound GridMapping073 = null;
        public static StringAtom StylesKey = new StringAtom("Styles");
        public static Compound GridMapping074 = null;
        public static StringAtom NameKey = new StringAtom("Name");
        public static StringAtom GridStyleTypeName = new StringAtom("C1.Win.C1TrueDBGrid.Style");
        public static StringAtom StyleTempKey = new StringAtom("styleTemp");
        public static Compound GridMapping075 = null;
        public static StringAtom GridStyleCollectionTypeName = new StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
        public static Compound GridMapping076 = null;
        public static Compound GridMapping077 = null;
        public static StringAtom ClearKey = new StringAtom("Clear");
        public static Compound GridMapping078 = null;
        public static StringAtom ColumnNameKey = new StringAtom("ColumnName");
        public static Compound GridMapping079 = null;
        public static Compound GridMapping080 = null;
        public static Compound GridMapping081 = null;
        /// <summary>
        /// Starts a run of ten atoms, from AddKey to TempVarKey, with no Compound slot between
        /// them. Like every atom here, each is a single shared instance for the life of the loaded
        /// type.
        /// </summary>
        public static StringAtom AddKey = new StringAtom("Add");
        public static StringAtom RebindKey = new StringAtom("Rebind");
        public static StringAtom VisibleKey = new StringAtom("Visible");
        public static StringAtom IndexOfKey = new StringAtom("IndexOf");
        public static StringAtom RemoveAtKey = new StringAtom("RemoveAt");
        public static StringAtom C1DisplayColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
        public static StringAtom SystemStringTypeName = new StringAtom("System.String");
        public static StringAtom GetTypeKey = new StringAtom("GetType");
        public static StringAtom InsertKey = new StringAtom("Insert");
        public static StringAtom TempVarKey = new StringAtom("tempVar");
        public static Compound GridMapping082 = null;
        public static StringAtom ColumnKey = new StringAtom("Column");
        public static Compound GridMapping083 = null;
        public static StringAtom CountKey = new StringAtom("Count");
        public static StringAtom ItemKey = new StringAtom("Item");
        public static Compound GridMapping084 = null;
        /// <summary>
        /// One of four all-upper-case keys in the class, with TypeMapsKey, InheritanceKey and
        /// ActiveXToIntrinsicKey. Their text is kept exactly as written and differs in case from
        /// the mixed-case property names.
        /// </summary>
        public static StringAtom DefaultPropertiesKey = new StringAtom("DEFAULTPROPERTIES");
        public static StringAtom C1DataColumnCollectionTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
        public static Compound GridMapping085 = null;
        public static Compound GridMapping086 = null;
        public static Compound GridMapping087 = null;
        public static Compound GridMapping088 = null;
        public static StringAtom CellTextKey = new StringAtom("CellText");
        public static StringAtom WidthKey = new StringAtom("Width");
        public static Compound GridMapping089 = null;
        public static StringAtom ValueKey = new StringAtom("Value");
        public static StringAtom TextKey = new StringAtom("Text");
        public static Compound GridMapping090 = null;
        public static StringAtom StyleKey = new StringAtom("Style");
        public static StringAtom LockedKey = new StringAtom("Locked");
        public static Compound GridMapping091 = null;
        public static StringAtom CaptionAlignmentKey = new StringAtom("CaptionAlignment");
        /// <summary>
        /// The caption-alignment atoms mix two forms: string value names and the integer atom
        /// CenterAlignmentCode, which holds 3. The integer sits among the string values but is an
        /// independent atom, and this class does not tie it to any of them.
        /// </summary>
        public static StringAtom UseColumnAlignmentValue = new StringAtom("ssColCapAlignUseColumnAlignment");
        public static IntegerAtom CenterAlignmentCode = new IntegerAtom((long)3);
        public static StringAtom CaptionAlignCenterValue = new StringAtom("ssColCapAlignCenter");
        public static StringAtom CaptionAlignRightJustifyValue = new StringAtom("ssColCapAlignRightJustify");
        public static Compound GridMapping092 = null;
        public static StringAtom CaptionAlignLeftJustifyValue = new StringAtom("ssColCapAlignLeftJustify");
        public static StringAtom CaptionKey = new StringAtom("Caption");
        public static StringAtom AlignmentKey = new StringAtom("Alignment");
        public static StringAtom AlignHorzCenterTypeValue = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
        public static StringAtom CaptionAlignmentCenterValue = new StringAtom("ssCaptionAlignmentCenter");
        /// <summary>
        /// TwoCode, OneCode and ZeroCode, together with CenterAlignmentCode and NoSelectionIndex,
        /// make up the five integer atoms of the class. Each is built from a literal cast to long.
        /// </summary>
        public static IntegerAtom TwoCode = new IntegerAtom((long)2);
        public static StringAtom AlignHorzFarTypeValue = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
        public static Compound GridMapping093 = null;
        public static Compound GridMapping094 = null;
        public static StringAtom CaptionAlignmentRightValue = new StringAtom("ssCaptionAlignmentRight");
        public static Compound GridMapping095 = null;
        public static IntegerAtom OneCode = new IntegerAtom((long)1);
        public static Compound GridMapping096 = null;
        /// <summary>
        /// Another dotted path stored whole, like the row-style color keys.
        /// HeadingHorizontalAlignmentKey and CaptionHorizontalAlignmentKey follow the same pattern
        /// with different first segments.
        /// </summary>
        public static StringAtom StyleHorizontalAlignmentKey = new StringAtom("Style.HorizontalAlignment");
        public static Compound GridMapping097 = null;
        public static StringAtom AlignHorzNearTypeValue = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
        public static StringAtom HeadingHorizontalAlignmentKey = new StringAtom("HeadingStyle.HorizontalAlignment");
        public static Compound GridMapping098 = null;
        public static StringAtom DisplayColumnsKey = new StringAtom("DisplayColumns");
        public static Compound GridMapping099 = null;
        public static StringAtom SplitsKey = new StringAtom("Splits");
        public static Compound GridMapping100 = null;
        public static StringAtom CaptionAlignmentLeftValue = new StringAtom("ssCaptionAlignmentLeft");
        public static IntegerAtom ZeroCode = new IntegerAtom((long)0);
        public static Compound GridMapping101 = null;
        public static StringAtom ColumnsKey = new StringAtom("Columns");
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        public static Compound GridMapping102 = null;
        public static StringAtom C1DataColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
        public static Compound GridMapping103 = null;
        public static Compound GridMapping104 = null;
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static Compound GridMapping105 = null;
        public static StringAtom DefaultAtom = new StringAtom("");
        /// <summary>
        /// From GridMapping106 to GridMapping153 the slots follow one another with no atoms between
        /// them; like every slot, each starts null.
        /// </summary>
        public static Compound GridMapping106 = null;
        public static Compound GridMapping107 = null;
        public static Compound GridMapping108 = null;
        public static Compound GridMapping109 = null;
        public static Compound GridMapping110 = null;
        public static Compound GridMapping111 = null;
        public static Compound GridMapping112 = null;
        public static Compound GridMapping113 = null;
        public static Compound GridMapping114 = null;
        public static Compound GridMapping115 = null;
        public static Compound GridMapping116 = null;
        public static Compound GridMapping117 = null;
        public static Compound GridMapping118 = null;
        public static Compound GridMapping119 = null;
        public static Compound GridMapping120 = null;
        public static Compound GridMapping121 = null;
        public static Compound GridMapping122 = null;
        public static Compound GridMapping123 = null;
        public static Compound GridMapping124 = null;
        public static Compound GridMapping125 = null;
        public static Compound GridMapping126 = null;
        public static Compound GridMapping127 = null;
        public static Compound GridMapping128 = null;
        public static Compound GridMapping129 = null;
        /// <summary>
        /// Static fields live as long as the loaded type. A slot assigned once keeps its value for
        /// every later reader until it is reassigned, and one that is never assigned stays null
        /// throughout.
        /// </summary>
        public static Compound GridMapping130 = null;
        public static Compound GridMapping131 = null;
        public static Compound GridMapping132 = null;
        public static Compound GridMapping133 = null;
        public static Compound GridMapping134 = null;
        public static Compound GridMapping135 = null;
        public static Compound GridMapping136 = null;
        public static Compound GridMapping137 = null;
        public static Compound GridMapping138 = null;
        public static Compound GridMapping139 = null;
        public static Compound GridMapping140 = null;
        public static Compound GridMapping141 = null;
        public static Compound GridMapping142 = null;
        public static Compound GridMapping143 = null;
        public static Compound GridMapping144 = null;
        public static Compound GridMapping145 = null;
        public static Compound GridMapping146 = null;
        public static Compound GridMapping147 = null;
        public static Compound GridMapping148 = null;
        public static Compound GridMapping149 = null;
        public static Compound GridMapping150 = null;
        public static Compound GridMapping151 = null;
        public static Compound GridMapping152 = null;
        /// <summary>
        /// The last slot. A new Compound field can be declared anywhere in the class without
        /// changing any other field's initial value, because no initializer here refers to another
        /// field; only the order of the atom constructor calls shifts.
        /// </summary>
        public static Compound GridMapping153 = null;
    }
}
