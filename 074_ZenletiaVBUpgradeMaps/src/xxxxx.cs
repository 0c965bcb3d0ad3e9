/*
 * Holds shared s-expression atoms for the Zenletia.Kablok runtime. Their texts name members of the
 * MSFlexGridLib.MSFlexGrid control, Windows Forms DataGridView properties and enum values, grid
 * settings names and the integers 0 to 9, next to a block of Compound fields. The class has no
 * methods. Static field initializers build the string and integer atoms when the type initializes.
 * Each Compound field has no initializer, so it reads null until some code assigns it. Every field
 * is public, static and writable, so all readers share one reference per field, and an assignment
 * is seen by every reader in the process.
 */
namespace Zenletia.VBUpgrade.Maps {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// Serializable affects instance state only, and the class declares only static fields, so a
    /// serialized instance carries none of these atoms or compounds. After deserialization, code
    /// still reads them from the static fields of the running process.
    /// </summary>
    [Serializable()]
    public class xxxxx {
        /// <summary>
        /// Every field from here down to z143 is a Compound with no initializer, so each one reads
        /// null until it is assigned. Code that reads one first must cope with null. Because none
        /// is readonly, a later assignment replaces the value for every reader at once.
        /// </summary>
        public static Compound z12229;
        public static Compound z12225;
        public static Compound z12209;
        public static Compound z12207;
        public static Compound z12205;
        public static Compound z12203;
        public static Compound m2168;
        public static Compound z12163;
        public static Compound m2158;
        public static Compound z12153;
        public static Compound m2148;
        public static Compound z12143;
        public static Compound m2138;
        public static Compound z12133;
        public static Compound z12115;
        public static Compound m2106;
        public static Compound z12101;
        public static Compound m2092;
        public static Compound z12087;
        public static Compound m2082;
        public static Compound z12077;
        public static Compound m2058;
        public static Compound m2040;
        public static Compound m2020;
        public static Compound z12015;
        public static Compound m2010;
        public static Compound m1998;
        public static Compound z11981;
        public static Compound m1976;
        public static Compound z11971;
        public static Compound m1932;
        public static Compound m1882;
        public static Compound z11875;
        public static Compound z11873;
        public static Compound m1864;
        public static Compound m1862;
        public static Compound z11859;
        public static Compound z11835;
        public static Compound z11817;
        public static Compound z11815;
        public static Compound m1800;
        public static Compound m1798;
        public static Compound z11797;
        public static Compound m1780;
        public static Compound m1778;
        public static Compound z11763;
        public static Compound m1746;
        public static Compound z11745;
        public static Compound z11727;
        public static Compound m1716;
        public static Compound m1714;
        public static Compound m1700;
        public static Compound m1640;
        public static Compound m1634;
        public static Compound z11631;
        public static Compound z11629;
        public static Compound m1608;
        public static Compound m1604;
        public static Compound m1602;
        public static Compound m1600;
        public static Compound m1598;
        public static Compound z11587;
        public static Compound m1578;
        public static Compound m1570;
        public static Compound z11565;
        public static Compound m1550;
        public static Compound m1532;
        public static Compound z11523;
        public static Compound m1518;
        public static Compound m1512;
        public static Compound z11507;
        public static Compound m1502;
        public static Compound z11497;
        public static Compound m1492;
        public static Compound z11487;
        public static Compound m1482;
        public static Compound z11477;
        public static Compound z11471;
        public static Compound m1466;
        public static Compound z11461;
        public static Compound m1422;
        public static Compound z11417;
        public static Compound m1396;
        public static Compound m1372;
        public static Compound z11367;
        public static Compound z11325;
        public static Compound m1320;
        public static Compound z11315;
        public static Compound m1310;
        public static Compound m1300;
        public static Compound z11295;
        public static Compound m1290;
        public static Compound z11285;
        public static Compound m1280;
        public static Compound z11275;
        public static Compound m1270;
        public static Compound z11265;
        public static Compound m1260;
        public static Compound z11255;
        public static Compound m1250;
        public static Compound m1224;
        public static Compound m1192;
        public static Compound m1170;
        public static Compound m1168;
        public static Compound m1164;
        public static Compound z11161;
        public static Compound m1158;
        public static Compound z11155;
        public static Compound m1152;
        public static Compound z11149;
        public static Compound m1146;
        public static Compound m1144;
        public static Compound m1142;
        public static Compound m1140;
        public static Compound m1130;
        public static Compound z11095;
        public static Compound z11087;
        public static Compound m1070;
        public static Compound m1060;
        public static Compound z1979;
        public static Compound z1809;
        public static Compound m806;
        public static Compound m802;
        public static Compound m798;
        public static Compound m794;
        public static Compound z1793;
        public static Compound z1791;
        public static Compound z1789;
        public static Compound z1787;
        public static Compound z1785;
        public static Compound z1783;
        public static Compound z1781;
        public static Compound z1779;
        public static Compound z1777;
        public static Compound z1775;
        public static Compound m762;
        public static Compound z1753;
        public static Compound z1747;
        public static Compound z1745;
        public static Compound z1743;
        public static Compound m704;
        public static Compound z1699;
        public static Compound m692;
        public static Compound m690;
        public static Compound z1649;
        public static Compound m610;
        public static Compound z1605;
        public static Compound m600;
        public static Compound z1595;
        public static Compound m590;
        public static Compound z1585;
        public static Compound m580;
        public static Compound z1575;
        public static Compound m570;
        public static Compound z1565;
        public static Compound z1559;
        public static Compound z1557;
        public static Compound z1555;
        public static Compound m516;
        public static Compound z1511;
        public static Compound m506;
        public static Compound z1501;
        public static Compound m496;
        public static Compound z1489;
        public static Compound m480;
        public static Compound z1475;
        public static Compound m470;
        public static Compound z1463;
        public static Compound z1461;
        public static Compound m420;
        public static Compound z1415;
        public static Compound m410;
        public static Compound m404;
        public static Compound m402;
        public static Compound m400;
        public static Compound z1361;
        public static Compound m356;
        public static Compound z1351;
        public static Compound m346;
        public static Compound m340;
        public static Compound m338;
        public static Compound m336;
        public static Compound z1297;
        public static Compound m292;
        public static Compound z1287;
        public static Compound m280;
        public static Compound m278;
        public static Compound z1237;
        public static Compound m232;
        public static Compound z1227;
        public static Compound m222;
        public static Compound m216;
        public static Compound m214;
        public static Compound m212;
        public static Compound z1173;
        public static Compound m168;
        public static Compound z1163;
        public static Compound m156;
        public static Compound m154;
        public static Compound z1113;
        public static Compound z1109;
        public static Compound z1103;
        public static Compound z1101;
        public static Compound z199;
        public static Compound z161;
        public static Compound m56;
        public static Compound m50;
        public static Compound z147;
        public static Compound z143;
        /// <summary>
        /// From here on, the fields are atoms built once during type initialization, in textual
        /// order. Each is a static reference, so every user of m2228, for example, shares the same
        /// StringAtom object. These first six name Windows Forms column types, the AddRange method,
        /// and the SortMode property with its NotSortable value.
        /// </summary>
        public static StringAtom m2228 = new StringAtom("System.Windows.Forms.DataGridViewColumn");
        public static StringAtom m2224 = new StringAtom("AddRange");
        /// <summary>
        /// The tilde in ~DummyColumn is part of the stored text. The same holds for the VB~ atoms
        /// further down, because StringAtom receives the whole literal.
        /// </summary>
        public static StringAtom m2208 = new StringAtom("~DummyColumn");
        public static StringAtom m2206 = new StringAtom("System.Windows.Forms.DataGridViewColumnSortMode.NotSortable");
        public static StringAtom m2204 = new StringAtom("SortMode");
        public static StringAtom m2202 = new StringAtom("System.Windows.Forms.DataGridViewTextBoxColumn");
        /// <summary>
        /// Leading underscores are kept in the text, so _ExtentX and _Version differ from any plain
        /// ExtentX or Version. The plain Version has its own atom, m2142.
        /// </summary>
        public static StringAtom z12197 = new StringAtom("_Column");
        public static StringAtom z12167 = new StringAtom("_Version");
        public static StringAtom m2162 = new StringAtom("_ExtentY");
        public static StringAtom z12157 = new StringAtom("_ExtentX");
        public static StringAtom m2152 = new StringAtom("ShowWhatsThis");
        public static StringAtom z12147 = new StringAtom("WhatsThisHelp");
        /// <summary>
        /// These atoms hold bare member names with no type qualifier. They mix properties such as
        /// PictureType, FillStyle and MouseIcon with methods such as RemoveItem, Refresh, Clear and
        /// AddItem.
        /// </summary>
        public static StringAtom m2142 = new StringAtom("Version");
        public static StringAtom z12137 = new StringAtom("PictureType");
        public static StringAtom m2132 = new StringAtom("OLEDrag");
        public static StringAtom z12127 = new StringAtom("Object");
        public static StringAtom m2114 = new StringAtom("Cursor");
        public static StringAtom z12105 = new StringAtom("MouseIcon");
        public static StringAtom m2100 = new StringAtom("HelpContextID");
        public static StringAtom m2096 = new StringAtom("FormatString");
        public static StringAtom z12091 = new StringAtom("FillStyle");
        public static StringAtom m2086 = new StringAtom("DragIcon");
        public static StringAtom z12081 = new StringAtom("RowPosition");
        /// <summary>
        /// Set_ColPosition keeps its capital S and underscore, unlike the lower-case set_RowData
        /// and get_RowData atoms below. The texts differ, so each spelling is its own atom.
        /// </summary>
        public static StringAtom m2076 = new StringAtom("Set_ColPosition");
        /// <summary>
        /// RowPos and ColPos are stored as atoms separate from RowPosition and Set_ColPosition
        /// above, so the short and long forms exist side by side.
        /// </summary>
        public static StringAtom z12047 = new StringAtom("RowPos");
        public static StringAtom z12027 = new StringAtom("ColPos");
        public static StringAtom z12019 = new StringAtom("FontWidth");
        public static StringAtom m2014 = new StringAtom("CellFontWidth");
        public static StringAtom z12009 = new StringAtom("Focus");
        public static StringAtom z11997 = new StringAtom("RemoveItem");
        public static StringAtom m1980 = new StringAtom("Refresh");
        public static StringAtom z11975 = new StringAtom("Clear");
        public static StringAtom m1970 = new StringAtom("AddItem");
        /// <summary>
        /// System.Convert.ToString is held fully qualified, while ToString, Value and
        /// FormattedValue are bare names. Value and FormattedValue are names of DataGridViewCell
        /// properties in Windows Forms.
        /// </summary>
        public static StringAtom z11931 = new StringAtom("System.Convert.ToString");
        public static StringAtom z11881 = new StringAtom("Value");
        public static StringAtom m1874 = new StringAtom("ToString");
        public static StringAtom m1872 = new StringAtom("FormattedValue");
        /// <summary>
        /// FlexComparer is a plain name with no namespace, unlike the qualified Windows Forms type
        /// names elsewhere in this class. It sits beside the Sort method name.
        /// </summary>
        public static StringAtom z11861 = new StringAtom("FlexComparer");
        public static StringAtom m1858 = new StringAtom("Sort");
        public static StringAtom m1834 = new StringAtom("Displayed");
        /// <summary>
        /// The VB~ atoms sit beside SetRowHeight, SetColumnWidth, Height and Width. A twip is
        /// 1/1440 inch, so at 96 pixels per inch 1440 twips give 96 pixels, which is 15 twips per
        /// pixel. The Y axis has both directions, TwipsToPixels and PixelsToTwips, but X has only
        /// TwipsToPixels.
        /// </summary>
        public static StringAtom m1816 = new StringAtom("VB~TwipsToPixelsY");
        public static StringAtom m1814 = new StringAtom("SetRowHeight");
        public static StringAtom z11799 = new StringAtom("Height");
        public static StringAtom m1796 = new StringAtom("VB~PixelsToTwipsY");
        public static StringAtom z11779 = new StringAtom("VB~TwipsToPixelsX");
        public static StringAtom z11777 = new StringAtom("SetColumnWidth");
        public static StringAtom m1762 = new StringAtom("Width");
        public static StringAtom m1744 = new StringAtom("Columns");
        /// <summary>
        /// Both DataGridViewTriState values, True and False, appear next to
        /// DefaultCellStyle.WrapMode. The enum's third member, NotSet, has no atom here.
        /// </summary>
        public static StringAtom m1726 = new StringAtom("System.Windows.Forms.DataGridViewTriState.False");
        public static StringAtom z11715 = new StringAtom("System.Windows.Forms.DataGridViewTriState.True");
        public static StringAtom z11713 = new StringAtom("DefaultCellStyle.WrapMode");
        public static StringAtom m1704 = new StringAtom("Visible");
        public static StringAtom z11699 = new StringAtom("FirstDisplayedScrollingRowIndex");
        /// <summary>
        /// TextStyle and TextStyleFixed are separate atoms. The Fixed suffix recurs in
        /// ForeColorFixed, BackColorFixed, GridColorFixed and GridLinesFixed. Of those, only
        /// ForeColor and GridColor also have a plain atom nearby.
        /// </summary>
        public static StringAtom z11685 = new StringAtom("TextStyleFixed");
        public static StringAtom z11659 = new StringAtom("TextStyle");
        public static StringAtom m1644 = new StringAtom("TabStop");
        public static StringAtom z11639 = new StringAtom("TabIndex");
        /// <summary>
        /// ERROR SELECTION MODE is an ordinary string atom containing spaces, stored among property
        /// names. It is plain data and raises nothing by itself.
        /// </summary>
        public static StringAtom z11633 = new StringAtom("ERROR SELECTION MODE");
        public static StringAtom m1586 = new StringAtom("ScrollBars");
        public static StringAtom z11577 = new StringAtom("RowSel");
        public static StringAtom z11569 = new StringAtom("RowHeightMin");
        /// <summary>
        /// set_RowData and get_RowData have the lower-case accessor-method form that .NET gives a
        /// property's setter and getter. As texts they differ from a bare RowData.
        /// </summary>
        public static StringAtom m1564 = new StringAtom("set_RowData");
        public static StringAtom z11549 = new StringAtom("get_RowData");
        public static StringAtom z11531 = new StringAtom("CurrentRowIndex");
        public static StringAtom z11527 = new StringAtom("Redraw");
        /// <summary>
        /// Six atoms begin with a dot: .Picture, .MergeRow, .MergeCol, .MergeCells, .DragMode and
        /// .CellTextStyle. They keep that dot as their first character, so .DragMode and a bare
        /// DragMode are different texts.
        /// </summary>
        public static StringAtom m1522 = new StringAtom(".Picture");
        public static StringAtom z11517 = new StringAtom("FindForm");
        public static StringAtom z11511 = new StringAtom("Name");
        public static StringAtom m1506 = new StringAtom("MouseRow");
        public static StringAtom z11501 = new StringAtom("MouseCol");
        public static StringAtom m1496 = new StringAtom(".MergeRow");
        public static StringAtom z11491 = new StringAtom(".MergeCol");
        public static StringAtom m1486 = new StringAtom(".MergeCells");
        public static StringAtom z11481 = new StringAtom("FirstDisplayedScrollingColumnIndex");
        /// <summary>
        /// Handle.ToInt32 is a two-part member path stored as one string, like
        /// DefaultCellStyle.WrapMode. The inner dot is not split into separate atoms.
        /// </summary>
        public static StringAtom m1476 = new StringAtom("Handle.ToInt32");
        public static StringAtom m1470 = new StringAtom("HighLight");
        public static StringAtom z11465 = new StringAtom("GridLineWidth");
        public static StringAtom m1460 = new StringAtom("GridLineSettings");
        public static StringAtom z11429 = new StringAtom("GridLinesFixed");
        public static StringAtom z11421 = new StringAtom("CellBorderStyle");
        public static StringAtom m1416 = new StringAtom("GridColorFixed");
        public static StringAtom m1412 = new StringAtom("GridColor");
        /// <summary>
        /// DefaultCellStyle.SelectionForeColor, and further down
        /// DefaultCellStyle.SelectionBackColor and DefaultCellStyle.BackColor, keep the
        /// DefaultCellStyle prefix inside the text. Each names a property reached through a
        /// DataGridView's default cell style.
        /// </summary>
        public static StringAtom m1408 = new StringAtom("DefaultCellStyle.SelectionForeColor");
        public static StringAtom m1404 = new StringAtom("ForeColorFixed");
        public static StringAtom m1400 = new StringAtom("ForeColor");
        public static StringAtom z11395 = new StringAtom("FocusRect");
        public static StringAtom z11385 = new StringAtom("Enabled");
        public static StringAtom z11381 = new StringAtom(".DragMode");
        /// <summary>
        /// MSFlexGridLib.MSFlexGrid is the qualified control name. The library name MSFlexGridLib
        /// has its own atom, z11167, so the library and the full class name are available apart.
        /// </summary>
        public static StringAtom z11377 = new StringAtom("MSFlexGridLib.MSFlexGrid");
        public static StringAtom z11371 = new StringAtom("DataBindings");
        public static StringAtom m1366 = new StringAtom("ColSel");
        public static StringAtom m1324 = new StringAtom("Parent");
        public static StringAtom z11319 = new StringAtom("CurrentColumnIndex");
        public static StringAtom m1314 = new StringAtom("Clip");
        /// <summary>
        /// From CellTextStyle down to CellBackColor, the atoms name per-cell properties for text
        /// style, picture, position, size, font and colour. CellFontWidth sits apart, higher up at
        /// m2014.
        /// </summary>
        public static StringAtom z11309 = new StringAtom(".CellTextStyle");
        public static StringAtom m1304 = new StringAtom("CellPictureAlignment");
        public static StringAtom z11299 = new StringAtom("CellPicture");
        public static StringAtom m1294 = new StringAtom("CellWidth");
        public static StringAtom z11289 = new StringAtom("CellTop");
        public static StringAtom m1284 = new StringAtom("CellLeft");
        public static StringAtom z11279 = new StringAtom("CellHeight");
        public static StringAtom m1274 = new StringAtom("CellFontUnderline");
        public static StringAtom z11269 = new StringAtom("CellFontStrikeOut");
        public static StringAtom m1264 = new StringAtom("CellFontSize");
        public static StringAtom z11259 = new StringAtom("CellFontName");
        public static StringAtom m1254 = new StringAtom("CellFontItalic");
        public static StringAtom z11249 = new StringAtom("CellFontBold");
        public static StringAtom z11245 = new StringAtom("CellForeColor");
        public static StringAtom z11241 = new StringAtom("CellBackColor");
        public static StringAtom z11223 = new StringAtom("ColData");
        public static StringAtom z11191 = new StringAtom("ColAlignment");
        public static StringAtom z11169 = new StringAtom("AlignmentSettings");
        public static StringAtom z11167 = new StringAtom("MSFlexGridLib");
        /// <summary>
        /// The IntegerAtoms hold 0 through 9, one atom per value, spread across the class: 0 is
        /// z11003, 1 is z1803, 2 is z1799, 3 is z11043, 4 is z11147, 5 is m1150, 6 is z11153, 7 is
        /// m1156, 8 is z11159 and 9 is m1162. Each is built from a long literal, so z1799, for
        /// example, wraps 2L.
        /// </summary>
        public static IntegerAtom m1162 = new IntegerAtom(9L);
        public static IntegerAtom z11159 = new IntegerAtom(8L);
        public static IntegerAtom m1156 = new IntegerAtom(7L);
        public static IntegerAtom z11153 = new IntegerAtom(6L);
        public static IntegerAtom m1150 = new IntegerAtom(5L);
        public static IntegerAtom z11147 = new IntegerAtom(4L);
        public static StringAtom z11129 = new StringAtom("CellAlignment");
        public static StringAtom m1120 = new StringAtom("CausesValidation");
        public static StringAtom z11113 = new StringAtom("DefaultCellStyle.SelectionBackColor");
        public static StringAtom z11109 = new StringAtom("BackColorFixed");
        public static StringAtom z11105 = new StringAtom("BackgroundColor");
        public static StringAtom z11101 = new StringAtom("DefaultCellStyle.BackColor");
        /// <summary>
        /// flex3D and flexFlat keep the lower-case flex prefix. The BorderStyle atom just after
        /// them is a bare name, distinct from the qualified System.Windows.Forms.BorderStyle atom
        /// m42.
        /// </summary>
        public static StringAtom m1088 = new StringAtom("flex3D");
        public static StringAtom m1080 = new StringAtom("flexFlat");
        public static StringAtom z11069 = new StringAtom("BorderStyle");
        /// <summary>
        /// match-case! and Apply are held as plain text, like the member names. The exclamation
        /// mark is part of the stored value.
        /// </summary>
        public static StringAtom z11061 = new StringAtom("match-case!");
        public static StringAtom z11059 = new StringAtom("Apply");
        /// <summary>
        /// The four flexResize names, None, Columns, Rows and Both, are declared interleaved with
        /// the IntegerAtoms for 3 and 0. Declaration order creates no link between these fields.
        /// </summary>
        public static StringAtom m1044 = new StringAtom("flexResizeBoth");
        public static IntegerAtom z11043 = new IntegerAtom(3L);
        public static StringAtom z11031 = new StringAtom("flexResizeRows");
        public static StringAtom z11019 = new StringAtom("flexResizeColumns");
        public static StringAtom m1004 = new StringAtom("flexResizeNone");
        public static IntegerAtom z11003 = new IntegerAtom(0L);
        public static StringAtom z1991 = new StringAtom("GetCurrent");
        public static StringAtom m978 = new StringAtom("GridResizeSettings");
        public static StringAtom m974 = new StringAtom("DataMember");
        public static StringAtom m970 = new StringAtom("AllowBigSelection");
        /// <summary>
        /// Row and column names appear in several spellings: FixedRows beside Rows and RowsCount,
        /// FixedCols beside FixedColumns, and Cols beside ColumnsCount. Every spelling is a
        /// separate atom.
        /// </summary>
        public static StringAtom m808 = new StringAtom("FixedRows");
        public static StringAtom z1807 = new StringAtom("Rows");
        public static StringAtom z1805 = new StringAtom("RowsCount");
        public static StringAtom m804 = new StringAtom("FixedCols");
        public static IntegerAtom z1803 = new IntegerAtom(1L);
        public static StringAtom z1801 = new StringAtom("FixedColumns");
        public static StringAtom m800 = new StringAtom("Cols");
        public static IntegerAtom z1799 = new IntegerAtom(2L);
        public static StringAtom z1797 = new StringAtom("ColumnsCount");
        /// <summary>
        /// SelectionMode through ColumnHeadersHeightSizeMode name DataGridView behaviour
        /// properties. m776 holds the fully qualified DisableResizing value of
        /// DataGridViewColumnHeadersHeightSizeMode, stored just above its property name.
        /// </summary>
        public static StringAtom m792 = new StringAtom("SelectionMode");
        public static StringAtom m790 = new StringAtom("StandardTab");
        public static StringAtom m788 = new StringAtom("ReadOnly");
        public static StringAtom m786 = new StringAtom("AllowUserToResizeRows");
        public static StringAtom m784 = new StringAtom("AllowUserToResizeColumns");
        public static StringAtom m782 = new StringAtom("AllowUserToDeleteRows");
        public static StringAtom m780 = new StringAtom("AllowUserToAddRows");
        public static StringAtom m778 = new StringAtom("ShowCellToolTips");
        public static StringAtom m776 = new StringAtom("System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing");
        public static StringAtom m774 = new StringAtom("ColumnHeadersHeightSizeMode");
        /// <summary>
        /// DataGridViewFlex, Nugets and mscorlib are plain names. mscorlib is the name of the core
        /// .NET Framework assembly.
        /// </summary>
        public static StringAtom z1761 = new StringAtom("DataGridViewFlex");
        public static StringAtom m756 = new StringAtom("Nugets");
        public static StringAtom m752 = new StringAtom("mscorlib");
        public static StringAtom m742 = new StringAtom("System.Windows.Forms.Cursor");
        /// <summary>
        /// FillSingle and FillRepeat sit beside FillStyleSettings. That name follows the same
        /// Settings suffix as SortSettings, HighLightSettings, FocusRectSettings,
        /// AlignmentSettings, GridResizeSettings and GridLineSettings.
        /// </summary>
        public static StringAtom z1703 = new StringAtom("FillSingle");
        public static StringAtom m698 = new StringAtom("FillRepeat");
        public static StringAtom z1689 = new StringAtom("FillStyleSettings");
        public static StringAtom m648 = new StringAtom("mapped");
        /// <summary>
        /// Ten DataGridViewContentAlignment values are stored, each fully qualified: NotSet plus
        /// the nine Top, Middle and Bottom combinations with Left, Center and Right. The enum type
        /// name itself is at m554.
        /// </summary>
        public static StringAtom z1609 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.NotSet");
        public static StringAtom m604 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomRight");
        public static StringAtom z1599 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleRight");
        public static StringAtom m594 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopRight");
        public static StringAtom z1589 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomCenter");
        public static StringAtom m584 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter");
        public static StringAtom z1579 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopCenter");
        public static StringAtom m574 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomLeft");
        public static StringAtom z1569 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft");
        public static StringAtom m564 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopLeft");
        public static StringAtom m554 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment");
        /// <summary>
        /// The sort names come in ascending and descending pairs for String, StringNoCase, Numeric
        /// and Generic, plus SortNone. Only the Numeric pair also has flex-prefixed atoms, m494 and
        /// z1487.
        /// </summary>
        public static StringAtom z1515 = new StringAtom("SortStringDescending");
        public static StringAtom m510 = new StringAtom("SortStringAscending");
        public static StringAtom z1505 = new StringAtom("SortStringNoCaseDescending");
        public static StringAtom m500 = new StringAtom("SortStringNoCaseAscending");
        public static StringAtom z1495 = new StringAtom("SortNumericDescending");
        public static StringAtom m494 = new StringAtom("flexSortNumericDescending");
        public static StringAtom m488 = new StringAtom("SortNumericAscending");
        public static StringAtom z1487 = new StringAtom("flexSortNumericAscending");
        public static StringAtom z1479 = new StringAtom("SortGenericDescending");
        public static StringAtom m474 = new StringAtom("SortGenericAscending");
        public static StringAtom z1469 = new StringAtom("SortNone");
        public static StringAtom m460 = new StringAtom("SortSettings");
        /// <summary>
        /// Three DataGridViewSelectionMode values are kept: CellSelect, FullRowSelect and
        /// FullColumnSelect, with the enum type name at z1399. The enum's header-select modes have
        /// no atom here.
        /// </summary>
        public static StringAtom z1419 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect");
        public static StringAtom m414 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect");
        public static StringAtom z1409 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.CellSelect");
        public static StringAtom z1399 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode");
        /// <summary>
        /// All four System.Windows.Forms.ScrollBars values are present, None, Horizontal, Vertical
        /// and Both, with the enum type name z1335 after them.
        /// </summary>
        public static StringAtom m360 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
        public static StringAtom z1355 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
        public static StringAtom m350 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
        public static StringAtom z1345 = new StringAtom("System.Windows.Forms.ScrollBars.None");
        public static StringAtom z1335 = new StringAtom("System.Windows.Forms.ScrollBars");
        /// <summary>
        /// HighlightNever, HighlightAlways and HighlightWithFocus spell Highlight with a lower-case
        /// l. The HighLightSettings atom below uses a capital L, as does the HighLight atom m1470,
        /// so matching these texts depends on case.
        /// </summary>
        public static StringAtom m296 = new StringAtom("HighlightWithFocus");
        public static StringAtom z1291 = new StringAtom("HighlightAlways");
        public static StringAtom m286 = new StringAtom("HighlightNever");
        public static StringAtom z1277 = new StringAtom("HighLightSettings");
        /// <summary>
        /// Four DataGridViewCellBorderStyle values are held, None, Single, Sunken and Raised, with
        /// the type name z1211. Other members of that enum, such as SingleHorizontal, have no atom.
        /// </summary>
        public static StringAtom m236 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Raised");
        public static StringAtom z1231 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Sunken");
        public static StringAtom m226 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Single");
        public static StringAtom z1221 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.None");
        public static StringAtom z1211 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle");
        /// <summary>
        /// FocusNone, FocusLight and FocusHeavy are grouped just above FocusRectSettings. The
        /// property name FocusRect is a separate atom, z11395.
        /// </summary>
        public static StringAtom m172 = new StringAtom("FocusHeavy");
        public static StringAtom z1167 = new StringAtom("FocusLight");
        public static StringAtom m162 = new StringAtom("FocusNone");
        public static StringAtom z1153 = new StringAtom("FocusRectSettings");
        /// <summary>
        /// All three System.Windows.Forms.BorderStyle values, None, Fixed3D and FixedSingle, are
        /// held here. The enum type name is m42, a few lines below among the upper-case atoms.
        /// </summary>
        public static StringAtom m108 = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static StringAtom m60 = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom z155 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are upper-case words stored as ordinary
        /// StringAtoms. They are interleaved with _VbControlExtender_Intrinsic and the BorderStyle
        /// type name, and their case is part of each text.
        /// </summary>
        public static StringAtom m48 = new StringAtom("TYPEMAPS");
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m44 = new StringAtom("INHERITANCE");
        public static StringAtom m42 = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
