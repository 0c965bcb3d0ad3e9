/*
 * Builds two holders of shared parser-runtime constants, whose values are created by static field
 * initializers. One class holds symbol atoms, each fetched once by name from SymbolTable. The
 * other holds Compound slots that start out null, plus string atoms. The strings spell fully
 * qualified .NET enum type names and enum member names, and a few extra tag strings. All fields
 * are public, static and not readonly, so every reader sees one shared copy and any assignment
 * made elsewhere replaces it for all readers. Neither class refers to the other, and neither runs
 * code beyond its field initializers.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_BmmpxVtfsGsff_fTfuujoht_drarovel {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser;

    /// <summary>
    /// Holds only static fields, so an instance carries no state and serializing one records none
    /// of the atoms. All values are reached through the type name, with no instance needed.
    /// </summary>
    [System.Serializable()]public class xxxx {
        /// <summary>
        /// Does nothing; static fields are initialized by the runtime, not by this constructor.
        /// </summary>
        public xxxx() {}
        /// <summary>
        /// SymbolTable.getSymbol runs once per field, in textual order from this field down to the
        /// last one, when the type is first initialized. If any call throws, type initialization
        /// fails, and every later access to this class throws TypeInitializationException.
        /// </summary>
        public static SymbolAtom z1921 = SymbolTable.getSymbol(":id");
        /// <summary>
        /// The leading colon here and on the field above is part of the text handed to getSymbol,
        /// so an edit that drops it asks for a different name.
        /// </summary>
        public static SymbolAtom m916 = SymbolTable.getSymbol(":constructor");
        /// <summary>
        /// The ampersand is part of the name passed in and must be kept when the line is edited.
        /// </summary>
        public static SymbolAtom m914 = SymbolTable.getSymbol("&type");
        /// <summary>
        /// These names mix unhyphenated forms such as "epair" and "callxoperator" with hyphenated
        /// ones such as "map-segment". Each is passed verbatim, so spelling changes alter which
        /// symbol is returned.
        /// </summary>
        public static SymbolAtom z1911 = SymbolTable.getSymbol("epair");
        public static SymbolAtom m910 = SymbolTable.getSymbol("extend");
        public static SymbolAtom m906 = SymbolTable.getSymbol("segment");
        public static SymbolAtom z1905 = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom m900 = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom z1893 = SymbolTable.getSymbol("functor");
        public static SymbolAtom m892 = SymbolTable.getSymbol("rest");
        public static SymbolAtom m888 = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom z1887 = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom z1883 = SymbolTable.getSymbol("x");
        /// <summary>
        /// "eval" and "eval-depth-first" are requested as two separate names and are held in two
        /// separate fields.
        /// </summary>
        public static SymbolAtom m882 = SymbolTable.getSymbol("eval");
        public static SymbolAtom z1881 = SymbolTable.getSymbol("result");
        public static SymbolAtom m878 = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The surrounding asterisks and the exact spelling are part of the requested name; change
        /// nothing in this text unless every place that looks the symbol up changes too.
        /// </summary>
        public static SymbolAtom z1877 = SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// Like the class above, this one keeps everything in static fields, and its empty constructor
    /// adds nothing. A serialized instance therefore carries none of these values.
    /// </summary>
    [System.Serializable()]public class xxxxx {
        public xxxxx() {}
        /// <summary>
        /// Every Compound field from here down is initialized to null and is not assigned anywhere
        /// in this class. Calling a member through one of them before some other code assigns it
        /// throws NullReferenceException.
        /// </summary>
        public static Compound m938 = null;
        public static Compound z1933 = null;
        public static Compound m928 = null;
        public static Compound z1923 = null;
        public static Compound z1917 = null;
        public static Compound z1915 = null;
        public static Compound z1913 = null;
        public static Compound m874 = null;
        public static Compound m870 = null;
        public static Compound z1865 = null;
        public static Compound z1863 = null;
        public static Compound z1861 = null;
        public static Compound m820 = null;
        public static Compound m812 = null;
        public static Compound z1807 = null;
        public static Compound z1801 = null;
        public static Compound z1799 = null;
        public static Compound z1797 = null;
        public static Compound m758 = null;
        public static Compound z1753 = null;
        public static Compound z1747 = null;
        public static Compound z1745 = null;
        public static Compound z1743 = null;
        public static Compound m704 = null;
        public static Compound z1699 = null;
        public static Compound z1693 = null;
        public static Compound z1691 = null;
        public static Compound z1689 = null;
        public static Compound m650 = null;
        public static Compound z1645 = null;
        public static Compound m640 = null;
        public static Compound m634 = null;
        public static Compound m632 = null;
        public static Compound m630 = null;
        public static Compound z1591 = null;
        public static Compound m586 = null;
        public static Compound z1581 = null;
        public static Compound m576 = null;
        public static Compound m570 = null;
        public static Compound m568 = null;
        public static Compound m566 = null;
        public static Compound z1527 = null;
        public static Compound m522 = null;
        public static Compound z1517 = null;
        public static Compound m512 = null;
        public static Compound m506 = null;
        public static Compound m504 = null;
        public static Compound m502 = null;
        public static Compound z1463 = null;
        public static Compound m458 = null;
        public static Compound z1453 = null;
        public static Compound m448 = null;
        public static Compound m440 = null;
        public static Compound z1435 = null;
        public static Compound m430 = null;
        public static Compound m424 = null;
        public static Compound m422 = null;
        public static Compound m420 = null;
        public static Compound z1381 = null;
        public static Compound m376 = null;
        public static Compound z1371 = null;
        public static Compound z1365 = null;
        public static Compound z1363 = null;
        public static Compound z1361 = null;
        public static Compound m322 = null;
        public static Compound z1317 = null;
        public static Compound m312 = null;
        public static Compound z1307 = null;
        public static Compound m302 = null;
        public static Compound z1297 = null;
        public static Compound z1291 = null;
        public static Compound z1289 = null;
        public static Compound z1287 = null;
        public static Compound m248 = null;
        public static Compound z1243 = null;
        public static Compound m238 = null;
        public static Compound m232 = null;
        public static Compound m230 = null;
        public static Compound m228 = null;
        public static Compound z1189 = null;
        public static Compound m184 = null;
        public static Compound m178 = null;
        public static Compound m176 = null;
        public static Compound m174 = null;
        public static Compound z1135 = null;
        public static Compound m130 = null;
        public static Compound z1125 = null;
        public static Compound z1119 = null;
        public static Compound z1117 = null;
        public static Compound z1115 = null;
        public static Compound m76 = null;
        public static Compound z171 = null;
        public static Compound m66 = null;
        public static Compound z161 = null;
        public static Compound m56 = null;
        public static Compound m50 = null;
        public static Compound z147 = null;
        public static Compound z143 = null;
        /// <summary>
        /// From here on, each StringAtom is constructed once at type initialization. Each group
        /// lists an enum's member names first and then the bare type name. For example, z1937,
        /// m932, z1927 and m922 hold the Both, Rows, Columns and None members, and m912 holds the
        /// type they belong to.
        /// </summary>
        public static StringAtom z1937 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
        public static StringAtom m932 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
        public static StringAtom z1927 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
        public static StringAtom m922 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
        public static StringAtom m912 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
        /// <summary>
        /// Three member names come first, and m796 then carries their enum type name.
        /// </summary>
        public static StringAtom z1819 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
        public static StringAtom z1811 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
        public static StringAtom m806 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
        public static StringAtom m796 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
        /// <summary>
        /// Only two member names appear for this enum, with m742 holding the type name.
        /// </summary>
        public static StringAtom z1757 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
        public static StringAtom m752 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
        public static StringAtom m742 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
        /// <summary>
        /// The two subtotal positions are followed by their type name in m688.
        /// </summary>
        public static StringAtom z1703 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
        public static StringAtom m698 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
        public static StringAtom m688 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
        /// <summary>
        /// Three member names come first, with z1629 holding the enum type.
        /// </summary>
        public static StringAtom z1649 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
        public static StringAtom m644 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
        public static StringAtom z1639 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
        public static StringAtom z1629 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
        /// <summary>
        /// Four selection modes are listed, and z1565 holds their type name.
        /// </summary>
        public static StringAtom m590 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
        public static StringAtom z1585 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
        public static StringAtom m580 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
        public static StringAtom z1575 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
        public static StringAtom z1565 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
        /// <summary>
        /// This group uses a System.Windows.Forms enum rather than the grid namespace. Its four
        /// members are Vertical, None, Horizontal and Both, and z1501 holds the type name.
        /// </summary>
        public static StringAtom m526 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
        public static StringAtom z1521 = new StringAtom("System.Windows.Forms.ScrollBars.None");
        public static StringAtom m516 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
        public static StringAtom z1511 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
        public static StringAtom z1501 = new StringAtom("System.Windows.Forms.ScrollBars");
        /// <summary>
        /// This is the largest group, with seven merging members before the type name in z1419.
        /// </summary>
        public static StringAtom m462 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
        public static StringAtom z1457 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
        public static StringAtom m452 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
        public static StringAtom z1447 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
        public static StringAtom z1439 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
        public static StringAtom m434 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
        public static StringAtom z1429 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
        public static StringAtom z1419 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
        /// <summary>
        /// Three highlight members are followed by the type name in m360.
        /// </summary>
        public static StringAtom m380 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
        public static StringAtom z1375 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
        public static StringAtom m370 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
        public static StringAtom m360 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
        /// <summary>
        /// Six focus-rectangle members come before their type name in m286.
        /// </summary>
        public static StringAtom z1321 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
        public static StringAtom m316 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
        public static StringAtom z1311 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
        public static StringAtom m306 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
        public static StringAtom z1301 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
        public static StringAtom m296 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
        public static StringAtom m286 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
        /// <summary>
        /// This group names members of the System.Drawing enum StringTrimming, and z1227 holds the
        /// type name.
        /// </summary>
        public static StringAtom z1247 = new StringAtom("System.Drawing.StringTrimming.None");
        public static StringAtom m242 = new StringAtom("System.Drawing.StringTrimming.EllipsisPath");
        public static StringAtom z1237 = new StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
        public static StringAtom z1227 = new StringAtom("System.Drawing.StringTrimming");
        /// <summary>
        /// Unlike the other grid enums, this one sits in the nested Util.BaseControls namespace.
        /// The full prefix must be kept for the string to name the same type.
        /// </summary>
        public static StringAtom m188 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
        public static StringAtom z1183 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
        public static StringAtom z1173 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
        /// <summary>
        /// Three auto-search members are followed by the type name in m114.
        /// </summary>
        public static StringAtom m134 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
        public static StringAtom z1129 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
        public static StringAtom m124 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
        public static StringAtom m114 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
        /// <summary>
        /// The member names come first as usual, but the type name for this group is m42, which
        /// sits below four tag strings rather than directly after the members.
        /// </summary>
        public static StringAtom z175 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
        public static StringAtom m70 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
        public static StringAtom z165 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
        public static StringAtom m60 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
        public static StringAtom z155 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
        /// <summary>
        /// The tag strings TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are upper case.
        /// _VbControlExtender_Intrinsic keeps its leading underscore and mixed case. All four are
        /// stored exactly as written, so their case and underscores are part of each value.
        /// </summary>
        public static StringAtom m48 = new StringAtom("TYPEMAPS");
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m44 = new StringAtom("INHERITANCE");
        public static StringAtom m42 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
        /// <summary>
        /// This tag is declared after the enum type name m42, so within this class it is the last
        /// tag string to be initialized.
        /// </summary>
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
