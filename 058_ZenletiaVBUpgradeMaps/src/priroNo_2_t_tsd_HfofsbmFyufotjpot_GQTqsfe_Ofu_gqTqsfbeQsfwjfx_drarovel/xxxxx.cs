/*
 * Holds shared parse-tree atoms as public static fields. A block of Compound fields starts out
 * null. One IntegerAtom is set to 100. A long run of StringAtom fields holds type, constant and
 * member names from the Spread control libraries, System.Windows.Forms, System.Drawing.Imaging and
 * an UpgradeHelpers namespace. No method here reads or writes any of these fields, so other code
 * reaches them through the class name, and a value stored through a field is what every later
 * reader of that field gets.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_GQTqsfe_Ofu_gqTqsfbeQsfwjfx_drarovel
{
    /// <summary>
    /// Serialization covers instance fields only, and this class declares none. A serialized
    /// instance therefore carries none of the atoms below; the receiving side gets them from its
    /// own type initialization instead.
    /// </summary>
    [System.Serializable()] 
	public class xxxxx
	{
		/// <summary>
		/// The constructor is empty because all state is static. Creating an instance neither
		/// resets nor reassigns any field, and two instances see exactly the same atoms.
		/// </summary>
		public xxxxx()
		{
		}

        #region Variables Declaration
        /// <summary>
        /// These Compound fields start null and nothing in this class assigns them. Any reader must
        /// expect null until other code stores a compound here, and calling a member through a null
        /// field throws NullReferenceException. They are writable statics, so one assignment
        /// replaces the value for every reader, and nothing here orders writes made from different
        /// threads.
        /// </summary>
        public static Compound m1774 = null;
        public static Compound m1748 = null;
        public static Compound z11729 = null;
        public static Compound z11727 = null;
        public static Compound m1682 = null;
        public static Compound m1680 = null;
        public static Compound z11639 = null;
        public static Compound m1634 = null;
        public static Compound z11629 = null;
        public static Compound m1622 = null;
        public static Compound z11581 = null;
        public static Compound m1576 = null;
        public static Compound z11571 = null;
        public static Compound m1564 = null;
        public static Compound z11523 = null;
        public static Compound m1518 = null;
        public static Compound z11511 = null;
        public static Compound m1470 = null;
        public static Compound z11431 = null;
        public static Compound m1426 = null;
        public static Compound z11421 = null;
        public static Compound m1414 = null;
        public static Compound m1412 = null;
        public static Compound m1410 = null;
        public static Compound z11371 = null;
        public static Compound m1366 = null;
        public static Compound z11361 = null;
        public static Compound m1356 = null;
        public static Compound z11351 = null;
        public static Compound m1346 = null;
        public static Compound z11341 = null;
        public static Compound m1336 = null;
        public static Compound z11331 = null;
        public static Compound m1326 = null;
        public static Compound z11321 = null;
        public static Compound m1316 = null;
        public static Compound z11311 = null;
        public static Compound m1306 = null;
        public static Compound z11301 = null;
        public static Compound m1296 = null;
        public static Compound z11289 = null;
        public static Compound m1248 = null;
        public static Compound z11243 = null;
        public static Compound m1238 = null;
        public static Compound z11233 = null;
        public static Compound z11227 = null;
        public static Compound m1222 = null;
        public static Compound z11217 = null;
        public static Compound m1212 = null;
        public static Compound z11207 = null;
        public static Compound m1202 = null;
        public static Compound z11201 = null;
        public static Compound m1196 = null;
        public static Compound z11191 = null;
        public static Compound m1186 = null;
        public static Compound z11181 = null;
        public static Compound m1180 = null;
        public static Compound z11175 = null;
        public static Compound m1170 = null;
        public static Compound z11165 = null;
        public static Compound m1160 = null;
        public static Compound z11159 = null;
        public static Compound m1154 = null;
        public static Compound z11149 = null;
        public static Compound m1144 = null;
        public static Compound z11139 = null;
        public static Compound m1138 = null;
        public static Compound z11133 = null;
        public static Compound m1128 = null;
        public static Compound z11123 = null;
        public static Compound m1118 = null;
        public static Compound z11113 = null;
        public static Compound m1108 = null;
        public static Compound z11103 = null;
        public static Compound m1098 = null;
        public static Compound z11093 = null;
        public static Compound m1088 = null;
        public static Compound z11087 = null;
        public static Compound m1082 = null;
        public static Compound z11077 = null;
        public static Compound m1072 = null;
        public static Compound z11067 = null;
        public static Compound m1062 = null;
        public static Compound z11057 = null;
        public static Compound m1052 = null;
        public static Compound z11051 = null;
        public static Compound m1046 = null;
        public static Compound z11041 = null;
        public static Compound m1036 = null;
        public static Compound z11031 = null;
        public static Compound m1030 = null;
        public static Compound z11025 = null;
        public static Compound m1020 = null;
        public static Compound z11015 = null;
        public static Compound m1010 = null;
        public static Compound z11009 = null;
        public static Compound m1004 = null;
        public static Compound z1999 = null;
        public static Compound m994 = null;
        public static Compound z1989 = null;
        public static Compound m984 = null;
        public static Compound z1983 = null;
        public static Compound m978 = null;
        public static Compound z1973 = null;
        public static Compound m968 = null;
        public static Compound z1963 = null;
        public static Compound m958 = null;
        public static Compound z1957 = null;
        public static Compound m952 = null;
        public static Compound z1947 = null;
        public static Compound m942 = null;
        public static Compound z1937 = null;
        public static Compound m936 = null;
        public static Compound z1931 = null;
        public static Compound m926 = null;
        public static Compound z1921 = null;
        public static Compound m916 = null;
        public static Compound z1911 = null;
        public static Compound m910 = null;
        public static Compound z1905 = null;
        public static Compound m900 = null;
        public static Compound z1895 = null;
        public static Compound m890 = null;
        public static Compound z1885 = null;
        public static Compound m880 = null;
        public static Compound z1875 = null;
        public static Compound m870 = null;
        public static Compound z1865 = null;
        public static Compound m860 = null;
        public static Compound z1855 = null;
        public static Compound m850 = null;
        public static Compound z1845 = null;
        public static Compound m840 = null;
        public static Compound z1835 = null;
        public static Compound m830 = null;
        public static Compound z1825 = null;
        public static Compound m820 = null;
        public static Compound z1815 = null;
        public static Compound m810 = null;
        public static Compound z1805 = null;
        public static Compound m800 = null;
        public static Compound z1795 = null;
        public static Compound m790 = null;
        public static Compound z1785 = null;
        public static Compound m784 = null;
        public static Compound z1779 = null;
        public static Compound m774 = null;
        public static Compound z1769 = null;
        public static Compound m764 = null;
        public static Compound z1759 = null;
        public static Compound m758 = null;
        public static Compound z1753 = null;
        public static Compound m748 = null;
        public static Compound z1743 = null;
        public static Compound m742 = null;
        /// <summary>
        /// Every initializer in this block is the constant null and none refers to another field.
        /// Moving, adding or removing a Compound field in this run therefore changes no other
        /// field's starting value.
        /// </summary>
        public static Compound m740 = null;
        public static Compound m734 = null;
        public static Compound z1729 = null;
        public static Compound m724 = null;
        public static Compound z1719 = null;
        public static Compound m714 = null;
        public static Compound z1709 = null;
        public static Compound m704 = null;
        public static Compound z1703 = null;
        public static Compound m698 = null;
        public static Compound z1693 = null;
        public static Compound m688 = null;
        public static Compound z1683 = null;
        public static Compound z1677 = null;
        public static Compound m672 = null;
        public static Compound z1667 = null;
        public static Compound m666 = null;
        public static Compound z1661 = null;
        public static Compound m656 = null;
        public static Compound z1649 = null;
        public static Compound m644 = null;
        public static Compound z1639 = null;
        public static Compound m638 = null;
        public static Compound z1633 = null;
        public static Compound m628 = null;
        public static Compound z1623 = null;
        public static Compound m618 = null;
        public static Compound z1613 = null;
        public static Compound m608 = null;
        public static Compound z1607 = null;
        public static Compound z1603 = null;
        public static Compound m598 = null;
        public static Compound z1593 = null;
        public static Compound m588 = null;
        public static Compound z1583 = null;
        public static Compound m578 = null;
        public static Compound z1573 = null;
        public static Compound m568 = null;
        public static Compound z1563 = null;
        public static Compound m558 = null;
        public static Compound z1553 = null;
        public static Compound m548 = null;
        public static Compound z1543 = null;
        public static Compound m538 = null;
        public static Compound z1533 = null;
        public static Compound m528 = null;
        public static Compound z1523 = null;
        public static Compound m518 = null;
        public static Compound z1513 = null;
        public static Compound m508 = null;
        public static Compound z1503 = null;
        public static Compound m498 = null;
        public static Compound z1493 = null;
        public static Compound m488 = null;
        public static Compound z1483 = null;
        public static Compound m478 = null;
        public static Compound z1473 = null;
        public static Compound m468 = null;
        public static Compound z1467 = null;
        public static Compound m462 = null;
        public static Compound z1457 = null;
        public static Compound m452 = null;
        public static Compound z1447 = null;
        public static Compound m442 = null;
        public static Compound z1437 = null;
        public static Compound m432 = null;
        public static Compound z1427 = null;
        public static Compound m422 = null;
        public static Compound z1417 = null;
        public static Compound m412 = null;
        public static Compound z1407 = null;
        public static Compound m402 = null;
        public static Compound z1397 = null;
        public static Compound m392 = null;
        public static Compound z1387 = null;
        public static Compound m382 = null;
        public static Compound z1377 = null;
        public static Compound m372 = null;
        public static Compound z1367 = null;
        public static Compound m362 = null;
        public static Compound z1357 = null;
        public static Compound m352 = null;
        public static Compound z1347 = null;
        public static Compound m342 = null;
        public static Compound z1337 = null;
        public static Compound m332 = null;
        public static Compound z1327 = null;
        public static Compound m322 = null;
        public static Compound z1317 = null;
        public static Compound m312 = null;
        public static Compound z1307 = null;
        public static Compound m302 = null;
        public static Compound z1297 = null;
        public static Compound m292 = null;
        public static Compound z1287 = null;
        public static Compound m282 = null;
        public static Compound z1277 = null;
        public static Compound m272 = null;
        public static Compound z1267 = null;
        public static Compound m262 = null;
        public static Compound z1257 = null;
        public static Compound m256 = null;
        public static Compound z1251 = null;
        public static Compound m246 = null;
        public static Compound z1241 = null;
        public static Compound m236 = null;
        public static Compound z1231 = null;
        public static Compound m226 = null;
        public static Compound z1221 = null;
        public static Compound m216 = null;
        public static Compound z1211 = null;
        public static Compound m206 = null;
        public static Compound z1201 = null;
        public static Compound m196 = null;
        public static Compound z1191 = null;
        public static Compound m186 = null;
        public static Compound z1181 = null;
        public static Compound m176 = null;
        public static Compound z1171 = null;
        public static Compound m166 = null;
        public static Compound z1161 = null;
        public static Compound m156 = null;
        public static Compound z1151 = null;
        public static Compound m146 = null;
        public static Compound z1141 = null;
        public static Compound m136 = null;
        public static Compound z1131 = null;
        public static Compound m126 = null;
        public static Compound z1121 = null;
        public static Compound m116 = null;
        public static Compound z1111 = null;
        public static Compound m106 = null;
        public static Compound z1101 = null;
        public static Compound m96 = null;
        public static Compound z191 = null;
        public static Compound m86 = null;
        public static Compound z181 = null;
        public static Compound m76 = null;
        public static Compound m70 = null;
        public static Compound m68 = null;
        public static Compound z163 = null;
        public static Compound m58 = null;
        public static Compound z153 = null;
        /// <summary>
        /// This is the last Compound field. The atom fields that follow are built with real values
        /// when the type is initialized, in declaration order, before the first access to any
        /// static field of the class.
        /// </summary>
        public static Compound z145 = null;
        /// <summary>
        /// This is the only IntegerAtom in the class, created once with the value 100. Unless the
        /// field is reassigned, every reader receives this same instance rather than a fresh atom
        /// per use.
        /// </summary>
        public static IntegerAtom z11775 = new IntegerAtom(100);
        /// <summary>
        /// These opening strings are property and control names rather than constant sets. They
        /// include three separate spellings, fpSpread, FpSpread and vaSpread. String equality in
        /// .NET is case-sensitive by default, so each spelling is a value of its own.
        /// </summary>
        public static StringAtom m1772 = new StringAtom("PageZoomFactor");
        public static StringAtom z11771 = new StringAtom("fpSpreadPreview");
        public static StringAtom z11765 = new StringAtom("PageViewPercentage");
        public static StringAtom z11747 = new StringAtom("PrintSheet");
        public static StringAtom z11737 = new StringAtom("fpSpread");
        public static StringAtom m1734 = new StringAtom("vaSpread");
        /// <summary>
        /// Handle and hWnd sit on separate fields here. Editing one leaves the other unchanged, so
        /// any code comparing against both keeps seeing two different names.
        /// </summary>
        public static StringAtom m1728 = new StringAtom("Handle");
        public static StringAtom m1726 = new StringAtom("PrintPreview");
        public static StringAtom z11705 = new StringAtom("hWnd");
        public static StringAtom z11689 = new StringAtom("AllowUserZoom");
        public static StringAtom z11679 = new StringAtom("FpSpread");
        /// <summary>
        /// From here the fields mostly come in groups: the member names of a set, followed by a
        /// field holding that set's name. Here VGABase, Twips and Normal precede FpUnitType.
        /// Keeping a new member above its set name preserves the layout, although nothing at run
        /// time depends on field order.
        /// </summary>
        public static StringAtom m1638 = new StringAtom("VGABase");
        public static StringAtom z11633 = new StringAtom("Twips");
        public static StringAtom m1628 = new StringAtom("Normal");
        public static StringAtom z11621 = new StringAtom("FpUnitType");
        /// <summary>
        /// The three resize values share the UserResize prefix, and FpUserResizeEnum follows them.
        /// Each name is a full string, so the common prefix is not stored anywhere on its own.
        /// </summary>
        public static StringAtom m1580 = new StringAtom("UserResizeOn");
        public static StringAtom z11575 = new StringAtom("UserResizeOff");
        public static StringAtom m1570 = new StringAtom("UserResizeDefault");
        public static StringAtom z11563 = new StringAtom("FpUserResizeEnum");
        public static StringAtom m1522 = new StringAtom("TypeButtonTypeTwoState");
        public static StringAtom z11517 = new StringAtom("TypeButtonTypeNormal");
        public static StringAtom m1510 = new StringAtom("FpButtonType");
        public static StringAtom z11469 = new StringAtom("mapped");
        /// <summary>
        /// Unlike the short names above, these are full dotted paths. Each member string is the set
        /// string plus a dot and the member, for example FarPoint.Win.Spread.CellVerticalAlignment
        /// followed by .Top. Keep that relation if a path changes.
        /// </summary>
        public static StringAtom m1430 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Top");
        public static StringAtom z11425 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Center");
        public static StringAtom m1420 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Bottom");
        public static StringAtom z11409 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment");
        /// <summary>
        /// The cell type names precede FpCellType. CellTypePicture and CellTypePic are both present
        /// on separate fields as separate strings, so editing one of them never alters the other.
        /// </summary>
        public static StringAtom m1370 = new StringAtom("CellTypeScientific");
        public static StringAtom z11365 = new StringAtom("CellTypeTime");
        /// <summary>
        /// This is the currency cell type. It is a distinct value from "CellTypeButton"
        /// further down, and changing it changes which name is matched.
        /// </summary>
        public static StringAtom m1360 = new StringAtom("CellTypeCurrency");
        public static StringAtom z11355 = new StringAtom("CellTypeStaticText");
        public static StringAtom m1350 = new StringAtom("CellTypePicture");
        public static StringAtom z11345 = new StringAtom("CellTypePic");
        public static StringAtom m1340 = new StringAtom("CellTypeOwnerDrawn");
        public static StringAtom z11335 = new StringAtom("CellTypeInteger");
        public static StringAtom m1330 = new StringAtom("CellTypeFloat");
        public static StringAtom z11325 = new StringAtom("CellTypePercent");
        public static StringAtom m1320 = new StringAtom("CellTypeNumber");
        public static StringAtom z11315 = new StringAtom("CellTypeEdit");
        public static StringAtom m1310 = new StringAtom("CellTypeDate");
        public static StringAtom z11305 = new StringAtom("CellTypeComboBox");
        public static StringAtom m1300 = new StringAtom("CellTypeCheckBox");
        public static StringAtom z11295 = new StringAtom("CellTypeButton");
        public static StringAtom m1288 = new StringAtom("FpCellType");
        /// <summary>
        /// These four FPSpread set names have no member strings of their own in this class, unlike
        /// the groups around them. The capital-letter CLASSNOTSUPPORTED string follows them
        /// directly.
        /// </summary>
        public static StringAtom z11247 = new StringAtom("FPSpread.CellNoteIndicatorConstants");
        public static StringAtom m1242 = new StringAtom("FPSpread.PrintScalingMethodConstants");
        public static StringAtom z11237 = new StringAtom("FPSpread.AppearanceStyleConstants");
        public static StringAtom m1232 = new StringAtom("FPSpread.AppearanceConstants");
        public static StringAtom z11231 = new StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// Five SelectionBlockOptions members, Cells through Sheet, come before the bare set path
        /// at m1200. Each follows the rule that a member equals the set path plus a dot and its
        /// name.
        /// </summary>
        public static StringAtom m1226 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Cells");
        public static StringAtom z11221 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Rows");
        public static StringAtom m1216 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Columns");
        public static StringAtom z11211 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.None");
        public static StringAtom m1206 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Sheet");
        public static StringAtom m1200 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions");
        /// <summary>
        /// The print orientation and page order groups each list three dotted members ahead of
        /// their set path. Both include an Auto member, but the two Auto strings differ in their
        /// full path, so they are distinct values.
        /// </summary>
        public static StringAtom z11195 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Portrait");
        public static StringAtom m1190 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Landscape");
        public static StringAtom z11185 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Auto");
        public static StringAtom z11179 = new StringAtom("FarPoint.Win.Spread.PrintOrientation");
        public static StringAtom m1174 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.OverThenDown");
        public static StringAtom z11169 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.DownThenOver");
        public static StringAtom m1164 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.Auto");
        public static StringAtom m1158 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder");
        /// <summary>
        /// This group's path begins with UpgradeHelpers.Spread rather than the control library
        /// namespace. For example, the Time12Hour string is
        /// UpgradeHelpers.Spread.TypeTime24Hour24Enum followed by .Time12Hour, and it shares only
        /// its tail with names elsewhere.
        /// </summary>
        public static StringAtom z11153 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Default");
        public static StringAtom m1148 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time24Hour");
        public static StringAtom z11143 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time12Hour");
        public static StringAtom z11137 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum");
        /// <summary>
        /// This group mixes two forms. Short TypePercentNegStyle names cover styles 1 and 4 to 8,
        /// while full PercentNegativeFormat paths cover PercentBefore, PercentAfter and
        /// UseRegional. Only the full paths share the prefix of the set name at m1086.
        /// </summary>
        public static StringAtom m1132 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.UseRegional");
        public static StringAtom z11127 = new StringAtom("TypePercentNegStyle8");
        public static StringAtom m1122 = new StringAtom("TypePercentNegStyle7");
        public static StringAtom z11117 = new StringAtom("TypePercentNegStyle6");
        public static StringAtom m1112 = new StringAtom("TypePercentNegStyle5");
        public static StringAtom z11107 = new StringAtom("TypePercentNegStyle4");
        public static StringAtom m1102 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.PercentAfter");
        public static StringAtom z11097 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.PercentBefore");
        public static StringAtom m1092 = new StringAtom("TypePercentNegStyle1");
        public static StringAtom m1086 = new StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat");
        /// <summary>
        /// All six members here, from UseRegional down to Parentheses, are full NegativeFormat
        /// paths. The bare path at m1050 closes the group, matching each member with its last
        /// segment removed.
        /// </summary>
        public static StringAtom z11081 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.UseRegional");
        public static StringAtom m1076 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfterWithSpace");
        public static StringAtom z11071 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfter");
        public static StringAtom m1066 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBeforeWithSpace");
        public static StringAtom z11061 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBefore");
        public static StringAtom m1056 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.Parentheses");
        public static StringAtom m1050 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat");
        /// <summary>
        /// These strings name the System.Windows.Forms.CharacterCasing enum and its three members,
        /// Normal, Upper and Lower. The enum path itself sits on z11029, after the members.
        /// </summary>
        public static StringAtom z11045 = new StringAtom("System.Windows.Forms.CharacterCasing.Normal");
        public static StringAtom m1040 = new StringAtom("System.Windows.Forms.CharacterCasing.Upper");
        public static StringAtom z11035 = new StringAtom("System.Windows.Forms.CharacterCasing.Lower");
        public static StringAtom z11029 = new StringAtom("System.Windows.Forms.CharacterCasing");
        /// <summary>
        /// The LeadingZero group keeps the dotted member rule with three members, Yes, No and
        /// UseRegional, above the bare path at m1008.
        /// </summary>
        public static StringAtom m1024 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.Yes");
        public static StringAtom z11019 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.No");
        public static StringAtom m1014 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.UseRegional");
        public static StringAtom m1008 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero");
        /// <summary>
        /// The AutoSearch group, like ButtonTextAlign below, sits directly under FarPoint.Win
        /// without the Spread segment. That shorter prefix is part of each stored string, so it
        /// cannot be aligned with its neighbours without changing the values.
        /// </summary>
        public static StringAtom z11003 = new StringAtom("FarPoint.Win.AutoSearch.SingleGreaterThan");
        public static StringAtom m998 = new StringAtom("FarPoint.Win.AutoSearch.SingleCharacter");
        public static StringAtom z1993 = new StringAtom("FarPoint.Win.AutoSearch.None");
        public static StringAtom m988 = new StringAtom("FarPoint.Win.AutoSearch.MultipleCharacter");
        public static StringAtom m982 = new StringAtom("FarPoint.Win.AutoSearch");
        public static StringAtom z1977 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextRightPictLeft");
        public static StringAtom m972 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextLeftPictRight");
        public static StringAtom z1967 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextTopPictBottom");
        public static StringAtom m962 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextBottomPictTop");
        public static StringAtom m956 = new StringAtom("FarPoint.Win.ButtonTextAlign");
        /// <summary>
        /// TabStripPolicy lists Never, AsNeeded and Always, and ScrollBarTrackPolicy below lists
        /// Vertical, Off, Horizontal and Both. Each set path follows its members.
        /// </summary>
        public static StringAtom z1951 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.Never");
        public static StringAtom m946 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.AsNeeded");
        public static StringAtom z1941 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.Always");
        public static StringAtom z1935 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy");
        public static StringAtom m930 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Vertical");
        public static StringAtom z1925 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Off");
        public static StringAtom m920 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Horizontal");
        public static StringAtom z1915 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Both");
        public static StringAtom z1909 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy");
        /// <summary>
        /// Seven short SearchFlags names precede SearchFlagsConstants. Here the set name differs
        /// from its members by a Constants suffix rather than by a dotted path, so the prefix rule
        /// used for dotted groups does not apply.
        /// </summary>
        public static StringAtom m904 = new StringAtom("SearchFlagsSortedDescending");
        public static StringAtom z1899 = new StringAtom("SearchFlagsSortedAscending");
        public static StringAtom m894 = new StringAtom("SearchFlagsCaseSensitive");
        public static StringAtom z1889 = new StringAtom("SearchFlagsValue");
        public static StringAtom m884 = new StringAtom("SearchFlagsPartialMatch");
        public static StringAtom z1879 = new StringAtom("SearchFlagsGreaterOrEqual");
        public static StringAtom m874 = new StringAtom("SearchFlagsNone");
        public static StringAtom z1869 = new StringAtom("SearchFlagsConstants");
        /// <summary>
        /// Seven System.Drawing.Imaging.ImageFormat members, Wmf through Bmp, and nine PictureType
        /// names are placed together above the ImageFormat path at z1783. That makes sixteen
        /// strings before a single set name.
        /// </summary>
        public static StringAtom m864 = new StringAtom("System.Drawing.Imaging.ImageFormat.Wmf");
        public static StringAtom z1859 = new StringAtom("System.Drawing.Imaging.ImageFormat.Icon");
        public static StringAtom m854 = new StringAtom("System.Drawing.Imaging.ImageFormat.Tiff");
        public static StringAtom z1849 = new StringAtom("System.Drawing.Imaging.ImageFormat.Png");
        public static StringAtom m844 = new StringAtom("System.Drawing.Imaging.ImageFormat.Jpeg");
        public static StringAtom z1839 = new StringAtom("System.Drawing.Imaging.ImageFormat.Gif");
        public static StringAtom m834 = new StringAtom("System.Drawing.Imaging.ImageFormat.Bmp");
        public static StringAtom z1829 = new StringAtom("PictureTypeWBMP");
        public static StringAtom m824 = new StringAtom("PictureTypeUnknown");
        public static StringAtom z1819 = new StringAtom("PictureTypeTGA");
        public static StringAtom m814 = new StringAtom("PictureTypeRAS");
        public static StringAtom z1809 = new StringAtom("PictureTypePNM");
        public static StringAtom m804 = new StringAtom("PictureTypePGX");
        public static StringAtom z1799 = new StringAtom("PictureTypePCX");
        public static StringAtom m794 = new StringAtom("PictureTypeJPC");
        public static StringAtom z1789 = new StringAtom("PictureTypeJP2");
        public static StringAtom z1783 = new StringAtom("System.Drawing.Imaging.ImageFormat");
        /// <summary>
        /// Three IncludeHeaders members and the short LoadTextFileClearDataOnly name sit together
        /// above the IncludeHeaders path at z1757. The short name is the only member that lacks the
        /// dotted prefix.
        /// </summary>
        public static StringAtom m778 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.RowHeadersCustomOnly");
        public static StringAtom z1773 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.None");
        public static StringAtom m768 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.ColumnHeadersCustomOnly");
        public static StringAtom z1763 = new StringAtom("LoadTextFileClearDataOnly");
        public static StringAtom z1757 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders");
        /// <summary>
        /// The two Excel save flags share the FarPoint.Excel prefix. The Farpoint.Excel field after
        /// the set name is written with a lowercase p, so under .NET's default case-sensitive
        /// comparison the two prefixes are different values.
        /// </summary>
        public static StringAtom m752 = new StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFormulas");
        public static StringAtom z1747 = new StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFlagsSet");
        public static StringAtom z1741 = new StringAtom("FarPoint.Excel.ExcelSaveFlags");
        public static StringAtom z1739 = new StringAtom("Farpoint.Excel");
        /// <summary>
        /// Four short ClipboardOptions names, for copying or pasting row or column headers, are
        /// interleaved with two dotted members, NoHeaders and AllHeaders. All six come ahead of the
        /// ClipboardOptions path at m702.
        /// </summary>
        public static StringAtom z1733 = new StringAtom("ClipboardOptionsPasteRowHeaders");
        public static StringAtom m728 = new StringAtom("ClipboardOptionsPasteColumnHeaders");
        public static StringAtom z1723 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions.NoHeaders");
        public static StringAtom m718 = new StringAtom("ClipboardOptionsCopyRowHeaders");
        public static StringAtom z1713 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions.AllHeaders");
        public static StringAtom m708 = new StringAtom("ClipboardOptionsCopyColumnHeaders");
        public static StringAtom m702 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions");
        /// <summary>
        /// ButtonDrawModeAlwaysCombo is the one short name among five dotted ButtonDrawModes
        /// members. It does not share the set path at z1665 as a prefix.
        /// </summary>
        public static StringAtom z1697 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentRow");
        public static StringAtom m692 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentColumn");
        public static StringAtom z1687 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentCell");
        public static StringAtom m682 = new StringAtom("ButtonDrawModeAlwaysCombo");
        public static StringAtom m676 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.AlwaysPrimaryButton");
        public static StringAtom z1671 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.Always");
        public static StringAtom z1665 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes");
        /// <summary>
        /// Three SortIndicator members and a ColUserSortIndicatorConstants.Disabled name precede
        /// the SortIndicator path at z1637. The Disabled name carries a different type prefix from
        /// the rest of the group.
        /// </summary>
        public static StringAtom m660 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.None");
        public static StringAtom z1655 = new StringAtom("ColUserSortIndicatorConstants.Disabled");
        public static StringAtom m648 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Descending");
        public static StringAtom z1643 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Ascending");
        public static StringAtom z1637 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator");
        /// <summary>
        /// The five TextTipPolicy members are separated from their set name at m602 by two marker
        /// strings, _VbControlExtender_Intrinsic and INHERITANCE. Here a group does not sit in one
        /// unbroken run.
        /// </summary>
        public static StringAtom m632 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Off");
        public static StringAtom z1627 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.FloatingFocusOnly");
        public static StringAtom m622 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Floating");
        public static StringAtom z1617 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.FixedFocusOnly");
        public static StringAtom m612 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Fixed");
        public static StringAtom m606 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m604 = new StringAtom("INHERITANCE");
        public static StringAtom m602 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy");
        /// <summary>
        /// The check type group has two members, Normal and ThreeState, followed by
        /// TypeCheckTypeConstants.
        /// </summary>
        public static StringAtom z1597 = new StringAtom("TypeCheckTypeThreeState");
        public static StringAtom m592 = new StringAtom("TypeCheckTypeNormal");
        public static StringAtom z1587 = new StringAtom("TypeCheckTypeConstants");
        /// <summary>
        /// Nine Position names cover three rows, upper, center and bottom, each with left, center
        /// and right, for 3 times 3 values. The middle one is written as PositionCenter rather than
        /// PositionCenterCenter. PositionConstants follows them.
        /// </summary>
        public static StringAtom m582 = new StringAtom("PositionUpperRight");
        public static StringAtom z1577 = new StringAtom("PositionUpperLeft");
        public static StringAtom m572 = new StringAtom("PositionUpperCenter");
        public static StringAtom z1567 = new StringAtom("PositionCenterRight");
        public static StringAtom m562 = new StringAtom("PositionCenterLeft");
        public static StringAtom z1557 = new StringAtom("PositionCenter");
        public static StringAtom m552 = new StringAtom("PositionBottomRight");
        public static StringAtom z1547 = new StringAtom("PositionBottomLeft");
        public static StringAtom m542 = new StringAtom("PositionBottomCenter");
        public static StringAtom z1537 = new StringAtom("PositionConstants");
        /// <summary>
        /// Four edit character-set names precede TypeEditCharSetConstants, and four date format
        /// names follow with TypeDateFormatConstants after them.
        /// </summary>
        public static StringAtom m532 = new StringAtom("TypeEditCharSetNumeric");
        public static StringAtom z1527 = new StringAtom("TypeEditCharSetASCII");
        public static StringAtom m522 = new StringAtom("TypeEditCharSetAlphaNumeric");
        public static StringAtom z1517 = new StringAtom("TypeEditCharSetAlpha");
        public static StringAtom m512 = new StringAtom("TypeEditCharSetConstants");
        public static StringAtom z1507 = new StringAtom("TypeDateFormatYYMMDD");
        public static StringAtom m502 = new StringAtom("TypeDateFormatMMDDYY");
        public static StringAtom z1497 = new StringAtom("TypeDateFormatDDMONYY");
        public static StringAtom m492 = new StringAtom("TypeDateFormatDDMMYY");
        public static StringAtom z1487 = new StringAtom("TypeDateFormatConstants");
        /// <summary>
        /// HeaderAutoText has three dotted members, Numbers, Letters and Blank, above the bare path
        /// at m466.
        /// </summary>
        public static StringAtom m482 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Numbers");
        public static StringAtom z1477 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Letters");
        public static StringAtom m472 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Blank");
        public static StringAtom m466 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText");
        /// <summary>
        /// Ten CursorType names, RowResize down to Button, precede CursorTypeConstants. The five
        /// CursorStyle names below follow the same short-name pattern with CursorStyleConstants
        /// last.
        /// </summary>
        public static StringAtom z1461 = new StringAtom("CursorTypeRowResize");
        public static StringAtom m456 = new StringAtom("CursorTypeRowHeader");
        public static StringAtom z1451 = new StringAtom("CursorTypeLockedCell");
        public static StringAtom m446 = new StringAtom("CursorTypeGrayArea");
        public static StringAtom z1441 = new StringAtom("CursorTypeDragDropArea");
        public static StringAtom m436 = new StringAtom("CursorTypeDragDrop");
        public static StringAtom z1431 = new StringAtom("CursorTypeDefault");
        public static StringAtom m426 = new StringAtom("CursorTypeColResize");
        public static StringAtom z1421 = new StringAtom("CursorTypeColHeader");
        public static StringAtom m416 = new StringAtom("CursorTypeButton");
        public static StringAtom z1411 = new StringAtom("CursorTypeConstants");
        public static StringAtom m406 = new StringAtom("CursorStyleUserDefined");
        public static StringAtom z1401 = new StringAtom("CursorStyleDefRowResize");
        public static StringAtom m396 = new StringAtom("CursorStyleDefColResize");
        public static StringAtom z1391 = new StringAtom("CursorStyleDefault");
        public static StringAtom m386 = new StringAtom("CursorStyleArrow");
        public static StringAtom z1381 = new StringAtom("CursorStyleConstants");
        /// <summary>
        /// The twelve border style names run in descending alphabetical order from Solid to Blank,
        /// as many groups here do. Declaration order has no effect on the values, so inserting a
        /// name out of order changes nothing at run time.
        /// </summary>
        public static StringAtom m376 = new StringAtom("CellBorderStyleSolid");
        public static StringAtom z1371 = new StringAtom("CellBorderStyleFineSolid");
        public static StringAtom m366 = new StringAtom("CellBorderStyleFineDot");
        public static StringAtom z1361 = new StringAtom("CellBorderStyleFineDashDotDot");
        public static StringAtom m356 = new StringAtom("CellBorderStyleFineDashDot");
        public static StringAtom z1351 = new StringAtom("CellBorderStyleFineDash");
        public static StringAtom m346 = new StringAtom("CellBorderStyleDot");
        public static StringAtom z1341 = new StringAtom("CellBorderStyleDefault");
        public static StringAtom m336 = new StringAtom("CellBorderStyleDashDotDot");
        public static StringAtom z1331 = new StringAtom("CellBorderStyleDashDot");
        public static StringAtom m326 = new StringAtom("CellBorderStyleDash");
        public static StringAtom z1321 = new StringAtom("CellBorderStyleBlank");
        public static StringAtom m316 = new StringAtom("CellBorderStyleConstants");
        /// <summary>
        /// SortByRow and SortByCol precede SortByConstants. The four BackColorStyle names below
        /// precede BackColorStyleConstants in the same way.
        /// </summary>
        public static StringAtom z1311 = new StringAtom("SortByRow");
        public static StringAtom m306 = new StringAtom("SortByCol");
        public static StringAtom z1301 = new StringAtom("SortByConstants");
        public static StringAtom m296 = new StringAtom("BackColorStyleUnderGrid");
        public static StringAtom z1291 = new StringAtom("BackColorStyleOverVertGridOnly");
        public static StringAtom m286 = new StringAtom("BackColorStyleOverHorzGridOnly");
        public static StringAtom z1281 = new StringAtom("BackColorStyleOverGrid");
        public static StringAtom m276 = new StringAtom("BackColorStyleConstants");
        /// <summary>
        /// The horizontal alignment group has three dotted members, Right, Left and Center. Its set
        /// path at z1255 mirrors the vertical alignment group above.
        /// </summary>
        public static StringAtom z1271 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Right");
        public static StringAtom m266 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Left");
        public static StringAtom z1261 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Center");
        public static StringAtom z1255 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment");
        /// <summary>
        /// The twenty-nine Action names, from VModeRefresh through ActiveCell, precede
        /// FPActionConstants. The set name carries an FP prefix that the members lack, so none of
        /// these members starts with its set name.
        /// </summary>
        public static StringAtom m250 = new StringAtom("ActionVModeRefresh");
        public static StringAtom z1245 = new StringAtom("ActionSwapRange");
        public static StringAtom m240 = new StringAtom("ActionSort");
        public static StringAtom z1235 = new StringAtom("ActionSmartPrint");
        public static StringAtom m230 = new StringAtom("ActionSetCellBorder");
        public static StringAtom z1225 = new StringAtom("ActionSelModeClear");
        public static StringAtom m220 = new StringAtom("ActionSelectBlock");
        public static StringAtom z1215 = new StringAtom("ActionReset");
        public static StringAtom m210 = new StringAtom("ActionReCalc");
        public static StringAtom z1205 = new StringAtom("ActionPrint");
        public static StringAtom m200 = new StringAtom("ActionModeRange");
        public static StringAtom z1195 = new StringAtom("ActionInsertRow");
        public static StringAtom m190 = new StringAtom("ActionInsertCol");
        public static StringAtom z1185 = new StringAtom("ActionGotoCell");
        public static StringAtom m180 = new StringAtom("ActionGetMultiSelection");
        public static StringAtom z1175 = new StringAtom("ActionDSave");
        public static StringAtom m170 = new StringAtom("ActionDeselectBlock");
        public static StringAtom z1165 = new StringAtom("ActionDeleteRow");
        public static StringAtom m160 = new StringAtom("ActionDeleteCol");
        public static StringAtom z1155 = new StringAtom("ActionCopyRange");
        public static StringAtom m150 = new StringAtom("ActionComboRemove");
        public static StringAtom z1145 = new StringAtom("ActionComboClear");
        public static StringAtom m140 = new StringAtom("ActionClipboardPaste");
        public static StringAtom z1135 = new StringAtom("ActionClipboardCut");
        public static StringAtom m130 = new StringAtom("ActionClipboardCopy");
        public static StringAtom z1125 = new StringAtom("ActionClearText");
        public static StringAtom m120 = new StringAtom("ActionClear");
        public static StringAtom z1115 = new StringAtom("ActionAddMultiSelBlock");
        public static StringAtom m110 = new StringAtom("ActionActiveCell");
        public static StringAtom z1105 = new StringAtom("FPActionConstants");
        /// <summary>
        /// Six OperationMode members, from ExtendedSelect to Normal, come ahead of the bare
        /// OperationMode path at z167.
        /// </summary>
        public static StringAtom m100 = new StringAtom("FarPoint.Win.Spread.OperationMode.ExtendedSelect");
        public static StringAtom z195 = new StringAtom("FarPoint.Win.Spread.OperationMode.MultiSelect");
        public static StringAtom m90 = new StringAtom("FarPoint.Win.Spread.OperationMode.SingleSelect");
        public static StringAtom z185 = new StringAtom("FarPoint.Win.Spread.OperationMode.RowMode");
        public static StringAtom m80 = new StringAtom("FarPoint.Win.Spread.OperationMode.ReadOnly");
        public static StringAtom z175 = new StringAtom("FarPoint.Win.Spread.OperationMode.Normal");
        public static StringAtom z167 = new StringAtom("FarPoint.Win.Spread.OperationMode");
        /// <summary>
        /// Three SortKeyOrder names precede SortKeyOrderConstants. The capital-letter TYPEMAPS
        /// string sits between the last member and that set name, and ACTIVEXTOINTRINSIC follows
        /// after it.
        /// </summary>
        public static StringAtom m62 = new StringAtom("SortKeyOrderNone");
        public static StringAtom z157 = new StringAtom("SortKeyOrderDescending");
        public static StringAtom m52 = new StringAtom("SortKeyOrderAscending");
        public static StringAtom m46 = new StringAtom("TYPEMAPS");
        public static StringAtom m44 = new StringAtom("SortKeyOrderConstants");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
        #endregion
	}
}
