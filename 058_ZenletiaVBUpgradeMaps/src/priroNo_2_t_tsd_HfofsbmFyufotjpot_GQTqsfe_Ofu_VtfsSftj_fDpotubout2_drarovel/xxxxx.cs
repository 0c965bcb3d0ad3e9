/*
 * Holds one shared set of string atoms and Compound slots that every part of the application
 * domain reads through static fields. Each Compound field is explicitly null and nothing in the
 * class assigns one. Each StringAtom field is built once from a text literal during type
 * initialization, in the order the fields appear. Most literals are enumeration type names and
 * their member names, written either bare or dotted-qualified. In each group the member atoms come
 * first and an atom holding the type's name closes it. The class has no instance state, so
 * instances add nothing to what the static fields provide.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_GQTqsfe_Ofu_VtfsSftj_fDpotubout2_drarovel
{
	/// <summary>
	/// Marks instances for serialization, but the class declares no instance fields, so a
	/// serialized instance carries no data. Static fields are not part of an object's serialized
	/// state, so none of the atoms or Compound slots below are saved or restored with it.
	/// </summary>
	[Serializable()]
    public class xxxxx
    {
		/// <summary>
		/// The constructor does nothing and sets no field. Every field is static, so an instance is
		/// not needed to reach any of them. They are read through the type name, and any two
		/// instances see the same atoms and slots.
		/// </summary>
		public xxxxx()
		{
		}
        /// <summary>
        /// These Compound slots start null, and no code in this class assigns them. Each reads as
        /// null until other code stores a Compound in it, and calling a member on one before then
        /// throws NullReferenceException. The fields are public, static and not readonly, so a
        /// stored value replaces the slot's content for every reader in the application domain.
        /// </summary>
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
        /// This is the last Compound slot. Static field initializers run in textual order, so these
        /// null assignments finish before the first StringAtom is built. The class declares no
        /// static constructor, so the runtime may run the whole sequence at any time before the
        /// first static field is read, and it does so once per application domain. If a StringAtom
        /// constructor threw part way, the type would fail to initialize and every later access to
        /// any field of xxxxx would raise TypeInitializationException.
        /// </summary>
        public static Compound z145 = null;
        /// <summary>
        /// From here on each field wraps one text literal. The texts fall into groups: member names
        /// first, then the atom holding the name of the type they belong to. Here m1580, z11575 and
        /// m1570 carry three member names and z11563 carries the type name that closes the group.
        /// The fields are not readonly, so reassigning one swaps that atom for every reader without
        /// touching any other field.
        /// </summary>
        public static StringAtom m1580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserResizeOn");
        public static StringAtom z11575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserResizeOff");
        public static StringAtom m1570 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserResizeDefault");
        public static StringAtom z11563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FpUserResizeEnum");
        /// <summary>
        /// Two member names, m1522 and z11517, precede the type name in m1510. The member texts are
        /// bare identifiers, not prefixed with the type name, so each atom holds exactly its
        /// literal with nothing added.
        /// </summary>
        public static StringAtom m1522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeButtonTypeTwoState");
        public static StringAtom z11517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeButtonTypeNormal");
        public static StringAtom m1510 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FpButtonType");
        /// <summary>
        /// z11469 wraps a single lower-case word that is not a member of the group above or of the
        /// one below. It stands on its own between the two groups and follows neither group's
        /// naming pattern.
        /// </summary>
        public static StringAtom z11469 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
        /// <summary>
        /// These member texts are fully qualified. Each repeats the dotted path that z11409 holds
        /// alone, then adds a dot and the member, so m1430's text is z11409's text plus ".Top".
        /// Qualified and bare styles both occur in this class, so a field's text must be read
        /// before assuming either form.
        /// </summary>
        public static StringAtom m1430 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Top");
        public static StringAtom z11425 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Center");
        public static StringAtom m1420 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellVerticalAlignment.Bottom");
        public static StringAtom z11409 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellVerticalAlignment");
        /// <summary>
        /// Sixteen bare member names, m1370 through z11295, precede the type name in m1288.
        /// z11345's text is the leading part of m1350's text, yet each field holds its own atom, so
        /// an exact-text comparison tells them apart while a prefix test would match both.
        /// </summary>
        public static StringAtom m1370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeScientific");
        public static StringAtom z11365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeTime");
        public static StringAtom m1360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeCurrency");
        public static StringAtom z11355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeStaticText");
        public static StringAtom m1350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypePicture");
        public static StringAtom z11345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypePic");
        public static StringAtom m1340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeOwnerDrawn");
        public static StringAtom z11335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeInteger");
        public static StringAtom m1330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeFloat");
        public static StringAtom z11325 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypePercent");
        public static StringAtom m1320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeNumber");
        public static StringAtom z11315 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeEdit");
        public static StringAtom m1310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeDate");
        public static StringAtom z11305 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeComboBox");
        public static StringAtom m1300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeCheckBox");
        public static StringAtom z11295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTypeButton");
        public static StringAtom m1288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FpCellType");
        /// <summary>
        /// Four type names, z11247 through m1232, stand without any member atoms, and all share the
        /// same dotted first segment. z11231 follows them with an upper-case word that carries no
        /// such prefix and closes no member list.
        /// </summary>
        public static StringAtom z11247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpread.CellNoteIndicatorConstants");
        public static StringAtom m1242 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpread.PrintScalingMethodConstants");
        public static StringAtom z11237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpread.AppearanceStyleConstants");
        public static StringAtom m1232 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpread.AppearanceConstants");
        public static StringAtom z11231 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// Five qualified members precede m1200, which holds the bare dotted type path that each of
        /// them extends by one segment.
        /// </summary>
        public static StringAtom m1226 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Cells");
        public static StringAtom z11221 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Rows");
        public static StringAtom m1216 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Columns");
        public static StringAtom z11211 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.None");
        public static StringAtom m1206 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions.Sheet");
        public static StringAtom m1200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SelectionBlockOptions");
        /// <summary>
        /// Two groups sit back to back. z11195, m1190 and z11185 end with z11179, then m1174,
        /// z11169 and m1164 end with m1158. Each closing atom's text is the common prefix of the
        /// three member texts before it, without the trailing dot.
        /// </summary>
        public static StringAtom z11195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintOrientation.Portrait");
        public static StringAtom m1190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintOrientation.Landscape");
        public static StringAtom z11185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintOrientation.Auto");
        public static StringAtom z11179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintOrientation");
        public static StringAtom m1174 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintPageOrder.OverThenDown");
        public static StringAtom z11169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintPageOrder.DownThenOver");
        public static StringAtom m1164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintPageOrder.Auto");
        public static StringAtom m1158 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.PrintPageOrder");
        /// <summary>
        /// This group uses a different leading namespace from its neighbours. The members in
        /// z11153, m1148 and z11143 each extend z11137's text by one dotted segment.
        /// </summary>
        public static StringAtom z11153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Default");
        public static StringAtom m1148 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time24Hour");
        public static StringAtom z11143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum.Time12Hour");
        public static StringAtom z11137 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Spread.TypeTime24Hour24Enum");
        /// <summary>
        /// This group mixes two text forms. m1132, m1102 and z11097 are qualified members of
        /// m1086's type path. z11127, m1122, z11117, m1112, z11107 and m1092 are bare names that
        /// end in a numeric suffix. Both forms come before the same closing atom, so a shared
        /// prefix alone does not pick out every entry listed ahead of m1086.
        /// </summary>
        public static StringAtom m1132 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.UseRegional");
        public static StringAtom z11127 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle8");
        public static StringAtom m1122 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle7");
        public static StringAtom z11117 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle6");
        public static StringAtom m1112 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle5");
        public static StringAtom z11107 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle4");
        public static StringAtom m1102 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.PercentAfter");
        public static StringAtom z11097 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat.PercentBefore");
        public static StringAtom m1092 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypePercentNegStyle1");
        public static StringAtom m1086 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.PercentNegativeFormat");
        /// <summary>
        /// Six qualified members precede m1050, and each text is m1050's text plus one segment.
        /// z11061 ends in ".NegativeSignBefore" and m1066 ends in that same word followed by
        /// "WithSpace", so one member's last segment can begin with another's.
        /// </summary>
        public static StringAtom z11081 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.UseRegional");
        public static StringAtom m1076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfterWithSpace");
        public static StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignAfter");
        public static StringAtom m1066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBeforeWithSpace");
        public static StringAtom z11061 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.NegativeSignBefore");
        public static StringAtom m1056 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat.Parentheses");
        public static StringAtom m1050 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.NegativeFormat");
        /// <summary>
        /// These four atoms name the platform's System.Windows.Forms.CharacterCasing enumeration.
        /// The members Normal, Upper and Lower come first, then z11029 holds the type path alone.
        /// </summary>
        public static StringAtom z11045 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Normal");
        public static StringAtom m1040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Upper");
        public static StringAtom z11035 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Lower");
        public static StringAtom z11029 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing");
        /// <summary>
        /// Three qualified members, Yes, No and UseRegional, precede m1008. A UseRegional member
        /// also appears in the two negative-format groups above, each under its own type path, so
        /// the last segment alone does not identify which group an atom belongs to.
        /// </summary>
        public static StringAtom m1024 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.Yes");
        public static StringAtom z11019 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.No");
        public static StringAtom m1014 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.LeadingZero.UseRegional");
        public static StringAtom m1008 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.LeadingZero");
        /// <summary>
        /// Four members precede m982. Their texts sit one level shallower than most qualified texts
        /// here, directly under the AutoSearch segment. z11003, m998, z1993 and m988 each add
        /// exactly one segment to m982's text.
        /// </summary>
        public static StringAtom z11003 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.AutoSearch.SingleGreaterThan");
        public static StringAtom m998 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.AutoSearch.SingleCharacter");
        public static StringAtom z1993 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.AutoSearch.None");
        public static StringAtom m988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.AutoSearch.MultipleCharacter");
        public static StringAtom m982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.AutoSearch");
        /// <summary>
        /// z1977, m972, z1967 and m962 each add one segment to m956's text, in the same shallow
        /// layout as the group above.
        /// </summary>
        public static StringAtom z1977 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.ButtonTextAlign.TextRightPictLeft");
        public static StringAtom m972 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.ButtonTextAlign.TextLeftPictRight");
        public static StringAtom z1967 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.ButtonTextAlign.TextTopPictBottom");
        public static StringAtom m962 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.ButtonTextAlign.TextBottomPictTop");
        public static StringAtom m956 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.ButtonTextAlign");
        /// <summary>
        /// Three members, z1951, m946 and z1941, precede z1935. Four ScrollBarTrackPolicy members
        /// then precede z1909. Both closing atoms hold the bare dotted type path that their members
        /// extend.
        /// </summary>
        public static StringAtom z1951 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TabStripPolicy.Never");
        public static StringAtom m946 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TabStripPolicy.AsNeeded");
        public static StringAtom z1941 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TabStripPolicy.Always");
        public static StringAtom z1935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TabStripPolicy");
        public static StringAtom m930 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Vertical");
        public static StringAtom z1925 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Off");
        public static StringAtom m920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Horizontal");
        public static StringAtom z1915 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy.Both");
        public static StringAtom z1909 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarTrackPolicy");
        /// <summary>
        /// Seven bare member names, m904 through m874, precede z1869. None carries a namespace. The
        /// closing text ends in Constants instead of repeating a member in full, so the members
        /// share only its leading word.
        /// </summary>
        public static StringAtom m904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsSortedDescending");
        public static StringAtom z1899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsSortedAscending");
        public static StringAtom m894 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsCaseSensitive");
        public static StringAtom z1889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsValue");
        public static StringAtom m884 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsPartialMatch");
        public static StringAtom z1879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsGreaterOrEqual");
        public static StringAtom m874 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsNone");
        public static StringAtom z1869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchFlagsConstants");
        /// <summary>
        /// This group mixes seven qualified members of the platform's
        /// System.Drawing.Imaging.ImageFormat class, m864 through m834, with nine bare names
        /// beginning PictureType, z1829 through z1789. It ends with z1783, which holds the
        /// ImageFormat type path. The bare entries come before that closing atom even though their
        /// texts do not start with it.
        /// </summary>
        public static StringAtom m864 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Wmf");
        public static StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Icon");
        public static StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Tiff");
        public static StringAtom z1849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Png");
        public static StringAtom m844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Jpeg");
        public static StringAtom z1839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Gif");
        public static StringAtom m834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat.Bmp");
        public static StringAtom z1829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeWBMP");
        public static StringAtom m824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeUnknown");
        public static StringAtom z1819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeTGA");
        public static StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeRAS");
        public static StringAtom z1809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypePNM");
        public static StringAtom m804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypePGX");
        public static StringAtom z1799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypePCX");
        public static StringAtom m794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeJPC");
        public static StringAtom z1789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureTypeJP2");
        public static StringAtom z1783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Imaging.ImageFormat");
        /// <summary>
        /// m778, z1773 and m768 extend z1757's text. z1763, a bare name with no namespace, sits
        /// among them. All four are listed before z1757, the atom that closes the group.
        /// </summary>
        public static StringAtom m778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.RowHeadersCustomOnly");
        public static StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.None");
        public static StringAtom m768 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders.ColumnHeadersCustomOnly");
        public static StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadTextFileClearDataOnly");
        public static StringAtom z1757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.IncludeHeaders");
        /// <summary>
        /// m752 and z1747 are qualified members of z1741's type path. z1739 follows the closing
        /// atom and wraps a shorter dotted name whose letter casing differs from the first segment
        /// of z1741. An ordinal, case-sensitive comparison therefore treats the two texts as
        /// different.
        /// </summary>
        public static StringAtom m752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFormulas");
        public static StringAtom z1747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Excel.ExcelSaveFlags.NoFlagsSet");
        public static StringAtom z1741 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Excel.ExcelSaveFlags");
        public static StringAtom z1739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Farpoint.Excel");
        /// <summary>
        /// Six entries precede m702. z1723 and z1713 are qualified members. z1733, m728, m718 and
        /// m708 are bare names beginning ClipboardOptions. The two forms alternate in the listing
        /// instead of being grouped by form.
        /// </summary>
        public static StringAtom z1733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClipboardOptionsPasteRowHeaders");
        public static StringAtom m728 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClipboardOptionsPasteColumnHeaders");
        public static StringAtom z1723 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ClipboardOptions.NoHeaders");
        public static StringAtom m718 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClipboardOptionsCopyRowHeaders");
        public static StringAtom z1713 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ClipboardOptions.AllHeaders");
        public static StringAtom m708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClipboardOptionsCopyColumnHeaders");
        public static StringAtom m702 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ClipboardOptions");
        /// <summary>
        /// Five qualified members and one bare name, m682, precede z1665. m682 starts with
        /// ButtonDrawMode, a leading part of the type's last segment, while the other members carry
        /// the full dotted path.
        /// </summary>
        public static StringAtom z1697 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentRow");
        public static StringAtom m692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentColumn");
        public static StringAtom z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes.CurrentCell");
        public static StringAtom m682 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonDrawModeAlwaysCombo");
        public static StringAtom m676 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes.AlwaysPrimaryButton");
        public static StringAtom z1671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes.Always");
        public static StringAtom z1665 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ButtonDrawModes");
        /// <summary>
        /// m660, m648 and z1643 extend z1637's text. z1655 sits among them with a different
        /// two-segment dotted text. It does not start with z1637's text, yet it is listed before
        /// that closing atom like the others.
        /// </summary>
        public static StringAtom m660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.SortIndicator.None");
        public static StringAtom z1655 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColUserSortIndicatorConstants.Disabled");
        public static StringAtom m648 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Descending");
        public static StringAtom z1643 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.SortIndicator.Ascending");
        public static StringAtom z1637 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.Model.SortIndicator");
        /// <summary>
        /// Five qualified TextTipPolicy members come first. m606 and m604 then sit between those
        /// members and the closing atom m602. One wraps a name beginning with an underscore and the
        /// other an upper-case word, and neither shares m602's prefix.
        /// </summary>
        public static StringAtom m632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy.Off");
        public static StringAtom z1627 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy.FloatingFocusOnly");
        public static StringAtom m622 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy.Floating");
        public static StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy.FixedFocusOnly");
        public static StringAtom m612 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy.Fixed");
        public static StringAtom m606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m604 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static StringAtom m602 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.TextTipPolicy");
        /// <summary>
        /// Two bare members precede z1587, whose text ends in Constants. The bare-name groups below
        /// close in the same way.
        /// </summary>
        public static StringAtom z1597 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeCheckTypeThreeState");
        public static StringAtom m592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeCheckTypeNormal");
        public static StringAtom z1587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeCheckTypeConstants");
        /// <summary>
        /// Nine bare members precede z1537. Their names run in descending alphabetical order, from
        /// UpperRight down to BottomCenter, and each starts with the word that also begins z1537's
        /// text.
        /// </summary>
        public static StringAtom m582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionUpperRight");
        public static StringAtom z1577 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionUpperLeft");
        public static StringAtom m572 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionUpperCenter");
        public static StringAtom z1567 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionCenterRight");
        public static StringAtom m562 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionCenterLeft");
        public static StringAtom z1557 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionCenter");
        public static StringAtom m552 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionBottomRight");
        public static StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionBottomLeft");
        public static StringAtom m542 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionBottomCenter");
        public static StringAtom z1537 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionConstants");
        /// <summary>
        /// Four members precede m512, in descending order ignoring case: Numeric, ASCII,
        /// AlphaNumeric, then Alpha. The date-format group that follows has the same shape, with
        /// four bare members, z1507 through m492, then z1487 ending in Constants.
        /// </summary>
        public static StringAtom m532 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEditCharSetNumeric");
        public static StringAtom z1527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEditCharSetASCII");
        public static StringAtom m522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEditCharSetAlphaNumeric");
        public static StringAtom z1517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEditCharSetAlpha");
        public static StringAtom m512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEditCharSetConstants");
        public static StringAtom z1507 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeDateFormatYYMMDD");
        public static StringAtom m502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeDateFormatMMDDYY");
        public static StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeDateFormatDDMONYY");
        public static StringAtom m492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeDateFormatDDMMYY");
        public static StringAtom z1487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeDateFormatConstants");
        /// <summary>
        /// Three qualified members each extend m466's text by one segment. Unlike the bare groups
        /// around it, this group's closing atom is the full dotted type path with no Constants
        /// suffix.
        /// </summary>
        public static StringAtom m482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.HeaderAutoText.Numbers");
        public static StringAtom z1477 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.HeaderAutoText.Letters");
        public static StringAtom m472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.HeaderAutoText.Blank");
        public static StringAtom m466 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.HeaderAutoText");
        /// <summary>
        /// Ten bare members precede z1411, in descending alphabetical order ignoring case, from
        /// RowResize first to Button last. DragDropArea comes before DragDrop because a text that
        /// extends a shorter one sorts after it, and this list runs downward.
        /// </summary>
        public static StringAtom z1461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeRowResize");
        public static StringAtom m456 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeRowHeader");
        public static StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeLockedCell");
        public static StringAtom m446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeGrayArea");
        public static StringAtom z1441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeDragDropArea");
        public static StringAtom m436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeDragDrop");
        public static StringAtom z1431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeDefault");
        public static StringAtom m426 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeColResize");
        public static StringAtom z1421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeColHeader");
        public static StringAtom m416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeButton");
        public static StringAtom z1411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeConstants");
        /// <summary>
        /// Five members precede z1381, also in descending order. For example, DefRowResize comes
        /// before DefColResize because r sorts after c, and DefColResize comes before Default
        /// because c sorts after a.
        /// </summary>
        public static StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleUserDefined");
        public static StringAtom z1401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleDefRowResize");
        public static StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleDefColResize");
        public static StringAtom z1391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleDefault");
        public static StringAtom m386 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleArrow");
        public static StringAtom z1381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorStyleConstants");
        /// <summary>
        /// Twelve bare members precede m316, in descending alphabetical order. Solid comes first,
        /// then the five Fine variants, then Dot, Default and the three Dash forms, and Blank comes
        /// last.
        /// </summary>
        public static StringAtom m376 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleSolid");
        public static StringAtom z1371 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleFineSolid");
        public static StringAtom m366 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleFineDot");
        public static StringAtom z1361 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleFineDashDotDot");
        public static StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleFineDashDot");
        public static StringAtom z1351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleFineDash");
        public static StringAtom m346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleDot");
        public static StringAtom z1341 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleDefault");
        public static StringAtom m336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleDashDotDot");
        public static StringAtom z1331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleDashDot");
        public static StringAtom m326 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleDash");
        public static StringAtom z1321 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleBlank");
        public static StringAtom m316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBorderStyleConstants");
        /// <summary>
        /// Two small bare groups follow one another. z1311 and m306 end with z1301, then four
        /// BackColorStyle members end with m276. Each closing atom ends in Constants.
        /// </summary>
        public static StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortByRow");
        public static StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortByCol");
        public static StringAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortByConstants");
        public static StringAtom m296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorStyleUnderGrid");
        public static StringAtom z1291 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorStyleOverVertGridOnly");
        public static StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorStyleOverHorzGridOnly");
        public static StringAtom z1281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorStyleOverGrid");
        public static StringAtom m276 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorStyleConstants");
        /// <summary>
        /// Three qualified members extend z1255's text. This group mirrors the vertical alignment
        /// group near the start of the atom list, which lists Top, Center and Bottom before its own
        /// type path.
        /// </summary>
        public static StringAtom z1271 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Right");
        public static StringAtom m266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Left");
        public static StringAtom z1261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment.Center");
        public static StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellHorizontalAlignment");
        /// <summary>
        /// This is the largest group: twenty-nine bare members, m250 through m110, precede z1105 in
        /// descending alphabetical order ignoring case. ClearText is listed before Clear, and DSave
        /// before DeselectBlock, because s sorts after e when case is ignored. The closing text
        /// starts with a prefix that none of the members carry.
        /// </summary>
        public static StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionVModeRefresh");
        public static StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSwapRange");
        public static StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSort");
        public static StringAtom z1235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSmartPrint");
        public static StringAtom m230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSetCellBorder");
        public static StringAtom z1225 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSelModeClear");
        public static StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSelectBlock");
        public static StringAtom z1215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionReset");
        public static StringAtom m210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionReCalc");
        public static StringAtom z1205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionPrint");
        public static StringAtom m200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionModeRange");
        public static StringAtom z1195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionInsertRow");
        public static StringAtom m190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionInsertCol");
        public static StringAtom z1185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionGotoCell");
        public static StringAtom m180 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionGetMultiSelection");
        public static StringAtom z1175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDSave");
        public static StringAtom m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDeselectBlock");
        public static StringAtom z1165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDeleteRow");
        public static StringAtom m160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDeleteCol");
        public static StringAtom z1155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionCopyRange");
        public static StringAtom m150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionComboRemove");
        public static StringAtom z1145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionComboClear");
        public static StringAtom m140 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClipboardPaste");
        public static StringAtom z1135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClipboardCut");
        public static StringAtom m130 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClipboardCopy");
        public static StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClearText");
        public static StringAtom m120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClear");
        public static StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionAddMultiSelBlock");
        public static StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionActiveCell");
        public static StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPActionConstants");
        /// <summary>
        /// Six qualified members precede z167, whose text is the type path that each of them
        /// extends by one segment.
        /// </summary>
        public static StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.ExtendedSelect");
        public static StringAtom z195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.MultiSelect");
        public static StringAtom m90 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.SingleSelect");
        public static StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.RowMode");
        public static StringAtom m80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.ReadOnly");
        public static StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.Normal");
        public static StringAtom z167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode");
        /// <summary>
        /// Three bare members precede m44. m46 sits between the last member and the closing atom,
        /// wrapping an upper-case word that does not share the group's prefix.
        /// </summary>
        public static StringAtom m62 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKeyOrderNone");
        public static StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKeyOrderDescending");
        public static StringAtom m52 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKeyOrderAscending");
        public static StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKeyOrderConstants");
        /// <summary>
        /// z141 comes after the last group. Like z11231, m604 and m46, it wraps an upper-case word
        /// that belongs to no member list.
        /// </summary>
        public static StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
