/*
 * Holds a shared table of parse-tree constants as public static fields of one class, which has no
 * members besides an empty constructor. The Compound fields start null, and the StringAtom and
 * IntegerAtom fields are each built once by their initializers when the type is initialized. The
 * strings name grid properties, methods, enum members, colors, platform types and a few upper-case
 * keys. Callers reach every value through the class name, so the fields act as global state: an
 * assignment to any of them is seen by every later reader. No code here links one field to
 * another, so any grouping exists only in declaration order.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_UECHsje_drarovel
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// Serialization of an instance covers instance fields only. Every field here is static, so a
    /// serialized instance carries none of the atoms or compounds below.
    /// </summary>
    [Serializable]
    public class xxxxx
    {
        /// <summary>
        /// Creating an instance sets up nothing, because all data lives in static fields that
        /// belong to the type rather than to each object. No instance is needed to read any field.
        /// </summary>
        public xxxxx()
        {
        }

        /// <summary>
        /// Compound slots: each is declared null and nothing in this class builds them. Code
        /// reading one must handle null until something assigns it. Because the fields are public,
        /// static and writable, a single assignment replaces the value for every user of the class.
        /// </summary>
        public static Compound m1784 = null;
        public static Compound m1782 = null;
        public static Compound z11779 = null;
        public static Compound z11773 = null;
        public static Compound z11755 = null;
        public static Compound z11753 = null;
        public static Compound z11739 = null;
        public static Compound m1552 = null;
        public static Compound z11547 = null;
        public static Compound z11527 = null;
        public static Compound z11507 = null;
        public static Compound z11487 = null;
        public static Compound m1462 = null;
        public static Compound m1444 = null;
        public static Compound z11439 = null;
        public static Compound m1434 = null;
        public static Compound z11429 = null;
        public static Compound m1424 = null;
        public static Compound z11419 = null;
        public static Compound m1414 = null;
        public static Compound z11391 = null;
        public static Compound m1386 = null;
        public static Compound z11381 = null;
        public static Compound m1376 = null;
        public static Compound z11371 = null;
        public static Compound m1366 = null;
        public static Compound z11361 = null;
        public static Compound m1356 = null;
        public static Compound m1346 = null;
        public static Compound m1328 = null;
        public static Compound m1310 = null;
        public static Compound z11301 = null;
        public static Compound m1296 = null;
        public static Compound z11291 = null;
        public static Compound m1288 = null;
        public static Compound z11285 = null;
        public static Compound z11275 = null;
        public static Compound m1266 = null;
        public static Compound m1258 = null;
        public static Compound z11253 = null;
        public static Compound z11245 = null;
        public static Compound m1240 = null;
        public static Compound z11235 = null;
        public static Compound z11225 = null;
        /// <summary>
        /// Like the fields above, these stay null here. Their order has no effect, because no
        /// initializer depends on another field.
        /// </summary>
        public static Compound z11211 = null;
        public static Compound m1202 = null;
        public static Compound z11197 = null;
        public static Compound m1190 = null;
        public static Compound z11149 = null;
        public static Compound m1134 = null;
        public static Compound m1132 = null;
        public static Compound m1130 = null;
        public static Compound m1128 = null;
        public static Compound z11103 = null;
        public static Compound z11091 = null;
        public static Compound m1086 = null;
        public static Compound m1076 = null;
        public static Compound m1066 = null;
        public static Compound m1052 = null;
        public static Compound m1038 = null;
        public static Compound m1024 = null;
        public static Compound m1010 = null;
        public static Compound m996 = null;
        public static Compound m994 = null;
        public static Compound m980 = null;
        public static Compound m958 = null;
        public static Compound m944 = null;
        public static Compound z1935 = null;
        public static Compound z1929 = null;
        public static Compound m910 = null;
        public static Compound z1905 = null;
        public static Compound m896 = null;
        public static Compound z1877 = null;
        public static Compound m872 = null;
        public static Compound z1871 = null;
        public static Compound z1865 = null;
        public static Compound m860 = null;
        public static Compound z1855 = null;
        public static Compound m852 = null;
        public static Compound z1849 = null;
        public static Compound z1839 = null;
        public static Compound m830 = null;
        public static Compound z1825 = null;
        public static Compound m820 = null;
        public static Compound z1815 = null;
        public static Compound m810 = null;
        public static Compound z1805 = null;
        public static Compound m800 = null;
        public static Compound m796 = null;
        public static Compound m792 = null;
        public static Compound m788 = null;
        public static Compound m784 = null;
        public static Compound m780 = null;
        public static Compound z1777 = null;
        public static Compound m774 = null;
        public static Compound m764 = null;
        public static Compound z1755 = null;
        public static Compound z1745 = null;
        public static Compound z1731 = null;
        public static Compound m722 = null;
        public static Compound z1717 = null;
        public static Compound m700 = null;
        public static Compound z1695 = null;
        public static Compound m688 = null;
        public static Compound m682 = null;
        public static Compound z1675 = null;
        public static Compound m672 = null;
        public static Compound m662 = null;
        public static Compound m660 = null;
        public static Compound z1651 = null;
        public static Compound z1641 = null;
        public static Compound z1611 = null;
        public static Compound z1597 = null;
        public static Compound z1583 = null;
        public static Compound m574 = null;
        public static Compound z1569 = null;
        public static Compound m548 = null;
        public static Compound m546 = null;
        public static Compound z1537 = null;
        public static Compound z1531 = null;
        public static Compound m520 = null;
        public static Compound z1481 = null;
        public static Compound m468 = null;
        public static Compound z1463 = null;
        public static Compound m458 = null;
        public static Compound z1441 = null;
        public static Compound z1433 = null;
        public static Compound m428 = null;
        public static Compound z1423 = null;
        public static Compound m412 = null;
        public static Compound m404 = null;
        public static Compound m394 = null;
        public static Compound z1389 = null;
        public static Compound z1379 = null;
        public static Compound m370 = null;
        public static Compound z1363 = null;
        public static Compound m344 = null;
        public static Compound z1335 = null;
        public static Compound z1329 = null;
        public static Compound z1319 = null;
        public static Compound z1311 = null;
        public static Compound z1307 = null;
        public static Compound z1303 = null;
        public static Compound z1291 = null;
        public static Compound m282 = null;
        public static Compound z1277 = null;
        public static Compound m254 = null;
        public static Compound z1245 = null;
        public static Compound z1219 = null;
        public static Compound z1215 = null;
        public static Compound m212 = null;
        public static Compound m192 = null;
        public static Compound m180 = null;
        public static Compound z1175 = null;
        public static Compound z1153 = null;
        public static Compound z1137 = null;
        public static Compound z1135 = null;
        public static Compound z1111 = null;
        public static Compound m106 = null;
        public static Compound z187 = null;
        public static Compound m72 = null;
        public static Compound z167 = null;
        public static Compound m62 = null;
        public static Compound z157 = null;
        public static Compound m50 = null;
        public static Compound z147 = null;
        /// <summary>
        /// Last of the null Compound fields. From the next line on, every field gets a value from
        /// its own initializer.
        /// </summary>
        public static Compound z143 = null;
        /// <summary>
        /// String atoms start here, and their initializers run in textual order during type
        /// initialization. None of them refers to another field, so reordering would not change any
        /// value. This field holds the text "0" as a string atom, which is a different atom type
        /// from the IntegerAtom holding 0 further down.
        /// </summary>
        public static StringAtom m1788 = new StringAtom("0");
        /// <summary>
        /// Method and type names from System.Drawing and System.Windows.Forms are kept as plain
        /// text. Nothing here resolves them against those libraries, so a misspelling is not caught
        /// at compile time.
        /// </summary>
        public static StringAtom z11783 = new StringAtom("GetHicon");
        public static StringAtom z11781 = new StringAtom("System.Drawing.Bitmap");
        public static StringAtom m1778 = new StringAtom("System.Windows.Forms.Cursor");
        public static StringAtom m1754 = new StringAtom("Control");
        /// <summary>
        /// Lower-case "vb" and capitalized "Control" are separate literals; letter case is part of
        /// each atom's text throughout this list.
        /// </summary>
        public static StringAtom m1752 = new StringAtom("vb");
        public static StringAtom z11743 = new StringAtom("MouseIcon");
        public static StringAtom m1738 = new StringAtom("Cursor");
        public static StringAtom z11737 = new StringAtom("GetImageFromCursor");
        public static StringAtom m1736 = new StringAtom("ImagesHelper");
        /// <summary>
        /// Member names such as methods and properties follow, one field per name. Overlapping
        /// names stay unrelated: "Style" and "Style.ForeColor" below are two independent atoms, not
        /// a path and one of its parts.
        /// </summary>
        public static StringAtom z11551 = new StringAtom("Scroll");
        public static StringAtom m1546 = new StringAtom("RefreshRow");
        public static StringAtom m1526 = new StringAtom("RefreshCol");
        public static StringAtom m1506 = new StringAtom("RefetchRow");
        public static StringAtom m1486 = new StringAtom("MoveRelative");
        public static StringAtom z11461 = new StringAtom("CellContaining");
        public static StringAtom z11443 = new StringAtom("SplitContaining");
        public static StringAtom m1438 = new StringAtom("HoldFields");
        /// <summary>
        /// The Regex and plain variants of the cell-style names are distinct atoms. Sharing a
        /// prefix does not connect them in this class.
        /// </summary>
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
        /// Fully qualified enum member names are stored as whole strings, dots included. The three
        /// TabAction members here are independent atoms, and the class does not tie them to the
        /// "TabAction" atom declared after them.
        /// </summary>
        public static StringAtom m1290 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
        public static StringAtom z11287 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
        public static StringAtom m1284 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
        public static StringAtom m1274 = new StringAtom("TabAction");
        public static StringAtom z11265 = new StringAtom("Styles");
        public static StringAtom z11257 = new StringAtom("SplitsCount");
        public static StringAtom m1252 = new StringAtom("Split");
        public static StringAtom m1244 = new StringAtom("Focus");
        public static StringAtom z11239 = new StringAtom("SelectedText");
        public static StringAtom m1234 = new StringAtom("SelectionStart");
        /// <summary>
        /// This dotted property path is held as one atom; it is not split here. "SelectedStyle"
        /// also exists as its own atom a few lines down, with no reference between the two.
        /// </summary>
        public static StringAtom m1224 = new StringAtom("SelectedStyle.ForeColor");
        public static StringAtom m1210 = new StringAtom("SelectedStyle.BackColor");
        public static StringAtom z11201 = new StringAtom("SelectionLength");
        public static StringAtom m1196 = new StringAtom("SelectedStyle");
        public static StringAtom z11189 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
        /// <summary>
        /// Short names beginning with "dbg" are interleaved with the fully qualified enum strings.
        /// No mapping from a short name to a qualified name is expressed in this class; any
        /// correspondence lies only in the order of declaration.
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
        public static StringAtom m1102 = new StringAtom("Scrollbars");
        /// <summary>
        /// Differs from the preceding "Scrollbars" atom only in letter case. Both are kept as
        /// distinct values, so merging them would change the text one of the fields holds.
        /// </summary>
        public static StringAtom z11099 = new StringAtom("ScrollBars");
        public static StringAtom m1090 = new StringAtom("RowTop");
        /// <summary>
        /// The tilde is part of the literal, so this is stored as one token.
        /// </summary>
        public static StringAtom z11085 = new StringAtom("VB~TwipsToPixelsX");
        public static StringAtom z11075 = new StringAtom("RowHeight");
        /// <summary>
        /// System.Drawing Color and SystemColors member names held as text. Like the type names
        /// above, they are not checked against the library.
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
        /// <summary>
        /// The "RowDivider" properties appear only in dotted form; no separate "RowDivider" atom is
        /// declared.
        /// </summary>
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
        /// This underscore-prefixed name and its dotted forms later in the list are stored
        /// verbatim, underscores and dots included.
        /// </summary>
        public static StringAtom m870 = new StringAtom("_PRIDALIN_TrueDBGrid");
        public static StringAtom z1869 = new StringAtom("PrintInfo");
        public static StringAtom m864 = new StringAtom("PostMsg");
        public static StringAtom z1859 = new StringAtom("OddRowStyle");
        /// <summary>
        /// Three MultiSelect enum member names in a row, declared before the "MultiSelect" atom
        /// itself; as elsewhere, adjacency is the only link.
        /// </summary>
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
        /// First IntegerAtom. In this run integer atoms sit between enum member names, with values
        /// falling from 7 to 3. The class stores them as independent fields and does not pair any
        /// number with a string.
        /// </summary>
        public static IntegerAtom z1797 = new IntegerAtom(7);
        public static StringAtom z1795 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
        public static IntegerAtom z1793 = new IntegerAtom(6);
        public static StringAtom z1791 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
        public static IntegerAtom z1789 = new IntegerAtom(5);
        public static StringAtom z1787 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
        public static IntegerAtom z1785 = new IntegerAtom(4);
        public static StringAtom z1783 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
        public static IntegerAtom z1781 = new IntegerAtom(3);
        public static StringAtom z1779 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
        /// <summary>
        /// These two enum names have no integer atom beside them. Only declaration order separates
        /// them from the numbered run above.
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
        /// An IntegerAtom declared alone among property names. Its value is fixed here as 17, and
        /// the class itself gives that value no meaning.
        /// </summary>
        public static IntegerAtom m690 = new IntegerAtom(17);
        public static StringAtom z1687 = new StringAtom("_PRIDALIN_TrueDBGrid.Split");
        public static StringAtom z1681 = new StringAtom("ColumnHeaders");
        public static StringAtom m674 = new StringAtom("currentSplit");
        public static StringAtom z1671 = new StringAtom("headline");
        public static StringAtom z1661 = new StringAtom("ColumnCaptionHeight");
        public static StringAtom z1659 = new StringAtom("Splits");
        public static StringAtom m650 = new StringAtom("HeadingStyle");
        public static StringAtom m640 = new StringAtom("HeadingStyle.ForeColor");
        /// <summary>
        /// "CellTipsDelay" and "CellTipsWidth" are separate atoms from "CellTips" below; none of
        /// them derives from another.
        /// </summary>
        public static StringAtom m610 = new StringAtom("HeadingStyle.Font");
        public static StringAtom m596 = new StringAtom("HeadingStyle.BackColor");
        public static StringAtom m582 = new StringAtom("Style.ForeColor");
        public static StringAtom z1573 = new StringAtom("FooterStyle");
        public static StringAtom m568 = new StringAtom("FootLines");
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
        /// <summary>
        /// The hyphen and exclamation mark are part of the literal. The text is stored the same way
        /// as the member names around it.
        /// </summary>
        public static StringAtom m314 = new StringAtom("match-case!");
        public static StringAtom m310 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Floating");
        /// <summary>
        /// The integer atoms 2 and then 1 alternate with the CellTip enum member names. As with the
        /// earlier run, any pairing exists only in declaration order.
        /// </summary>
        public static IntegerAtom m308 = new IntegerAtom(2);
        public static StringAtom m306 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Anchored");
        public static IntegerAtom m304 = new IntegerAtom(1);
        public static StringAtom m302 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips");
        public static StringAtom m290 = new StringAtom("CellTips");
        public static StringAtom z1281 = new StringAtom("Caption");
        public static StringAtom m276 = new StringAtom("CaptionStyle");
        /// <summary>
        /// The space after the minus sign changes nothing: C# reads this as unary minus applied to
        /// 1, so the atom holds -1.
        /// </summary>
        public static IntegerAtom m272 = new IntegerAtom(- 1);
        public static StringAtom z1253 = new StringAtom("Bookmark");
        public static StringAtom m244 = new StringAtom("BOF");
        public static StringAtom m240 = new StringAtom("BackColor");
        /// <summary>
        /// Data-source related names follow: "XArrayDB", "XArrayCustom", "DataSource" and "Array"
        /// are four unrelated atoms.
        /// </summary>
        public static StringAtom z1233 = new StringAtom("XArrayDB");
        public static StringAtom m218 = new StringAtom("XArrayCustom");
        public static StringAtom m214 = new StringAtom("DataSource");
        public static StringAtom z1209 = new StringAtom("Array");
        public static StringAtom z1191 = new StringAtom("RowCount");
        public static StringAtom z1179 = new StringAtom("BorderStyle");
        public static StringAtom m174 = new StringAtom("AlternatingRows");
        public static StringAtom m170 = new StringAtom("AllowUpdate");
        /// <summary>
        /// The RowSizing enum names enclose an IntegerAtom holding 0. That value is a separate
        /// field and is not attached to either string by this class.
        /// </summary>
        public static StringAtom m152 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
        /// <summary>
        /// Holds the integer 0. It is a different atom type from the StringAtom "0" at the top of
        /// the atom list, even though both show the same digit.
        /// </summary>
        public static IntegerAtom z1147 = new IntegerAtom(0);
        public static StringAtom m136 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
        public static StringAtom m134 = new StringAtom("AllowRowSizing");
        public static StringAtom m124 = new StringAtom("AllowDelete");
        public static StringAtom m120 = new StringAtom("AllowColSelect");
        public static StringAtom z1115 = new StringAtom("AllowColMove");
        public static StringAtom m110 = new StringAtom("AllowArrows");
        public static StringAtom z1105 = new StringAtom("AllowAddNew");
        public static StringAtom m86 = new StringAtom("AddNewMode");
        /// <summary>
        /// Names beginning with an underscore, such as this one, "_RowHeight", "_PropDict" and
        /// "_LayoutType", are stored exactly as written. They share no field with the similarly
        /// named "RowHeight" atom above.
        /// </summary>
        public static StringAtom z171 = new StringAtom("_WasPersistedAsPixels");
        public static StringAtom m66 = new StringAtom("_RowHeight");
        public static StringAtom z161 = new StringAtom("_PropDict");
        public static StringAtom m56 = new StringAtom("_LayoutType");
        /// <summary>
        /// Upper-case keys such as this, "INHERITANCE" and "ACTIVEXTOINTRINSIC" are stored in the
        /// same way as the member names. Case is part of each literal.
        /// </summary>
        public static StringAtom m48 = new StringAtom("TYPEMAPS");
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m44 = new StringAtom("INHERITANCE");
        /// <summary>
        /// A fully qualified type name stored as text. Like the other qualified names, it is not
        /// resolved or checked here.
        /// </summary>
        public static StringAtom m42 = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
