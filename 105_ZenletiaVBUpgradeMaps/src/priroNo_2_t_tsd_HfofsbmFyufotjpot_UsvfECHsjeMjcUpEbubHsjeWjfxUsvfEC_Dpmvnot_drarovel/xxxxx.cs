/*
 * Holds a fixed set of s-expression atoms and compound slots as public static fields of one
 * serializable class, so any code in the program can reach them by field name without creating an
 * instance. Each StringAtom and IntegerAtom field is built once by its own initializer when the
 * type is initialized, and holds one piece of text or one whole number. The text includes Windows
 * Forms type names, DataGridView member names and dotted property paths, other grid member names,
 * names ending in "EventArgs", and upper-case words such as "TYPEMAPS". The Compound fields have
 * no initializer, so they hold null until some code assigns them; nothing in this class ever does.
 * The only constructor has an empty body, so all shared state lives in the static fields.
 */
using System;
#pragma warning disable 109
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_Dpmvnot_drarovel {
    /// <summary>
    /// This marks instances as serializable, but every data field below is static, and static
    /// fields are not part of a serialized instance. A serialized xxxxx therefore carries no atoms
    /// or compounds. After deserialization, a reader sees whatever the static fields hold in its
    /// own process at that moment, not the values the writer had.
    /// </summary>
    [Serializable]
    public class xxxxx {
        /// <summary>
        /// The body is empty and the class declares no instance fields, so an instance has no state
        /// of its own. Every value lives in the static fields below and is shared by all callers,
        /// whether or not an instance exists.
        /// </summary>
        public xxxxx() {
        }
        /// <summary>
        /// The Compound fields from here down to z145 are declared without initializers, so each
        /// starts as null and stays null until some code stores a Compound in it. They are public,
        /// static and not readonly, so one assignment replaces the value for every reader in the
        /// process. A member access on one of them before it is set throws NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1558;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1540;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1474;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11471;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11469;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11467;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1382;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11233;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m964;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m938;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1925;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m894;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1827;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m754;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m752;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m736;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m680;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m658;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m614;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1609;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m604;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1599;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m594;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1589;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m584;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1579;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m568;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m552;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1527;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m522;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1517;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1507;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m502;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1497;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m492;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1487;
        /// <summary>
        /// These are still plain null slots of the same Compound type. Their place in the list has
        /// no effect on their value, since none of them has an initializer that could depend on the
        /// order of declaration.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m476;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m460;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m444;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1415;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1401;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1399;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m396;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1387;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m382;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1377;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m372;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1367;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m362;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1343;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1321;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1311;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1285;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1265;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m250;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m240;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m216;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m194;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1191;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m156;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m138;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m122;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m118;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1115;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z197;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58;
        /// <summary>
        /// z145 is the last Compound slot. From the next field on, every field is an atom whose
        /// value is fixed by its own initializer rather than left null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145;
        /// <summary>
        /// From here on, C# runs the static field initializers in the order they appear, before the
        /// first use of any static field. None reads another, so reordering them changes no value.
        /// Each atom is created once, and that same object is then handed to every reader. Because
        /// the fields are not readonly, an assignment anywhere would swap the object for all
        /// readers at once.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11557 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        /// <summary>
        /// "Insert" and "RemoveAt", together with "Count" in m1518 and "Item" in z11473 below, are
        /// names of members of System.Windows.Forms.DataGridViewColumnCollection. That type's full
        /// name is held in m1466. These atoms are plain text, so only their spelling ties them to
        /// that type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        /// <summary>
        /// The dots are part of this single string value; the text is not split into parts here.
        /// Its spelling "TrueDbGrid" differs in case from "TrueDBGrid" inside z1211, so an ordinal,
        /// case-sensitive string comparison treats the two as different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1542 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrueDbGrid.Columns.Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewExtendedColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1536 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("newColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1518 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        /// <summary>
        /// "DEFAULTPROPERTIES" is one of several all-upper-case words in this class. The others are
        /// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" near the end. They are StringAtoms of
        /// the same kind as the member names, so only their text sets them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        /// <summary>
        /// This is the full, namespace-qualified name of the collection type that the
        /// DataGridView.Columns property returns in Windows Forms. It is kept as text, not as a
        /// Type object, so nothing here loads or checks that type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1466 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewColumnCollection");
        /// <summary>
        /// The atoms from here to m826 hold names ending in "EventArgs", one name per atom. Only
        /// z1849 begins with "DataGridView". Each is kept exactly as written, including case, so
        /// two spellings that differ only in case would need two atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnboundGetRelativeBookmarkEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1232 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnAddNewEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1963 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicWriteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicReadEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicDeleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicAddEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1893 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeforeUpdateEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewCellValueCancelEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m826 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AfterUpdateEventArgs");
        /// <summary>
        /// "Focus" in m758 is a method of System.Windows.Forms.Control. "PointAt",
        /// "UpdateCurrentRow", "RowContaining" and "RowBookmark" are kept the same way, as bare
        /// names with no arguments or parentheses in the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointAt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateCurrentRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
        /// <summary>
        /// This atom and m356 hold separate Y and X forms of the same text. The tilde is part of
        /// the string and is kept exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1751 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowContaining");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1735 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowBookmark");
        /// <summary>
        /// From "ReOpen" down to "ClearFields", each atom holds one verb-like name. Close pairs
        /// such as "RefetchRow" and "RefetchCurrentRow", or "RefreshRow" and "RefreshCurrentRow",
        /// are separate entries, so each spelling can be matched on its own; matching one does not
        /// match the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReOpen");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1691 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshCurrentRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1657 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m648 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchCurrentRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1613 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReBind");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1603 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m598 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1593 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1583 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBookmark");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1577 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportToFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1567 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteCurrentRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearFields");
        /// <summary>
        /// "PrintInfo" and "PrintInfos" are separate atoms, as are "Style" in m398 and "Styles" in
        /// z1491. A singular name and its plural are distinct strings here, not one entry covering
        /// both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Layouts");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfos");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m506 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        /// <summary>
        /// This dotted path reads the Value property of DataGridView.CurrentCell, which is a
        /// DataGridViewCell. The whole path is one string, just like "CurrentCell.ColumnIndex" in
        /// z1175 and "CurrentRow.Index" in m330.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell.Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m496 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m486 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1475 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1443 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
        /// <summary>
        /// "ForeColor" and "BackColor" are properties of System.Windows.Forms.Control. The longer
        /// forms "DefaultCellStyle.ForeColor" and "DefaultCellStyle.BackColor" further down are
        /// separate atoms, not built from these.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m414 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m400 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
        /// <summary>
        /// The L suffix makes the argument a long literal, so IntegerAtom receives a 64-bit value.
        /// The other integer atoms here, z1299 and m276, are built the same way and hold 0 and 4.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        /// <summary>
        /// "SelectedCells" is a DataGridView property. The neighbouring "SelBookmarks",
        /// "ScrollBars" and the divider colour names are kept as separate text atoms in the same
        /// way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1395 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedCells");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m386 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelBookmarks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m376 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowSubDividerColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1371 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDividerColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m366 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeadAreaBackColor");
        /// <summary>
        /// "DataBindings" is a property of System.Windows.Forms.Control. Like every atom here, this
        /// one holds only the name, not a binding object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1361 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentRow.Index");
        /// <summary>
        /// "FindForm" is a Control method that returns the form containing the control. This atom
        /// holds only the method name, with no call syntax.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        /// <summary>
        /// The hyphen and exclamation mark are part of this text. Unlike the names around it, the
        /// string is not a valid C# identifier, but it is stored as an ordinary StringAtom all the
        /// same.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        /// <summary>
        /// "RowTemplate.Height" and "ColumnHeadersHeight" are DataGridView property paths. The
        /// first is dotted through the RowTemplate row, and the second is a direct property.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowTemplate.Height");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m276 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
        /// <summary>
        /// The "ColumnHeadersDefaultCellStyle.*" paths reach ForeColor, Font and BackColor on the
        /// DataGridViewCellStyle that this DataGridView property returns. The bare
        /// "ColumnHeadersDefaultCellStyle" is a separate atom in m166, so the whole style and each
        /// of its parts can each be named.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1239 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnableHeadersVisualStyles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle.BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCellStyle.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1211 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersVisible");
        /// <summary>
        /// "Columns", "CurrentCell" and "CurrentRow" are DataGridView properties. "Cells", in
        /// z1193, is a property of DataGridViewRow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cells");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCell.ColumnIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersDefaultCellStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCellStyle.BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayDBObject.XArrayDB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayObject.XArray");
        /// <summary>
        /// This is the full name of the Windows Forms BindingSource component, whose DataSource
        /// property has the name held in z1117. The lower-case "bindingSource" in m136 is a
        /// different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1137 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BindingSource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bindingSource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayCustom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1117 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1109 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
        /// <summary>
        /// AllowUserToAddRows, AllowUserToDeleteRows, AllowUserToOrderColumns,
        /// AllowUserToResizeRows and ReadOnly are DataGridView property names. "RowsCount",
        /// "AllowRowSelection" and "AlternatingRows" sit among them as atoms of the same kind.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m96 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m92 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m88 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToResizeRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSelection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToDeleteRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToOrderColumns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToAddRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternatingRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        /// <summary>
        /// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" complete the set of upper-case words
        /// begun with "DEFAULTPROPERTIES". Each is its own atom, so a change to one leaves the
        /// others untouched.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewTrueDB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// This is the last initializer to run, since static field initializers run in declaration
        /// order. Its StringAtom is built from a zero-length string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
