/*
 * Keeps a fixed table of string atoms and empty compound slots as process-wide static fields. The
 * atoms hold fully qualified enum type and member names from the grid library's namespaces and
 * from System.Windows.Forms.ScrollBars and System.Drawing.StringTrimming, plus a few upper-case
 * keyword strings and one empty string. The Compound fields start as null and nothing in this
 * class fills them, so any reader must either assign one first or handle null. The class has no
 * methods and no instance state, so its values are reached only through static field access, and
 * the runtime runs the initializers no later than the first such access. No initializer reads
 * another field, so their textual order has no effect on any value.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_BqqfbsbodfTfuujoht_drarovel
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// Every member is a public static field without readonly. Any code in the same application
    /// domain can read or replace a value, and every later reader sees the replacement. The class
    /// adds no locking around such writes, so concurrent updates rely on the caller's own
    /// coordination.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        
        /// <summary>
        /// The Compound block starting here begins entirely as null; each field is assigned only by
        /// code outside this class. Dereferencing one before it has been stored raises a
        /// NullReferenceException, so readers should test for null or make sure the assignment
        /// happens first.
        /// </summary>
        public static Compound m1346 = null;
        
        public static Compound z11341 = null;
        
        public static Compound z11337 = null;
        
        public static Compound m1332 = null;
        
        public static Compound m1326 = null;
        
        public static Compound m1324 = null;
        
        public static Compound m1286 = null;
        
        public static Compound z11279 = null;
        
        public static Compound m1274 = null;
        
        public static Compound z11269 = null;
        
        public static Compound m1264 = null;
        
        public static Compound z11259 = null;
        
        public static Compound m1254 = null;
        
        public static Compound m1248 = null;
        
        public static Compound m1246 = null;
        
        public static Compound m1244 = null;
        
        public static Compound z11205 = null;
        
        public static Compound m1200 = null;
        
        public static Compound z11195 = null;
        
        public static Compound m1190 = null;
        
        public static Compound z11185 = null;
        
        public static Compound m1180 = null;
        
        public static Compound m1174 = null;
        
        public static Compound m1172 = null;
        
        public static Compound m1170 = null;
        
        public static Compound z11131 = null;
        
        public static Compound m1126 = null;
        
        public static Compound z11121 = null;
        
        public static Compound m1116 = null;
        
        public static Compound z11111 = null;
        
        public static Compound m1106 = null;
        
        public static Compound z11101 = null;
        
        public static Compound m1096 = null;
        
        public static Compound z11091 = null;
        
        public static Compound m1086 = null;
        
        public static Compound m1080 = null;
        
        public static Compound m1078 = null;
        
        public static Compound m1076 = null;
        
        public static Compound z11037 = null;
        
        public static Compound m1032 = null;
        
        public static Compound z11027 = null;
        
        public static Compound m1022 = null;
        
        public static Compound z11017 = null;
        
        public static Compound m1012 = null;
        
        public static Compound z11007 = null;
        
        public static Compound m1002 = null;
        
        public static Compound z1997 = null;
        
        public static Compound m992 = null;
        
        public static Compound z1987 = null;
        
        /// <summary>
        /// The m and z prefixes on these Compound fields alternate in no fixed pattern. They are
        /// plain identifiers, so renaming one means updating every reference to it by hand.
        /// </summary>
        public static Compound z1981 = null;
        
        public static Compound z1979 = null;
        
        public static Compound z1977 = null;
        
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
        
        /// <summary>
        /// This ends the Compound block. Unlike these null slots, every StringAtom below gets an
        /// object built from a string literal during type initialization, so those fields are
        /// non-null unless something later replaces them.
        /// </summary>
        public static Compound z143 = null;
        
        /// <summary>
        /// These are three of the five BorderStyleEnum member names in this class. The type name
        /// and the None and Fixed3D members sit far below, so a search or edit for one enum's names
        /// has to cover the whole atom block, not one contiguous run.
        /// </summary>
        public static StringAtom z11345 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes");
        
        public static StringAtom m1336 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D");
        
        public static StringAtom z11331 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
        
        /// <summary>
        /// Unlike the atoms around it, this value is a bare identifier with no dotted namespace. It
        /// sits just above the TreeStyleFlags members but does not share their prefix.
        /// </summary>
        public static StringAtom z11285 = new StringAtom("flexOutlineBarSymbolsLeaf");
        
        /// <summary>
        /// The TreeStyleFlags members listed here are Symbols, Simple, None, CompleteLeaf, Complete
        /// and SimpleLeaf, six in all. Each is its own atom, so adding or removing a member means
        /// adding or removing a field.
        /// </summary>
        public static StringAtom m1278 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Symbols");
        
        public static StringAtom z11273 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Simple");
        
        public static StringAtom m1268 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.None");
        
        public static StringAtom z11263 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf");
        
        public static StringAtom m1258 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Complete");
        
        public static StringAtom z11253 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf");
        
        /// <summary>
        /// Each enum type-name atom in this block comes after all of its own member atoms in source
        /// order. That also holds for BorderStyleEnum, whose members are split into two runs. The
        /// order is layout only, since every initializer is a constant literal.
        /// </summary>
        public static StringAtom z11243 = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags");
        
        /// <summary>
        /// CheckEnum has six member names here. Three carry a TS prefix and three do not, and each
        /// is a separate literal, so the two sets are not derived from each other.
        /// </summary>
        public static StringAtom m1204 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSUnchecked");
        
        public static StringAtom z11199 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSGrayed");
        
        public static StringAtom m1194 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSChecked");
        
        public static StringAtom z11189 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.None");
        
        public static StringAtom m1184 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.Checked");
        
        public static StringAtom z11179 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.Unchecked");
        
        public static StringAtom z11169 = new StringAtom("C1.Win.C1FlexGrid.CheckEnum");
        
        /// <summary>
        /// TextAlignEnum lists all nine combinations of Left, Center or Right with Top, Center or
        /// Bottom, plus GeneralCenter, making ten member atoms. The type name follows them.
        /// </summary>
        public static StringAtom m1130 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
        
        public static StringAtom z11125 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
        
        public static StringAtom m1120 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
        
        public static StringAtom z11115 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
        
        public static StringAtom m1110 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
        
        public static StringAtom z11105 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
        
        public static StringAtom m1100 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
        
        public static StringAtom z11095 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
        
        public static StringAtom m1090 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
        
        public static StringAtom z11085 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
        
        public static StringAtom z11075 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum");
        
        /// <summary>
        /// ImageAlignEnum lists the same nine position combinations as TextAlignEnum plus Tile and
        /// Stretch, making eleven member atoms. The values differ only in the enum type segment, so
        /// copying a line between the two groups needs that segment changed.
        /// </summary>
        public static StringAtom m1036 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Tile");
        
        public static StringAtom z11031 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Stretch");
        
        public static StringAtom m1026 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom");
        
        public static StringAtom z11021 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter");
        
        public static StringAtom m1016 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightTop");
        
        public static StringAtom z11011 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterBottom");
        
        public static StringAtom m1006 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter");
        
        public static StringAtom z11001 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterTop");
        
        public static StringAtom m996 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftBottom");
        
        public static StringAtom z1991 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter");
        
        public static StringAtom m986 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop");
        
        public static StringAtom m976 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
        
        /// <summary>
        /// AllowFreezingEnum has four members here: Both, Rows, Columns and None.
        /// </summary>
        public static StringAtom z1937 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
        
        public static StringAtom m932 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
        
        public static StringAtom z1927 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
        
        public static StringAtom m922 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
        
        public static StringAtom m912 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
        
        /// <summary>
        /// TextEffectEnum has three members here (Raised, Inset, Flat), and the type name comes
        /// after them.
        /// </summary>
        public static StringAtom z1819 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
        
        public static StringAtom z1811 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
        
        public static StringAtom m806 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
        
        public static StringAtom m796 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
        
        /// <summary>
        /// KeyActionEnum lists only two members here, None and MoveAcross. Any other member name
        /// would need a new atom.
        /// </summary>
        public static StringAtom z1757 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
        
        public static StringAtom m752 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
        
        public static StringAtom m742 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
        
        /// <summary>
        /// SubtotalPositionEnum has exactly two members in this table, BelowData and AboveData.
        /// </summary>
        public static StringAtom z1703 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
        
        public static StringAtom m698 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
        
        public static StringAtom m688 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
        
        /// <summary>
        /// ShowButtonsEnum has three members here: WithFocus, WhenEditing and Always.
        /// </summary>
        public static StringAtom z1649 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
        
        public static StringAtom m644 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
        
        public static StringAtom z1639 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
        
        public static StringAtom z1629 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
        
        /// <summary>
        /// SelectionModeEnum lists four members (ListBox, Default, Row, Column), followed by the
        /// type name.
        /// </summary>
        public static StringAtom m590 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
        
        public static StringAtom z1585 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
        
        public static StringAtom m580 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
        
        public static StringAtom z1575 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
        
        public static StringAtom z1565 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
        
        /// <summary>
        /// The ScrollBars names come from the platform's System.Windows.Forms namespace rather than
        /// the grid library's. The table therefore mixes dotted names from more than one root, and
        /// nothing here tags which root an atom belongs to apart from its text.
        /// </summary>
        public static StringAtom m526 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
        
        public static StringAtom z1521 = new StringAtom("System.Windows.Forms.ScrollBars.None");
        
        public static StringAtom m516 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
        
        public static StringAtom z1511 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
        
        public static StringAtom z1501 = new StringAtom("System.Windows.Forms.ScrollBars");
        
        /// <summary>
        /// AllowMergingEnum is the largest group after the alignment enums, with seven members:
        /// Spill, RestrictRows, RestrictCols, RestrictAll, None, Free and FixedOnly.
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
        /// The HighLightEnum type name is written with a capital L in its middle segment. The
        /// stored text is taken verbatim from these literals, so edits must keep the casing exactly
        /// as written.
        /// </summary>
        public static StringAtom m380 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
        
        public static StringAtom z1375 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
        
        public static StringAtom m370 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
        
        public static StringAtom m360 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
        
        /// <summary>
        /// FocusRectEnum has six members here: Solid, Raised, None, Light, Inset and Heavy.
        /// </summary>
        public static StringAtom z1321 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
        
        public static StringAtom m316 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
        
        public static StringAtom z1311 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
        
        public static StringAtom m306 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
        
        public static StringAtom z1301 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
        
        public static StringAtom m296 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
        
        public static StringAtom m286 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
        
        /// <summary>
        /// These StringTrimming names come from the System.Drawing namespace, the third root in
        /// this table. Only three members are listed (None, EllipsisPath and EllipsisCharacter),
        /// followed by the type name.
        /// </summary>
        public static StringAtom z1247 = new StringAtom("System.Drawing.StringTrimming.None");
        
        public static StringAtom m242 = new StringAtom("System.Drawing.StringTrimming.EllipsisPath");
        
        public static StringAtom z1237 = new StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
        
        public static StringAtom z1227 = new StringAtom("System.Drawing.StringTrimming");
        
        /// <summary>
        /// These are the other two BorderStyleEnum members and, after them, the type name. With the
        /// three members near the top of the block they make five BorderStyleEnum member atoms.
        /// </summary>
        public static StringAtom m188 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
        
        public static StringAtom z1183 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
        
        public static StringAtom z1173 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
        
        /// <summary>
        /// AutoSearchEnum has three members here, None, FromTop and FromCursor, with the type name
        /// after them.
        /// </summary>
        public static StringAtom m134 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
        
        public static StringAtom z1129 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
        
        public static StringAtom m124 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
        
        public static StringAtom m114 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
        
        /// <summary>
        /// AllowResizingEnum lists five members: Rows, None, Columns, BothUniform and Both. Its
        /// type name does not follow them directly because the keyword atoms come in between.
        /// </summary>
        public static StringAtom z175 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
        
        public static StringAtom m70 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
        
        public static StringAtom z165 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
        
        public static StringAtom m60 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
        
        public static StringAtom z155 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
        
        /// <summary>
        /// The upper-case keyword atoms and the underscore-prefixed one have no dotted namespace
        /// and are not enum names. They are ordinary StringAtom fields built the same way as the
        /// rest, and they are interleaved with the AllowResizingEnum type name.
        /// </summary>
        public static StringAtom m48 = new StringAtom("TYPEMAPS");
        
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        
        public static StringAtom m44 = new StringAtom("INHERITANCE");
        
        public static StringAtom m42 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
        
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        
        /// <summary>
        /// The last atom is built from an empty literal. It is created once during type
        /// initialization like every other atom here, and its field is a separate object that can
        /// be replaced on its own.
        /// </summary>
        public static StringAtom m6 = new StringAtom("");
    }
}
