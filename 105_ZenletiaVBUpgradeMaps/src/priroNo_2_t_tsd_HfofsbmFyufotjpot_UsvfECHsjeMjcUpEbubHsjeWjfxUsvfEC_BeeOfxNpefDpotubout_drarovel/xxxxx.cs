/*
 * Holds a shared set of parser values: Compound slots that start out null, and StringAtom and
 * IntegerAtom constants built from fixed literals. The literals are member, type and
 * event-argument names written as plain text, such as grid properties and methods,
 * System.Windows.Forms.ScrollBars values, dotted member paths, and a few all-capital markers. No
 * methods here read, combine or change these values, so the only behaviour is field setup when the
 * type is initialized. Every field is public, static and writable, so all code in the application
 * domain sees and shares the same instances.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_BeeOfxNpefDpotubout_drarovel {
    /// <summary>
    /// The attribute marks the type as serializable, but .NET serialization covers instance state
    /// only. This class declares no instance fields, so a serialized instance carries none of the
    /// static values below.
    /// </summary>
    [System.Serializable()]
        public class xxxxx {
            /// <summary>
            /// The instance constructor is empty and not needed to set up any field. The runtime
            /// fills the static fields itself the first time the type is initialized, whether or
            /// not an instance is ever created.
            /// </summary>
            public xxxxx() { }
            /// <summary>
            /// Each Compound field starts as null, and nothing in this class assigns one later.
            /// Because they are public, static and not readonly, any code can store a value, and
            /// every other reader then sees that same stored object. Reading a slot before anything
            /// is stored returns null.
            /// </summary>
            public static Compound z12133 = null;
            public static Compound m2132 = null;
            public static Compound m2130 = null;
            public static Compound m2088 = null;
            public static Compound z12083 = null;
            public static Compound m2078 = null;
            public static Compound z12073 = null;
            public static Compound z12067 = null;
            public static Compound z12065 = null;
            public static Compound z12063 = null;
            public static Compound m2024 = null;
            public static Compound m2016 = null;
            public static Compound m2014 = null;
            public static Compound z11973 = null;
            public static Compound z11959 = null;
            public static Compound z11943 = null;
            public static Compound z11935 = null;
            public static Compound z11915 = null;
            public static Compound z11895 = null;
            public static Compound m1894 = null;
            public static Compound m1858 = null;
            public static Compound m1856 = null;
            public static Compound m1854 = null;
            public static Compound z11815 = null;
            public static Compound m1776 = null;
            public static Compound z11771 = null;
            public static Compound z11763 = null;
            public static Compound z11761 = null;
            public static Compound m1720 = null;
            public static Compound z11715 = null;
            public static Compound m1698 = null;
            public static Compound m1696 = null;
            public static Compound m1658 = null;
            public static Compound m1654 = null;
            public static Compound z11639 = null;
            public static Compound m1630 = null;
            public static Compound z11601 = null;
            public static Compound z11599 = null;
            public static Compound m1558 = null;
            public static Compound m1552 = null;
            public static Compound m1540 = null;
            public static Compound m1474 = null;
            public static Compound z11471 = null;
            public static Compound z11469 = null;
            public static Compound z11467 = null;
            public static Compound m1382 = null;
            public static Compound z11233 = null;
            /// <summary>
            /// The m and z prefixes are interleaved in declaration order. Since each of these
            /// initializers is just null, the order in which they run does not change any result.
            /// </summary>
            public static Compound m964 = null;
            public static Compound z1951 = null;
            public static Compound m938 = null;
            public static Compound z1925 = null;
            public static Compound m894 = null;
            public static Compound m850 = null;
            public static Compound z1827 = null;
            public static Compound z1769 = null;
            public static Compound m764 = null;
            public static Compound z1759 = null;
            public static Compound m754 = null;
            public static Compound m752 = null;
            public static Compound m736 = null;
            public static Compound z1717 = null;
            public static Compound m680 = null;
            public static Compound m658 = null;
            public static Compound m636 = null;
            public static Compound m614 = null;
            public static Compound z1609 = null;
            public static Compound m604 = null;
            public static Compound z1599 = null;
            public static Compound m594 = null;
            public static Compound z1589 = null;
            public static Compound m584 = null;
            public static Compound z1579 = null;
            public static Compound m568 = null;
            public static Compound m552 = null;
            public static Compound z1527 = null;
            public static Compound m522 = null;
            public static Compound z1517 = null;
            public static Compound m512 = null;
            public static Compound z1507 = null;
            public static Compound m502 = null;
            public static Compound z1497 = null;
            public static Compound m492 = null;
            public static Compound z1487 = null;
            public static Compound m476 = null;
            public static Compound m460 = null;
            public static Compound m444 = null;
            public static Compound z1415 = null;
            public static Compound z1401 = null;
            public static Compound z1399 = null;
            public static Compound m396 = null;
            public static Compound z1387 = null;
            public static Compound m382 = null;
            public static Compound z1377 = null;
            public static Compound m372 = null;
            public static Compound z1367 = null;
            public static Compound m362 = null;
            public static Compound z1357 = null;
            public static Compound z1343 = null;
            public static Compound m338 = null;
            public static Compound z1331 = null;
            public static Compound z1321 = null;
            public static Compound z1311 = null;
            public static Compound z1287 = null;
            public static Compound z1285 = null;
            public static Compound z1265 = null;
            public static Compound m250 = null;
            public static Compound m240 = null;
            public static Compound m230 = null;
            public static Compound z1221 = null;
            public static Compound m216 = null;
            public static Compound m206 = null;
            public static Compound z1201 = null;
            public static Compound m194 = null;
            public static Compound z1191 = null;
            public static Compound z1189 = null;
            public static Compound m176 = null;
            public static Compound z1167 = null;
            public static Compound m162 = null;
            public static Compound m156 = null;
            public static Compound m138 = null;
            public static Compound m122 = null;
            public static Compound m118 = null;
            public static Compound z1115 = null;
            public static Compound z197 = null;
            public static Compound z171 = null;
            public static Compound m66 = null;
            public static Compound m58 = null;
            public static Compound z149 = null;
            /// <summary>
            /// This is the last of the null Compound slots. Every field from the next line on gets
            /// an object when the type is initialized, so those fields are never null unless some
            /// code overwrites them.
            /// </summary>
            public static Compound z145 = null;
            /// <summary>
            /// C# runs these field initializers once, in textual order, during type initialization,
            /// so each atom is a single shared object for the whole domain. The fields are not
            /// readonly, so storing a new atom into one replaces it for every later reader. This
            /// first atom holds the text nomap.
            /// </summary>
            public static StringAtom z12129 = new StringAtom("nomap");
            /// <summary>
            /// The four ScrollBars enum members are spelled out with their full
            /// System.Windows.Forms namespace path. They are separate atoms from the bare enum type
            /// name kept a few lines below and from the short ScrollBars property name further
            /// down.
            /// </summary>
            public static StringAtom z12087 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
            public static StringAtom m2082 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
            public static StringAtom z12077 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
            public static StringAtom m2072 = new StringAtom("System.Windows.Forms.ScrollBars.None");
            /// <summary>
            /// This atom holds only the enum type name with no member part, so its text is a prefix
            /// of each of the four member atoms above it. Those remain distinct objects with their
            /// own text.
            /// </summary>
            public static StringAtom m2062 = new StringAtom("System.Windows.Forms.ScrollBars");
            public static StringAtom z12023 = new StringAtom("DataField");
            public static StringAtom z12013 = new StringAtom("DataGridViewDropDown");
            public static StringAtom m1958 = new StringAtom("FormattedValue");
            public static StringAtom m1942 = new StringAtom("ColumnName");
            public static StringAtom m1934 = new StringAtom("RowCount");
            public static StringAtom m1914 = new StringAtom("ColumnIndex");
            /// <summary>
            /// This row type is stored fully qualified, unlike most neighbouring names such as
            /// DataGridViewDropDown or Value, which are bare identifiers. Nothing in this class
            /// converts between the qualified and bare spellings.
            /// </summary>
            public static StringAtom z11853 = new StringAtom("System.Windows.Forms.DataGridViewRow");
            public static StringAtom m1814 = new StringAtom("VerticalAlignment");
            public static StringAtom z11775 = new StringAtom("Value");
            public static StringAtom m1770 = new StringAtom("Key");
            public static StringAtom m1760 = new StringAtom("DisplayValue");
            public static StringAtom z11719 = new StringAtom("Validate");
            /// <summary>
            /// Two atoms differ only by a leading dot: one holds .Translate and the next holds
            /// Translate. They are separate objects with different text, so code that compares
            /// their text will not treat them as equal.
            /// </summary>
            public static StringAtom m1714 = new StringAtom(".Translate");
            public static StringAtom z11697 = new StringAtom("Translate");
            public static StringAtom m1638 = new StringAtom("Clear");
            public static StringAtom z11629 = new StringAtom("Add");
            public static StringAtom m1598 = new StringAtom("ValueCollection");
            public static StringAtom z11557 = new StringAtom("RemoveAt");
            public static StringAtom z11551 = new StringAtom("Insert");
            /// <summary>
            /// This is a dotted path kept whole as one string. Its casing, TrueDbGrid, is not the
            /// same as the TrueDBGrid spelling held in z1211 further down, so a case-sensitive
            /// comparison tells the two texts apart.
            /// </summary>
            public static StringAtom m1542 = new StringAtom("TrueDbGrid.Columns.Add");
            public static StringAtom z11539 = new StringAtom("DataGridViewExtendedColumn");
            public static StringAtom m1536 = new StringAtom("newColumn");
            public static StringAtom m1518 = new StringAtom("Count");
            public static StringAtom z11473 = new StringAtom("Item");
            /// <summary>
            /// This is one of several all-capital texts in this class, along with TYPEMAPS,
            /// INHERITANCE and ACTIVEXTOINTRINSIC near the end. They are kept as ordinary
            /// StringAtom values with nothing in this class setting them apart from the other
            /// names.
            /// </summary>
            public static StringAtom m1472 = new StringAtom("DEFAULTPROPERTIES");
            public static StringAtom m1466 = new StringAtom("System.Windows.Forms.DataGridViewColumnCollection");
            /// <summary>
            /// From here the atoms hold event-argument type names as bare text, for example
            /// ClassicReadEventArgs and BeforeUpdateEventArgs. None of them carry a namespace
            /// prefix, unlike the System.Windows.Forms names kept elsewhere in this class.
            /// </summary>
            public static StringAtom z11381 = new StringAtom("UnboundGetRelativeBookmarkEventArgs");
            public static StringAtom m1232 = new StringAtom("OnAddNewEventArgs");
            public static StringAtom z1963 = new StringAtom("ClassicWriteEventArgs");
            public static StringAtom m950 = new StringAtom("ClassicReadEventArgs");
            public static StringAtom z1937 = new StringAtom("ClassicDeleteEventArgs");
            public static StringAtom m924 = new StringAtom("ClassicAddEventArgs");
            public static StringAtom z1893 = new StringAtom("BeforeUpdateEventArgs");
            public static StringAtom z1849 = new StringAtom("DataGridViewCellValueCancelEventArgs");
            public static StringAtom m826 = new StringAtom("AfterUpdateEventArgs");
            /// <summary>
            /// A run of method-style names follows, such as Focus, MoveFirst, MoveNext, Refresh and
            /// ReBind. Each is held only as text, and nothing in this class ties them to callable
            /// code.
            /// </summary>
            public static StringAtom m768 = new StringAtom("PointAt");
            public static StringAtom z1763 = new StringAtom("UpdateCurrentRow");
            public static StringAtom m758 = new StringAtom("Focus");
            public static StringAtom z1753 = new StringAtom("VB~TwipsToPixelsY");
            /// <summary>
            /// The VB~ prefix with a tilde is kept as part of the literal, exactly as it appears.
            /// Its companion holding VB~TwipsToPixelsX appears further down, as m356.
            /// </summary>
            public static StringAtom z1751 = new StringAtom("RowContaining");
            public static StringAtom z1735 = new StringAtom("RowBookmark");
            public static StringAtom m716 = new StringAtom("ReOpen");
            public static StringAtom z1691 = new StringAtom("RefreshRow");
            public static StringAtom z1679 = new StringAtom("RefreshCurrentRow");
            public static StringAtom z1657 = new StringAtom("Refresh");
            public static StringAtom m648 = new StringAtom("RefetchRow");
            public static StringAtom z1635 = new StringAtom("RefetchCurrentRow");
            public static StringAtom z1613 = new StringAtom("ReBind");
            public static StringAtom m608 = new StringAtom("MovePrevious");
            public static StringAtom z1603 = new StringAtom("MoveNext");
            public static StringAtom m598 = new StringAtom("MoveLast");
            public static StringAtom z1593 = new StringAtom("MoveFirst");
            public static StringAtom m588 = new StringAtom("MarqueeStyle");
            public static StringAtom z1583 = new StringAtom("GetBookmark");
            public static StringAtom z1577 = new StringAtom("ExportToFile");
            public static StringAtom z1567 = new StringAtom("DeleteCurrentRow");
            public static StringAtom z1551 = new StringAtom("Close");
            public static StringAtom m526 = new StringAtom("ClearFields");
            public static StringAtom z1521 = new StringAtom("Layouts");
            public static StringAtom m516 = new StringAtom("PrintInfo");
            public static StringAtom z1511 = new StringAtom("PrintInfos");
            public static StringAtom m506 = new StringAtom("Visible");
            /// <summary>
            /// This dotted member path is held whole in one atom. Other paths such as
            /// CurrentRow.Index, RowTemplate.Height and CurrentCell.ColumnIndex are stored the same
            /// way, and nothing here splits them into their parts.
            /// </summary>
            public static StringAtom z1501 = new StringAtom("CurrentCell.Value");
            public static StringAtom m496 = new StringAtom("TabIndex");
            public static StringAtom z1491 = new StringAtom("Styles");
            public static StringAtom m486 = new StringAtom("Splits");
            public static StringAtom z1475 = new StringAtom("SelText");
            public static StringAtom z1459 = new StringAtom("SelStart");
            public static StringAtom z1443 = new StringAtom("SelLength");
            public static StringAtom m414 = new StringAtom("ForeColor");
            public static StringAtom m400 = new StringAtom("BackColor");
            public static StringAtom m398 = new StringAtom("Style");
            /// <summary>
            /// This is an integer atom, not a string atom. The L suffix passes the literal as a
            /// long, so the value is held as the number 1 rather than as the text "1".
            /// </summary>
            public static IntegerAtom z1397 = new IntegerAtom(1L);
            public static StringAtom z1395 = new StringAtom("SelectedCells");
            public static StringAtom m386 = new StringAtom("SelBookmarks");
            public static StringAtom z1381 = new StringAtom("ScrollBars");
            public static StringAtom m376 = new StringAtom("RowSubDividerColor");
            public static StringAtom z1371 = new StringAtom("RowDividerColor");
            public static StringAtom m366 = new StringAtom("DeadAreaBackColor");
            public static StringAtom z1361 = new StringAtom("DataBindings");
            public static StringAtom m356 = new StringAtom("VB~TwipsToPixelsX");
            public static StringAtom m342 = new StringAtom("RecordSelectors");
            public static StringAtom z1337 = new StringAtom("Rows");
            public static StringAtom m330 = new StringAtom("CurrentRow.Index");
            public static StringAtom m320 = new StringAtom("FindForm");
            public static StringAtom m310 = new StringAtom("Index");
            /// <summary>
            /// The exclamation mark is part of the literal text, stored exactly as written.
            /// </summary>
            public static StringAtom m306 = new StringAtom("match-case!");
            /// <summary>
            /// As with the earlier integer atom, the L suffix makes this argument a long. The atom
            /// holds the number 0 as an integer value.
            /// </summary>
            public static IntegerAtom z1299 = new IntegerAtom(0L);
            public static StringAtom m286 = new StringAtom("RowTemplate.Height");
            public static StringAtom m284 = new StringAtom("ColumnHeadersHeight");
            /// <summary>
            /// This integer atom holds 4, again passed as a long through the L suffix. It sits
            /// between the column header text atoms, but nothing in this class links it to them.
            /// </summary>
            public static IntegerAtom m276 = new IntegerAtom(4L);
            /// <summary>
            /// The header style paths run two and three segments deep, for example
            /// ColumnHeadersDefaultCellStyle.Font. Each one is stored as a single string, in the
            /// same way as the shorter DefaultCellStyle.ForeColor and DefaultCellStyle.BackColor
            /// paths.
            /// </summary>
            public static StringAtom m264 = new StringAtom("ColumnHeadersDefaultCellStyle.ForeColor");
            public static StringAtom z1249 = new StringAtom("ColumnHeadersDefaultCellStyle.Font");
            public static StringAtom z1239 = new StringAtom("EnableHeadersVisualStyles");
            public static StringAtom z1229 = new StringAtom("ColumnHeadersDefaultCellStyle.BackColor");
            public static StringAtom m220 = new StringAtom("DefaultCellStyle.ForeColor");
            public static StringAtom z1215 = new StringAtom("Enabled");
            /// <summary>
            /// The leading underscore and the dot are kept verbatim as part of this literal.
            /// </summary>
            public static StringAtom z1211 = new StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
            public static StringAtom z1205 = new StringAtom("ColumnHeadersVisible");
            public static StringAtom m200 = new StringAtom("Columns");
            public static StringAtom z1193 = new StringAtom("Cells");
            public static StringAtom m190 = new StringAtom("CurrentCell");
            public static StringAtom m188 = new StringAtom("CurrentRow");
            public static StringAtom z1175 = new StringAtom("CurrentCell.ColumnIndex");
            /// <summary>
            /// The bare style object name ColumnHeadersDefaultCellStyle also exists on its own
            /// here, separate from the longer dotted paths that start with it. A text match against
            /// this atom equals only that exact name, not those paths.
            /// </summary>
            public static StringAtom m166 = new StringAtom("ColumnHeadersDefaultCellStyle");
            public static StringAtom z1161 = new StringAtom("Bookmark");
            public static StringAtom z1155 = new StringAtom("DefaultCellStyle.BackColor");
            /// <summary>
            /// This dotted text and the one on the next line share a similar pattern but are
            /// different strings. Each is a separate atom.
            /// </summary>
            public static StringAtom z1147 = new StringAtom("XArrayDBObject.XArrayDB");
            public static StringAtom m146 = new StringAtom("XArrayObject.XArray");
            public static StringAtom z1137 = new StringAtom("System.Windows.Forms.BindingSource");
            public static StringAtom m136 = new StringAtom("bindingSource");
            public static StringAtom z1121 = new StringAtom("XArrayCustom");
            public static StringAtom z1117 = new StringAtom("DataSource");
            public static StringAtom z1109 = new StringAtom("Array");
            /// <summary>
            /// RowsCount here and RowCount in m1934 differ by one letter and are stored as separate
            /// texts. Code that picks between them must use the exact spelling.
            /// </summary>
            public static StringAtom m96 = new StringAtom("RowsCount");
            public static StringAtom m92 = new StringAtom("ReadOnly");
            public static StringAtom m88 = new StringAtom("AllowUserToResizeRows");
            public static StringAtom m84 = new StringAtom("AllowRowSelection");
            public static StringAtom m80 = new StringAtom("AllowUserToDeleteRows");
            public static StringAtom z175 = new StringAtom("AllowUserToOrderColumns");
            public static StringAtom m70 = new StringAtom("AllowUserToAddRows");
            public static StringAtom z165 = new StringAtom("AlternatingRows");
            public static StringAtom z157 = new StringAtom("BorderStyle");
            /// <summary>
            /// Together with INHERITANCE and ACTIVEXTOINTRINSIC close by, this is an all-capital
            /// text stored in the same way as DEFAULTPROPERTIES higher up.
            /// </summary>
            public static StringAtom m50 = new StringAtom("TYPEMAPS");
            /// <summary>
            /// The leading underscore is part of this literal, stored exactly as written.
            /// </summary>
            public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");
            public static StringAtom m46 = new StringAtom("INHERITANCE");
            public static StringAtom m44 = new StringAtom("DataGridViewTrueDB");
            public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
            public static StringAtom m6 = new StringAtom("");
        }
}
