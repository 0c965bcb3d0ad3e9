/*
 * Declares one shared set of S-expression atoms. Most are string atoms carrying Windows Forms
 * DataGridView type, enum-member, property and method names, along with grid, event-argument and
 * upper-case label names such as TYPEMAPS and INHERITANCE. There are also three integer atoms and
 * a block of Compound slots that start out null. Every member is public, static and not readonly,
 * so all code in the AppDomain reads, and may overwrite, the same objects, while an instance of
 * the class holds no data of its own. The initializers run once, in written order, before the
 * first static field is read, and nothing in the class ever assigns the Compound slots.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_Tuzmf_drarovel
{
	/// <summary>
	/// Runtime serialization covers instance fields only, and this class has none, so a serialized
	/// instance carries none of these atoms or Compound values. A deserialized instance sees
	/// whatever the static fields hold in the process that reads it.
	/// </summary>
	[Serializable]
	public  class xxxxx
	{
		/// <summary>
		/// The constructor does nothing, because every field is static and can be reached through
		/// the type name alone. Any number of instances can be created, and all of them share the
		/// one set of fields below.
		/// </summary>
		public xxxxx()
		{
		}
		/// <summary>
		/// Each Compound slot is declared with an explicit null and is never assigned inside this
		/// class. A reader that touches a slot before a caller has stored a Compound in it gets
		/// null, so code that uses a slot must either set it first or handle null. The slots are
		/// public and not readonly, so a single assignment replaces the value for every reader in
		/// the AppDomain. Declaration order among these slots has no effect, since each one starts
		/// as null whatever the order.
		/// </summary>
		public static Compound z12487 = null;
		public static Compound z12479 = null;
		public static Compound m2476 = null;
		public static Compound z12463 = null;
		public static Compound z12449 = null;
		public static Compound z12445 = null;
		public static Compound z12441 = null;
		public static Compound m2436 = null;
		public static Compound z12431 = null;
		public static Compound m2426 = null;
		public static Compound z12421 = null;
		public static Compound m2416 = null;
		public static Compound m2408 = null;
		public static Compound z12395 = null;
		public static Compound m2390 = null;
		public static Compound m2380 = null;
		public static Compound z12373 = null;
		public static Compound z12371 = null;
		public static Compound z12369 = null;
		public static Compound z12331 = null;
		public static Compound z12329 = null;
		public static Compound m2328 = null;
		public static Compound m2324 = null;
		public static Compound z12285 = null;
		public static Compound m2284 = null;
		public static Compound m2282 = null;
		public static Compound m2244 = null;
		public static Compound z12243 = null;
		public static Compound z12241 = null;
		public static Compound m2200 = null;
		public static Compound m2192 = null;
		public static Compound z12185 = null;
		public static Compound m2180 = null;
		public static Compound m2174 = null;
		public static Compound m2172 = null;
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
		public static Compound z145 = null;
		/// <summary>
		/// Reset
		/// </summary>
		public static StringAtom m2486  = new StringAtom("Reset");
		/// <summary>
		/// System.Windows.Forms.DataGridViewTriState.False
		/// </summary>
		public static StringAtom m2478  = new StringAtom("System.Windows.Forms.DataGridViewTriState.False");
		/// <summary>
		/// System.Windows.Forms.DataGridViewTriState.True
		/// </summary>
		public static StringAtom z12475 = new StringAtom("System.Windows.Forms.DataGridViewTriState.True");
		/// <summary>
		/// WrapMode
		/// </summary>
		public static StringAtom m2462 = new StringAtom("WrapMode");
		/// <summary>
		/// TransparentForegroundPicture
		/// </summary>
		public static StringAtom m2440 = new StringAtom("TransparentForegroundPicture");
		/// <summary>
		/// Parent
		/// </summary>
		public static StringAtom z12435 = new StringAtom("Parent");
		/// <summary>
		/// Name
		/// </summary>
		public static StringAtom m2430 = new StringAtom("Name");
		/// <summary>
		/// Locked
		/// </summary>
		public static StringAtom z12425 = new StringAtom("Locked");
		/// <summary>
		/// ForegroundPicturePosition
		/// </summary>
		public static StringAtom m2420 = new StringAtom("ForegroundPicturePosition");
		/// <summary>
		/// ForegroundPicture
		/// </summary>
		public static StringAtom z12415 = new StringAtom("ForegroundPicture");
		/// <summary>
		/// Font
		/// </summary>
		public static StringAtom z12407 = new StringAtom("Font");
		/// <summary>
		/// BackgroundPictureDrawMode
		/// </summary>
		public static StringAtom m2394 = new StringAtom("BackgroundPictureDrawMode");
		/// <summary>
		/// BackgroundPicture
		/// </summary>
		public static StringAtom z12389 = new StringAtom("BackgroundPicture");
		/// <summary>
		/// Alignment
		/// </summary>
		public static StringAtom z12379 = new StringAtom("Alignment");
		/// <summary>
		/// _PRIDALIN_TrueDBGrid
		/// </summary>
		public static StringAtom z12327 = new StringAtom("_PRIDALIN_TrueDBGrid");
		/// <summary>
		/// System.Windows.Forms.DataGridViewCellStyle
		/// </summary>
		public static StringAtom z12323 = new StringAtom("System.Windows.Forms.DataGridViewCellStyle");
		/// <summary>
		/// System.Windows.Forms.BorderStyle.FixedSingle
		/// </summary>
		public static StringAtom z12199 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		/// <summary>
		/// dbgTrack3D
		/// </summary>
		public static StringAtom z12191 = new StringAtom("dbgTrack3D");
		/// <summary>
		/// System.Windows.Forms.BorderStyle.None
		/// </summary>
		public static StringAtom m2184  = new StringAtom("System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// System.Windows.Forms.BorderStyle.Fixed3D
		/// </summary>
		public static StringAtom z12179 = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		/// <summary>
		/// System.Windows.Forms.BorderStyle
		/// </summary>
		public static StringAtom z12171 = new StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// nomap
		/// </summary>
		public static StringAtom z12129 = new StringAtom("nomap");
		/// <summary>
		/// System.Windows.Forms.ScrollBars.Both
		/// </summary>
		public static StringAtom z12087 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		/// <summary>
		/// System.Windows.Forms.ScrollBars.Vertical
		/// </summary>
		public static StringAtom m2082  = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		/// <summary>
		/// System.Windows.Forms.ScrollBars.Horizontal
		/// </summary>
		public static StringAtom z12077 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		/// <summary>
		/// System.Windows.Forms.ScrollBars.None
		/// </summary>
		public static StringAtom m2072  = new StringAtom("System.Windows.Forms.ScrollBars.None");
		/// <summary>
		/// System.Windows.Forms.ScrollBars
		/// </summary>
		public static StringAtom m2062  = new StringAtom("System.Windows.Forms.ScrollBars");
		/// <summary>
		/// DataField
		/// </summary>
		public static StringAtom z12023 = new StringAtom("DataField");
		/// <summary>
		/// DataGridViewDropDown
		/// </summary>
		public static StringAtom z12013 = new StringAtom("DataGridViewDropDown");
		/// <summary>
		/// FormattedValue
		/// </summary>
		public static StringAtom m1958  = new StringAtom("FormattedValue");
		/// <summary>
		/// ColumnName
		/// </summary>
		public static StringAtom m1942  = new StringAtom("ColumnName");
		/// <summary>
		/// RowCount
		/// </summary>
		public static StringAtom m1934  = new StringAtom("RowCount");
		/// <summary>
		/// ColumnIndex
		/// </summary>
		public static StringAtom m1914  = new StringAtom("ColumnIndex");
		/// <summary>
		/// System.Windows.Forms.DataGridViewRow
		/// </summary>
		public static StringAtom z11853 = new StringAtom("System.Windows.Forms.DataGridViewRow");
		/// <summary>
		/// VerticalAlignment
		/// </summary>
		public static StringAtom m1814  = new StringAtom("VerticalAlignment");
		/// <summary>
		/// Value
		/// </summary>
		public static StringAtom z11775 = new StringAtom("Value");
		/// <summary>
		/// Key
		/// </summary>
		public static StringAtom m1770  = new StringAtom("Key");
		/// <summary>
		/// DisplayValue
		/// </summary>
		public static StringAtom m1760  = new StringAtom("DisplayValue");
		/// <summary>
		/// Validate
		/// </summary>
		public static StringAtom z11719 = new StringAtom("Validate");
		/// <summary>
		/// .Translate
		/// </summary>
		public static StringAtom m1714  = new StringAtom(".Translate");
		/// <summary>
		/// Translate
		/// </summary>
		public static StringAtom z11697 = new StringAtom("Translate");
		/// <summary>
		/// Clear
		/// </summary>
		public static StringAtom m1638  = new StringAtom("Clear");
		/// <summary>
		/// Add
		/// </summary>
		public static StringAtom z11629 = new StringAtom("Add");
		/// <summary>
		/// ValueCollection
		/// </summary>
		public static StringAtom m1598  = new StringAtom("ValueCollection");
		/// <summary>
		/// RemoveAt
		/// </summary>
		public static StringAtom z11557 = new StringAtom("RemoveAt");
		/// <summary>
		/// Insert
		/// </summary>
		public static StringAtom z11551 = new StringAtom("Insert");
		/// <summary>
		/// TrueDbGrid.Columns.Add
		/// </summary>
		public static StringAtom m1542  = new StringAtom("TrueDbGrid.Columns.Add");
		/// <summary>
		/// DataGridViewExtendedColumn
		/// </summary>
		public static StringAtom z11539 = new StringAtom("DataGridViewExtendedColumn");
		/// <summary>
		/// newColumn
		/// </summary>
		public static StringAtom m1536  = new StringAtom("newColumn");
		/// <summary>
		/// Count
		/// </summary>
		public static StringAtom m1518  = new StringAtom("Count");
		/// <summary>
		/// Item
		/// </summary>
		public static StringAtom z11473 = new StringAtom("Item");
		/// <summary>
		/// DEFAULTPROPERTIES
		/// </summary>
		public static StringAtom m1472  = new StringAtom("DEFAULTPROPERTIES");
		/// <summary>
		/// System.Windows.Forms.DataGridViewColumnCollection
		/// </summary>
		public static StringAtom m1466  = new StringAtom("System.Windows.Forms.DataGridViewColumnCollection");
		/// <summary>
		/// UnboundGetRelativeBookmarkEventArgs
		/// </summary>
		public static StringAtom z11381 = new StringAtom("UnboundGetRelativeBookmarkEventArgs");
		/// <summary>
		/// OnAddNewEventArgs
		/// </summary>
		public static StringAtom m1232  = new StringAtom("OnAddNewEventArgs");
		/// <summary>
		/// ClassicWriteEventArgs
		/// </summary>
		public static StringAtom z1963  = new StringAtom("ClassicWriteEventArgs");
		/// <summary>
		/// ClassicReadEventArgs
		/// </summary>
		public static StringAtom m950   = new StringAtom("ClassicReadEventArgs");
		/// <summary>
		/// ClassicDeleteEventArgs
		/// </summary>
		public static StringAtom z1937  = new StringAtom("ClassicDeleteEventArgs");
		/// <summary>
		/// ClassicAddEventArgs
		/// </summary>
		public static StringAtom m924   = new StringAtom("ClassicAddEventArgs");
		/// <summary>
		/// BeforeUpdateEventArgs
		/// </summary>
		public static StringAtom z1893  = new StringAtom("BeforeUpdateEventArgs");
		/// <summary>
		/// DataGridViewCellValueCancelEventArgs
		/// </summary>
		public static StringAtom z1849  = new StringAtom("DataGridViewCellValueCancelEventArgs");
		/// <summary>
		/// AfterUpdateEventArgs
		/// </summary>
		public static StringAtom m826   = new StringAtom("AfterUpdateEventArgs");
		/// <summary>
		/// PointAt
		/// </summary>
		public static StringAtom m768   = new StringAtom("PointAt");
		/// <summary>
		/// UpdateCurrentRow
		/// </summary>
		public static StringAtom z1763  = new StringAtom("UpdateCurrentRow");
		/// <summary>
		/// Focus
		/// </summary>
		public static StringAtom m758   = new StringAtom("Focus");
		/// <summary>
		/// VB~TwipsToPixelsY
		/// </summary>
		public static StringAtom z1753  = new StringAtom("VB~TwipsToPixelsY");
		/// <summary>
		/// RowContaining
		/// </summary>
		public static StringAtom z1751  = new StringAtom("RowContaining");
		/// <summary>
		/// RowBookmark
		/// </summary>
		public static StringAtom z1735  = new StringAtom("RowBookmark");
		/// <summary>
		/// ReOpen
		/// </summary>
		public static StringAtom m716   = new StringAtom("ReOpen");
		/// <summary>
		/// RefreshRow
		/// </summary>
		public static StringAtom z1691  = new StringAtom("RefreshRow");
		/// <summary>
		/// RefreshCurrentRow
		/// </summary>
		public static StringAtom z1679  = new StringAtom("RefreshCurrentRow");
		/// <summary>
		/// Refresh
		/// </summary>
		public static StringAtom z1657  = new StringAtom("Refresh");
		/// <summary>
		/// RefetchRow
		/// </summary>
		public static StringAtom m648   = new StringAtom("RefetchRow");
		/// <summary>
		/// RefetchCurrentRow
		/// </summary>
		public static StringAtom z1635  = new StringAtom("RefetchCurrentRow");
		/// <summary>
		/// ReBind
		/// </summary>
		public static StringAtom z1613  = new StringAtom("ReBind");
		/// <summary>
		/// MovePrevious
		/// </summary>
		public static StringAtom m608   = new StringAtom("MovePrevious");
		/// <summary>
		/// MoveNext
		/// </summary>
		public static StringAtom z1603  = new StringAtom("MoveNext");
		/// <summary>
		/// MoveLast
		/// </summary>
		public static StringAtom m598   = new StringAtom("MoveLast");
		/// <summary>
		/// MoveFirst
		/// </summary>
		public static StringAtom z1593  = new StringAtom("MoveFirst");
		/// <summary>
		/// MarqueeStyle
		/// </summary>
		public static StringAtom m588   = new StringAtom("MarqueeStyle");
		/// <summary>
		/// GetBookmark
		/// </summary>
		public static StringAtom z1583  = new StringAtom("GetBookmark");
		/// <summary>
		/// ExportToFile
		/// </summary>
		public static StringAtom z1577  = new StringAtom("ExportToFile");
		/// <summary>
		/// DeleteCurrentRow
		/// </summary>
		public static StringAtom z1567  = new StringAtom("DeleteCurrentRow");
		/// <summary>
		/// Close
		/// </summary>
		public static StringAtom z1551  = new StringAtom("Close");
		/// <summary>
		/// ClearFields
		/// </summary>
		public static StringAtom m526   = new StringAtom("ClearFields");
		/// <summary>
		/// Layouts
		/// </summary>
		public static StringAtom z1521  = new StringAtom("Layouts");
		/// <summary>
		/// PrintInfo
		/// </summary>
		public static StringAtom m516   = new StringAtom("PrintInfo");
		/// <summary>
		/// PrintInfos
		/// </summary>
		public static StringAtom z1511  = new StringAtom("PrintInfos");
		/// <summary>
		/// Visible
		/// </summary>
		public static StringAtom m506   = new StringAtom("Visible");
		/// <summary>
		/// CurrentCell.Value
		/// </summary>
		public static StringAtom z1501  = new StringAtom("CurrentCell.Value");
		/// <summary>
		/// TabIndex
		/// </summary>
		public static StringAtom m496   = new StringAtom("TabIndex");
		/// <summary>
		/// Styles
		/// </summary>
		public static StringAtom z1491  = new StringAtom("Styles");
		/// <summary>
		/// Splits
		/// </summary>
		public static StringAtom m486   = new StringAtom("Splits");
		/// <summary>
		/// SelText
		/// </summary>
		public static StringAtom z1475  = new StringAtom("SelText");
		/// <summary>
		/// SelStart
		/// </summary>
		public static StringAtom z1459  = new StringAtom("SelStart");
		/// <summary>
		/// SelLength
		/// </summary>
		public static StringAtom z1443  = new StringAtom("SelLength");
		/// <summary>
		/// ForeColor
		/// </summary>
		public static StringAtom m414   = new StringAtom("ForeColor");
		/// <summary>
		/// BackColor
		/// </summary>
		public static StringAtom m400   = new StringAtom("BackColor");
		/// <summary>
		/// Style
		/// </summary>
		public static StringAtom m398   = new StringAtom("Style");
		/// <summary>
		/// Holds the 64-bit value 1, as the L suffix makes the literal a long. Unlike the string
		/// atoms around it, it has no summary comment. It is created once during type
		/// initialization and shared by every reader, like the other atoms.
		/// </summary>
		public static IntegerAtom z1397 = new IntegerAtom(1L);
		/// <summary>
		/// SelectedCells
		/// </summary>
		public static StringAtom z1395  = new StringAtom("SelectedCells");
		/// <summary>
		/// SelBookmarks
		/// </summary>
		public static StringAtom m386   = new StringAtom("SelBookmarks");
		/// <summary>
		/// ScrollBars
		/// </summary>
		public static StringAtom z1381  = new StringAtom("ScrollBars");
		/// <summary>
		/// RowSubDividerColor
		/// </summary>
		public static StringAtom m376   = new StringAtom("RowSubDividerColor");
		/// <summary>
		/// RowDividerColor
		/// </summary>
		public static StringAtom z1371  = new StringAtom("RowDividerColor");
		/// <summary>
		/// DeadAreaBackColor
		/// </summary>
		public static StringAtom m366   = new StringAtom("DeadAreaBackColor");
		/// <summary>
		/// DataBindings
		/// </summary>
		public static StringAtom z1361  = new StringAtom("DataBindings");
		/// <summary>
		/// VB~TwipsToPixelsX
		/// </summary>
		public static StringAtom m356   = new StringAtom("VB~TwipsToPixelsX");
		/// <summary>
		/// RecordSelectors
		/// </summary>
		public static StringAtom m342   = new StringAtom("RecordSelectors");
		/// <summary>
		/// Rows
		/// </summary>
		public static StringAtom z1337  = new StringAtom("Rows");
		/// <summary>
		/// CurrentRow.Index
		/// </summary>
		public static StringAtom m330   = new StringAtom("CurrentRow.Index");
		/// <summary>
		/// FindForm
		/// </summary>
		public static StringAtom m320   = new StringAtom("FindForm");
		/// <summary>
		/// Index
		/// </summary>
		public static StringAtom m310   = new StringAtom("Index");
		/// <summary>
		/// match-case!
		/// </summary>
		public static StringAtom m306   = new StringAtom("match-case!");
		/// <summary>
		/// A second shared integer atom, holding the long value 0. Because the field is not
		/// readonly, code that assigns a new IntegerAtom here changes what every later reader of
		/// this field sees. Other IntegerAtom objects built elsewhere with the same value are
		/// separate instances.
		/// </summary>
		public static IntegerAtom z1299 = new IntegerAtom(0L);
		/// <summary>
		/// RowTemplate.Height
		/// </summary>
		public static StringAtom m286   = new StringAtom("RowTemplate.Height");
		/// <summary>
		/// ColumnHeadersHeight
		/// </summary>
		public static StringAtom m284   = new StringAtom("ColumnHeadersHeight");
		/// <summary>
		/// The third integer atom, holding the long value 4 and declared between two groups of
		/// column-header style names. Like the others, it is built once when the type initializes
		/// and is shared, not copied, by each caller that reads the field.
		/// </summary>
		public static IntegerAtom m276  = new IntegerAtom(4L);
		/// <summary>
		/// ColumnHeadersDefaultCellStyle.ForeColor
		/// </summary>
		public static StringAtom m264   = new StringAtom("ColumnHeadersDefaultCellStyle.ForeColor");
		/// <summary>
		/// ColumnHeadersDefaultCellStyle.Font
		/// </summary>
		public static StringAtom z1249  = new StringAtom("ColumnHeadersDefaultCellStyle.Font");
		/// <summary>
		/// EnableHeadersVisualStyles
		/// </summary>
		public static StringAtom z1239  = new StringAtom("EnableHeadersVisualStyles");
		/// <summary>
		/// ColumnHeadersDefaultCellStyle.BackColor
		/// </summary>
		public static StringAtom z1229  = new StringAtom("ColumnHeadersDefaultCellStyle.BackColor");
		/// <summary>
		/// DefaultCellStyle.ForeColor
		/// </summary>
		public static StringAtom m220   = new StringAtom("DefaultCellStyle.ForeColor");
		/// <summary>
		/// Enabled
		/// </summary>
		public static StringAtom z1215  = new StringAtom("Enabled");
		/// <summary>
		/// _PRIDALIN_TrueDBGrid.TDBGrid
		/// </summary>
		public static StringAtom z1211  = new StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
		/// <summary>
		/// ColumnHeadersVisible
		/// </summary>
		public static StringAtom z1205  = new StringAtom("ColumnHeadersVisible");
		/// <summary>
		/// Columns
		/// </summary>
		public static StringAtom m200   = new StringAtom("Columns");
		/// <summary>
		/// Cells
		/// </summary>
		public static StringAtom z1193  = new StringAtom("Cells");
		/// <summary>
		/// CurrentCell
		/// </summary>
		public static StringAtom m190   = new StringAtom("CurrentCell");
		/// <summary>
		/// CurrentRow
		/// </summary>
		public static StringAtom m188   = new StringAtom("CurrentRow");
		/// <summary>
		/// CurrentCell.ColumnIndex
		/// </summary>
		public static StringAtom z1175  = new StringAtom("CurrentCell.ColumnIndex");
		/// <summary>
		/// ColumnHeadersDefaultCellStyle
		/// </summary>
		public static StringAtom m166   = new StringAtom("ColumnHeadersDefaultCellStyle");
		/// <summary>
		/// Bookmark
		/// </summary>
		public static StringAtom z1161  = new StringAtom("Bookmark");
		/// <summary>
		/// DefaultCellStyle.BackColor
		/// </summary>
		public static StringAtom z1155  = new StringAtom("DefaultCellStyle.BackColor");
		/// <summary>
		/// XArrayDBObject.XArrayDB
		/// </summary>
		public static StringAtom z1147  = new StringAtom("XArrayDBObject.XArrayDB");
		/// <summary>
		/// XArrayObject.XArray
		/// </summary>
		public static StringAtom m146   = new StringAtom("XArrayObject.XArray");
		/// <summary>
		/// System.Windows.Forms.BindingSource
		/// </summary>
		public static StringAtom z1137  = new StringAtom("System.Windows.Forms.BindingSource");
		/// <summary>
		/// bindingSource
		/// </summary>
		public static StringAtom m136   = new StringAtom("bindingSource");
		/// <summary>
		/// XArrayCustom
		/// </summary>
		public static StringAtom z1121  = new StringAtom("XArrayCustom");
		/// <summary>
		/// DataSource
		/// </summary>
		public static StringAtom z1117  = new StringAtom("DataSource");
		/// <summary>
		/// Array
		/// </summary>
		public static StringAtom z1109  = new StringAtom("Array");
		/// <summary>
		/// RowsCount
		/// </summary>
		public static StringAtom m96    = new StringAtom("RowsCount");
		/// <summary>
		/// ReadOnly
		/// </summary>
		public static StringAtom m92    = new StringAtom("ReadOnly");
		/// <summary>
		/// AllowUserToResizeRows
		/// </summary>
		public static StringAtom m88    = new StringAtom("AllowUserToResizeRows");
		/// <summary>
		/// AllowRowSelection
		/// </summary>
		public static StringAtom m84    = new StringAtom("AllowRowSelection");
		/// <summary>
		/// AllowUserToDeleteRows
		/// </summary>
		public static StringAtom m80    = new StringAtom("AllowUserToDeleteRows");
		/// <summary>
		/// AllowUserToOrderColumns
		/// </summary>
		public static StringAtom z175   = new StringAtom("AllowUserToOrderColumns");
		/// <summary>
		/// AllowUserToAddRows
		/// </summary>
		public static StringAtom m70    = new StringAtom("AllowUserToAddRows");
		/// <summary>
		/// AlternatingRows
		/// </summary>
		public static StringAtom z165   = new StringAtom("AlternatingRows");
		/// <summary>
		/// BorderStyle
		/// </summary>
		public static StringAtom z157   = new StringAtom("BorderStyle");
		/// <summary>
		/// TYPEMAPS
		/// </summary>
		public static StringAtom m50    = new StringAtom("TYPEMAPS");
		/// <summary>
		/// _VbControlExtender_Intrinsic
		/// </summary>
		public static StringAtom m48    = new StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// INHERITANCE
		/// </summary>
		public static StringAtom m46    = new StringAtom("INHERITANCE");
		/// <summary>
		/// DataGridViewTrueDB
		/// </summary>
		public static StringAtom m44    = new StringAtom("DataGridViewTrueDB");
		/// <summary>
		/// ACTIVEXTOINTRINSIC
		/// </summary>
		public static StringAtom z141   = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// The last atom initialized, since static initializers run in textual order. It is the
		/// only string atom here without a summary comment, and like every other field it is a
		/// single shared instance that any code can replace by assignment.
		/// </summary>
		public static StringAtom m6     = new StringAtom("");
	}
}
