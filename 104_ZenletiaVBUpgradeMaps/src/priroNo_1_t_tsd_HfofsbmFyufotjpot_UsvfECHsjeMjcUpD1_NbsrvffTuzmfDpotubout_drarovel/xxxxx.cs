/*
 * Holds a shared pool of prebuilt s-expression atoms and compound slots, all as public static
 * fields of one class. The string atoms spell out several kinds of text: member names of a data
 * grid (properties, methods and dotted style paths), fully qualified .NET type and enum-member
 * names, System.Drawing colour paths, and upper-case marker words such as TYPEMAPS and
 * INHERITANCE. The integer atoms hold a few small numbers. Each atom is built once by a static
 * field initializer when the class is first touched, and callers read the fields directly instead
 * of creating new atoms. The Compound fields have no initializer, so they stay null until some
 * code assigns them, and any reader must run after that assignment.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_NbsrvffTuzmfDpotubout_drarovel
{

	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using IntegerAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom;
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;

	/// <summary>
	/// Serves only as a container. Every member apart from the empty constructor is static, so an
	/// instance has no state of its own. For the same reason the Serializable attribute has no
	/// instance fields to write, because static fields are never part of an object's serialized
	/// state.
	/// </summary>
	[System.Serializable] public class xxxxx
	{
		/// <summary>
		/// Does nothing, and no instance is needed to reach the fields, which are read through the
		/// type name. Static initializers run once per application domain, whatever the number of
		/// instances created.
		/// </summary>
		public xxxxx()
		{
		}
		/// <summary>
		/// The Compound slots from here down to z143 are declared without an initializer, so each
		/// one starts as null. They are public, static and not readonly, so an assignment made
		/// anywhere is seen by every later reader for the rest of the process. Reading a slot
		/// before it is assigned yields null rather than an empty Compound.
		/// </summary>
		public static Compound m2488;
		public static Compound m2484;
		public static Compound m2480;
		public static Compound m2476;
		public static Compound m2472;
		public static Compound m2468;
		public static Compound m2464;
		public static Compound m2460;
		public static Compound z12455;
		public static Compound z12453;
		public static Compound m2414;
		public static Compound z12331;
		public static Compound z12329;
		public static Compound z12327;
		public static Compound z12323;
		public static Compound z12321;
		public static Compound z12317;
		public static Compound z12247;
		public static Compound m2244;
		public static Compound z12205;
		public static Compound m2202;
		public static Compound m2200;
		public static Compound m2198;
		public static Compound m1784;
		public static Compound m1782;
		public static Compound z11779;
		public static Compound z11773;
		public static Compound z11755;
		public static Compound z11753;
		public static Compound z11739;
		public static Compound m1552;
		public static Compound z11547;
		public static Compound z11527;
		public static Compound z11507;
		public static Compound z11487;
		public static Compound m1462;
		public static Compound m1444;
		public static Compound z11439;
		public static Compound m1434;
		public static Compound z11429;
		public static Compound m1424;
		public static Compound z11419;
		public static Compound m1414;
		public static Compound z11391;
		public static Compound m1386;
		public static Compound z11381;
		public static Compound m1376;
		public static Compound z11371;
		public static Compound m1366;
		public static Compound z11361;
		public static Compound m1356;
		public static Compound m1346;
		public static Compound m1328;
		public static Compound m1310;
		public static Compound z11301;
		public static Compound m1296;
		public static Compound z11291;
		public static Compound m1288;
		public static Compound z11285;
		public static Compound z11275;
		public static Compound m1266;
		public static Compound m1258;
		public static Compound z11253;
		public static Compound z11245;
		public static Compound m1240;
		public static Compound z11235;
		public static Compound z11225;
		public static Compound z11211;
		public static Compound m1202;
		public static Compound z11197;
		public static Compound m1190;
		public static Compound z11149;
		public static Compound m1134;
		public static Compound m1132;
		public static Compound m1130;
		public static Compound m1128;
		public static Compound z11103;
		public static Compound z11091;
		public static Compound m1086;
		public static Compound m1076;
		public static Compound m1066;
		public static Compound m1052;
		public static Compound m1038;
		public static Compound m1024;
		public static Compound m1010;
		public static Compound m996;
		public static Compound m994;
		public static Compound m980;
		public static Compound m958;
		public static Compound m944;
		/// <summary>
		/// The order of these declarations has no effect on behaviour. None of the Compound slots
		/// has an initializer, so the textual order of static initialization never involves them.
		/// </summary>
		public static Compound z1935;
		public static Compound z1929;
		public static Compound m910;
		public static Compound z1905;
		public static Compound m896;
		public static Compound z1877;
		public static Compound m872;
		public static Compound z1871;
		public static Compound z1865;
		public static Compound m860;
		public static Compound z1855;
		public static Compound m852;
		public static Compound z1849;
		public static Compound z1839;
		public static Compound m830;
		public static Compound z1825;
		public static Compound m820;
		public static Compound z1815;
		public static Compound m810;
		public static Compound z1805;
		public static Compound m800;
		public static Compound m796;
		public static Compound m792;
		public static Compound m788;
		public static Compound m784;
		public static Compound m780;
		public static Compound z1777;
		public static Compound m774;
		public static Compound m764;
		public static Compound z1755;
		public static Compound z1745;
		public static Compound z1731;
		public static Compound m722;
		public static Compound z1717;
		public static Compound m700;
		public static Compound z1695;
		public static Compound m688;
		public static Compound m682;
		public static Compound z1675;
		public static Compound m672;
		public static Compound m662;
		public static Compound m660;
		public static Compound z1651;
		public static Compound z1641;
		public static Compound z1611;
		public static Compound z1597;
		public static Compound z1583;
		public static Compound m574;
		public static Compound z1569;
		public static Compound m548;
		public static Compound m546;
		public static Compound z1537;
		public static Compound z1531;
		public static Compound m520;
		public static Compound z1481;
		public static Compound m468;
		public static Compound z1463;
		public static Compound m458;
		public static Compound z1441;
		public static Compound z1433;
		public static Compound m428;
		public static Compound z1423;
		public static Compound m412;
		public static Compound m404;
		public static Compound m394;
		public static Compound z1389;
		public static Compound z1379;
		public static Compound m370;
		public static Compound z1363;
		public static Compound m344;
		public static Compound z1335;
		public static Compound z1329;
		public static Compound z1319;
		public static Compound z1311;
		public static Compound z1307;
		public static Compound z1303;
		public static Compound z1291;
		public static Compound m282;
		public static Compound z1277;
		public static Compound m254;
		public static Compound z1245;
		public static Compound z1219;
		public static Compound z1215;
		public static Compound m212;
		public static Compound m192;
		public static Compound m180;
		public static Compound z1175;
		public static Compound z1153;
		public static Compound z1137;
		public static Compound z1135;
		public static Compound z1111;
		public static Compound m106;
		public static Compound z187;
		public static Compound m72;
		public static Compound z167;
		public static Compound m62;
		public static Compound z157;
		public static Compound m50;
		public static Compound z147;
		public static Compound z143;
		/// <summary>
		/// String atoms begin here. Each initializer runs once, in textual order, during type
		/// initialization, so every reader shares the atom that was built then. This first one
		/// holds an enum type's qualified name, and the members of that enum appear further down as
		/// separate full dotted paths, not as suffixes added to this atom.
		/// </summary>
		public static StringAtom m2452 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum");
		public static StringAtom z12413 = new StringAtom("RemoveAt");
		public static StringAtom m2340 = new StringAtom("Count");
		public static StringAtom m2330 = new StringAtom("DisplayColumns");
		/// <summary>
		/// Unlike its neighbours, this atom holds a whole sentence with spaces rather than a single
		/// identifier. It is stored exactly as written.
		/// </summary>
		public static StringAtom m2326 = new StringAtom("Getting a DataColumn not from a split");
		public static StringAtom m2322 = new StringAtom("Insert");
		public static StringAtom m2316 = new StringAtom("tempColumn");
		public static StringAtom m2246 = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		public static StringAtom z12243 = new StringAtom("Add");
		public static StringAtom m2204 = new StringAtom("Item");
		public static StringAtom z12203 = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom z12197 = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		/// <summary>
		/// Holds the digit zero as text. This is a different atom kind, and a different object,
		/// from z1147 further down, which holds the integer 0.
		/// </summary>
		public static StringAtom m1788 = new StringAtom("0");
		/// <summary>
		/// Type names and the method names that sit beside them are kept in separate atoms. For
		/// example, the Bitmap type path is in one field and GetHicon is in the one above it, so no
		/// atom here holds a type and its method joined together.
		/// </summary>
		public static StringAtom z11783 = new StringAtom("GetHicon");
		public static StringAtom z11781 = new StringAtom("System.Drawing.Bitmap");
		public static StringAtom m1778 = new StringAtom("System.Windows.Forms.Cursor");
		public static StringAtom m1754 = new StringAtom("Control");
		public static StringAtom m1752 = new StringAtom("vb");
		public static StringAtom z11743 = new StringAtom("MouseIcon");
		public static StringAtom m1738 = new StringAtom("Cursor");
		public static StringAtom z11737 = new StringAtom("GetImageFromCursor");
		public static StringAtom m1736 = new StringAtom("ImagesHelper");
		public static StringAtom z11551 = new StringAtom("Scroll");
		public static StringAtom m1546 = new StringAtom("RefreshRow");
		public static StringAtom m1526 = new StringAtom("RefreshCol");
		public static StringAtom m1506 = new StringAtom("RefetchRow");
		public static StringAtom m1486 = new StringAtom("MoveRelative");
		public static StringAtom z11461 = new StringAtom("CellContaining");
		public static StringAtom z11443 = new StringAtom("SplitContaining");
		public static StringAtom m1438 = new StringAtom("HoldFields");
		public static StringAtom z11433 = new StringAtom("ClearRegexCellStyle");
		public static StringAtom m1428 = new StringAtom("ClearCellStyle");
		public static StringAtom z11423 = new StringAtom("AddRegexCellStyle");
		public static StringAtom m1418 = new StringAtom("AddCellStyle");
		public static StringAtom z11413 = new StringAtom("PointAt");
		public static StringAtom z11395 = new StringAtom("WrapCellPointer");
		public static StringAtom m1390 = new StringAtom("PrintInfos");
		public static StringAtom z11385 = new StringAtom("OLEDropMode");
		public static StringAtom m1380 = new StringAtom("OLEDragMode");
		public static StringAtom z11375 = new StringAtom("Layouts");
		public static StringAtom m1370 = new StringAtom("ExposeCellMode");
		public static StringAtom z11365 = new StringAtom("AnimateWindowDirection");
		public static StringAtom m1360 = new StringAtom("AnimateWindowClose");
		public static StringAtom z11355 = new StringAtom("AnimateWindow");
		public static StringAtom z11345 = new StringAtom("Width");
		public static StringAtom z11327 = new StringAtom("VisibleCols");
		public static StringAtom z11309 = new StringAtom("VisibleRows");
		public static StringAtom m1300 = new StringAtom("Visible");
		public static StringAtom z11295 = new StringAtom("UpdateData");
		/// <summary>
		/// Three fully qualified members of one enum type are declared side by side. Each atom
		/// stores the entire dotted path as one string, not as a chain of separate atoms.
		/// </summary>
		public static StringAtom m1290 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
		public static StringAtom z11287 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
		public static StringAtom m1284 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
		public static StringAtom m1274 = new StringAtom("TabAction");
		public static StringAtom z11265 = new StringAtom("Styles");
		/// <summary>
		/// SplitsCount here and ColumnsCount further down are stored as whole words. They are
		/// separate from the Split, Splits and Columns atoms, so each spelling has its own field.
		/// </summary>
		public static StringAtom z11257 = new StringAtom("SplitsCount");
		public static StringAtom m1252 = new StringAtom("Split");
		public static StringAtom m1244 = new StringAtom("Focus");
		public static StringAtom z11239 = new StringAtom("SelectedText");
		public static StringAtom m1234 = new StringAtom("SelectionStart");
		/// <summary>
		/// Dotted values like this one keep a style name and a property name together in one
		/// string, for example SelectedStyle followed by ForeColor. The plain SelectedStyle atom is
		/// declared separately, three fields below.
		/// </summary>
		public static StringAtom m1224 = new StringAtom("SelectedStyle.ForeColor");
		public static StringAtom m1210 = new StringAtom("SelectedStyle.BackColor");
		public static StringAtom z11201 = new StringAtom("SelectionLength");
		public static StringAtom m1196 = new StringAtom("SelectedStyle");
		public static StringAtom z11189 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
		/// <summary>
		/// Short names starting with dbg sit next to fully qualified enum paths of the same family,
		/// such as dbgNone near ScrollBarStyleEnum.None. This class only stores both spellings and
		/// defines no link between any short name and any path.
		/// </summary>
		public static StringAtom m1176 = new StringAtom("dbgAutomatic");
		public static StringAtom z11163 = new StringAtom("dbgBoth");
		public static StringAtom m1150 = new StringAtom("dbgVertical");
		public static StringAtom m1148 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always");
		public static StringAtom z11135 = new StringAtom("dbgHorizontal");
		public static StringAtom z11133 = new StringAtom("VScrollBar");
		public static StringAtom z11131 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None");
		public static StringAtom z11129 = new StringAtom("Style");
		public static StringAtom z11127 = new StringAtom("HScrollBar");
		public static StringAtom m1112 = new StringAtom("dbgNone");
		/// <summary>
		/// This atom and the next one differ only in the case of a single letter, Scrollbars
		/// against ScrollBars. They are therefore distinct values wherever the text is compared
		/// case-sensitively.
		/// </summary>
		public static StringAtom m1102 = new StringAtom("Scrollbars");
		public static StringAtom z11099 = new StringAtom("ScrollBars");
		public static StringAtom m1090 = new StringAtom("RowTop");
		public static StringAtom z11085 = new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom z11075 = new StringAtom("RowHeight");
		/// <summary>
		/// Colour names from System.Drawing, including a SystemColors member, are held here as
		/// plain text only. No Color value is created when these fields are initialized.
		/// </summary>
		public static StringAtom z11065 = new StringAtom("System.Drawing.Color.LightGray");
		public static StringAtom z11053 = new StringAtom("dbgLightGrayLine");
		public static StringAtom z11051 = new StringAtom("System.Drawing.SystemColors.WindowText");
		public static StringAtom z11039 = new StringAtom("dbgUseForeColor");
		public static StringAtom z11037 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Inset");
		public static StringAtom z11025 = new StringAtom("dbgInset");
		public static StringAtom z11023 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Raised");
		public static StringAtom z11011 = new StringAtom("dbgRaised");
		public static StringAtom z11009 = new StringAtom("System.Drawing.Color.DarkGray");
		public static StringAtom z1997 = new StringAtom("dbgDarkGrayLine");
		public static StringAtom z1995 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Single");
		public static StringAtom z1993 = new StringAtom("System.Drawing.Color.Black");
		public static StringAtom z1981 = new StringAtom("dbgBlackLine");
		public static StringAtom z1979 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.None");
		public static StringAtom m966 = new StringAtom("dbgNoDividers");
		public static StringAtom z1957 = new StringAtom("RowDivider.Style");
		public static StringAtom z1943 = new StringAtom("RowDivider.Color");
		public static StringAtom m934 = new StringAtom("RowContaining");
		public static StringAtom m928 = new StringAtom("RowBookmark");
		public static StringAtom z1909 = new StringAtom("Row");
		public static StringAtom m904 = new StringAtom("Refresh");
		public static StringAtom m900 = new StringAtom("RecordSelectors");
		public static StringAtom z1895 = new StringAtom("Rebind");
		public static StringAtom m876 = new StringAtom("PrintInfosCount");
		/// <summary>
		/// This atom and the longer forms that start with the same text further down, one ending in
		/// .Split and one in .TDBGrid, are three independent full strings. Changing one field
		/// leaves the other two untouched.
		/// </summary>
		public static StringAtom m870 = new StringAtom("_PRIDALIN_TrueDBGrid");
		public static StringAtom z1869 = new StringAtom("PrintInfo");
		public static StringAtom m864 = new StringAtom("PostMsg");
		public static StringAtom z1859 = new StringAtom("OddRowStyle");
		public static StringAtom m854 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended");
		public static StringAtom z1851 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple");
		public static StringAtom m848 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.None");
		public static StringAtom m838 = new StringAtom("MultiSelect");
		public static StringAtom z1829 = new StringAtom("MultipleLines");
		public static StringAtom m824 = new StringAtom("MovePrevious");
		public static StringAtom z1819 = new StringAtom("MoveNext");
		public static StringAtom m814 = new StringAtom("MoveLast");
		public static StringAtom z1809 = new StringAtom("MoveFirst");
		public static StringAtom m804 = new StringAtom("MaxRows");
		public static StringAtom z1799 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder");
		/// <summary>
		/// From here the integer atoms alternate with MarqueeEnum member names in declaration
		/// order, running 7, 6, 5, 4, 3 downward. Nothing in this class ties a number to the name
		/// beside it. The L suffix makes each literal a long before it reaches the IntegerAtom
		/// constructor.
		/// </summary>
		public static IntegerAtom z1797 = new IntegerAtom(7L);
		public static StringAtom z1795 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
		public static IntegerAtom z1793 = new IntegerAtom(6L);
		public static StringAtom z1791 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
		public static IntegerAtom z1789 = new IntegerAtom(5L);
		public static StringAtom z1787 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
		public static IntegerAtom z1785 = new IntegerAtom(4L);
		public static StringAtom z1783 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
		public static IntegerAtom z1781 = new IntegerAtom(3L);
		public static StringAtom z1779 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
		/// <summary>
		/// The run of integer atoms stops before HighlightCell, SolidCellBorder and
		/// DottedCellBorder. The atoms that hold 2 and 1 are m308 and m304 further down, declared
		/// next to CellTipEnum names rather than here.
		/// </summary>
		public static StringAtom m776 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder");
		public static StringAtom z1773 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder");
		public static StringAtom z1763 = new StringAtom("MarqueeStyle");
		public static StringAtom m754 = new StringAtom("IsSelected");
		public static StringAtom m744 = new StringAtom("InactiveStyle.ForeColor");
		public static StringAtom m730 = new StringAtom("InactiveStyle.BackColor");
		public static StringAtom z1721 = new StringAtom("LeftCol");
		public static StringAtom m716 = new StringAtom("InactiveStyle");
		public static StringAtom z1699 = new StringAtom("hWndEditor");
		public static StringAtom m694 = new StringAtom("HighLightRowStyle");
		/// <summary>
		/// Holds 17. It is the only integer atom in the class that lies outside the range -1 to 7.
		/// </summary>
		public static IntegerAtom m690 = new IntegerAtom(17L);
		public static StringAtom z1687 = new StringAtom("_PRIDALIN_TrueDBGrid.Split");
		public static StringAtom z1681 = new StringAtom("ColumnHeaders");
		public static StringAtom m674 = new StringAtom("currentSplit");
		public static StringAtom z1671 = new StringAtom("headline");
		public static StringAtom z1661 = new StringAtom("ColumnCaptionHeight");
		public static StringAtom z1659 = new StringAtom("Splits");
		public static StringAtom m650 = new StringAtom("HeadingStyle");
		public static StringAtom m640 = new StringAtom("HeadingStyle.ForeColor");
		public static StringAtom m610 = new StringAtom("HeadingStyle.Font");
		public static StringAtom m596 = new StringAtom("HeadingStyle.BackColor");
		public static StringAtom m582 = new StringAtom("Style.ForeColor");
		public static StringAtom z1573 = new StringAtom("FooterStyle");
		public static StringAtom m568 = new StringAtom("FootLines");
		/// <summary>
		/// The interface name and its library name are kept as two separate atoms. This differs
		/// from the grid type names above, which put namespace and type into one dotted string.
		/// </summary>
		public static StringAtom z1547 = new StringAtom("IFontDisp");
		public static StringAtom z1545 = new StringAtom("stdole");
		public static StringAtom z1539 = new StringAtom("name");
		public static StringAtom m536 = new StringAtom("Change");
		public static StringAtom m530 = new StringAtom("FontHelper");
		public static StringAtom z1519 = new StringAtom("FooterStyle.Font");
		public static StringAtom z1495 = new StringAtom("FetchRowStyles");
		public static StringAtom m480 = new StringAtom("FirstRow");
		public static StringAtom m472 = new StringAtom("ExtendRightColumn");
		public static StringAtom z1467 = new StringAtom("EvenRowStyle");
		public static StringAtom m462 = new StringAtom("EOF");
		public static StringAtom z1457 = new StringAtom("Enabled");
		public static StringAtom m440 = new StringAtom("EditorStyle");
		public static StringAtom m432 = new StringAtom("DirectionAfterEnter");
		public static StringAtom z1427 = new StringAtom("DestinationRow");
		public static StringAtom m422 = new StringAtom("Delete");
		public static StringAtom z1403 = new StringAtom("DataMode");
		public static StringAtom z1399 = new StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
		public static StringAtom z1393 = new StringAtom("DataChanged");
		public static StringAtom m388 = new StringAtom("DataBindings");
		public static StringAtom m378 = new StringAtom("EditActive");
		public static StringAtom z1369 = new StringAtom("ColumnsCount");
		public static StringAtom m362 = new StringAtom("Columns");
		public static StringAtom z1343 = new StringAtom("ColContaining");
		public static StringAtom z1339 = new StringAtom("Col");
		public static StringAtom m334 = new StringAtom("ClearFields");
		public static StringAtom m328 = new StringAtom("ClearSelCols");
		public static StringAtom z1323 = new StringAtom("CellTipsWidth");
		public static StringAtom m318 = new StringAtom("CellTipsDelay");
		public static StringAtom m314 = new StringAtom("match-case!");
		public static StringAtom m310 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Floating");
		public static IntegerAtom m308 = new IntegerAtom(2L);
		public static StringAtom m306 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Anchored");
		public static IntegerAtom m304 = new IntegerAtom(1L);
		public static StringAtom m302 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips");
		public static StringAtom m290 = new StringAtom("CellTips");
		public static StringAtom z1281 = new StringAtom("Caption");
		public static StringAtom m276 = new StringAtom("CaptionStyle");
		/// <summary>
		/// This is the only negative integer atom. Together with z1147 holding 0, it completes the
		/// integer set -1, 0, 1, 2, 3, 4, 5, 6, 7 and 17. Each of those values is held by exactly
		/// one field, so there is one shared object per number.
		/// </summary>
		public static IntegerAtom m272 = new IntegerAtom(-1L);
		public static StringAtom z1253 = new StringAtom("Bookmark");
		public static StringAtom m244 = new StringAtom("BOF");
		public static StringAtom m240 = new StringAtom("BackColor");
		public static StringAtom z1233 = new StringAtom("XArrayDB");
		public static StringAtom m218 = new StringAtom("XArrayCustom");
		public static StringAtom m214 = new StringAtom("DataSource");
		public static StringAtom z1209 = new StringAtom("Array");
		public static StringAtom z1191 = new StringAtom("RowCount");
		public static StringAtom z1179 = new StringAtom("BorderStyle");
		public static StringAtom m174 = new StringAtom("AlternatingRows");
		public static StringAtom m170 = new StringAtom("AllowUpdate");
		public static StringAtom m152 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
		/// <summary>
		/// Holds the integer 0. It sits between the two RowSizingEnum paths, but as with the other
		/// integer atoms, nothing here connects it to either of them.
		/// </summary>
		public static IntegerAtom z1147 = new IntegerAtom(0L);
		public static StringAtom m136 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
		public static StringAtom m134 = new StringAtom("AllowRowSizing");
		public static StringAtom m124 = new StringAtom("AllowDelete");
		public static StringAtom m120 = new StringAtom("AllowColSelect");
		public static StringAtom z1115 = new StringAtom("AllowColMove");
		public static StringAtom m110 = new StringAtom("AllowArrows");
		public static StringAtom z1105 = new StringAtom("AllowAddNew");
		public static StringAtom m86 = new StringAtom("AddNewMode");
		public static StringAtom z171 = new StringAtom("_WasPersistedAsPixels");
		/// <summary>
		/// _RowHeight is a separate atom from the RowHeight atom declared higher up. The leading
		/// underscore is part of the stored text, so the two strings are never equal.
		/// </summary>
		public static StringAtom m66 = new StringAtom("_RowHeight");
		public static StringAtom z161 = new StringAtom("_PropDict");
		public static StringAtom m56 = new StringAtom("_LayoutType");
		/// <summary>
		/// Upper-case words such as TYPEMAPS and INHERITANCE here, ACTIVEXTOINTRINSIC two lines
		/// below, and DEFAULTPROPERTIES much earlier are stored as the same StringAtom type as the
		/// ordinary member names. Nothing in their type marks them as different; only the text
		/// tells them apart.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		/// <summary>
		/// The fully qualified grid type name sits among the marker words. The same namespace
		/// prefix recurs in the data column and column collection type atoms near the top of the
		/// string atoms.
		/// </summary>
		public static StringAtom m42 = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");

	}

}
