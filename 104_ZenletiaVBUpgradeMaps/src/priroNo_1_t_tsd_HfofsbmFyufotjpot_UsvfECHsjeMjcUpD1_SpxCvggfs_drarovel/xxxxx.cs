/*
 * Holds a fixed set of shared values as public static fields of a class that has no methods. The
 * values are Compound slots that start out null, StringAtom objects wrapping literal names of grid
 * members, enum members, platform types and colors, and a few IntegerAtom objects. The runtime
 * runs every field initializer once, in textual order, before the first access to a static field
 * of the class. No initializer reads another field, so reordering the declarations changes no
 * value. Each field is writable and belongs to the type rather than to an instance, so all callers
 * share one value and a reassignment is visible to every one of them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_SpxCvggfs_drarovel {
/// <summary>
/// Marks the class for runtime serialization, which covers instance fields only. Every field here
/// is static, so a serialized instance carries none of these atoms or compounds, and deserializing
/// one neither restores nor resets them.
/// </summary>
[System.Serializable]
public  class xxxxx  {
/// <summary>
/// Each Compound slot has a null initializer, and no statement in this class assigns one, so
/// reading a slot yields null until a Compound is stored in it; a reader must allow for null. The
/// slots are plain static fields with no locking and no volatile marking, so threads that write
/// them at the same time must synchronize on their own.
/// </summary>
public  static Compound z12853 = null;
public  static Compound z12849 = null;
public  static Compound z12845 = null;
public  static Compound m2840 = null;
public  static Compound z12835 = null;
public  static Compound z12829 = null;
public  static Compound z12789 = null;
public  static Compound z12787 = null;
public  static Compound z12785 = null;
public  static Compound m2746 = null;
public  static Compound m2736 = null;
public  static Compound z12727 = null;
public  static Compound m2722 = null;
public  static Compound m2706 = null;
public  static Compound z12691 = null;
public  static Compound z12687 = null;
public  static Compound m2680 = null;
public  static Compound m2678 = null;
public  static Compound m2676 = null;
public  static Compound z12637 = null;
public  static Compound m2632 = null;
public  static Compound m2626 = null;
public  static Compound z12621 = null;
public  static Compound m2612 = null;
public  static Compound m2610 = null;
public  static Compound m2606 = null;
public  static Compound z12585 = null;
public  static Compound z12583 = null;
public  static Compound z12581 = null;
public  static Compound m2542 = null;
public  static Compound m2538 = null;
public  static Compound m2534 = null;
public  static Compound z12529 = null;
public  static Compound z12527 = null;
public  static Compound m2488 = null;
public  static Compound m2484 = null;
public  static Compound m2480 = null;
public  static Compound m2476 = null;
public  static Compound m2472 = null;
public  static Compound m2468 = null;
public  static Compound m2464 = null;
public  static Compound m2460 = null;
public  static Compound z12455 = null;
public  static Compound z12453 = null;
public  static Compound m2414 = null;
public  static Compound z12331 = null;
public  static Compound z12329 = null;
public  static Compound z12327 = null;
public  static Compound z12323 = null;
public  static Compound z12321 = null;
public  static Compound z12317 = null;
public  static Compound z12247 = null;
public  static Compound m2244 = null;
public  static Compound z12205 = null;
public  static Compound m2202 = null;
public  static Compound m2200 = null;
public  static Compound m2198 = null;
public  static Compound m1784 = null;
public  static Compound m1782 = null;
public  static Compound z11779 = null;
public  static Compound z11773 = null;
public  static Compound z11755 = null;
public  static Compound z11753 = null;
public  static Compound z11739 = null;
public  static Compound m1552 = null;
public  static Compound z11547 = null;
public  static Compound z11527 = null;
public  static Compound z11507 = null;
public  static Compound z11487 = null;
public  static Compound m1462 = null;
public  static Compound m1444 = null;
public  static Compound z11439 = null;
public  static Compound m1434 = null;
public  static Compound z11429 = null;
public  static Compound m1424 = null;
public  static Compound z11419 = null;
public  static Compound m1414 = null;
public  static Compound z11391 = null;
public  static Compound m1386 = null;
public  static Compound z11381 = null;
public  static Compound m1376 = null;
public  static Compound z11371 = null;
public  static Compound m1366 = null;
public  static Compound z11361 = null;
public  static Compound m1356 = null;
public  static Compound m1346 = null;
public  static Compound m1328 = null;
public  static Compound m1310 = null;
public  static Compound z11301 = null;
public  static Compound m1296 = null;
public  static Compound z11291 = null;
public  static Compound m1288 = null;
public  static Compound z11285 = null;
public  static Compound z11275 = null;
public  static Compound m1266 = null;
public  static Compound m1258 = null;
public  static Compound z11253 = null;
public  static Compound z11245 = null;
public  static Compound m1240 = null;
public  static Compound z11235 = null;
public  static Compound z11225 = null;
public  static Compound z11211 = null;
public  static Compound m1202 = null;
public  static Compound z11197 = null;
public  static Compound m1190 = null;
public  static Compound z11149 = null;
public  static Compound m1134 = null;
public  static Compound m1132 = null;
public  static Compound m1130 = null;
public  static Compound m1128 = null;
public  static Compound z11103 = null;
public  static Compound z11091 = null;
public  static Compound m1086 = null;
public  static Compound m1076 = null;
public  static Compound m1066 = null;
public  static Compound m1052 = null;
public  static Compound m1038 = null;
public  static Compound m1024 = null;
public  static Compound m1010 = null;
public  static Compound m996 = null;
public  static Compound m994 = null;
public  static Compound m980 = null;
public  static Compound m958 = null;
public  static Compound m944 = null;
public  static Compound z1935 = null;
public  static Compound z1929 = null;
public  static Compound m910 = null;
public  static Compound z1905 = null;
public  static Compound m896 = null;
public  static Compound z1877 = null;
public  static Compound m872 = null;
public  static Compound z1871 = null;
public  static Compound z1865 = null;
public  static Compound m860 = null;
public  static Compound z1855 = null;
public  static Compound m852 = null;
public  static Compound z1849 = null;
public  static Compound z1839 = null;
public  static Compound m830 = null;
public  static Compound z1825 = null;
public  static Compound m820 = null;
public  static Compound z1815 = null;
public  static Compound m810 = null;
public  static Compound z1805 = null;
public  static Compound m800 = null;
public  static Compound m796 = null;
public  static Compound m792 = null;
public  static Compound m788 = null;
public  static Compound m784 = null;
public  static Compound m780 = null;
public  static Compound z1777 = null;
public  static Compound m774 = null;
public  static Compound m764 = null;
public  static Compound z1755 = null;
public  static Compound z1745 = null;
public  static Compound z1731 = null;
public  static Compound m722 = null;
public  static Compound z1717 = null;
public  static Compound m700 = null;
public  static Compound z1695 = null;
public  static Compound m688 = null;
public  static Compound m682 = null;
public  static Compound z1675 = null;
public  static Compound m672 = null;
public  static Compound m662 = null;
public  static Compound m660 = null;
public  static Compound z1651 = null;
public  static Compound z1641 = null;
public  static Compound z1611 = null;
public  static Compound z1597 = null;
public  static Compound z1583 = null;
public  static Compound m574 = null;
public  static Compound z1569 = null;
public  static Compound m548 = null;
public  static Compound m546 = null;
public  static Compound z1537 = null;
public  static Compound z1531 = null;
public  static Compound m520 = null;
public  static Compound z1481 = null;
public  static Compound m468 = null;
public  static Compound z1463 = null;
public  static Compound m458 = null;
public  static Compound z1441 = null;
public  static Compound z1433 = null;
public  static Compound m428 = null;
public  static Compound z1423 = null;
public  static Compound m412 = null;
public  static Compound m404 = null;
public  static Compound m394 = null;
public  static Compound z1389 = null;
public  static Compound z1379 = null;
public  static Compound m370 = null;
public  static Compound z1363 = null;
public  static Compound m344 = null;
public  static Compound z1335 = null;
public  static Compound z1329 = null;
public  static Compound z1319 = null;
public  static Compound z1311 = null;
public  static Compound z1307 = null;
public  static Compound z1303 = null;
public  static Compound z1291 = null;
public  static Compound m282 = null;
public  static Compound z1277 = null;
public  static Compound m254 = null;
public  static Compound z1245 = null;
public  static Compound z1219 = null;
public  static Compound z1215 = null;
public  static Compound m212 = null;
public  static Compound m192 = null;
public  static Compound m180 = null;
public  static Compound z1175 = null;
public  static Compound z1153 = null;
public  static Compound z1137 = null;
public  static Compound z1135 = null;
public  static Compound z1111 = null;
public  static Compound m106 = null;
public  static Compound z187 = null;
public  static Compound m72 = null;
public  static Compound z167 = null;
public  static Compound m62 = null;
public  static Compound z157 = null;
public  static Compound m50 = null;
public  static Compound z147 = null;
public  static Compound z143 = null;
/// <summary>
/// The atom fields are not readonly, so assigning a new StringAtom to any of them replaces it for
/// every reader that looks the field up afterwards. A reader that copied the reference into a local
/// before such an assignment keeps pointing at the old atom.
/// </summary>
public  static StringAtom m2844 = new StringAtom("ColumnIndex");
public  static StringAtom z12839 = new StringAtom("ColumnCount");
/// <summary>
/// This atom, z1687 and z1399 each spell out the text of m870 followed by a dotted suffix, written
/// as a complete literal. None of them is built from m870 at run time, so editing m870 leaves these
/// three unchanged, and each must be edited by hand to keep the shared prefix consistent.
/// </summary>
public  static StringAtom m2828 = new StringAtom("_PRIDALIN_TrueDBGrid.RowBuffer");
public  static StringAtom z12827 = new StringAtom("CLASSNOTSUPPORTED");
/// <summary>
/// Fully qualified type names such as this one, z12675, m2580, m2246, z12197 and m42 each repeat
/// the same namespace text inside their own literal. Renaming that namespace therefore means
/// editing every one of them, because the class holds no shared prefix that would carry a change
/// across.
/// </summary>
public  static StringAtom m2784 = new StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
/// <summary>
/// This atom and m2726 append the suffix vt to the base names held by z12735 and z12705, and z12721
/// appends CLSID to z12705. The suffixed forms are separate literals, so a change to a base name is
/// not carried into them.
/// </summary>
public  static StringAtom z12745 = new StringAtom("Valuevt");
public  static StringAtom z12735 = new StringAtom("Value");
public  static StringAtom m2726 = new StringAtom("DisplayValuevt");
public  static StringAtom z12721 = new StringAtom("DisplayValueCLSID");
public  static StringAtom z12705 = new StringAtom("DisplayValue");
public  static StringAtom m2686 = new StringAtom("_DefaultItem");
public  static StringAtom z12675 = new StringAtom("C1.Win.C1TrueDBGrid.ValueItem");
public  static StringAtom m2636 = new StringAtom("Validate");
public  static StringAtom z12631 = new StringAtom("Translate");
public  static StringAtom z12625 = new StringAtom("Clear");
/// <summary>
/// Holds a qualifier and a member name joined by a dot in one atom. z12243 holds the bare Add on
/// its own, so the two texts differ and cannot stand in for each other in a string comparison.
/// </summary>
public  static StringAtom m2620 = new StringAtom("Values.Add");
public  static StringAtom z12611 = new StringAtom("PresentationConstants");
public  static StringAtom z12605 = new StringAtom("Presentation");
public  static StringAtom m2580 = new StringAtom("C1.Win.C1TrueDBGrid.ValueItems");
/// <summary>
/// The type name here reappears as the prefix of the three full member paths m1290, z11287 and
/// m1284. Each of those is written out as its own literal, with the member name after a final dot.
/// </summary>
public  static StringAtom m2526 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum");
/// <summary>
/// The member paths held by z1799, z1795, z1791, z1787, z1783, z1779, m776 and z1773 each begin
/// with this type name followed by a dot and a member name. As with the tab-action names, all of
/// them are independent literals.
/// </summary>
public  static StringAtom m2452 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum");
public  static StringAtom z12413 = new StringAtom("RemoveAt");
public  static StringAtom m2340 = new StringAtom("Count");
public  static StringAtom m2330 = new StringAtom("DisplayColumns");
/// <summary>
/// Unlike the atoms around it, this one holds a phrase containing spaces rather than a single
/// identifier or dotted path.
/// </summary>
public  static StringAtom m2326 = new StringAtom("Getting a DataColumn not from a split");
public  static StringAtom m2322 = new StringAtom("Insert");
public  static StringAtom m2316 = new StringAtom("tempColumn");
public  static StringAtom m2246 = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
public  static StringAtom z12243 = new StringAtom("Add");
public  static StringAtom m2204 = new StringAtom("Item");
/// <summary>
/// Several atoms hold all-capital words: this one, z12827, m48, m44 and z141. Their text is
/// case-sensitive like every other literal here, so the same word spelled in mixed case would be a
/// different string.
/// </summary>
public  static StringAtom z12203 = new StringAtom("DEFAULTPROPERTIES");
public  static StringAtom z12197 = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
/// <summary>
/// Holds the one-character text 0, not a number. The integer zero is kept separately by z1147 as an
/// IntegerAtom, so the two carry the same digit in different atom types.
/// </summary>
public  static StringAtom m1788 = new StringAtom("0");
/// <summary>
/// GetHicon is the name of a method on the platform bitmap type named by z11781, which returns a
/// native icon handle, and m1778 names the platform cursor type. All three are plain strings here,
/// not references to those types.
/// </summary>
public  static StringAtom z11783 = new StringAtom("GetHicon");
public  static StringAtom z11781 = new StringAtom("System.Drawing.Bitmap");
public  static StringAtom m1778 = new StringAtom("System.Windows.Forms.Cursor");
public  static StringAtom m1754 = new StringAtom("Control");
public  static StringAtom m1752 = new StringAtom("vb");
/// <summary>
/// MouseIcon, Cursor, GetImageFromCursor and ImagesHelper sit beside the platform cursor and bitmap
/// type names, but each is only a separate string. Nothing in this class combines them into a call.
/// </summary>
public  static StringAtom z11743 = new StringAtom("MouseIcon");
public  static StringAtom m1738 = new StringAtom("Cursor");
public  static StringAtom z11737 = new StringAtom("GetImageFromCursor");
public  static StringAtom m1736 = new StringAtom("ImagesHelper");
public  static StringAtom z11551 = new StringAtom("Scroll");
public  static StringAtom m1546 = new StringAtom("RefreshRow");
public  static StringAtom m1526 = new StringAtom("RefreshCol");
public  static StringAtom m1506 = new StringAtom("RefetchRow");
public  static StringAtom m1486 = new StringAtom("MoveRelative");
public  static StringAtom z11461 = new StringAtom("CellContaining");
public  static StringAtom z11443 = new StringAtom("SplitContaining");
public  static StringAtom m1438 = new StringAtom("HoldFields");
public  static StringAtom z11433 = new StringAtom("ClearRegexCellStyle");
public  static StringAtom m1428 = new StringAtom("ClearCellStyle");
public  static StringAtom z11423 = new StringAtom("AddRegexCellStyle");
public  static StringAtom m1418 = new StringAtom("AddCellStyle");
public  static StringAtom z11413 = new StringAtom("PointAt");
public  static StringAtom z11395 = new StringAtom("WrapCellPointer");
public  static StringAtom m1390 = new StringAtom("PrintInfos");
public  static StringAtom z11385 = new StringAtom("OLEDropMode");
public  static StringAtom m1380 = new StringAtom("OLEDragMode");
public  static StringAtom z11375 = new StringAtom("Layouts");
public  static StringAtom m1370 = new StringAtom("ExposeCellMode");
public  static StringAtom z11365 = new StringAtom("AnimateWindowDirection");
public  static StringAtom m1360 = new StringAtom("AnimateWindowClose");
public  static StringAtom z11355 = new StringAtom("AnimateWindow");
public  static StringAtom z11345 = new StringAtom("Width");
public  static StringAtom z11327 = new StringAtom("VisibleCols");
public  static StringAtom z11309 = new StringAtom("VisibleRows");
public  static StringAtom m1300 = new StringAtom("Visible");
public  static StringAtom z11295 = new StringAtom("UpdateData");
/// <summary>
/// The three tab-action member paths hold the complete type name plus the member, so they match
/// only the full qualified text. The bare member names do not appear as atoms of their own.
/// </summary>
public  static StringAtom m1290 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
public  static StringAtom z11287 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
public  static StringAtom m1284 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
public  static StringAtom m1274 = new StringAtom("TabAction");
public  static StringAtom z11265 = new StringAtom("Styles");
public  static StringAtom z11257 = new StringAtom("SplitsCount");
public  static StringAtom m1252 = new StringAtom("Split");
public  static StringAtom m1244 = new StringAtom("Focus");
public  static StringAtom z11239 = new StringAtom("SelectedText");
public  static StringAtom m1234 = new StringAtom("SelectionStart");
/// <summary>
/// The selection style appears both as the bare name m1196 and as the dotted paths m1224 and m1210
/// for its color properties. The same pattern repeats further down for InactiveStyle and
/// HeadingStyle, and each path there is also a complete literal.
/// </summary>
public  static StringAtom m1224 = new StringAtom("SelectedStyle.ForeColor");
public  static StringAtom m1210 = new StringAtom("SelectedStyle.BackColor");
public  static StringAtom z11201 = new StringAtom("SelectionLength");
public  static StringAtom m1196 = new StringAtom("SelectedStyle");
/// <summary>
/// Scroll-bar values appear in two spellings. One is the full member path of a scroll-bar style
/// enum: Automatic here, Always at m1148 and None at z11131. The other is a dbg-prefixed name:
/// m1176, z11163, m1150, z11135 and m1112. The declarations link none of them to another, and with
/// five dbg-prefixed names against three enum paths they cannot pair one to one.
/// </summary>
public  static StringAtom z11189 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
public  static StringAtom m1176 = new StringAtom("dbgAutomatic");
public  static StringAtom z11163 = new StringAtom("dbgBoth");
public  static StringAtom m1150 = new StringAtom("dbgVertical");
public  static StringAtom m1148 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always");
public  static StringAtom z11135 = new StringAtom("dbgHorizontal");
public  static StringAtom z11133 = new StringAtom("VScrollBar");
public  static StringAtom z11131 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None");
public  static StringAtom z11129 = new StringAtom("Style");
public  static StringAtom z11127 = new StringAtom("HScrollBar");
public  static StringAtom m1112 = new StringAtom("dbgNone");
/// <summary>
/// m1102 and z11099 differ only in the case of one letter, Scrollbars against ScrollBars. Under the
/// ordinal, case-sensitive comparison that .NET string equality uses by default, the two texts are
/// unequal.
/// </summary>
public  static StringAtom m1102 = new StringAtom("Scrollbars");
public  static StringAtom z11099 = new StringAtom("ScrollBars");
public  static StringAtom m1090 = new StringAtom("RowTop");
/// <summary>
/// The tilde is part of the literal. The atom holds one unbroken string, and nothing in this class
/// splits it at the tilde.
/// </summary>
public  static StringAtom z11085 = new StringAtom("VB~TwipsToPixelsX");
public  static StringAtom z11075 = new StringAtom("RowHeight");
/// <summary>
/// Colors and line styles are stored as full dotted paths into platform color types and a
/// line-style enum, as text only. Nothing here evaluates them, so a misspelled path would still
/// compile, since the compiler sees only a string literal.
/// </summary>
public  static StringAtom z11065 = new StringAtom("System.Drawing.Color.LightGray");
public  static StringAtom z11053 = new StringAtom("dbgLightGrayLine");
public  static StringAtom z11051 = new StringAtom("System.Drawing.SystemColors.WindowText");
public  static StringAtom z11039 = new StringAtom("dbgUseForeColor");
public  static StringAtom z11037 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Inset");
public  static StringAtom z11025 = new StringAtom("dbgInset");
public  static StringAtom z11023 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Raised");
public  static StringAtom z11011 = new StringAtom("dbgRaised");
public  static StringAtom z11009 = new StringAtom("System.Drawing.Color.DarkGray");
public  static StringAtom z1997 = new StringAtom("dbgDarkGrayLine");
public  static StringAtom z1995 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Single");
public  static StringAtom z1993 = new StringAtom("System.Drawing.Color.Black");
public  static StringAtom z1981 = new StringAtom("dbgBlackLine");
public  static StringAtom z1979 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.None");
public  static StringAtom m966 = new StringAtom("dbgNoDividers");
/// <summary>
/// RowDivider.Style and RowDivider.Color keep the object and property names together in one
/// literal, like the other dotted style paths in the class.
/// </summary>
public  static StringAtom z1957 = new StringAtom("RowDivider.Style");
public  static StringAtom z1943 = new StringAtom("RowDivider.Color");
public  static StringAtom m934 = new StringAtom("RowContaining");
public  static StringAtom m928 = new StringAtom("RowBookmark");
public  static StringAtom z1909 = new StringAtom("Row");
public  static StringAtom m904 = new StringAtom("Refresh");
public  static StringAtom m900 = new StringAtom("RecordSelectors");
public  static StringAtom z1895 = new StringAtom("Rebind");
public  static StringAtom m876 = new StringAtom("PrintInfosCount");
public  static StringAtom m870 = new StringAtom("_PRIDALIN_TrueDBGrid");
public  static StringAtom z1869 = new StringAtom("PrintInfo");
public  static StringAtom m864 = new StringAtom("PostMsg");
public  static StringAtom z1859 = new StringAtom("OddRowStyle");
public  static StringAtom m854 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended");
public  static StringAtom z1851 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple");
public  static StringAtom m848 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.None");
public  static StringAtom m838 = new StringAtom("MultiSelect");
public  static StringAtom z1829 = new StringAtom("MultipleLines");
public  static StringAtom m824 = new StringAtom("MovePrevious");
public  static StringAtom z1819 = new StringAtom("MoveNext");
public  static StringAtom m814 = new StringAtom("MoveLast");
public  static StringAtom z1809 = new StringAtom("MoveFirst");
public  static StringAtom m804 = new StringAtom("MaxRows");
public  static StringAtom z1799 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder");
/// <summary>
/// IntegerAtom fields start here and are interleaved with the string atoms; reading down the class,
/// the values run 7, 6, 5, 4, 3. Nothing in the declarations ties an integer to the string beside
/// it, so only their order in the source places them together.
/// </summary>
public  static IntegerAtom z1797 = new IntegerAtom(7);
public  static StringAtom z1795 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
public  static IntegerAtom z1793 = new IntegerAtom(6);
public  static StringAtom z1791 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
public  static IntegerAtom z1789 = new IntegerAtom(5);
public  static StringAtom z1787 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
public  static IntegerAtom z1785 = new IntegerAtom(4);
public  static StringAtom z1783 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
public  static IntegerAtom z1781 = new IntegerAtom(3);
public  static StringAtom z1779 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
public  static StringAtom m776 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder");
public  static StringAtom z1773 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder");
public  static StringAtom z1763 = new StringAtom("MarqueeStyle");
public  static StringAtom m754 = new StringAtom("IsSelected");
public  static StringAtom m744 = new StringAtom("InactiveStyle.ForeColor");
public  static StringAtom m730 = new StringAtom("InactiveStyle.BackColor");
public  static StringAtom z1721 = new StringAtom("LeftCol");
public  static StringAtom m716 = new StringAtom("InactiveStyle");
public  static StringAtom z1699 = new StringAtom("hWndEditor");
public  static StringAtom m694 = new StringAtom("HighLightRowStyle");
/// <summary>
/// Holds 17, which falls outside the descending run of integers above it. Like the others, it is a
/// standalone value with no link in code to the atoms beside it.
/// </summary>
public  static IntegerAtom m690 = new IntegerAtom(17);
public  static StringAtom z1687 = new StringAtom("_PRIDALIN_TrueDBGrid.Split");
public  static StringAtom z1681 = new StringAtom("ColumnHeaders");
public  static StringAtom m674 = new StringAtom("currentSplit");
public  static StringAtom z1671 = new StringAtom("headline");
public  static StringAtom z1661 = new StringAtom("ColumnCaptionHeight");
public  static StringAtom z1659 = new StringAtom("Splits");
public  static StringAtom m650 = new StringAtom("HeadingStyle");
public  static StringAtom m640 = new StringAtom("HeadingStyle.ForeColor");
public  static StringAtom m610 = new StringAtom("HeadingStyle.Font");
public  static StringAtom m596 = new StringAtom("HeadingStyle.BackColor");
public  static StringAtom m582 = new StringAtom("Style.ForeColor");
public  static StringAtom z1573 = new StringAtom("FooterStyle");
public  static StringAtom m568 = new StringAtom("FootLines");
/// <summary>
/// Together with z1545, this holds the name of the OLE Automation font-dispatch interface and of
/// the stdole type library that defines it. Both are plain text, not type references.
/// </summary>
public  static StringAtom z1547 = new StringAtom("IFontDisp");
public  static StringAtom z1545 = new StringAtom("stdole");
public  static StringAtom z1539 = new StringAtom("name");
public  static StringAtom m536 = new StringAtom("Change");
public  static StringAtom m530 = new StringAtom("FontHelper");
public  static StringAtom z1519 = new StringAtom("FooterStyle.Font");
public  static StringAtom z1495 = new StringAtom("FetchRowStyles");
public  static StringAtom m480 = new StringAtom("FirstRow");
public  static StringAtom m472 = new StringAtom("ExtendRightColumn");
public  static StringAtom z1467 = new StringAtom("EvenRowStyle");
public  static StringAtom m462 = new StringAtom("EOF");
public  static StringAtom z1457 = new StringAtom("Enabled");
public  static StringAtom m440 = new StringAtom("EditorStyle");
public  static StringAtom m432 = new StringAtom("DirectionAfterEnter");
public  static StringAtom z1427 = new StringAtom("DestinationRow");
public  static StringAtom m422 = new StringAtom("Delete");
public  static StringAtom z1403 = new StringAtom("DataMode");
public  static StringAtom z1399 = new StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
public  static StringAtom z1393 = new StringAtom("DataChanged");
public  static StringAtom m388 = new StringAtom("DataBindings");
public  static StringAtom m378 = new StringAtom("EditActive");
public  static StringAtom z1369 = new StringAtom("ColumnsCount");
public  static StringAtom m362 = new StringAtom("Columns");
public  static StringAtom z1343 = new StringAtom("ColContaining");
public  static StringAtom z1339 = new StringAtom("Col");
public  static StringAtom m334 = new StringAtom("ClearFields");
public  static StringAtom m328 = new StringAtom("ClearSelCols");
public  static StringAtom z1323 = new StringAtom("CellTipsWidth");
public  static StringAtom m318 = new StringAtom("CellTipsDelay");
/// <summary>
/// The text includes a hyphen and an exclamation mark, so unlike most atoms here it is not a valid
/// C# identifier or .NET member name. It is stored exactly as written.
/// </summary>
public  static StringAtom m314 = new StringAtom("match-case!");
public  static StringAtom m310 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Floating");
/// <summary>
/// Holds 2, and m304 below holds 1. They sit among cell-tip enum paths, but as with the other
/// integers, the declarations give no link between a number and a name.
/// </summary>
public  static IntegerAtom m308 = new IntegerAtom(2);
public  static StringAtom m306 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Anchored");
public  static IntegerAtom m304 = new IntegerAtom(1);
public  static StringAtom m302 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips");
public  static StringAtom m290 = new StringAtom("CellTips");
public  static StringAtom z1281 = new StringAtom("Caption");
public  static StringAtom m276 = new StringAtom("CaptionStyle");
/// <summary>
/// The space in - 1 is only formatting: unary minus applied to the literal 1 gives the constant -1,
/// so the constructor receives -1. It is the only negative integer atom in the class.
/// </summary>
public  static IntegerAtom m272 = new IntegerAtom(- 1);
public  static StringAtom z1253 = new StringAtom("Bookmark");
public  static StringAtom m244 = new StringAtom("BOF");
public  static StringAtom m240 = new StringAtom("BackColor");
public  static StringAtom z1233 = new StringAtom("XArrayDB");
public  static StringAtom m218 = new StringAtom("XArrayCustom");
public  static StringAtom m214 = new StringAtom("DataSource");
public  static StringAtom z1209 = new StringAtom("Array");
public  static StringAtom z1191 = new StringAtom("RowCount");
public  static StringAtom z1179 = new StringAtom("BorderStyle");
public  static StringAtom m174 = new StringAtom("AlternatingRows");
public  static StringAtom m170 = new StringAtom("AllowUpdate");
public  static StringAtom m152 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
/// <summary>
/// Holds the integer 0, the counterpart of the StringAtom m1788 that holds the text 0. Both a
/// numeric and a textual zero therefore exist as ready-made atoms.
/// </summary>
public  static IntegerAtom z1147 = new IntegerAtom(0);
public  static StringAtom m136 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
public  static StringAtom m134 = new StringAtom("AllowRowSizing");
public  static StringAtom m124 = new StringAtom("AllowDelete");
public  static StringAtom m120 = new StringAtom("AllowColSelect");
public  static StringAtom z1115 = new StringAtom("AllowColMove");
public  static StringAtom m110 = new StringAtom("AllowArrows");
public  static StringAtom z1105 = new StringAtom("AllowAddNew");
public  static StringAtom m86 = new StringAtom("AddNewMode");
/// <summary>
/// These underscore-prefixed names, together with _VbControlExtender_Intrinsic at m46, are kept
/// exactly as written. The leading underscore is part of each string.
/// </summary>
public  static StringAtom z171 = new StringAtom("_WasPersistedAsPixels");
public  static StringAtom m66 = new StringAtom("_RowHeight");
public  static StringAtom z161 = new StringAtom("_PropDict");
public  static StringAtom m56 = new StringAtom("_LayoutType");
public  static StringAtom m48 = new StringAtom("TYPEMAPS");
public  static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
public  static StringAtom m44 = new StringAtom("INHERITANCE");
public  static StringAtom m42 = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
public  static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
public  static StringAtom m6 = new StringAtom("");
};
}
