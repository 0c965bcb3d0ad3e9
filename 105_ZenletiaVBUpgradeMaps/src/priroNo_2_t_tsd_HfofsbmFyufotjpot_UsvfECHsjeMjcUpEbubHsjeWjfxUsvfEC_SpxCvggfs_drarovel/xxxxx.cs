/*
 * Holds a fixed set of s-expression values in public static fields, with no methods and nothing in
 * the class reading or linking them. The first 116 fields are Compound slots, each declared null
 * and never assigned here. The remaining 127 fields are atoms built once from literals: 124 string
 * atoms and 3 integer atoms. The string atoms carry Windows Forms grid names (Columns, Rows,
 * CurrentCell, DataGridView cell-style paths), event-argument type names, method names, and a few
 * upper-case words such as TYPEMAPS, INHERITANCE and DEFAULTPROPERTIES. Because the fields are
 * static, every user shares one set of these objects per application domain.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_SpxCvggfs_drarovel {
	using System;
	/// <summary>
	/// Marks the type for runtime serialization. Every field is static, and static fields are not
	/// part of an instance's serialized state, so a serialized instance carries no data.
	/// Deserializing one neither restores nor resets any of these values.
	/// </summary>
	[Serializable()]
	public class xxxxx : Object {
		/// <summary>
		/// From here through the last Compound declaration, each of the 116 fields is explicitly
		/// set to null, which is the same as its default value. Nothing in this class stores a
		/// compound in them, so any reader must treat null as a possible value. The fields are
		/// public, static and not readonly, so a store made anywhere is seen by every later reader
		/// in the same application domain, and this class adds no locking around such stores.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11973 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11959 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11943 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11935 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11915 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11895 = null;
		/// <summary>
		/// The Compound fields use two name prefixes, and their declaration order does not follow
		/// the numbers in the names. Each of them starts null and has no initializer with side
		/// effects, so moving one within this block changes nothing at run time.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1894 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1858 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1856 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1854 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11815 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1776 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11771 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11763 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11761 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1720 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11715 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1698 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1696 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1658 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1654 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11639 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1630 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11601 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11599 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1558 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1540 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1474 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11471 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11469 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11467 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1382 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11233 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m964 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m938 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1925 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m894 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1827 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m754 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m752 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m736 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m680 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m658 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m614 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1609 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m604 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1599 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m594 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1589 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m584 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1579 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m568 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m552 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1527 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m522 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1517 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1507 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m502 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1497 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m492 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1487 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m476 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m460 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m444 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1415 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1401 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1399 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m396 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1387 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m382 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1377 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m372 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1367 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m362 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1343 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1321 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1311 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1285 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1265 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m250 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m240 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m216 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m194 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1191 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m156 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m138 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m122 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m118 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1115 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z197 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
		/// <summary>
		/// From here on each field has an initializer with a new atom. The runtime runs these
		/// initializers once, in textual order, before any field of the class is first read. Each
		/// field therefore holds one shared atom object rather than a fresh one per read. Changing
		/// the literal in an initializer changes the value every user of that field sees. No two
		/// string atoms in this class hold the same text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1958 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormattedValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1942 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1934 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowCount");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1914 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnIndex");
		/// <summary>
		/// A fully qualified Windows Forms type name kept as plain text, like the column collection
		/// name at m1466 and the BindingSource name at z1137. Nothing here loads, resolves or
		/// checks these types. A typing error in the literal would not fail at start-up, because
		/// the text is only stored.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11853 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewRow");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1814 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalAlignment");
		/// <summary>
		/// Value here and CurrentCell.Value at z1501 are separate atoms, and so are FormattedValue
		/// and DisplayValue, so each spelling is its own value.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11775 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1770 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Key");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1760 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11719 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
		/// <summary>
		/// Differs from the Translate atom on the next line only by its leading dot. The two are
		/// separate objects with different text and cannot stand in for each other.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1714 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Translate");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11697 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1638 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		/// <summary>
		/// Add and the dotted TrueDbGrid.Columns.Add at m1542 are distinct atoms. A bare member
		/// name and a path ending in it are different values.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11629 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1598 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueCollection");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11557 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		/// <summary>
		/// A dotted name held whole as one atom. The text is not split at its dots here, so it
		/// stays a single value rather than a sequence of member names. The same holds for the
		/// other dotted atoms further down.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1542 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrueDbGrid.Columns.Add");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11539 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewExtendedColumn");
		/// <summary>
		/// One of only three string atoms that begin with a lower-case letter, the others being
		/// bindingSource at m136 and match-case! at m306. The casing is part of the stored text
		/// exactly as written.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1536 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("newColumn");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1518 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11473 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// Written all in upper case, as are TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC near the
		/// end. That sets these four apart from the mixed-case member names around them, though
		/// nothing in this class groups them.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1472 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1466 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewColumnCollection");
		/// <summary>
		/// From this field down to AfterUpdateEventArgs, the atoms hold event-argument type names.
		/// They are short names with no namespace, unlike the fully qualified type names elsewhere
		/// in the class. On their own they do not tie the text to one particular type.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11381 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnboundGetRelativeBookmarkEventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1232 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnAddNewEventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1963 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicWriteEventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicReadEventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicDeleteEventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m924 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicAddEventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1893 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeforeUpdateEventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewCellValueCancelEventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m826 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AfterUpdateEventArgs");
		/// <summary>
		/// From PointAt down to ClearFields, the atoms mostly hold operation names: moving between
		/// rows, refreshing, refetching, rebinding, deleting, closing, reopening and exporting.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointAt");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateCurrentRow");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		/// <summary>
		/// This name and its X counterpart at m356 contain a tilde, a character no other atom in
		/// the class uses. The prefix is stored verbatim and nothing here interprets it.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1753 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1751 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowContaining");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1735 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowBookmark");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReOpen");
		/// <summary>
		/// Several names here come as a row form and a current-row form: RefreshRow and
		/// RefreshCurrentRow, RefetchRow and RefetchCurrentRow. There is also a separate Refresh.
		/// Each is its own atom, so matching one of these spellings does not cover the others.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1691 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshRow");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1679 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshCurrentRow");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1657 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m648 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchRow");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchCurrentRow");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1613 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReBind");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1603 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m598 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		/// <summary>
		/// MoveFirst, MoveLast, MoveNext and MovePrevious are four separate atoms. Nothing in this
		/// class relates them to one another or to a position.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1593 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m588 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1583 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBookmark");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1577 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportToFile");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1567 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteCurrentRow");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearFields");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Layouts");
		/// <summary>
		/// PrintInfo and PrintInfos on the next line differ only by a trailing s and are distinct
		/// atoms. The same is true of Style and Styles, and of RowCount at m1934 and RowsCount at
		/// m96.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfos");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m506 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		/// <summary>
		/// A dotted path held as one atom, like CurrentCell.ColumnIndex at z1175 and
		/// CurrentRow.Index at m330. The single names CurrentCell, CurrentRow, ColumnIndex, Index
		/// and Value also exist as atoms of their own, so a path and each of its parts are
		/// different values.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell.Value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m496 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1491 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m486 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
		/// <summary>
		/// SelText, SelStart and SelLength share the Sel prefix, as do SelBookmarks at m386 and
		/// SelectedCells at z1395. They are five unrelated atoms with nothing here linking them.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1475 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelText");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1443 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m414 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m400 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m398 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
		/// <summary>
		/// The first of three integer atoms, built from 1. The other two are built from 0 at z1299
		/// and 4 at m276. As IntegerAtom values they hold numbers, not text, so they are distinct
		/// from any string atom spelled with the same digits.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1397 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1395 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedCells");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m386 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelBookmarks");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1381 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
		/// <summary>
		/// RowSubDividerColor, RowDividerColor and DeadAreaBackColor are plain single names,
		/// separate from the generic ForeColor and BackColor atoms above.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m376 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowSubDividerColor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1371 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDividerColor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m366 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeadAreaBackColor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1361 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentRow.Index");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m320 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m310 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		/// <summary>
		/// The only atom that contains a hyphen or an exclamation mark. Both characters are kept
		/// verbatim as part of the text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// Integer atom built from 0. Like the other two integer atoms, it is a single shared
		/// object created once by the type initializer.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1299 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		/// <summary>
		/// RowTemplate.Height is a dotted path held whole, while ColumnHeadersHeight on the next
		/// line is a single name. They are separate atoms.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowTemplate.Height");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m284 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersHeight");
		/// <summary>
		/// Integer atom built from 4. It holds the number as an integer, not as text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m276 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
		/// <summary>
		/// The ColumnHeadersDefaultCellStyle paths for ForeColor, Font and BackColor, and the
		/// DefaultCellStyle paths for ForeColor and BackColor, are each one atom.
		/// ColumnHeadersDefaultCellStyle on its own is a further atom at m166, so a path and its
		/// first part are different values.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m264 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.ForeColor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.Font");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1239 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnableHeadersVisualStyles");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1229 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.BackColor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCellStyle.ForeColor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1215 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		/// <summary>
		/// Starts with an underscore and contains a dot, as _VbControlExtender_Intrinsic at m48
		/// also starts with an underscore. The text is stored exactly as written.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1211 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersVisible");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m200 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cells");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m190 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell");
		/// <summary>
		/// CurrentRow and CurrentCell are plain names here. Their dotted forms with Index,
		/// ColumnIndex and Value are kept in separate atoms.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentRow");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell.ColumnIndex");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCellStyle.BackColor");
		/// <summary>
		/// A two-part dotted name kept whole, as is the one at m146. The fully qualified
		/// BindingSource type name at z1137 is a separate atom from bindingSource at m136, whose
		/// text matches only the type's last part and differs in the case of its first letter.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayDBObject.XArrayDB");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayObject.XArray");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1137 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BindingSource");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bindingSource");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayCustom");
		/// <summary>
		/// DataSource, Array and XArrayCustom are plain names with no dots, distinct from the
		/// dotted names around them.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1117 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1109 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m96 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsCount");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m92 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
		/// <summary>
		/// The Allow names, ReadOnly and RowsCount are single names with no dots.
		/// AllowRowSelection, AllowUserToOrderColumns and AlternatingRows sit among them as
		/// separate atoms.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m88 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToResizeRows");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSelection");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToDeleteRows");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToOrderColumns");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToAddRows");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternatingRows");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		/// <summary>
		/// TYPEMAPS and INHERITANCE on the following lines, and ACTIVEXTOINTRINSIC just below,
		/// share the all-upper-case form of DEFAULTPROPERTIES at m1472. They sit next to names such
		/// as DataGridViewTrueDB and _VbControlExtender_Intrinsic, but this class links no atom to
		/// any other.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewTrueDB");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// The last field initialized, built from an empty literal. It is still a non-null atom
		/// object, unlike the Compound fields, which stay null, so a reader can tell this value
		/// apart from an unset slot.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
