/*
 * Holds a fixed set of shared values of the parser's Compound, StringAtom and IntegerAtom types as
 * public static fields of one class, with no methods of its own. Every Compound field starts as
 * null, while each atom field is built once from a literal when the type is initialized. After
 * that, every reader of a field gets the same instance. The string literals are member, type and
 * event-argument names for grid controls and for Windows Forms types such as
 * DataGridViewColumnCollection and BindingSource, plus a few upper-case keys. No field is
 * readonly, so storing into any of them changes the value that every later reader sees.
 */
using System;
using System.Collections . Generic;
using System . Collections ;
using Zenletia . VBUpgrade . Maps ;
using Zenletia . Kablok . Runtime . parser ;
using Zenletia . Kablok . Runtime . parser . sexpressions ;
using Zenletia . Kablok . Runtime . parser . sexpressions . atoms ;
using Zenletia . Kablok . Runtime . parser . sexpressions . compounds ;
using System . Text ;

namespace Zenletia . VBUpgrade . Maps .
priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_WbmvfJufnt_drarovel
{
  /// <summary>
  /// Serializable lets an instance go through runtime serialization, but the class declares only
  /// static fields, which that serialization does not write, so a serialized instance carries none
  /// of the values below.
  /// </summary>
  [ Serializable ]
  public class xxxxx
  {
    /// <summary>
    /// Each Compound field from here to z145 is declared with an explicit null, and the class never
    /// assigns one. Each therefore holds null until a value is stored into it, and dereferencing
    /// one before that throws NullReferenceException.
    /// </summary>
    public static Compound m1720 = null ;
    public static Compound z11715 = null ;
    public static Compound m1698 = null ;
    public static Compound m1696 = null ;
    public static Compound m1658 = null ;
    public static Compound m1654 = null ;
    public static Compound z11639 = null ;
    public static Compound m1630 = null ;
    public static Compound z11601 = null ;
    public static Compound z11599 = null ;
    public static Compound m1558 = null ;
    public static Compound m1552 = null ;
    public static Compound m1540 = null ;
    public static Compound m1474 = null ;
    public static Compound z11471 = null ;
    public static Compound z11469 = null ;
    public static Compound z11467 = null ;
    public static Compound m1382 = null ;
    public static Compound z11233 = null ;
    public static Compound m964 = null ;
    public static Compound z1951 = null ;
    public static Compound m938 = null ;
    public static Compound z1925 = null ;
    public static Compound m894 = null ;
    public static Compound m850 = null ;
    public static Compound z1827 = null ;
    public static Compound z1769 = null ;
    public static Compound m764 = null ;
    public static Compound z1759 = null ;
    public static Compound m754 = null ;
    public static Compound m752 = null ;
    public static Compound m736 = null ;
    public static Compound z1717 = null ;
    public static Compound m680 = null ;
    public static Compound m658 = null ;
    public static Compound m636 = null ;
    public static Compound m614 = null ;
    public static Compound z1609 = null ;
    public static Compound m604 = null ;
    public static Compound z1599 = null ;
    public static Compound m594 = null ;
    public static Compound z1589 = null ;
    /// <summary>
    /// The fields are static and public, so two callers storing different Compounds into the same
    /// field overwrite each other, and the last store is what every reader then sees.
    /// </summary>
    public static Compound m584 = null ;
    public static Compound z1579 = null ;
    public static Compound m568 = null ;
    public static Compound m552 = null ;
    public static Compound z1527 = null ;
    public static Compound m522 = null ;
    public static Compound z1517 = null ;
    public static Compound m512 = null ;
    public static Compound z1507 = null ;
    public static Compound m502 = null ;
    public static Compound z1497 = null ;
    public static Compound m492 = null ;
    public static Compound z1487 = null ;
    public static Compound m476 = null ;
    public static Compound m460 = null ;
    public static Compound m444 = null ;
    public static Compound z1415 = null ;
    public static Compound z1401 = null ;
    public static Compound z1399 = null ;
    public static Compound m396 = null ;
    public static Compound z1387 = null ;
    public static Compound m382 = null ;
    public static Compound z1377 = null ;
    public static Compound m372 = null ;
    public static Compound z1367 = null ;
    public static Compound m362 = null ;
    public static Compound z1357 = null ;
    public static Compound z1343 = null ;
    public static Compound m338 = null ;
    public static Compound z1331 = null ;
    public static Compound z1321 = null ;
    public static Compound z1311 = null ;
    public static Compound z1287 = null ;
    public static Compound z1285 = null ;
    public static Compound z1265 = null ;
    public static Compound m250 = null ;
    public static Compound m240 = null ;
    public static Compound m230 = null ;
    public static Compound z1221 = null ;
    public static Compound m216 = null ;
    public static Compound m206 = null ;
    public static Compound z1201 = null ;
    public static Compound m194 = null ;
    public static Compound z1191 = null ;
    public static Compound z1189 = null ;
    public static Compound m176 = null ;
    public static Compound z1167 = null ;
    public static Compound m162 = null ;
    public static Compound m156 = null ;
    public static Compound m138 = null ;
    public static Compound m122 = null ;
    public static Compound m118 = null ;
    public static Compound z1115 = null ;
    public static Compound z197 = null ;
    public static Compound z171 = null ;
    public static Compound m66 = null ;
    public static Compound m58 = null ;
    /// <summary>
    /// The explicit null initializers equal the default for reference fields, so removing them
    /// would not change the starting value of any Compound field.
    /// </summary>
    public static Compound z149 = null ;
    public static Compound z145 = null ;
    /// <summary>
    /// From here on, each field is an atom created by its initializer. Because the class has no
    /// static constructor, the runtime runs these initializers once, in the order written, at some
    /// point before a static field is first accessed.
    /// </summary>
    public static StringAtom z11719 = new StringAtom ( "Validate" ) ;
    /// <summary>
    /// The leading dot is part of the text, and the next field holds Translate without it, so the
    /// two are distinct atoms with different values.
    /// </summary>
    public static StringAtom m1714 = new StringAtom ( ".Translate" ) ;
    public static StringAtom z11697 = new StringAtom ( "Translate" ) ;
    public static StringAtom m1638 = new StringAtom ( "Clear" ) ;
    public static StringAtom z11629 = new StringAtom ( "Add" ) ;
    public static StringAtom m1598 = new StringAtom ( "ValueCollection" ) ;
    public static StringAtom z11557 = new StringAtom ( "RemoveAt" ) ;
    public static StringAtom z11551 = new StringAtom ( "Insert" ) ;
    /// <summary>
    /// The dotted path is held as one string, and nothing here splits it at the dots. The same
    /// holds for the other dotted literals below, such as CurrentCell.Value and
    /// ColumnHeadersDefaultCellStyle.ForeColor.
    /// </summary>
    public static StringAtom m1542 = new StringAtom ( "TrueDbGrid.Columns.Add" ) ;
    public static StringAtom z11539 = new StringAtom ( "DataGridViewExtendedColumn" ) ;
    public static StringAtom m1536 = new StringAtom ( "newColumn" ) ;
    public static StringAtom m1518 = new StringAtom ( "Count" ) ;
    public static StringAtom z11473 = new StringAtom ( "Item" ) ;
    /// <summary>
    /// Like TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC near the end, this literal is all upper
    /// case, unlike the mixed-case member names around it.
    /// </summary>
    public static StringAtom m1472 = new StringAtom ( "DEFAULTPROPERTIES" ) ;
    /// <summary>
    /// This field holds a fully qualified type name, with its System.Windows.Forms namespace
    /// included, rather than a bare member name. z1137 does the same for BindingSource.
    /// </summary>
    public static StringAtom m1466 = new StringAtom ( "System.Windows.Forms.DataGridViewColumnCollection" ) ;
    /// <summary>
    /// The literals ending in EventArgs run from here to m826, one atom per name. All but z1849
    /// carry no DataGridView prefix.
    /// </summary>
    public static StringAtom z11381 = new StringAtom ( "UnboundGetRelativeBookmarkEventArgs" ) ;
    public static StringAtom m1232 = new StringAtom ( "OnAddNewEventArgs" ) ;
    public static StringAtom z1963 = new StringAtom ( "ClassicWriteEventArgs" ) ;
    public static StringAtom m950 = new StringAtom ( "ClassicReadEventArgs" ) ;
    public static StringAtom z1937 = new StringAtom ( "ClassicDeleteEventArgs" ) ;
    public static StringAtom m924 = new StringAtom ( "ClassicAddEventArgs" ) ;
    public static StringAtom z1893 = new StringAtom ( "BeforeUpdateEventArgs" ) ;
    public static StringAtom z1849 = new StringAtom ( "DataGridViewCellValueCancelEventArgs" ) ;
    public static StringAtom m826 = new StringAtom ( "AfterUpdateEventArgs" ) ;
    public static StringAtom m768 = new StringAtom ( "PointAt" ) ;
    public static StringAtom z1763 = new StringAtom ( "UpdateCurrentRow" ) ;
    public static StringAtom m758 = new StringAtom ( "Focus" ) ;
    /// <summary>
    /// The tilde inside the name is part of the literal, as it is in m356 (VB~TwipsToPixelsX)
    /// further down.
    /// </summary>
    public static StringAtom z1753 = new StringAtom ( "VB~TwipsToPixelsY" ) ;
    public static StringAtom z1751 = new StringAtom ( "RowContaining" ) ;
    public static StringAtom z1735 = new StringAtom ( "RowBookmark" ) ;
    public static StringAtom m716 = new StringAtom ( "ReOpen" ) ;
    public static StringAtom z1691 = new StringAtom ( "RefreshRow" ) ;
    public static StringAtom z1679 = new StringAtom ( "RefreshCurrentRow" ) ;
    public static StringAtom z1657 = new StringAtom ( "Refresh" ) ;
    public static StringAtom m648 = new StringAtom ( "RefetchRow" ) ;
    public static StringAtom z1635 = new StringAtom ( "RefetchCurrentRow" ) ;
    public static StringAtom z1613 = new StringAtom ( "ReBind" ) ;
    /// <summary>
    /// The four navigation names MovePrevious, MoveNext, MoveLast and MoveFirst are separate atoms,
    /// so each must be referred to through its own field.
    /// </summary>
    public static StringAtom m608 = new StringAtom ( "MovePrevious" ) ;
    public static StringAtom z1603 = new StringAtom ( "MoveNext" ) ;
    public static StringAtom m598 = new StringAtom ( "MoveLast" ) ;
    public static StringAtom z1593 = new StringAtom ( "MoveFirst" ) ;
    public static StringAtom m588 = new StringAtom ( "MarqueeStyle" ) ;
    public static StringAtom z1583 = new StringAtom ( "GetBookmark" ) ;
    public static StringAtom z1577 = new StringAtom ( "ExportToFile" ) ;
    public static StringAtom z1567 = new StringAtom ( "DeleteCurrentRow" ) ;
    public static StringAtom z1551 = new StringAtom ( "Close" ) ;
    public static StringAtom m526 = new StringAtom ( "ClearFields" ) ;
    public static StringAtom z1521 = new StringAtom ( "Layouts" ) ;
    public static StringAtom m516 = new StringAtom ( "PrintInfo" ) ;
    public static StringAtom z1511 = new StringAtom ( "PrintInfos" ) ;
    public static StringAtom m506 = new StringAtom ( "Visible" ) ;
    public static StringAtom z1501 = new StringAtom ( "CurrentCell.Value" ) ;
    public static StringAtom m496 = new StringAtom ( "TabIndex" ) ;
    public static StringAtom z1491 = new StringAtom ( "Styles" ) ;
    public static StringAtom m486 = new StringAtom ( "Splits" ) ;
    public static StringAtom z1475 = new StringAtom ( "SelText" ) ;
    public static StringAtom z1459 = new StringAtom ( "SelStart" ) ;
    public static StringAtom z1443 = new StringAtom ( "SelLength" ) ;
    public static StringAtom m414 = new StringAtom ( "ForeColor" ) ;
    public static StringAtom m400 = new StringAtom ( "BackColor" ) ;
    public static StringAtom m398 = new StringAtom ( "Style" ) ;
    /// <summary>
    /// Each IntegerAtom is made from a literal cast to long, so the constructor receives a 64-bit
    /// integer. There are three such fields, holding 1 here, 0 in z1299 and 4 in m276.
    /// </summary>
    public static IntegerAtom z1397 = new IntegerAtom ( ( long ) 1 ) ;
    public static StringAtom z1395 = new StringAtom ( "SelectedCells" ) ;
    public static StringAtom m386 = new StringAtom ( "SelBookmarks" ) ;
    public static StringAtom z1381 = new StringAtom ( "ScrollBars" ) ;
    public static StringAtom m376 = new StringAtom ( "RowSubDividerColor" ) ;
    public static StringAtom z1371 = new StringAtom ( "RowDividerColor" ) ;
    public static StringAtom m366 = new StringAtom ( "DeadAreaBackColor" ) ;
    public static StringAtom z1361 = new StringAtom ( "DataBindings" ) ;
    public static StringAtom m356 = new StringAtom ( "VB~TwipsToPixelsX" ) ;
    public static StringAtom m342 = new StringAtom ( "RecordSelectors" ) ;
    public static StringAtom z1337 = new StringAtom ( "Rows" ) ;
    public static StringAtom m330 = new StringAtom ( "CurrentRow.Index" ) ;
    public static StringAtom m320 = new StringAtom ( "FindForm" ) ;
    public static StringAtom m310 = new StringAtom ( "Index" ) ;
    /// <summary>
    /// This is the only literal here with a hyphen and an exclamation mark, and both are kept as
    /// part of the text.
    /// </summary>
    public static StringAtom m306 = new StringAtom ( "match-case!" ) ;
    public static IntegerAtom z1299 = new IntegerAtom ( ( long ) 0 ) ;
    public static StringAtom m286 = new StringAtom ( "RowTemplate.Height" ) ;
    public static StringAtom m284 = new StringAtom ( "ColumnHeadersHeight" ) ;
    public static IntegerAtom m276 = new IntegerAtom ( ( long ) 4 ) ;
    /// <summary>
    /// Each property under ColumnHeadersDefaultCellStyle and DefaultCellStyle gets its own atom
    /// holding the full path, for example ForeColor and BackColor. m166 holds the parent name
    /// ColumnHeadersDefaultCellStyle alone as a separate atom.
    /// </summary>
    public static StringAtom m264 = new StringAtom ( "ColumnHeadersDefaultCellStyle.ForeColor" ) ;
    public static StringAtom z1249 = new StringAtom ( "ColumnHeadersDefaultCellStyle.Font" ) ;
    public static StringAtom z1239 = new StringAtom ( "EnableHeadersVisualStyles" ) ;
    public static StringAtom z1229 = new StringAtom ( "ColumnHeadersDefaultCellStyle.BackColor" ) ;
    public static StringAtom m220 = new StringAtom ( "DefaultCellStyle.ForeColor" ) ;
    public static StringAtom z1215 = new StringAtom ( "Enabled" ) ;
    /// <summary>
    /// The leading underscore and the dot between the two parts are kept exactly as written, in one
    /// atom.
    /// </summary>
    public static StringAtom z1211 = new StringAtom ( "_PRIDALIN_TrueDBGrid.TDBGrid" ) ;
    public static StringAtom z1205 = new StringAtom ( "ColumnHeadersVisible" ) ;
    /// <summary>
    /// Columns, Cells, CurrentCell and CurrentRow here hold bare names. Their dotted forms, such as
    /// CurrentCell.ColumnIndex and CurrentRow.Index, are separate atoms with different text.
    /// </summary>
    public static StringAtom m200 = new StringAtom ( "Columns" ) ;
    public static StringAtom z1193 = new StringAtom ( "Cells" ) ;
    public static StringAtom m190 = new StringAtom ( "CurrentCell" ) ;
    public static StringAtom m188 = new StringAtom ( "CurrentRow" ) ;
    public static StringAtom z1175 = new StringAtom ( "CurrentCell.ColumnIndex" ) ;
    public static StringAtom m166 = new StringAtom ( "ColumnHeadersDefaultCellStyle" ) ;
    public static StringAtom z1161 = new StringAtom ( "Bookmark" ) ;
    public static StringAtom z1155 = new StringAtom ( "DefaultCellStyle.BackColor" ) ;
    /// <summary>
    /// XArrayDBObject.XArrayDB and XArrayObject.XArray in the next field each join two names with a
    /// dot in a single literal, in the same way as the other dotted paths.
    /// </summary>
    public static StringAtom z1147 = new StringAtom ( "XArrayDBObject.XArrayDB" ) ;
    public static StringAtom m146 = new StringAtom ( "XArrayObject.XArray" ) ;
    public static StringAtom z1137 = new StringAtom ( "System.Windows.Forms.BindingSource" ) ;
    /// <summary>
    /// This literal, like newColumn in m1536, starts with a lower-case letter, unlike the other
    /// names, and its case is kept.
    /// </summary>
    public static StringAtom m136 = new StringAtom ( "bindingSource" ) ;
    public static StringAtom z1121 = new StringAtom ( "XArrayCustom" ) ;
    public static StringAtom z1117 = new StringAtom ( "DataSource" ) ;
    public static StringAtom z1109 = new StringAtom ( "Array" ) ;
    /// <summary>
    /// RowsCount is distinct from the Count literal in m1518, and each has its own atom.
    /// </summary>
    public static StringAtom m96 = new StringAtom ( "RowsCount" ) ;
    public static StringAtom m92 = new StringAtom ( "ReadOnly" ) ;
    public static StringAtom m88 = new StringAtom ( "AllowUserToResizeRows" ) ;
    public static StringAtom m84 = new StringAtom ( "AllowRowSelection" ) ;
    public static StringAtom m80 = new StringAtom ( "AllowUserToDeleteRows" ) ;
    public static StringAtom z175 = new StringAtom ( "AllowUserToOrderColumns" ) ;
    public static StringAtom m70 = new StringAtom ( "AllowUserToAddRows" ) ;
    public static StringAtom z165 = new StringAtom ( "AlternatingRows" ) ;
    public static StringAtom z157 = new StringAtom ( "BorderStyle" ) ;
    /// <summary>
    /// The three upper-case keys in this group, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, sit
    /// next to the two names they appear with here, _VbControlExtender_Intrinsic and
    /// DataGridViewTrueDB.
    /// </summary>
    public static StringAtom m50 = new StringAtom ( "TYPEMAPS" ) ;
    public static StringAtom m48 = new StringAtom ( "_VbControlExtender_Intrinsic" ) ;
    public static StringAtom m46 = new StringAtom ( "INHERITANCE" ) ;
    public static StringAtom m44 = new StringAtom ( "DataGridViewTrueDB" ) ;
    public static StringAtom z141 = new StringAtom ( "ACTIVEXTOINTRINSIC" ) ;
    public static StringAtom m6 = new StringAtom ( "" ) ;
  }
}
