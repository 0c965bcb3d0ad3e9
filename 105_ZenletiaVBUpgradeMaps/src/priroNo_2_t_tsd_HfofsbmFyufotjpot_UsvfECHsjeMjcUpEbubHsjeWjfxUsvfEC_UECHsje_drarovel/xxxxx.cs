/*
 * Holds a fixed table of parser atoms and empty compound slots as public static fields of one
 * serializable class. The string atoms carry literal text: event-argument type names, grid method
 * and property names, dotted member paths, and a few upper-case words. Three integer atoms hold 1,
 * 0 and 4. Every Compound field starts as null and nothing here assigns it, so a reader of one
 * depends on other code having set it first. The only method is an empty constructor, so all state
 * lives in the static fields and is shared by every user of the type.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel
{
        using Zenletia.VBUpgrade.Maps;
        using System;
        using System.Collections.Generic;
        using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
        using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// Serializing an instance carries none of these values, because standard .NET serialization
    /// writes only instance fields and every field declared here is static.
    /// </summary>
    [Serializable]
    public class xxxxx
    {
                
        /// <summary>
        /// Each Compound field is public, static and mutable, so one assignment is seen by every
        /// caller in the application domain. The class does no locking and sets no order of
        /// assignment; callers that fill these slots decide when they become non-null.
        /// </summary>
        public static Compound m1382=null;

                
        public static Compound z11233=null;

                
        public static Compound m964=null;

                
        public static Compound z1951=null;

                
        public static Compound m938=null;

                
        public static Compound z1925=null;

                
        public static Compound m894=null;

                
        public static Compound m850=null;

                
        public static Compound z1827=null;

                
        public static Compound z1769=null;

                
        public static Compound m764=null;

                
        public static Compound z1759=null;

                
        public static Compound m754=null;

                
        public static Compound m752=null;

                
        public static Compound m736=null;

                
        public static Compound z1717=null;

                
        public static Compound m680=null;

                
        /// <summary>
        /// The m and z prefixes and the numbers are names only. No code in this class reads one
        /// field from another, so reordering or adding Compound slots changes nothing here.
        /// </summary>
        public static Compound m658=null;

                
        public static Compound m636=null;

                
        public static Compound m614=null;

                
        public static Compound z1609=null;

                
        public static Compound m604=null;

                
        public static Compound z1599=null;

                
        public static Compound m594=null;

                
        public static Compound z1589=null;

                
        public static Compound m584=null;

                
        public static Compound z1579=null;

                
        public static Compound m568=null;

                
        public static Compound m552=null;

                
        public static Compound z1527=null;

                
        public static Compound m522=null;

                
        public static Compound z1517=null;

                
        public static Compound m512=null;

                
        public static Compound z1507=null;

                
        public static Compound m502=null;

                
        public static Compound z1497=null;

                
        public static Compound m492=null;

                
        public static Compound z1487=null;

                
        public static Compound m476=null;

                
        /// <summary>
        /// A slot left unassigned stays null for the life of the domain. Code that walks these
        /// fields must check each one before use, since a null here is the normal starting state
        /// and not an error signal.
        /// </summary>
        public static Compound m460=null;

                
        public static Compound m444=null;

                
        public static Compound z1415=null;

                
        public static Compound z1401=null;

                
        public static Compound z1399=null;

                
        public static Compound m396=null;

                
        public static Compound z1387=null;

                
        public static Compound m382=null;

                
        public static Compound z1377=null;

                
        public static Compound m372=null;

                
        public static Compound z1367=null;

                
        public static Compound m362=null;

                
        public static Compound z1357=null;

                
        public static Compound z1343=null;

                
        public static Compound m338=null;

                
        public static Compound z1331=null;

                
        public static Compound z1321=null;

                
        public static Compound z1311=null;

                
        public static Compound z1287=null;

                
        public static Compound z1285=null;

                
        public static Compound z1265=null;

                
        public static Compound m250=null;

                
        public static Compound m240=null;

                
        public static Compound m230=null;

                
        public static Compound z1221=null;

                
        public static Compound m216=null;

                
        public static Compound m206=null;

                
        public static Compound z1201=null;

                
        public static Compound m194=null;

                
        public static Compound z1191=null;

                
        public static Compound z1189=null;

                
        public static Compound m176=null;

                
        public static Compound z1167=null;

                
        public static Compound m162=null;

                
        public static Compound m156=null;

                
        public static Compound m138=null;

                
        public static Compound m122=null;

                
        public static Compound m118=null;

                
        public static Compound z1115=null;

                
        public static Compound z197=null;

                
        public static Compound z171=null;

                
        public static Compound m66=null;

                
        public static Compound m58=null;

                
        public static Compound z149=null;

                
        /// <summary>
        /// This is the last of the null Compound slots. The atom fields that follow are built
        /// eagerly instead of being left empty.
        /// </summary>
        public static Compound z145=null;

                
        /// <summary>
        /// C# runs static field initializers in source order before the first static field is read,
        /// so every atom below exists by then. Each atom is its own object even where the texts
        /// look alike.
        /// </summary>
        public static StringAtom z11381=new StringAtom("UnboundGetRelativeBookmarkEventArgs");

                
        public static StringAtom m1232=new StringAtom("OnAddNewEventArgs");

                
        public static StringAtom z1963=new StringAtom("ClassicWriteEventArgs");

                
        public static StringAtom m950=new StringAtom("ClassicReadEventArgs");

                
        public static StringAtom z1937=new StringAtom("ClassicDeleteEventArgs");

                
        public static StringAtom m924=new StringAtom("ClassicAddEventArgs");

                
        public static StringAtom z1893=new StringAtom("BeforeUpdateEventArgs");

                
        public static StringAtom z1849=new StringAtom("DataGridViewCellValueCancelEventArgs");

                
        public static StringAtom m826=new StringAtom("AfterUpdateEventArgs");

                
        /// <summary>
        /// This group holds method-style names such as navigation, refresh and row calls. Each one
        /// is stored as plain text, with no link to any real method.
        /// </summary>
        public static StringAtom m768=new StringAtom("PointAt");

                
        public static StringAtom z1763=new StringAtom("UpdateCurrentRow");

                
        public static StringAtom m758=new StringAtom("Focus");

                
        /// <summary>
        /// The tilde in this text is kept as written. The atom holds the whole string unchanged,
        /// and nothing here splits it on the tilde.
        /// </summary>
        public static StringAtom z1753=new StringAtom("VB~TwipsToPixelsY");

                
        public static StringAtom z1751=new StringAtom("RowContaining");

                
        public static StringAtom z1735=new StringAtom("RowBookmark");

                
        public static StringAtom m716=new StringAtom("ReOpen");

                
        public static StringAtom z1691=new StringAtom("RefreshRow");

                
        public static StringAtom z1679=new StringAtom("RefreshCurrentRow");

                
        public static StringAtom z1657=new StringAtom("Refresh");

                
        public static StringAtom m648=new StringAtom("RefetchRow");

                
        public static StringAtom z1635=new StringAtom("RefetchCurrentRow");

                
        public static StringAtom z1613=new StringAtom("ReBind");

                
        public static StringAtom m608=new StringAtom("MovePrevious");

                
        public static StringAtom z1603=new StringAtom("MoveNext");

                
        public static StringAtom m598=new StringAtom("MoveLast");

                
        public static StringAtom z1593=new StringAtom("MoveFirst");

                
        /// <summary>
        /// From here the texts are mostly property names, such as selection, colour, visibility and
        /// tab-order members, each held as one atom.
        /// </summary>
        public static StringAtom m588=new StringAtom("MarqueeStyle");

                
        public static StringAtom z1583=new StringAtom("GetBookmark");

                
        public static StringAtom z1577=new StringAtom("ExportToFile");

                
        public static StringAtom z1567=new StringAtom("DeleteCurrentRow");

                
        public static StringAtom z1551=new StringAtom("Close");

                
        public static StringAtom m526=new StringAtom("ClearFields");

                
        public static StringAtom z1521=new StringAtom("Layouts");

                
        public static StringAtom m516=new StringAtom("PrintInfo");

                
        public static StringAtom z1511=new StringAtom("PrintInfos");

                
        public static StringAtom m506=new StringAtom("Visible");

                
        /// <summary>
        /// A dotted path like this one is a single string atom and is not split into its parts.
        /// Code that needs the segments must split the text itself.
        /// </summary>
        public static StringAtom z1501=new StringAtom("CurrentCell.Value");

                
        public static StringAtom m496=new StringAtom("TabIndex");

                
        public static StringAtom z1491=new StringAtom("Styles");

                
        public static StringAtom m486=new StringAtom("Splits");

                
        public static StringAtom z1475=new StringAtom("SelText");

                
        public static StringAtom z1459=new StringAtom("SelStart");

                
        public static StringAtom z1443=new StringAtom("SelLength");

                
        public static StringAtom m414=new StringAtom("ForeColor");

                
        public static StringAtom m400=new StringAtom("BackColor");

                
        public static StringAtom m398=new StringAtom("Style");

                
        /// <summary>
        /// An integer atom placed among the string atoms. Its value of 1 is fixed at
        /// initialization, and nothing in this class says what it is used for.
        /// </summary>
        public static IntegerAtom z1397=new IntegerAtom(1);

                
        public static StringAtom z1395=new StringAtom("SelectedCells");

                
        public static StringAtom m386=new StringAtom("SelBookmarks");

                
        public static StringAtom z1381=new StringAtom("ScrollBars");

                
        public static StringAtom m376=new StringAtom("RowSubDividerColor");

                
        public static StringAtom z1371=new StringAtom("RowDividerColor");

                
        public static StringAtom m366=new StringAtom("DeadAreaBackColor");

                
        public static StringAtom z1361=new StringAtom("DataBindings");

                
        public static StringAtom m356=new StringAtom("VB~TwipsToPixelsX");

                
        public static StringAtom m342=new StringAtom("RecordSelectors");

                
        public static StringAtom z1337=new StringAtom("Rows");

                
        public static StringAtom m330=new StringAtom("CurrentRow.Index");

                
        public static StringAtom m320=new StringAtom("FindForm");

                
        public static StringAtom m310=new StringAtom("Index");

                
        /// <summary>
        /// The hyphen and exclamation mark are part of the stored text. This atom sits among
        /// property names but is not itself a member path.
        /// </summary>
        public static StringAtom m306=new StringAtom("match-case!");

                
        /// <summary>
        /// A second integer atom, holding 0. It is a separate object from the atom holding 1 and is
        /// not reused by it.
        /// </summary>
        public static IntegerAtom z1299=new IntegerAtom(0);

                
        public static StringAtom m286=new StringAtom("RowTemplate.Height");

                
        public static StringAtom m284=new StringAtom("ColumnHeadersHeight");

                
        /// <summary>
        /// A third integer atom, holding 4. No field here refers to it, so its meaning rests wholly
        /// on the code that reads it.
        /// </summary>
        public static IntegerAtom m276=new IntegerAtom(4);

                
        /// <summary>
        /// These texts are dotted style paths. The prefix is repeated in full in each atom, rather
        /// than being built from the separate atom that holds it further down.
        /// </summary>
        public static StringAtom m264=new StringAtom("ColumnHeadersDefaultCellStyle.ForeColor");

                
        public static StringAtom z1249=new StringAtom("ColumnHeadersDefaultCellStyle.Font");

                
        public static StringAtom z1239=new StringAtom("EnableHeadersVisualStyles");

                
        public static StringAtom z1229=new StringAtom("ColumnHeadersDefaultCellStyle.BackColor");

                
        public static StringAtom m220=new StringAtom("DefaultCellStyle.ForeColor");

                
        public static StringAtom z1215=new StringAtom("Enabled");

                
        /// <summary>
        /// A qualified name stored as text. The underscore prefix and the dot are kept exactly as
        /// written, and no type is resolved from the string.
        /// </summary>
        public static StringAtom z1211=new StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");

                
        public static StringAtom z1205=new StringAtom("ColumnHeadersVisible");

                
        /// <summary>
        /// Short collection and cursor names such as Columns, Cells and CurrentCell appear here
        /// beside dotted forms of the same names held in other fields. Each form is a distinct
        /// atom, so matching one does not match the other.
        /// </summary>
        public static StringAtom m200=new StringAtom("Columns");

                
        public static StringAtom z1193=new StringAtom("Cells");

                
        public static StringAtom m190=new StringAtom("CurrentCell");

                
        public static StringAtom m188=new StringAtom("CurrentRow");

                
        public static StringAtom z1175=new StringAtom("CurrentCell.ColumnIndex");

                
        public static StringAtom m166=new StringAtom("ColumnHeadersDefaultCellStyle");

                
        public static StringAtom z1161=new StringAtom("Bookmark");

                
        public static StringAtom z1155=new StringAtom("DefaultCellStyle.BackColor");

                
        /// <summary>
        /// Dotted two-part names held as plain strings. Nothing in this class loads or checks the
        /// types they name.
        /// </summary>
        public static StringAtom z1147=new StringAtom("XArrayDBObject.XArrayDB");

                
        public static StringAtom m146=new StringAtom("XArrayObject.XArray");

                
        /// <summary>
        /// A full framework type name is kept only as text. That is why this file needs no
        /// reference to the Windows Forms namespace in its using list.
        /// </summary>
        public static StringAtom z1137=new StringAtom("System.Windows.Forms.BindingSource");

                
        public static StringAtom m136=new StringAtom("bindingSource");

                
        public static StringAtom z1121=new StringAtom("XArrayCustom");

                
        public static StringAtom z1117=new StringAtom("DataSource");

                
        public static StringAtom z1109=new StringAtom("Array");

                
        /// <summary>
        /// Boolean-style grid options and counts are named here. Only the names are stored; no
        /// default values go with them.
        /// </summary>
        public static StringAtom m96=new StringAtom("RowsCount");

                
        public static StringAtom m92=new StringAtom("ReadOnly");

                
        public static StringAtom m88=new StringAtom("AllowUserToResizeRows");

                
        public static StringAtom m84=new StringAtom("AllowRowSelection");

                
        public static StringAtom m80=new StringAtom("AllowUserToDeleteRows");

                
        public static StringAtom z175=new StringAtom("AllowUserToOrderColumns");

                
        public static StringAtom m70=new StringAtom("AllowUserToAddRows");

                
        public static StringAtom z165=new StringAtom("AlternatingRows");

                
        public static StringAtom z157=new StringAtom("BorderStyle");

                
        /// <summary>
        /// The upper-case texts stand apart from the member names around them. They are stored like
        /// every other atom and get no special handling in this class.
        /// </summary>
        public static StringAtom m50=new StringAtom("TYPEMAPS");

                
        public static StringAtom m48=new StringAtom("_VbControlExtender_Intrinsic");

                
        public static StringAtom m46=new StringAtom("INHERITANCE");

                
        public static StringAtom m44=new StringAtom("DataGridViewTrueDB");

                
        public static StringAtom z141=new StringAtom("ACTIVEXTOINTRINSIC");

                
        public static StringAtom m6=new StringAtom("");

        /// <summary>
        /// The constructor does nothing. Creating an instance neither sets nor resets any field,
        /// because all data belongs to the type and is initialized once, apart from any instance.
        /// </summary>
        public xxxxx()
        {
        }

    }
}
