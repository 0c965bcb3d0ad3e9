/*
 * Holds a fixed set of s-expression atoms and a block of empty Compound slots. The string atoms
 * carry grid property names, dotted member paths, method names, event argument type names, Windows
 * Forms type names and a few upper-case tags, and three integer atoms sit among them. Every field
 * is public static, so each value lives once per app domain and is reached through the type, not
 * through an instance. The atoms are built by static field initializers in declaration order
 * before the first static field is read, while every Compound slot starts as null and nothing in
 * this class fills it. No field is readonly, so any code can replace an atom or a slot, and every
 * reader then sees the new object.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_Tuzmft_drarovel{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// The attribute covers instance state only, and static fields are never written by
    /// serialization. This class declares no instance fields, so a serialized instance carries none
    /// of the atoms or slots below, and deserializing one leaves the shared values unchanged.
    /// </summary>
    [System.Serializable]  
	public  class xxxxx{
		#region Variables
		/// <summary>
		/// The public parameterless constructor is empty and sets up nothing. The shared atoms come
		/// from the static field initializers, not from this constructor, so code that needs them
		/// does not have to create an instance first.
		/// </summary>
		public xxxxx(){
		}
		#endregion
		#region Atoms
		/// <summary>
		/// Each field in this region holds one atom object, created once during type initialization
		/// and then reused. Every reader of a field gets that same shared instance, not a fresh
		/// equal copy, until some code assigns the field a different object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewTrueDB");
		/// <summary>
		/// Upper-case values such as this one, TYPEMAPS, ACTIVEXTOINTRINSIC and DEFAULTPROPERTIES
		/// further down keep exactly the casing written here. The atom stores the text as given and
		/// changes nothing about it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// The leading underscore is part of the stored string. The atom keeps it verbatim, just as
		/// it keeps the casing of every other value in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// From here on, most atoms hold member names of two kinds: bare names such as BorderStyle,
		/// and dotted paths such as DefaultCellStyle.BackColor. Each of these is a single
		/// StringAtom, and this class never splits a dotted path into its separate segments.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternatingRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToOrderColumns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToAddRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToDeleteRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSelection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m88=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToResizeRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m92=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m96=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsCount");
		/// <summary>
		/// Array, DataSource and XArrayCustom are kept as three separate atoms. Renaming the text
		/// of one of them changes only that field's value and leaves the other two as they are.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1109=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1117=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayCustom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bindingSource");
		/// <summary>
		/// This is a full Windows Forms type name stored as plain text. Because it is only a
		/// string, it creates no compile-time reference to that type, and a misspelling here would
		/// not be caught when the code is built.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1137=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BindingSource");
		/// <summary>
		/// The dotted values on this line and the next keep their dot as ordinary text inside one
		/// atom. The part before the dot and the part after it are not stored as separate values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayObject.XArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayDBObject.XArrayDB");
		/// <summary>
		/// A dotted path such as DefaultCellStyle.BackColor is one value here. Its first segment
		/// also appears on its own in m166, and the two are distinct atoms that hold different
		/// strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCellStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle");
		/// <summary>
		/// The value CurrentCell.ColumnIndex shares its prefix with m190, which holds only
		/// CurrentCell, and with z1501, which holds CurrentCell.Value. Each of the three is a
		/// separate atom with its own full string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell.ColumnIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m190=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cells");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m200=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersVisible");
		/// <summary>
		/// The dotted name is stored as one string, leading underscore included, exactly as
		/// written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1211=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1215=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCellStyle.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1229=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1239=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnableHeadersVisualStyles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m264=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m284=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersHeight");
		/// <summary>
		/// Integer atoms appear in the middle of the string atoms in declaration order. The L
		/// suffix makes each argument a long literal, so every IntegerAtom in this class is built
		/// from a 64-bit value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m276=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowTemplate.Height");
		/// <summary>
		/// The hyphen and the trailing exclamation mark are part of the text. The value is stored
		/// as a StringAtom, not as an IntegerAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// This field and z1397 further down wrap 0 and 1 as their own shared IntegerAtom objects,
		/// in the same way that m276 wraps 4.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1299=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m310=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m320=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
		/// <summary>
		/// CurrentRow.Index is stored as one dotted string. It is a separate atom from m188
		/// (CurrentRow) and from m310 (Index), even though it contains both names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentRow.Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
		/// <summary>
		/// The tilde is part of the stored text. The matching Y value is kept in z1753, far below
		/// this one, so an edit to one of the pair does not change the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1361=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m366=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeadAreaBackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1371=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDividerColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m376=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowSubDividerColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1381=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m386=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelBookmarks");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1395=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedCells");
		/// <summary>
		/// This is the third and last integer atom in the class, wrapping 1 as a long, in the same
		/// way that z1299 wraps 0.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1397=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m398=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m400=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m414=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		/// <summary>
		/// SelLength, SelStart and SelText are held as three independent atoms, each kept in its
		/// own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1443=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1475=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelText");
		/// <summary>
		/// Splits and Styles on the next line are both plural names. They are distinct from the
		/// singular Style held in m398.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m486=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1491=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m496=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell.Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m506=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		/// <summary>
		/// PrintInfos and PrintInfo on the next line differ only by a trailing letter. Each one is
		/// a separate atom with its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Layouts");
		/// <summary>
		/// From here through PointAt, most atoms hold bare method names such as MoveFirst or
		/// ReBind. No parentheses or argument lists are part of these strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearFields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1567=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteCurrentRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1577=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportToFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1583=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m588=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1593=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m598=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1603=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1613=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReBind");
		/// <summary>
		/// RefetchCurrentRow and RefetchRow on the next line, like RefreshCurrentRow and RefreshRow
		/// below, are separate values. The longer names are not built from the shorter ones.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchCurrentRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m648=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1657=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1679=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshCurrentRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1691=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReOpen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1735=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowBookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1751=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowContaining");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1753=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateCurrentRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointAt");
		/// <summary>
		/// The atoms from here through z11381 hold event argument type names with no namespace
		/// prefix. This differs from the Windows Forms names in z1137 and m1466, which carry their
		/// full namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m826=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AfterUpdateEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewCellValueCancelEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1893=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeforeUpdateEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m924=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicAddEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicDeleteEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicReadEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1963=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicWriteEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1232=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnAddNewEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11381=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnboundGetRelativeBookmarkEventArgs");
		/// <summary>
		/// This is a full Windows Forms collection type name stored as text, in the same form as
		/// z1137. It creates no compile-time reference to that type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1466=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewColumnCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1472=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		/// <summary>
		/// The atoms from Item onward hold short collection member names such as Item, Count,
		/// Insert, RemoveAt, Add and Clear. Each one is its own atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11473=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1518=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1536=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("newColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11539=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewExtendedColumn");
		/// <summary>
		/// The casing TrueDbGrid in this dotted path differs from the TrueDB spelling in m44. Each
		/// atom keeps exactly the text written for it, so the two spellings stay distinct values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1542=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrueDbGrid.Columns.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11557=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1598=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11629=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1638=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11697=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate");
		/// <summary>
		/// The leading dot makes this a different string from the Translate held in z11697. The two
		/// are kept as separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1714=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Translate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11719=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
		/// <summary>
		/// DisplayValue, Key and Value (z11775) are kept as three separate atoms. Value is also
		/// distinct from the dotted CurrentCell.Value in z1501.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1760=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1770=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Key");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11775=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		/// <summary>
		/// VerticalAlignment is the last atom created by an initializer. The Compound slots
		/// declared after it get no initializer value other than null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1814=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalAlignment");
		#region "Cached"
		/// <summary>
		/// Every Compound slot in this block starts as null, and nothing in this class assigns one.
		/// Code that reads a slot must therefore cope with null until some other code has stored a
		/// Compound in it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66=null;
		/// <summary>
		/// All of these slots share one declared type and start out the same way. None of them
		/// depends on the atoms above, so the order in which they are declared does not affect what
		/// they hold.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z197=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1115=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m118=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m122=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m138=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m156=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1191=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m194=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m216=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m240=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m250=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1265=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1285=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1311=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1321=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1343=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m362=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1367=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m372=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1377=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m382=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1387=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m396=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1399=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1401=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1415=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m444=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m460=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m476=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1487=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m492=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1497=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m502=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1507=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1517=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m522=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1527=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m552=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m568=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1579=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m584=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1589=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m594=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1599=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m604=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1609=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m614=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m658=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m680=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m736=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m752=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m754=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1827=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m894=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1925=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m938=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m964=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11233=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1382=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11467=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11469=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11471=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1474=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1540=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1558=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11599=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11601=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1630=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11639=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1654=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1658=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1696=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1698=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11715=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1720=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11761=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11763=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11771=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1776=null;
		/// <summary>
		/// This is the last slot in the block. Storing a Compound in any of these public static
		/// fields replaces it for every reader in the app domain, because this class keeps no other
		/// copy of the value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11815=null;
		#endregion
		
		#endregion
		
		
	}
}
