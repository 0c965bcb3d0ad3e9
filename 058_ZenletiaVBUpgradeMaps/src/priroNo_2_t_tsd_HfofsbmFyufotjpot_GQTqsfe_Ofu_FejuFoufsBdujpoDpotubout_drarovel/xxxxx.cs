/*
 * Holds a shared, class-level table of s-expression values for one upgrade map. It has 332
 * Compound slots that are only declared here, so each starts as null. It also has 311 atoms that
 * are built from literals when the type is initialized. Every field is public, static and
 * writable, so anything that reads or assigns a field works on the one copy that all other users
 * see. Most of the string atoms come in runs: enumeration member names first, then the name of the
 * type they belong to, with a few standalone marker texts between the runs.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_GQTqsfe_Ofu_FejuFoufsBdujpoDpotubout_drarovel
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// The serialization attribute applies to instances of this class. Every field below is static
    /// and belongs to the class, not to an instance, so an instance's serialized state carries none
    /// of these values.
    /// </summary>
    [System.Serializable()]
    public class xxxxx {
        /// <summary>
        /// The Compound slots have no initializer, so by C# rules each holds null until some code
        /// assigns it. Reading a slot before that gives null, and a caller that dereferences it
        /// fails with a NullReferenceException. Because the slots are static and not readonly, an
        /// assignment replaces the value for every reader in the application domain. There is no
        /// locking around these fields.
        /// </summary>
        public static Compound z12119;
        public static Compound m2114;
        public static Compound z12109;
        public static Compound m2104;
        public static Compound z12099;
        public static Compound m2094;
        public static Compound z12089;
        public static Compound m2084;
        public static Compound z12079;
        public static Compound m2072;
        public static Compound z12031;
        public static Compound m2026;
        public static Compound z12021;
        public static Compound m2016;
        public static Compound z12009;
        public static Compound m1968;
        public static Compound z11963;
        public static Compound m1958;
        public static Compound z11953;
        public static Compound m1946;
        public static Compound z11905;
        public static Compound m1900;
        public static Compound z11895;
        public static Compound m1890;
        public static Compound z11883;
        /// <summary>
        /// Here three z-prefixed slots follow one another with no m-prefixed slot between them,
        /// unlike the alternation seen in most of this list. Nothing in the code enforces the
        /// alternation. Declaration order has no effect on these slots either, because none of them
        /// has an initializer that could run.
        /// </summary>
        public static Compound z11881;
        public static Compound z11879;
        public static Compound m1840;
        public static Compound m1836;
        public static Compound m1832;
        /// <summary>
        /// Three m-prefixed slots in a row, the second such run. Reordering or renaming any slot
        /// changes nothing at run time, but it does break any code that refers to the field by
        /// name.
        /// </summary>
        public static Compound m1826;
        public static Compound m1824;
        public static Compound m1822;
        public static Compound m1774;
        public static Compound m1748;
        public static Compound z11729;
        public static Compound z11727;
        public static Compound m1682;
        public static Compound m1680;
        public static Compound z11639;
        public static Compound m1634;
        public static Compound z11629;
        public static Compound m1622;
        public static Compound z11581;
        public static Compound m1576;
        public static Compound z11571;
        public static Compound m1564;
        public static Compound z11523;
        public static Compound m1518;
        public static Compound z11511;
        public static Compound m1470;
        public static Compound z11431;
        public static Compound m1426;
        public static Compound z11421;
        public static Compound m1414;
        public static Compound m1412;
        public static Compound m1410;
        public static Compound z11371;
        public static Compound m1366;
        public static Compound z11361;
        public static Compound m1356;
        public static Compound z11351;
        public static Compound m1346;
        public static Compound z11341;
        public static Compound m1336;
        public static Compound z11331;
        public static Compound m1326;
        public static Compound z11321;
        public static Compound m1316;
        public static Compound z11311;
        public static Compound m1306;
        public static Compound z11301;
        public static Compound m1296;
        public static Compound z11289;
        public static Compound m1248;
        public static Compound z11243;
        public static Compound m1238;
        public static Compound z11233;
        public static Compound z11227;
        public static Compound m1222;
        public static Compound z11217;
        public static Compound m1212;
        public static Compound z11207;
        public static Compound m1202;
        public static Compound z11201;
        public static Compound m1196;
        public static Compound z11191;
        public static Compound m1186;
        public static Compound z11181;
        public static Compound m1180;
        public static Compound z11175;
        public static Compound m1170;
        public static Compound z11165;
        public static Compound m1160;
        public static Compound z11159;
        public static Compound m1154;
        public static Compound z11149;
        public static Compound m1144;
        public static Compound z11139;
        public static Compound m1138;
        public static Compound z11133;
        public static Compound m1128;
        public static Compound z11123;
        public static Compound m1118;
        public static Compound z11113;
        public static Compound m1108;
        public static Compound z11103;
        public static Compound m1098;
        public static Compound z11093;
        public static Compound m1088;
        public static Compound z11087;
        public static Compound m1082;
        public static Compound z11077;
        public static Compound m1072;
        public static Compound z11067;
        public static Compound m1062;
        public static Compound z11057;
        public static Compound m1052;
        public static Compound z11051;
        public static Compound m1046;
        public static Compound z11041;
        public static Compound m1036;
        public static Compound z11031;
        public static Compound m1030;
        public static Compound z11025;
        public static Compound m1020;
        public static Compound z11015;
        public static Compound m1010;
        public static Compound z11009;
        public static Compound m1004;
        public static Compound z1999;
        public static Compound m994;
        public static Compound z1989;
        public static Compound m984;
        public static Compound z1983;
        public static Compound m978;
        public static Compound z1973;
        public static Compound m968;
        public static Compound z1963;
        public static Compound m958;
        public static Compound z1957;
        public static Compound m952;
        public static Compound z1947;
        public static Compound m942;
        public static Compound z1937;
        public static Compound m936;
        public static Compound z1931;
        public static Compound m926;
        public static Compound z1921;
        public static Compound m916;
        public static Compound z1911;
        public static Compound m910;
        public static Compound z1905;
        public static Compound m900;
        public static Compound z1895;
        public static Compound m890;
        public static Compound z1885;
        public static Compound m880;
        public static Compound z1875;
        public static Compound m870;
        public static Compound z1865;
        public static Compound m860;
        public static Compound z1855;
        public static Compound m850;
        public static Compound z1845;
        public static Compound m840;
        public static Compound z1835;
        public static Compound m830;
        public static Compound z1825;
        public static Compound m820;
        public static Compound z1815;
        public static Compound m810;
        public static Compound z1805;
        public static Compound m800;
        public static Compound z1795;
        public static Compound m790;
        public static Compound z1785;
        public static Compound m784;
        public static Compound z1779;
        public static Compound m774;
        public static Compound z1769;
        public static Compound m764;
        public static Compound z1759;
        public static Compound m758;
        public static Compound z1753;
        public static Compound m748;
        public static Compound z1743;
        public static Compound m742;
        /// <summary>
        /// Two more m-prefixed slots sit next to each other here. As with every Compound field in
        /// this class, the value is null until assigned.
        /// </summary>
        public static Compound m740;
        public static Compound m734;
        public static Compound z1729;
        public static Compound m724;
        public static Compound z1719;
        public static Compound m714;
        public static Compound z1709;
        public static Compound m704;
        public static Compound z1703;
        public static Compound m698;
        public static Compound z1693;
        public static Compound m688;
        public static Compound z1683;
        public static Compound z1677;
        public static Compound m672;
        public static Compound z1667;
        public static Compound m666;
        public static Compound z1661;
        public static Compound m656;
        public static Compound z1649;
        public static Compound m644;
        public static Compound z1639;
        public static Compound m638;
        public static Compound z1633;
        public static Compound m628;
        public static Compound z1623;
        public static Compound m618;
        public static Compound z1613;
        public static Compound m608;
        public static Compound z1607;
        public static Compound z1603;
        public static Compound m598;
        public static Compound z1593;
        public static Compound m588;
        public static Compound z1583;
        public static Compound m578;
        public static Compound z1573;
        public static Compound m568;
        public static Compound z1563;
        public static Compound m558;
        public static Compound z1553;
        public static Compound m548;
        public static Compound z1543;
        public static Compound m538;
        public static Compound z1533;
        public static Compound m528;
        public static Compound z1523;
        public static Compound m518;
        public static Compound z1513;
        public static Compound m508;
        public static Compound z1503;
        public static Compound m498;
        public static Compound z1493;
        public static Compound m488;
        public static Compound z1483;
        public static Compound m478;
        public static Compound z1473;
        public static Compound m468;
        public static Compound z1467;
        public static Compound m462;
        public static Compound z1457;
        public static Compound m452;
        public static Compound z1447;
        public static Compound m442;
        public static Compound z1437;
        public static Compound m432;
        public static Compound z1427;
        public static Compound m422;
        public static Compound z1417;
        public static Compound m412;
        public static Compound z1407;
        public static Compound m402;
        public static Compound z1397;
        public static Compound m392;
        public static Compound z1387;
        public static Compound m382;
        public static Compound z1377;
        public static Compound m372;
        public static Compound z1367;
        public static Compound m362;
        public static Compound z1357;
        public static Compound m352;
        public static Compound z1347;
        public static Compound m342;
        public static Compound z1337;
        public static Compound m332;
        public static Compound z1327;
        public static Compound m322;
        public static Compound z1317;
        public static Compound m312;
        public static Compound z1307;
        public static Compound m302;
        public static Compound z1297;
        public static Compound m292;
        public static Compound z1287;
        public static Compound m282;
        public static Compound z1277;
        public static Compound m272;
        public static Compound z1267;
        public static Compound m262;
        public static Compound z1257;
        public static Compound m256;
        public static Compound z1251;
        public static Compound m246;
        public static Compound z1241;
        public static Compound m236;
        public static Compound z1231;
        public static Compound m226;
        public static Compound z1221;
        public static Compound m216;
        public static Compound z1211;
        public static Compound m206;
        public static Compound z1201;
        public static Compound m196;
        public static Compound z1191;
        public static Compound m186;
        public static Compound z1181;
        public static Compound m176;
        public static Compound z1171;
        public static Compound m166;
        public static Compound z1161;
        public static Compound m156;
        public static Compound z1151;
        public static Compound m146;
        public static Compound z1141;
        public static Compound m136;
        public static Compound z1131;
        public static Compound m126;
        public static Compound z1121;
        public static Compound m116;
        public static Compound z1111;
        public static Compound m106;
        public static Compound z1101;
        public static Compound m96;
        public static Compound z191;
        public static Compound m86;
        public static Compound z181;
        public static Compound m76;
        /// <summary>
        /// This is the last pair of adjacent m-prefixed slots before the list ends. The default
        /// value is still null.
        /// </summary>
        public static Compound m70;
        public static Compound m68;
        public static Compound z163;
        public static Compound m58;
        public static Compound z153;
        /// <summary>
        /// This is the last of the 332 Compound slots. Every field from here on has an initializer
        /// that runs during type initialization.
        /// </summary>
        public static Compound z145;
        /// <summary>
        /// From here on, each field is initialized with a new atom built from a literal. C# runs
        /// static field initializers in textual order, before the first use of a static field of
        /// the type. Each `new` gives a separate object, even where two texts look alike, so two
        /// fields are never the same atom instance. The text is kept exactly as written, including
        /// letter case and dots.
        /// </summary>
        public static StringAtom m2118 = new StringAtom("EditEnterActionNextRow"); 
        public static StringAtom z12113 = new StringAtom("EditEnterActionSame"); 
        public static StringAtom m2108 = new StringAtom("EditEnterActionPrevious"); 
        public static StringAtom z12103 = new StringAtom("EditEnterActionNext"); 
        public static StringAtom m2098 = new StringAtom("EditEnterActionRight"); 
        public static StringAtom z12093 = new StringAtom("EditEnterActionLeft"); 
        public static StringAtom m2088 = new StringAtom("EditEnterActionDown"); 
        public static StringAtom z12083 = new StringAtom("EditEnterActionUp"); 
        public static StringAtom m2078 = new StringAtom("EditEnterActionNone"); 
        /// <summary>
        /// This group name comes after its nine member names above. Together these are the ten
        /// EditEnterAction texts, with the member names listed first and the type name last.
        /// </summary>
        public static StringAtom z12071 = new StringAtom("EditEnterActionConstants"); 
        /// <summary>
        /// This run holds four scroll bar member names (Both, Vertical, Horizontal, None), followed
        /// by the group name FPScrollBarsConstants. The group name starts with an upper-case FP,
        /// while other group names in this class use Fp. Exact-text use keeps these spellings
        /// apart.
        /// </summary>
        public static StringAtom m2030 = new StringAtom("ScrollBarsBoth"); 
        public static StringAtom z12025 = new StringAtom("ScrollBarsVertical"); 
        public static StringAtom m2020 = new StringAtom("ScrollBarsHorizontal"); 
        public static StringAtom z12015 = new StringAtom("ScrollBarsNone"); 
        public static StringAtom m2008 = new StringAtom("FPScrollBarsConstants"); 
        /// <summary>
        /// This run holds four user-resize member names and then FpUserResizeConstants. Another
        /// group with the same UserResize prefix, FpUserResizeEnum, appears further down with the
        /// members On, Off and Default. The two groups are told apart only by their full texts.
        /// </summary>
        public static StringAtom z11967 = new StringAtom("UserResizeBoth"); 
        public static StringAtom m1962 = new StringAtom("UserResizeRows"); 
        public static StringAtom z11957 = new StringAtom("UserResizeColumns"); 
        public static StringAtom m1952 = new StringAtom("UserResizeNone"); 
        public static StringAtom z11945 = new StringAtom("FpUserResizeConstants"); 
        /// <summary>
        /// In dotted groups like this one, each member text is the group text shown last plus a dot
        /// and the member. For example, the group text with ".All" added gives the fourth entry,
        /// and with ".PageRange" added gives the first.
        /// </summary>
        public static StringAtom m1904 = new StringAtom("FarPoint.Win.Spread.PrintType.PageRange"); 
        public static StringAtom z11899 = new StringAtom("FarPoint.Win.Spread.PrintType.CurrentPage"); 
        public static StringAtom m1894 = new StringAtom("FarPoint.Win.Spread.PrintType.CellRange"); 
        public static StringAtom z11889 = new StringAtom("FarPoint.Win.Spread.PrintType.All"); 
        public static StringAtom m1878 = new StringAtom("FarPoint.Win.Spread.PrintType"); 
        /// <summary>
        /// This is the only IntegerAtom in the class. It is built from the 64-bit literal 100L, so
        /// it carries a long, not an int.
        /// </summary>
        public static IntegerAtom z11775 = new IntegerAtom(100L); 
        /// <summary>
        /// This is a loose run of single names with no enclosing group name. Note that "fpSpread"
        /// and "FpSpread" differ only in the case of the first letter. They are separate atoms, and
        /// any case-sensitive comparison treats them as different texts.
        /// </summary>
        public static StringAtom m1772 = new StringAtom("PageZoomFactor"); 
        public static StringAtom z11771 = new StringAtom("fpSpreadPreview"); 
        public static StringAtom z11765 = new StringAtom("PageViewPercentage"); 
        public static StringAtom z11747 = new StringAtom("PrintSheet"); 
        public static StringAtom z11737 = new StringAtom("fpSpread"); 
        public static StringAtom m1734 = new StringAtom("vaSpread"); 
        /// <summary>
        /// "Handle" and "hWnd" are kept as separate atoms a few lines apart. Nothing in this class
        /// links the two; any pairing between them is made by whatever code reads these fields.
        /// </summary>
        public static StringAtom m1728 = new StringAtom("Handle"); 
        public static StringAtom m1726 = new StringAtom("PrintPreview"); 
        public static StringAtom z11705 = new StringAtom("hWnd"); 
        public static StringAtom z11689 = new StringAtom("AllowUserZoom"); 
        public static StringAtom z11679 = new StringAtom("FpSpread"); 
        /// <summary>
        /// This run holds three member names (VGABase, Twips, Normal), followed by the group name
        /// FpUnitType.
        /// </summary>
        public static StringAtom m1638 = new StringAtom("VGABase"); 
        public static StringAtom z11633 = new StringAtom("Twips"); 
        public static StringAtom m1628 = new StringAtom("Normal"); 
        public static StringAtom z11621 = new StringAtom("FpUnitType"); 
        /// <summary>
        /// These are the On, Off and Default members of FpUserResizeEnum. This group is separate
        /// from the FpUserResizeConstants group above.
        /// </summary>
        public static StringAtom m1580 = new StringAtom("UserResizeOn"); 
        public static StringAtom z11575 = new StringAtom("UserResizeOff"); 
        public static StringAtom m1570 = new StringAtom("UserResizeDefault"); 
        public static StringAtom z11563 = new StringAtom("FpUserResizeEnum"); 
        /// <summary>
        /// This run holds two button-type member names, followed by the group name FpButtonType.
        /// </summary>
        public static StringAtom m1522 = new StringAtom("TypeButtonTypeTwoState"); 
        public static StringAtom z11517 = new StringAtom("TypeButtonTypeNormal"); 
        public static StringAtom m1510 = new StringAtom("FpButtonType"); 
        /// <summary>
        /// "mapped" is a standalone lower-case marker text that belongs to no enumeration group.
        /// </summary>
        public static StringAtom z11469 = new StringAtom("mapped"); 
        /// <summary>
        /// This run holds three dotted vertical-alignment members (Top, Center, Bottom), followed
        /// by their dotted group name. As with the other dotted groups, each member text is the
        /// group text plus a dot and a member.
        /// </summary>
        public static StringAtom m1430 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Top"); 
        public static StringAtom z11425 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Center"); 
        public static StringAtom m1420 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Bottom"); 
        public static StringAtom z11409 = new StringAtom("FarPoint.Win.Spread.CellVerticalAlignment"); 
        /// <summary>
        /// There are sixteen cell-type member names before the group name FpCellType. Both
        /// "CellTypePic" and "CellTypePicture" are present as distinct atoms, so a lookup by exact
        /// text finds them separately.
        /// </summary>
        public static StringAtom m1370 = new StringAtom("CellTypeScientific"); 
        public static StringAtom z11365 = new StringAtom("CellTypeTime"); 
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
        /// These four dotted type names use the prefix "FPSpread." and have no member texts beside
        /// them in this class. Each one stands on its own.
        /// </summary>
        public static StringAtom z11247 = new StringAtom("FPSpread.CellNoteIndicatorConstants"); 
        public static StringAtom m1242 = new StringAtom("FPSpread.PrintScalingMethodConstants"); 
        public static StringAtom z11237 = new StringAtom("FPSpread.AppearanceStyleConstants"); 
        public static StringAtom m1232 = new StringAtom("FPSpread.AppearanceConstants"); 
        /// <summary>
        /// This all-capital marker text is the first of several: INHERITANCE, TYPEMAPS and
        /// ACTIVEXTOINTRINSIC appear further down.
        /// </summary>
        public static StringAtom z11231 = new StringAtom("CLASSNOTSUPPORTED"); 
        /// <summary>
        /// This run holds five dotted selection-block members (Cells, Rows, Columns, None, Sheet).
        /// The group text on the line after them is each member's prefix without the final dot and
        /// member.
        /// </summary>
        public static StringAtom m1226 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Cells"); 
        public static StringAtom z11221 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Rows"); 
        public static StringAtom m1216 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Columns"); 
        public static StringAtom z11211 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.None"); 
        public static StringAtom m1206 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Sheet"); 
        public static StringAtom m1200 = new StringAtom("FarPoint.Win.Spread.SelectionBlockOptions"); 
        /// <summary>
        /// This run holds three dotted print-orientation members: Portrait, Landscape and Auto. The
        /// group text follows last.
        /// </summary>
        public static StringAtom z11195 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Portrait"); 
        public static StringAtom m1190 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Landscape"); 
        public static StringAtom z11185 = new StringAtom("FarPoint.Win.Spread.PrintOrientation.Auto"); 
        public static StringAtom z11179 = new StringAtom("FarPoint.Win.Spread.PrintOrientation"); 
        /// <summary>
        /// This run holds three dotted print-page-order members, followed by their group text. The
        /// pattern is the same as the orientation run above.
        /// </summary>
        public static StringAtom m1174 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.OverThenDown"); 
        public static StringAtom z11169 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.DownThenOver"); 
        public static StringAtom m1164 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder.Auto"); 
        public static StringAtom m1158 = new StringAtom("FarPoint.Win.Spread.PrintPageOrder"); 
        /// <summary>
        /// This run holds three 24-hour time members under a dotted type name. The group name comes
        /// last, as in the other dotted runs.
        /// </summary>
        public static StringAtom z11153 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Default"); 
        public static StringAtom m1148 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time24Hour"); 
        public static StringAtom z11143 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time12Hour"); 
        public static StringAtom z11137 = new StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum"); 
        /// <summary>
        /// This run mixes two forms. Six short names run from TypePercentNegStyle8 down to Style4,
        /// with Style1 coming later. Three are dotted members: UseRegional, PercentAfter and
        /// PercentBefore. The dotted group name ends the run, so there are nine members and one
        /// group text in all.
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
        /// This run holds five dotted negative-format members, followed by their group text. Unlike
        /// the percent run above, it contains no short names.
        /// </summary>
        public static StringAtom z11081 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.UseRegional"); 
        public static StringAtom m1076 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfterWithSpace"); 
        public static StringAtom z11071 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfter"); 
        public static StringAtom m1066 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBeforeWithSpace"); 
        public static StringAtom z11061 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBefore"); 
        public static StringAtom m1056 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.Parentheses"); 
        public static StringAtom m1050 = new StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat"); 
        /// <summary>
        /// These are platform names from System.Windows.Forms. CharacterCasing has the three
        /// members Normal, Upper and Lower, and the group text follows them.
        /// </summary>
        public static StringAtom z11045 = new StringAtom("System.Windows.Forms.CharacterCasing.Normal"); 
        public static StringAtom m1040 = new StringAtom("System.Windows.Forms.CharacterCasing.Upper"); 
        public static StringAtom z11035 = new StringAtom("System.Windows.Forms.CharacterCasing.Lower"); 
        public static StringAtom z11029 = new StringAtom("System.Windows.Forms.CharacterCasing"); 
        /// <summary>
        /// This run holds three dotted leading-zero members (Yes, No, UseRegional), followed by
        /// their group text.
        /// </summary>
        public static StringAtom m1024 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.Yes"); 
        public static StringAtom z11019 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.No"); 
        public static StringAtom m1014 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.UseRegional"); 
        public static StringAtom m1008 = new StringAtom("FarPoint.Win.Spread.CellType.LeadingZero"); 
        /// <summary>
        /// This run holds four search-mode members. Their dotted prefix ends at "Win" with no
        /// "Spread" part, so these texts do not share a prefix with the Spread-level groups around
        /// them.
        /// </summary>
        public static StringAtom z11003 = new StringAtom("FarPoint.Win.AutoSearch.SingleGreaterThan"); 
        public static StringAtom m998 = new StringAtom("FarPoint.Win.AutoSearch.SingleCharacter"); 
        public static StringAtom z1993 = new StringAtom("FarPoint.Win.AutoSearch.None"); 
        public static StringAtom m988 = new StringAtom("FarPoint.Win.AutoSearch.MultipleCharacter"); 
        public static StringAtom m982 = new StringAtom("FarPoint.Win.AutoSearch"); 
        /// <summary>
        /// This run holds four button text-and-picture alignment members, followed by their group
        /// text. They share the shorter "Win" prefix used by the search-mode run.
        /// </summary>
        public static StringAtom z1977 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextRightPictLeft"); 
        public static StringAtom m972 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextLeftPictRight"); 
        public static StringAtom z1967 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextTopPictBottom"); 
        public static StringAtom m962 = new StringAtom("FarPoint.Win.ButtonTextAlign.TextBottomPictTop"); 
        public static StringAtom m956 = new StringAtom("FarPoint.Win.ButtonTextAlign"); 
        /// <summary>
        /// This run holds three tab-strip policy members (Never, AsNeeded, Always), followed by
        /// their dotted group text.
        /// </summary>
        public static StringAtom z1951 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.Never"); 
        public static StringAtom m946 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.AsNeeded"); 
        public static StringAtom z1941 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy.Always"); 
        public static StringAtom z1935 = new StringAtom("FarPoint.Win.Spread.TabStripPolicy"); 
        /// <summary>
        /// This run holds four scroll-bar tracking members (Vertical, Off, Horizontal, Both),
        /// followed by their dotted group text.
        /// </summary>
        public static StringAtom m930 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Vertical"); 
        public static StringAtom z1925 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Off"); 
        public static StringAtom m920 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Horizontal"); 
        public static StringAtom z1915 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Both"); 
        public static StringAtom z1909 = new StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy"); 
        /// <summary>
        /// This run holds seven short search-flag member names, followed by the group name
        /// SearchFlagsConstants.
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
        /// This run has seven dotted names from System.Drawing.Imaging. In that library ImageFormat
        /// is a class whose formats are static properties, not enum members. Nine short PictureType
        /// names follow them, and the ImageFormat type name closes the run.
        /// </summary>
        public static StringAtom m864 = new StringAtom("System.Drawing.Imaging.ImageFormat.Wmf"); 
        public static StringAtom z1859 = new StringAtom("System.Drawing.Imaging.ImageFormat.Icon"); 
        public static StringAtom m854 = new StringAtom("System.Drawing.Imaging.ImageFormat.Tiff"); 
        public static StringAtom z1849 = new StringAtom("System.Drawing.Imaging.ImageFormat.Png"); 
        public static StringAtom m844 = new StringAtom("System.Drawing.Imaging.ImageFormat.Jpeg"); 
        public static StringAtom z1839 = new StringAtom("System.Drawing.Imaging.ImageFormat.Gif"); 
        public static StringAtom m834 = new StringAtom("System.Drawing.Imaging.ImageFormat.Bmp"); 
        /// <summary>
        /// Nine PictureType names follow, from WBMP down to JP2. None of them has a dotted
        /// counterpart in this class.
        /// </summary>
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
        /// This run holds three dotted header-inclusion members. The short name
        /// LoadTextFileClearDataOnly sits among them, just before the group text.
        /// </summary>
        public static StringAtom m778 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.RowHeadersCustomOnly"); 
        public static StringAtom z1773 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.None"); 
        public static StringAtom m768 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.ColumnHeadersCustomOnly"); 
        public static StringAtom z1763 = new StringAtom("LoadTextFileClearDataOnly"); 
        public static StringAtom z1757 = new StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders"); 
        /// <summary>
        /// This run holds two dotted save-flag members and their group text. It is followed by
        /// "Farpoint.Excel", whose lower-case p sets it apart from every "FarPoint." text here. A
        /// case-sensitive comparison does not treat the two spellings as equal.
        /// </summary>
        public static StringAtom m752 = new StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFormulas"); 
        public static StringAtom z1747 = new StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFlagsSet"); 
        public static StringAtom z1741 = new StringAtom("FarPoint.Excel.ExcelSaveFlags"); 
        public static StringAtom z1739 = new StringAtom("Farpoint.Excel"); 
        /// <summary>
        /// The clipboard run mixes four short names (PasteRowHeaders, PasteColumnHeaders,
        /// CopyRowHeaders, CopyColumnHeaders) with two dotted members (NoHeaders, AllHeaders). The
        /// dotted group text ends the run.
        /// </summary>
        public static StringAtom z1733 = new StringAtom("ClipboardOptionsPasteRowHeaders"); 
        public static StringAtom m728 = new StringAtom("ClipboardOptionsPasteColumnHeaders"); 
        public static StringAtom z1723 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions.NoHeaders"); 
        public static StringAtom m718 = new StringAtom("ClipboardOptionsCopyRowHeaders"); 
        public static StringAtom z1713 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions.AllHeaders"); 
        public static StringAtom m708 = new StringAtom("ClipboardOptionsCopyColumnHeaders"); 
        public static StringAtom m702 = new StringAtom("FarPoint.Win.Spread.ClipboardOptions"); 
        /// <summary>
        /// This run holds five dotted button-draw members and one short name,
        /// ButtonDrawModeAlwaysCombo, with the dotted group text last.
        /// </summary>
        public static StringAtom z1697 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentRow"); 
        public static StringAtom m692 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentColumn"); 
        public static StringAtom z1687 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentCell"); 
        public static StringAtom m682 = new StringAtom("ButtonDrawModeAlwaysCombo"); 
        public static StringAtom m676 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.AlwaysPrimaryButton"); 
        public static StringAtom z1671 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes.Always"); 
        public static StringAtom z1665 = new StringAtom("FarPoint.Win.Spread.ButtonDrawModes"); 
        /// <summary>
        /// This run holds three dotted sort-indicator members. The text
        /// "ColUserSortIndicatorConstants.Disabled" contains a dot but does not share their prefix.
        /// </summary>
        public static StringAtom m660 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.None"); 
        public static StringAtom z1655 = new StringAtom("ColUserSortIndicatorConstants.Disabled"); 
        public static StringAtom m648 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Descending"); 
        public static StringAtom z1643 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Ascending"); 
        public static StringAtom z1637 = new StringAtom("FarPoint.Win.Spread.Model.SortIndicator"); 
        /// <summary>
        /// This run holds five dotted text-tip members. Two unrelated marker texts come between
        /// them and their group text, so the group name is not on the line right after its members
        /// here.
        /// </summary>
        public static StringAtom m632 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Off"); 
        public static StringAtom z1627 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.FloatingFocusOnly"); 
        public static StringAtom m622 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Floating"); 
        public static StringAtom z1617 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.FixedFocusOnly"); 
        public static StringAtom m612 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy.Fixed"); 
        /// <summary>
        /// This marker text starts with an underscore and is stored exactly as written.
        /// </summary>
        public static StringAtom m606 = new StringAtom("_VbControlExtender_Intrinsic"); 
        /// <summary>
        /// The verbatim @ prefix only changes how backslashes and doubled quotes are read. This
        /// literal has neither, so its text is the same as the plain form.
        /// </summary>
        public static StringAtom m604 = new StringAtom(@"INHERITANCE"); 
        public static StringAtom m602 = new StringAtom("FarPoint.Win.Spread.TextTipPolicy"); 
        /// <summary>
        /// This run holds two check-type member names (ThreeState, Normal), followed by their group
        /// name.
        /// </summary>
        public static StringAtom z1597 = new StringAtom("TypeCheckTypeThreeState"); 
        public static StringAtom m592 = new StringAtom("TypeCheckTypeNormal"); 
        public static StringAtom z1587 = new StringAtom("TypeCheckTypeConstants"); 
        /// <summary>
        /// This run holds nine position member names (upper, center and bottom rows, each with
        /// three placements except where shared), followed by PositionConstants.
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
        /// This run holds four edit character-set member names, followed by their group name.
        /// </summary>
        public static StringAtom m532 = new StringAtom("TypeEditCharSetNumeric"); 
        public static StringAtom z1527 = new StringAtom("TypeEditCharSetASCII"); 
        public static StringAtom m522 = new StringAtom("TypeEditCharSetAlphaNumeric"); 
        public static StringAtom z1517 = new StringAtom("TypeEditCharSetAlpha"); 
        public static StringAtom m512 = new StringAtom("TypeEditCharSetConstants"); 
        /// <summary>
        /// This run holds four date-format member names (YYMMDD, MMDDYY, DDMONYY, DDMMYY), followed
        /// by their group name.
        /// </summary>
        public static StringAtom z1507 = new StringAtom("TypeDateFormatYYMMDD"); 
        public static StringAtom m502 = new StringAtom("TypeDateFormatMMDDYY"); 
        public static StringAtom z1497 = new StringAtom("TypeDateFormatDDMONYY"); 
        public static StringAtom m492 = new StringAtom("TypeDateFormatDDMMYY"); 
        public static StringAtom z1487 = new StringAtom("TypeDateFormatConstants"); 
        /// <summary>
        /// This run holds three dotted header auto-text members (Numbers, Letters, Blank), followed
        /// by their group text.
        /// </summary>
        public static StringAtom m482 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Numbers"); 
        public static StringAtom z1477 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Letters"); 
        public static StringAtom m472 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText.Blank"); 
        public static StringAtom m466 = new StringAtom("FarPoint.Win.Spread.HeaderAutoText"); 
        /// <summary>
        /// This run holds ten cursor-type member names, followed by CursorTypeConstants.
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
        /// <summary>
        /// This run holds five cursor-style member names, followed by CursorStyleConstants.
        /// </summary>
        public static StringAtom m406 = new StringAtom("CursorStyleUserDefined"); 
        public static StringAtom z1401 = new StringAtom("CursorStyleDefRowResize"); 
        public static StringAtom m396 = new StringAtom("CursorStyleDefColResize"); 
        public static StringAtom z1391 = new StringAtom("CursorStyleDefault"); 
        public static StringAtom m386 = new StringAtom("CursorStyleArrow"); 
        public static StringAtom z1381 = new StringAtom("CursorStyleConstants"); 
        /// <summary>
        /// This run holds twelve cell-border-style member names, from Solid through Blank, followed
        /// by CellBorderStyleConstants.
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
        /// This run holds two sort-direction member names (ByRow, ByCol), followed by
        /// SortByConstants.
        /// </summary>
        public static StringAtom z1311 = new StringAtom("SortByRow"); 
        public static StringAtom m306 = new StringAtom("SortByCol"); 
        public static StringAtom z1301 = new StringAtom("SortByConstants"); 
        /// <summary>
        /// This run holds four back-colour-style member names, followed by BackColorStyleConstants.
        /// </summary>
        public static StringAtom m296 = new StringAtom("BackColorStyleUnderGrid"); 
        public static StringAtom z1291 = new StringAtom("BackColorStyleOverVertGridOnly"); 
        public static StringAtom m286 = new StringAtom("BackColorStyleOverHorzGridOnly"); 
        public static StringAtom z1281 = new StringAtom("BackColorStyleOverGrid"); 
        public static StringAtom m276 = new StringAtom("BackColorStyleConstants"); 
        /// <summary>
        /// This run holds three dotted horizontal-alignment members (Right, Left, Center), followed
        /// by their group text.
        /// </summary>
        public static StringAtom z1271 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Right"); 
        public static StringAtom m266 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Left"); 
        public static StringAtom z1261 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Center"); 
        public static StringAtom z1255 = new StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment"); 
        /// <summary>
        /// This is the longest short-name run in the class. It has twenty-nine action member names,
        /// from ActionVModeRefresh down to ActionActiveCell, followed by FPActionConstants.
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
        /// This run holds six dotted operation-mode members (ExtendedSelect, MultiSelect,
        /// SingleSelect, RowMode, ReadOnly, Normal), followed by their group text.
        /// </summary>
        public static StringAtom m100 = new StringAtom("FarPoint.Win.Spread.OperationMode.ExtendedSelect"); 
        public static StringAtom z195 = new StringAtom("FarPoint.Win.Spread.OperationMode.MultiSelect"); 
        public static StringAtom m90 = new StringAtom("FarPoint.Win.Spread.OperationMode.SingleSelect"); 
        public static StringAtom z185 = new StringAtom("FarPoint.Win.Spread.OperationMode.RowMode"); 
        public static StringAtom m80 = new StringAtom("FarPoint.Win.Spread.OperationMode.ReadOnly"); 
        public static StringAtom z175 = new StringAtom("FarPoint.Win.Spread.OperationMode.Normal"); 
        public static StringAtom z167 = new StringAtom("FarPoint.Win.Spread.OperationMode"); 
        /// <summary>
        /// This run holds three sort-key-order member names. TYPEMAPS sits between them and their
        /// group name, and ACTIVEXTOINTRINSIC follows as a separate marker.
        /// </summary>
        public static StringAtom m62 = new StringAtom("SortKeyOrderNone"); 
        public static StringAtom z157 = new StringAtom("SortKeyOrderDescending"); 
        public static StringAtom m52 = new StringAtom("SortKeyOrderAscending"); 
        public static StringAtom m46 = new StringAtom("TYPEMAPS"); 
        public static StringAtom m44 = new StringAtom("SortKeyOrderConstants"); 
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC"); 
        /// <summary>
        /// This is the last initializer in textual order, so it runs after every other atom above
        /// during type initialization.
        /// </summary>
        public static StringAtom m6 = new StringAtom(""); 
    }
}
