/*
 * Holds a fixed pool of shared s-expression values in the static public fields of one serializable
 * class, xxxxx. The Compound fields start as null. The StringAtom and IntegerAtom fields are each
 * built once from a literal string or number, and many of those strings name C1.Win.C1TrueDBGrid
 * types, enum members and grid properties, next to short names such as dbgNone or dbgBoth. The
 * class has no static constructor, so C# runs these initializers in declaration order at some
 * point before the first static field is read. Every reader of a field then shares that one
 * object. There are no methods, so the values are reached, and the null Compound slots filled,
 * only through the public fields.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_WbmvfJufn_drarovel {
    using System;
    using System.Runtime;
    using Zenletia.VBUpgrade;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    
    /// <summary>
    /// The serializable mark matters only for instance data, and the class declares no instance
    /// fields. Runtime serialization of an xxxxx object therefore carries no field values, and none
    /// of the atoms below travel with it. Each process rebuilds them from the literals when the
    /// type is initialized.
    /// </summary>
    [Serializable()]
    public class xxxxx {
        /// <summary>
        /// Every Compound slot from here down to z143 starts as null, and no initializer in this
        /// class gives any of them a value. The slots are public and not readonly, so one
        /// assignment replaces the value for every reader at once. A reader that dereferences a
        /// slot before it has been set gets a NullReferenceException.
        /// </summary>
        static public Compound m2746 = null;
        static public Compound m2736 = null;
        static public Compound z12727 = null;
        static public Compound m2722 = null;
        static public Compound m2706 = null;
        static public Compound z12691 = null;
        static public Compound z12687 = null;
        static public Compound m2680 = null;
        static public Compound m2678 = null;
        static public Compound m2676 = null;
        static public Compound z12637 = null;
        static public Compound m2632 = null;
        static public Compound m2626 = null;
        static public Compound z12621 = null;
        static public Compound m2612 = null;
        static public Compound m2610 = null;
        static public Compound m2606 = null;
        static public Compound z12585 = null;
        static public Compound z12583 = null;
        static public Compound z12581 = null;
        static public Compound m2542 = null;
        static public Compound m2538 = null;
        static public Compound m2534 = null;
        static public Compound z12529 = null;
        static public Compound z12527 = null;
        static public Compound m2488 = null;
        static public Compound m2484 = null;
        static public Compound m2480 = null;
        static public Compound m2476 = null;
        static public Compound m2472 = null;
        static public Compound m2468 = null;
        static public Compound m2464 = null;
        static public Compound m2460 = null;
        static public Compound z12455 = null;
        static public Compound z12453 = null;
        static public Compound m2414 = null;
        static public Compound z12331 = null;
        static public Compound z12329 = null;
        static public Compound z12327 = null;
        static public Compound z12323 = null;
        static public Compound z12321 = null;
        static public Compound z12317 = null;
        static public Compound z12247 = null;
        static public Compound m2244 = null;
        static public Compound z12205 = null;
        static public Compound m2202 = null;
        static public Compound m2200 = null;
        static public Compound m2198 = null;
        static public Compound m1784 = null;
        static public Compound m1782 = null;
        static public Compound z11779 = null;
        static public Compound z11773 = null;
        static public Compound z11755 = null;
        static public Compound z11753 = null;
        static public Compound z11739 = null;
        static public Compound m1552 = null;
        static public Compound z11547 = null;
        static public Compound z11527 = null;
        static public Compound z11507 = null;
        static public Compound z11487 = null;
        static public Compound m1462 = null;
        static public Compound m1444 = null;
        static public Compound z11439 = null;
        static public Compound m1434 = null;
        static public Compound z11429 = null;
        static public Compound m1424 = null;
        static public Compound z11419 = null;
        static public Compound m1414 = null;
        static public Compound z11391 = null;
        static public Compound m1386 = null;
        static public Compound z11381 = null;
        static public Compound m1376 = null;
        static public Compound z11371 = null;
        static public Compound m1366 = null;
        static public Compound z11361 = null;
        static public Compound m1356 = null;
        static public Compound m1346 = null;
        static public Compound m1328 = null;
        static public Compound m1310 = null;
        static public Compound z11301 = null;
        static public Compound m1296 = null;
        static public Compound z11291 = null;
        static public Compound m1288 = null;
        static public Compound z11285 = null;
        static public Compound z11275 = null;
        static public Compound m1266 = null;
        static public Compound m1258 = null;
        static public Compound z11253 = null;
        static public Compound z11245 = null;
        static public Compound m1240 = null;
        static public Compound z11235 = null;
        static public Compound z11225 = null;
        static public Compound z11211 = null;
        static public Compound m1202 = null;
        static public Compound z11197 = null;
        static public Compound m1190 = null;
        static public Compound z11149 = null;
        static public Compound m1134 = null;
        static public Compound m1132 = null;
        static public Compound m1130 = null;
        static public Compound m1128 = null;
        static public Compound z11103 = null;
        static public Compound z11091 = null;
        static public Compound m1086 = null;
        static public Compound m1076 = null;
        static public Compound m1066 = null;
        static public Compound m1052 = null;
        static public Compound m1038 = null;
        static public Compound m1024 = null;
        static public Compound m1010 = null;
        static public Compound m996 = null;
        static public Compound m994 = null;
        static public Compound m980 = null;
        static public Compound m958 = null;
        static public Compound m944 = null;
        /// <summary>
        /// Compound comes from the imported sexpressions.compounds namespace, and StringAtom and
        /// IntegerAtom come from sexpressions.atoms. Those two usings supply every field type
        /// declared in this class.
        /// </summary>
        static public Compound z1935 = null;
        static public Compound z1929 = null;
        static public Compound m910 = null;
        static public Compound z1905 = null;
        static public Compound m896 = null;
        static public Compound z1877 = null;
        static public Compound m872 = null;
        static public Compound z1871 = null;
        static public Compound z1865 = null;
        static public Compound m860 = null;
        static public Compound z1855 = null;
        static public Compound m852 = null;
        static public Compound z1849 = null;
        static public Compound z1839 = null;
        static public Compound m830 = null;
        static public Compound z1825 = null;
        static public Compound m820 = null;
        static public Compound z1815 = null;
        static public Compound m810 = null;
        static public Compound z1805 = null;
        static public Compound m800 = null;
        static public Compound m796 = null;
        static public Compound m792 = null;
        static public Compound m788 = null;
        static public Compound m784 = null;
        static public Compound m780 = null;
        static public Compound z1777 = null;
        static public Compound m774 = null;
        static public Compound m764 = null;
        static public Compound z1755 = null;
        static public Compound z1745 = null;
        static public Compound z1731 = null;
        static public Compound m722 = null;
        static public Compound z1717 = null;
        static public Compound m700 = null;
        static public Compound z1695 = null;
        static public Compound m688 = null;
        static public Compound m682 = null;
        static public Compound z1675 = null;
        static public Compound m672 = null;
        static public Compound m662 = null;
        static public Compound m660 = null;
        static public Compound z1651 = null;
        static public Compound z1641 = null;
        static public Compound z1611 = null;
        static public Compound z1597 = null;
        static public Compound z1583 = null;
        static public Compound m574 = null;
        static public Compound z1569 = null;
        static public Compound m548 = null;
        static public Compound m546 = null;
        static public Compound z1537 = null;
        static public Compound z1531 = null;
        static public Compound m520 = null;
        static public Compound z1481 = null;
        static public Compound m468 = null;
        static public Compound z1463 = null;
        static public Compound m458 = null;
        static public Compound z1441 = null;
        static public Compound z1433 = null;
        static public Compound m428 = null;
        static public Compound z1423 = null;
        static public Compound m412 = null;
        static public Compound m404 = null;
        static public Compound m394 = null;
        static public Compound z1389 = null;
        static public Compound z1379 = null;
        static public Compound m370 = null;
        static public Compound z1363 = null;
        static public Compound m344 = null;
        static public Compound z1335 = null;
        static public Compound z1329 = null;
        static public Compound z1319 = null;
        static public Compound z1311 = null;
        static public Compound z1307 = null;
        static public Compound z1303 = null;
        static public Compound z1291 = null;
        static public Compound m282 = null;
        static public Compound z1277 = null;
        static public Compound m254 = null;
        static public Compound z1245 = null;
        static public Compound z1219 = null;
        static public Compound z1215 = null;
        static public Compound m212 = null;
        static public Compound m192 = null;
        static public Compound m180 = null;
        static public Compound z1175 = null;
        static public Compound z1153 = null;
        static public Compound z1137 = null;
        static public Compound z1135 = null;
        static public Compound z1111 = null;
        static public Compound m106 = null;
        /// <summary>
        /// No initializer in the class refers to another field, whether Compound or atom. Moving a
        /// declaration up or down therefore changes no value, even though C# runs static
        /// initializers in textual order.
        /// </summary>
        static public Compound z187 = null;
        static public Compound m72 = null;
        static public Compound z167 = null;
        static public Compound m62 = null;
        static public Compound z157 = null;
        static public Compound m50 = null;
        static public Compound z147 = null;
        static public Compound z143 = null;
        /// <summary>
        /// From here the fields are built eagerly, each from one literal. A StringAtom wraps its
        /// literal with case, dots and spacing as written, so "Valuevt" here and "Value" on the
        /// next line are two distinct objects. Editing a literal changes the value seen by every
        /// reader of that field. These fields are not readonly either, so reassigning one swaps the
        /// shared object for all users.
        /// </summary>
        static public StringAtom z12745 = new StringAtom("Valuevt");
        static public StringAtom z12735 = new StringAtom("Value");
        /// <summary>
        /// Three neighbouring atoms hold "DisplayValuevt", "DisplayValueCLSID" and "DisplayValue".
        /// Each keeps its own suffix in its text, and the class itself stores no link between them.
        /// </summary>
        static public StringAtom m2726 = new StringAtom("DisplayValuevt");
        static public StringAtom z12721 = new StringAtom("DisplayValueCLSID");
        static public StringAtom z12705 = new StringAtom("DisplayValue");
        static public StringAtom m2686 = new StringAtom("_DefaultItem");
        /// <summary>
        /// A full dotted type name such as this one is stored as a single atom with the dots inside
        /// the string, not split into segments. The other C1.Win.C1TrueDBGrid names further down
        /// are stored the same way.
        /// </summary>
        static public StringAtom z12675 = new StringAtom("C1.Win.C1TrueDBGrid.ValueItem");
        static public StringAtom m2636 = new StringAtom("Validate");
        static public StringAtom z12631 = new StringAtom("Translate");
        static public StringAtom z12625 = new StringAtom("Clear");
        /// <summary>
        /// A dotted member path such as "Values.Add" is likewise one string. The same holds for
        /// "SelectedStyle.ForeColor", "HeadingStyle.Font" and "RowDivider.Style" further down.
        /// </summary>
        static public StringAtom m2620 = new StringAtom("Values.Add");
        static public StringAtom z12611 = new StringAtom("PresentationConstants");
        static public StringAtom z12605 = new StringAtom("Presentation");
        static public StringAtom m2580 = new StringAtom("C1.Win.C1TrueDBGrid.ValueItems");
        static public StringAtom m2526 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum");
        static public StringAtom m2452 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum");
        static public StringAtom z12413 = new StringAtom("RemoveAt");
        static public StringAtom m2340 = new StringAtom("Count");
        static public StringAtom m2330 = new StringAtom("DisplayColumns");
        /// <summary>
        /// This atom's text is a whole phrase with spaces rather than a single identifier. It is
        /// still an ordinary StringAtom, and nothing in this class displays it or raises it.
        /// </summary>
        static public StringAtom m2326 = new StringAtom("Getting a DataColumn not from a split");
        static public StringAtom m2322 = new StringAtom("Insert");
        static public StringAtom m2316 = new StringAtom("tempColumn");
        static public StringAtom m2246 = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
        static public StringAtom z12243 = new StringAtom("Add");
        static public StringAtom m2204 = new StringAtom("Item");
        /// <summary>
        /// Upper-case words such as DEFAULTPROPERTIES, and TYPEMAPS, INHERITANCE and
        /// ACTIVEXTOINTRINSIC near the end of the class, are plain string atoms like the rest.
        /// Their case is part of their text.
        /// </summary>
        static public StringAtom z12203 = new StringAtom("DEFAULTPROPERTIES");
        static public StringAtom z12197 = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
        /// <summary>
        /// The digit here is text inside a StringAtom, not a number. Numeric values in this class
        /// use IntegerAtom instead: z1147, for example, holds the integer 0, while m1788 holds the
        /// one-character string "0".
        /// </summary>
        static public StringAtom m1788 = new StringAtom("0");
        static public StringAtom z11783 = new StringAtom("GetHicon");
        static public StringAtom z11781 = new StringAtom("System.Drawing.Bitmap");
        /// <summary>
        /// Type names from System.Drawing and System.Windows.Forms are kept only as text. This
        /// class creates no Bitmap or Cursor, so building these fields loads nothing from those
        /// libraries.
        /// </summary>
        static public StringAtom m1778 = new StringAtom("System.Windows.Forms.Cursor");
        static public StringAtom m1754 = new StringAtom("Control");
        static public StringAtom m1752 = new StringAtom("vb");
        static public StringAtom z11743 = new StringAtom("MouseIcon");
        static public StringAtom m1738 = new StringAtom("Cursor");
        static public StringAtom z11737 = new StringAtom("GetImageFromCursor");
        static public StringAtom m1736 = new StringAtom("ImagesHelper");
        static public StringAtom z11551 = new StringAtom("Scroll");
        static public StringAtom m1546 = new StringAtom("RefreshRow");
        static public StringAtom m1526 = new StringAtom("RefreshCol");
        static public StringAtom m1506 = new StringAtom("RefetchRow");
        static public StringAtom m1486 = new StringAtom("MoveRelative");
        static public StringAtom z11461 = new StringAtom("CellContaining");
        static public StringAtom z11443 = new StringAtom("SplitContaining");
        static public StringAtom m1438 = new StringAtom("HoldFields");
        static public StringAtom z11433 = new StringAtom("ClearRegexCellStyle");
        static public StringAtom m1428 = new StringAtom("ClearCellStyle");
        static public StringAtom z11423 = new StringAtom("AddRegexCellStyle");
        static public StringAtom m1418 = new StringAtom("AddCellStyle");
        static public StringAtom z11413 = new StringAtom("PointAt");
        static public StringAtom z11395 = new StringAtom("WrapCellPointer");
        static public StringAtom m1390 = new StringAtom("PrintInfos");
        static public StringAtom z11385 = new StringAtom("OLEDropMode");
        static public StringAtom m1380 = new StringAtom("OLEDragMode");
        static public StringAtom z11375 = new StringAtom("Layouts");
        static public StringAtom m1370 = new StringAtom("ExposeCellMode");
        static public StringAtom z11365 = new StringAtom("AnimateWindowDirection");
        static public StringAtom m1360 = new StringAtom("AnimateWindowClose");
        static public StringAtom z11355 = new StringAtom("AnimateWindow");
        static public StringAtom z11345 = new StringAtom("Width");
        static public StringAtom z11327 = new StringAtom("VisibleCols");
        static public StringAtom z11309 = new StringAtom("VisibleRows");
        static public StringAtom m1300 = new StringAtom("Visible");
        static public StringAtom z11295 = new StringAtom("UpdateData");
        /// <summary>
        /// Three full TabActionEnum member names follow one another, each as its own atom. The
        /// class ties none of them to m1274, which holds "TabAction", or to m2526, which holds the
        /// enum's type name.
        /// </summary>
        static public StringAtom m1290 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
        static public StringAtom z11287 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
        static public StringAtom m1284 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
        static public StringAtom m1274 = new StringAtom("TabAction");
        static public StringAtom z11265 = new StringAtom("Styles");
        static public StringAtom z11257 = new StringAtom("SplitsCount");
        static public StringAtom m1252 = new StringAtom("Split");
        static public StringAtom m1244 = new StringAtom("Focus");
        static public StringAtom z11239 = new StringAtom("SelectedText");
        static public StringAtom m1234 = new StringAtom("SelectionStart");
        static public StringAtom m1224 = new StringAtom("SelectedStyle.ForeColor");
        static public StringAtom m1210 = new StringAtom("SelectedStyle.BackColor");
        static public StringAtom z11201 = new StringAtom("SelectionLength");
        static public StringAtom m1196 = new StringAtom("SelectedStyle");
        /// <summary>
        /// The scroll-bar strings mix dbg-prefixed names (dbgAutomatic, dbgBoth, dbgVertical,
        /// dbgHorizontal, dbgNone) with ScrollBarStyleEnum member names (Automatic, Always, None)
        /// and the property names HScrollBar and VScrollBar. The class keeps them as separate,
        /// unrelated fields.
        /// </summary>
        static public StringAtom z11189 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
        static public StringAtom m1176 = new StringAtom("dbgAutomatic");
        static public StringAtom z11163 = new StringAtom("dbgBoth");
        static public StringAtom m1150 = new StringAtom("dbgVertical");
        static public StringAtom m1148 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always");
        static public StringAtom z11135 = new StringAtom("dbgHorizontal");
        static public StringAtom z11133 = new StringAtom("VScrollBar");
        static public StringAtom z11131 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None");
        static public StringAtom z11129 = new StringAtom("Style");
        static public StringAtom z11127 = new StringAtom("HScrollBar");
        static public StringAtom m1112 = new StringAtom("dbgNone");
        /// <summary>
        /// "Scrollbars" here and "ScrollBars" on the next line differ only in the case of one
        /// letter. Because an atom keeps its text as written, they are two separate values.
        /// </summary>
        static public StringAtom m1102 = new StringAtom("Scrollbars");
        static public StringAtom z11099 = new StringAtom("ScrollBars");
        static public StringAtom m1090 = new StringAtom("RowTop");
        /// <summary>
        /// The tilde is part of the literal, and the atom carries the whole string unchanged.
        /// </summary>
        static public StringAtom z11085 = new StringAtom("VB~TwipsToPixelsX");
        static public StringAtom z11075 = new StringAtom("RowHeight");
        /// <summary>
        /// System.Drawing colour names such as Color.LightGray and SystemColors.WindowText are
        /// stored as plain strings. This class creates no Color value from them.
        /// </summary>
        static public StringAtom z11065 = new StringAtom("System.Drawing.Color.LightGray");
        static public StringAtom z11053 = new StringAtom("dbgLightGrayLine");
        static public StringAtom z11051 = new StringAtom("System.Drawing.SystemColors.WindowText");
        static public StringAtom z11039 = new StringAtom("dbgUseForeColor");
        static public StringAtom z11037 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Inset");
        static public StringAtom z11025 = new StringAtom("dbgInset");
        static public StringAtom z11023 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Raised");
        static public StringAtom z11011 = new StringAtom("dbgRaised");
        static public StringAtom z11009 = new StringAtom("System.Drawing.Color.DarkGray");
        static public StringAtom z1997 = new StringAtom("dbgDarkGrayLine");
        static public StringAtom z1995 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Single");
        static public StringAtom z1993 = new StringAtom("System.Drawing.Color.Black");
        static public StringAtom z1981 = new StringAtom("dbgBlackLine");
        static public StringAtom z1979 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.None");
        static public StringAtom m966 = new StringAtom("dbgNoDividers");
        /// <summary>
        /// "RowDivider.Style" and "RowDivider.Color" sit among the line-style and colour strings,
        /// but each is an independent field. The class expresses no grouping beyond where the
        /// fields are declared.
        /// </summary>
        static public StringAtom z1957 = new StringAtom("RowDivider.Style");
        static public StringAtom z1943 = new StringAtom("RowDivider.Color");
        static public StringAtom m934 = new StringAtom("RowContaining");
        static public StringAtom m928 = new StringAtom("RowBookmark");
        static public StringAtom z1909 = new StringAtom("Row");
        static public StringAtom m904 = new StringAtom("Refresh");
        static public StringAtom m900 = new StringAtom("RecordSelectors");
        static public StringAtom z1895 = new StringAtom("Rebind");
        static public StringAtom m876 = new StringAtom("PrintInfosCount");
        static public StringAtom m870 = new StringAtom("_PRIDALIN_TrueDBGrid");
        static public StringAtom z1869 = new StringAtom("PrintInfo");
        static public StringAtom m864 = new StringAtom("PostMsg");
        static public StringAtom z1859 = new StringAtom("OddRowStyle");
        /// <summary>
        /// The three MultiSelectEnum member names are declared as separate atoms. Unlike the
        /// MarqueeEnum group below, no IntegerAtom is declared between them.
        /// </summary>
        static public StringAtom m854 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended");
        static public StringAtom z1851 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple");
        static public StringAtom m848 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.None");
        static public StringAtom m838 = new StringAtom("MultiSelect");
        static public StringAtom z1829 = new StringAtom("MultipleLines");
        static public StringAtom m824 = new StringAtom("MovePrevious");
        static public StringAtom z1819 = new StringAtom("MoveNext");
        static public StringAtom m814 = new StringAtom("MoveLast");
        static public StringAtom z1809 = new StringAtom("MoveFirst");
        static public StringAtom m804 = new StringAtom("MaxRows");
        static public StringAtom z1799 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder");
        /// <summary>
        /// From here IntegerAtom and StringAtom declarations alternate. In source order the
        /// integers run 7, 6, 5, 4, 3, each sitting beside a MarqueeEnum member name. The number
        /// and the name are separate objects, and neither field refers to the other. Any pairing
        /// between them comes only from their positions in this list.
        /// </summary>
        static public IntegerAtom z1797 = new IntegerAtom(7);
        static public StringAtom z1795 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
        static public IntegerAtom z1793 = new IntegerAtom(6);
        static public StringAtom z1791 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
        static public IntegerAtom z1789 = new IntegerAtom(5);
        static public StringAtom z1787 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
        static public IntegerAtom z1785 = new IntegerAtom(4);
        static public StringAtom z1783 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
        static public IntegerAtom z1781 = new IntegerAtom(3);
        /// <summary>
        /// The HighlightCell, SolidCellBorder and DottedCellBorder names have no IntegerAtom
        /// declared next to them. The integers 2, 1 and 0 appear only later, as m308, m304 and
        /// z1147, each exactly once in the class.
        /// </summary>
        static public StringAtom z1779 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
        static public StringAtom m776 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder");
        static public StringAtom z1773 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder");
        static public StringAtom z1763 = new StringAtom("MarqueeStyle");
        static public StringAtom m754 = new StringAtom("IsSelected");
        static public StringAtom m744 = new StringAtom("InactiveStyle.ForeColor");
        static public StringAtom m730 = new StringAtom("InactiveStyle.BackColor");
        static public StringAtom z1721 = new StringAtom("LeftCol");
        static public StringAtom m716 = new StringAtom("InactiveStyle");
        static public StringAtom z1699 = new StringAtom("hWndEditor");
        static public StringAtom m694 = new StringAtom("HighLightRowStyle");
        /// <summary>
        /// m690 holds 17, the largest value among the ten IntegerAtom fields in this class. The
        /// other nine hold -1 and each whole number from 0 through 7.
        /// </summary>
        static public IntegerAtom m690 = new IntegerAtom(17);
        static public StringAtom z1687 = new StringAtom("_PRIDALIN_TrueDBGrid.Split");
        /// <summary>
        /// Names starting with _PRIDALIN_TrueDBGrid are identifiers inside the mapping system, not
        /// members of the target grid, and they are matched by exact text.
        /// </summary>
        static public StringAtom z1681 = new StringAtom("ColumnHeaders");
        /// <summary>
        /// "currentSplit" and "headline" start with a lower-case letter, unlike the grid member
        /// names around them, and the atoms keep that case.
        /// </summary>
        static public StringAtom m674 = new StringAtom("currentSplit");
        static public StringAtom z1671 = new StringAtom("headline");
        static public StringAtom z1661 = new StringAtom("ColumnCaptionHeight");
        static public StringAtom z1659 = new StringAtom("Splits");
        static public StringAtom m650 = new StringAtom("HeadingStyle");
        static public StringAtom m640 = new StringAtom("HeadingStyle.ForeColor");
        /// <summary>
        /// "HeadingStyle.Font" and "FooterStyle.Font" further down keep the style name and the
        /// member name together in one string. This is the same treatment as the ForeColor and
        /// BackColor paths nearby.
        /// </summary>
        static public StringAtom m610 = new StringAtom("HeadingStyle.Font");
        static public StringAtom m596 = new StringAtom("HeadingStyle.BackColor");
        static public StringAtom m582 = new StringAtom("Style.ForeColor");
        static public StringAtom z1573 = new StringAtom("FooterStyle");
        static public StringAtom m568 = new StringAtom("FootLines");
        /// <summary>
        /// "IFontDisp" and "stdole" are two separate atoms rather than one dotted name, unlike the
        /// C1.Win.C1TrueDBGrid names above. Any reader that needs both must read both fields.
        /// </summary>
        static public StringAtom z1547 = new StringAtom("IFontDisp");
        static public StringAtom z1545 = new StringAtom("stdole");
        /// <summary>
        /// This atom holds the lower-case word "name"; it is a separate object from any capitalised
        /// name string in the class.
        /// </summary>
        static public StringAtom z1539 = new StringAtom("name");
        static public StringAtom m536 = new StringAtom("Change");
        static public StringAtom m530 = new StringAtom("FontHelper");
        static public StringAtom z1519 = new StringAtom("FooterStyle.Font");
        static public StringAtom z1495 = new StringAtom("FetchRowStyles");
        static public StringAtom m480 = new StringAtom("FirstRow");
        static public StringAtom m472 = new StringAtom("ExtendRightColumn");
        static public StringAtom z1467 = new StringAtom("EvenRowStyle");
        static public StringAtom m462 = new StringAtom("EOF");
        static public StringAtom z1457 = new StringAtom("Enabled");
        static public StringAtom m440 = new StringAtom("EditorStyle");
        static public StringAtom m432 = new StringAtom("DirectionAfterEnter");
        static public StringAtom z1427 = new StringAtom("DestinationRow");
        static public StringAtom m422 = new StringAtom("Delete");
        /// <summary>
        /// "_PRIDALIN_TrueDBGrid.TDBGrid" sits between DataMode and DataChanged in the list, but
        /// that position gives it no link to either field.
        /// </summary>
        static public StringAtom z1403 = new StringAtom("DataMode");
        static public StringAtom z1399 = new StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
        static public StringAtom z1393 = new StringAtom("DataChanged");
        static public StringAtom m388 = new StringAtom("DataBindings");
        static public StringAtom m378 = new StringAtom("EditActive");
        static public StringAtom z1369 = new StringAtom("ColumnsCount");
        static public StringAtom m362 = new StringAtom("Columns");
        static public StringAtom z1343 = new StringAtom("ColContaining");
        static public StringAtom z1339 = new StringAtom("Col");
        static public StringAtom m334 = new StringAtom("ClearFields");
        static public StringAtom m328 = new StringAtom("ClearSelCols");
        static public StringAtom z1323 = new StringAtom("CellTipsWidth");
        static public StringAtom m318 = new StringAtom("CellTipsDelay");
        /// <summary>
        /// The hyphen and the exclamation mark are part of the text. The atom is built exactly like
        /// the property-name atoms around it.
        /// </summary>
        static public StringAtom m314 = new StringAtom("match-case!");
        /// <summary>
        /// The CellTipEnum group runs Floating, 2, Anchored, 1, NoCellTips in source order. Each
        /// integer sits directly after one enum name, but as in the Marquee group, the pairing is
        /// only positional.
        /// </summary>
        static public StringAtom m310 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Floating");
        static public IntegerAtom m308 = new IntegerAtom(2);
        static public StringAtom m306 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Anchored");
        static public IntegerAtom m304 = new IntegerAtom(1);
        static public StringAtom m302 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips");
        static public StringAtom m290 = new StringAtom("CellTips");
        static public StringAtom z1281 = new StringAtom("Caption");
        static public StringAtom m276 = new StringAtom("CaptionStyle");
        /// <summary>
        /// m272 holds -1, the only negative value among the integer atoms in this class.
        /// </summary>
        static public IntegerAtom m272 = new IntegerAtom(-1);
        static public StringAtom z1253 = new StringAtom("Bookmark");
        static public StringAtom m244 = new StringAtom("BOF");
        static public StringAtom m240 = new StringAtom("BackColor");
        /// <summary>
        /// "XArrayDB", "XArrayCustom", "DataSource" and "Array" are plain strings. This class
        /// builds no data source or array from them.
        /// </summary>
        static public StringAtom z1233 = new StringAtom("XArrayDB");
        static public StringAtom m218 = new StringAtom("XArrayCustom");
        static public StringAtom m214 = new StringAtom("DataSource");
        static public StringAtom z1209 = new StringAtom("Array");
        static public StringAtom z1191 = new StringAtom("RowCount");
        static public StringAtom z1179 = new StringAtom("BorderStyle");
        static public StringAtom m174 = new StringAtom("AlternatingRows");
        static public StringAtom m170 = new StringAtom("AllowUpdate");
        static public StringAtom m152 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
        /// <summary>
        /// z1147 holds 0 and sits between the two RowSizingEnum member names. It is the only
        /// IntegerAtom with that value, so every reader that uses this field shares this one
        /// object.
        /// </summary>
        static public IntegerAtom z1147 = new IntegerAtom(0);
        static public StringAtom m136 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
        static public StringAtom m134 = new StringAtom("AllowRowSizing");
        static public StringAtom m124 = new StringAtom("AllowDelete");
        static public StringAtom m120 = new StringAtom("AllowColSelect");
        static public StringAtom z1115 = new StringAtom("AllowColMove");
        static public StringAtom m110 = new StringAtom("AllowArrows");
        static public StringAtom z1105 = new StringAtom("AllowAddNew");
        static public StringAtom m86 = new StringAtom("AddNewMode");
        /// <summary>
        /// The leading underscore is part of the text in "_WasPersistedAsPixels", "_RowHeight",
        /// "_PropDict" and "_LayoutType". An atom built from the same word without the underscore
        /// would hold a different string.
        /// </summary>
        static public StringAtom z171 = new StringAtom("_WasPersistedAsPixels");
        static public StringAtom m66 = new StringAtom("_RowHeight");
        static public StringAtom z161 = new StringAtom("_PropDict");
        static public StringAtom m56 = new StringAtom("_LayoutType");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are built the same way as every other atom
        /// here. Their placement among the last fields has no effect, because none of the
        /// initializers refers to another field.
        /// </summary>
        static public StringAtom m48 = new StringAtom("TYPEMAPS");
        static public StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        static public StringAtom m44 = new StringAtom("INHERITANCE");
        /// <summary>
        /// The type name repeats its namespace's last segment, C1TrueDBGrid, and the whole dotted
        /// path is kept in this one string.
        /// </summary>
        static public StringAtom m42 = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
        static public StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        static public StringAtom m6 = new StringAtom("");
    }
}
