/*
 * Holds one process-wide set of parse-tree values in a serializable class whose only data are
 * public static fields. The Compound fields have no initializer, so each is null until some
 * assignment from outside this class stores a value. The StringAtom and IntegerAtom fields are
 * built from literals when the type initializes. Their texts are grid property and method names,
 * fully qualified enum members and type names, color names, collection member names and a few
 * upper-case keywords. No method here reads or links these fields, so declaration order is the
 * only grouping this class shows.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_Tuzmft_drarovel
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    /// <summary>
    /// Serializable covers only instance state, and this class declares no instance fields, so a
    /// serialized xxxxx carries none of the static Compound or atom values; a process that
    /// deserializes one sees its own static fields as they stand there.
    /// </summary>
    [System.Serializable()]
    public class xxxxx
    {
        /// <summary>
        /// The empty constructor builds an object with no state of its own; every field is static,
        /// so all instances, and code that never creates one, share the same values, and creating
        /// an instance neither resets nor rebuilds them.
        /// </summary>
        public xxxxx()
        {
        }
        /// <summary>
        /// Each Compound field has no initializer, so it reads as null from type initialization
        /// until an assignment stores a value, and code that reads it earlier gets null. The fields
        /// are public and not readonly, so one assignment is seen by every reader in the process
        /// and a later assignment replaces the value for all of them. Nothing in this class assigns
        /// any of them.
        /// </summary>
        public static Compound z143;
        public static Compound z147;
        public static Compound m50;
        public static Compound z157;
        public static Compound m62;
        public static Compound z167;
        public static Compound m72;
        public static Compound z187;
        public static Compound m106;
        public static Compound z1111;
        public static Compound z1135;
        public static Compound z1137;
        public static Compound z1153;
        public static Compound z1175;
        public static Compound m180;
        public static Compound m192;
        public static Compound m212;
        public static Compound z1215;
        public static Compound z1219;
        public static Compound z1245;
        public static Compound m254;
        public static Compound z1277;
        public static Compound m282;
        public static Compound z1291;
        public static Compound z1303;
        public static Compound z1307;
        public static Compound z1311;
        public static Compound z1319;
        public static Compound z1329;
        public static Compound z1335;
        public static Compound m344;
        public static Compound z1363;
        public static Compound m370;
        public static Compound z1379;
        public static Compound z1389;
        public static Compound m394;
        public static Compound m404;
        public static Compound m412;
        public static Compound z1423;
        public static Compound m428;
        public static Compound z1433;
        public static Compound z1441;
        public static Compound m458;
        public static Compound z1463;
        public static Compound m468;
        public static Compound z1481;
        public static Compound m520;
        public static Compound z1531;
        public static Compound z1537;
        public static Compound m546;
        public static Compound m548;
        public static Compound z1569;
        public static Compound m574;
        public static Compound z1583;
        public static Compound z1597;
        public static Compound z1611;
        public static Compound z1641;
        public static Compound z1651;
        public static Compound m660;
        public static Compound m662;
        public static Compound m672;
        public static Compound z1675;
        public static Compound m682;
        public static Compound m688;
        public static Compound z1695;
        public static Compound m700;
        public static Compound z1717;
        public static Compound m722;
        public static Compound z1731;
        public static Compound z1745;
        public static Compound z1755;
        public static Compound m764;
        public static Compound m774;
        public static Compound z1777;
        public static Compound m780;
        public static Compound m784;
        public static Compound m788;
        public static Compound m792;
        public static Compound m796;
        public static Compound m800;
        public static Compound z1805;
        public static Compound m810;
        public static Compound z1815;
        public static Compound m820;
        public static Compound z1825;
        public static Compound m830;
        public static Compound z1839;
        public static Compound z1849;
        public static Compound m852;
        public static Compound z1855;
        public static Compound m860;
        public static Compound z1865;
        public static Compound z1871;
        public static Compound m872;
        public static Compound z1877;
        public static Compound m896;
        public static Compound z1905;
        public static Compound m910;
        public static Compound z1929;
        public static Compound z1935;
        public static Compound m944;
        public static Compound m958;
        public static Compound m980;
        public static Compound m994;
        public static Compound m996;
        public static Compound m1010;
        public static Compound m1024;
        public static Compound m1038;
        public static Compound m1052;
        public static Compound m1066;
        public static Compound m1076;
        public static Compound m1086;
        public static Compound z11091;
        public static Compound z11103;
        public static Compound m1128;
        public static Compound m1130;
        public static Compound m1132;
        public static Compound m1134;
        public static Compound z11149;
        public static Compound m1190;
        public static Compound z11197;
        public static Compound m1202;
        public static Compound z11211;
        public static Compound z11225;
        public static Compound z11235;
        public static Compound m1240;
        public static Compound z11245;
        public static Compound z11253;
        public static Compound m1258;
        public static Compound m1266;
        public static Compound z11275;
        public static Compound z11285;
        public static Compound m1288;
        public static Compound z11291;
        public static Compound m1296;
        public static Compound z11301;
        public static Compound m1310;
        public static Compound m1328;
        public static Compound m1346;
        public static Compound m1356;
        public static Compound z11361;
        public static Compound m1366;
        public static Compound z11371;
        public static Compound m1376;
        public static Compound z11381;
        public static Compound m1386;
        public static Compound z11391;
        public static Compound m1414;
        public static Compound z11419;
        public static Compound m1424;
        public static Compound z11429;
        public static Compound m1434;
        public static Compound z11439;
        public static Compound m1444;
        public static Compound m1462;
        public static Compound z11487;
        public static Compound z11507;
        public static Compound z11527;
        public static Compound z11547;
        public static Compound m1552;
        public static Compound z11739;
        public static Compound z11753;
        public static Compound z11755;
        public static Compound z11773;
        public static Compound z11779;
        public static Compound m1782;
        public static Compound m1784;
        public static Compound m2198;
        public static Compound m2200;
        public static Compound m2202;
        public static Compound z12205;
        public static Compound m2244;
        public static Compound z12247;
        public static Compound z12317;
        public static Compound z12321;
        public static Compound z12323;
        public static Compound z12327;
        public static Compound z12329;
        public static Compound z12331;
        public static Compound m2414;
        public static Compound z12453;
        public static Compound z12455;
        public static Compound m2460;
        public static Compound m2464;
        public static Compound m2468;
        public static Compound m2472;
        public static Compound m2476;
        public static Compound m2480;
        public static Compound m2484;
        public static Compound m2488;
        public static Compound z12527;
        public static Compound z12529;
        public static Compound m2534;
        public static Compound m2538;
        public static Compound m2542;
        public static Compound z12581;
        public static Compound z12583;
        public static Compound z12585;
        public static Compound m2606;
        public static Compound m2610;
        public static Compound m2612;
        public static Compound z12621;
        public static Compound m2626;
        public static Compound m2632;
        public static Compound z12637;
        public static Compound m2676;
        public static Compound m2678;
        public static Compound m2680;
        public static Compound z12687;
        public static Compound z12691;
        public static Compound m2706;
        public static Compound m2722;
        public static Compound z12727;
        public static Compound m2736;
        public static Compound m2746;
        public static Compound z12785;
        public static Compound z12787;
        public static Compound z12789;
        public static StringAtom m6 = new StringAtom("");
        /// <summary>
        /// With no static constructor, the runtime runs these field initializers in textual order
        /// before the first read of a static field. Each one only builds an atom from a constant
        /// and none reads another field, so reordering them changes no value. Each initializer
        /// creates its own atom object, so no two fields share an instance. Once a field is read it
        /// is non-null unless something has assigned null to it.
        /// </summary>
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// The partly qualified name Kablok.Runtime... is looked up in the enclosing namespaces
        /// from the innermost outward. With no nearer namespace called Kablok, it binds to
        /// Zenletia.Kablok.Runtime..., the same StringAtom type the using directive imports, so the
        /// long and short spellings declare fields of one type. Dotted type names such as this one
        /// are plain literals, so renaming a type elsewhere does not update them; each text must be
        /// edited by hand.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
        /// <summary>
        /// INHERITANCE, like ACTIVEXTOINTRINSIC, TYPEMAPS and DEFAULTPROPERTIES later on, is an
        /// upper-case word rather than a mixed-case member name. Each is its own literal, so a
        /// change to one leaves the others untouched.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading underscore is part of the stored text, so these underscore-prefixed texts
        /// are distinct from similar texts without it. For example, _RowHeight in m66 and RowHeight
        /// in z11075 are two separate atoms with different texts.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m56 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_LayoutType");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PropDict");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_RowHeight");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_WasPersistedAsPixels");
        /// <summary>
        /// From here the member names run in a mostly alphabetical order of their text, with other
        /// texts such as fully qualified enum members placed in between, so the order is a loose
        /// guide to where a name is declared, not a rule.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m86 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNewMode");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowAddNew");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowArrows");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColMove");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m120 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColSelect");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDelete");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSizing");
        /// <summary>
        /// The IntegerAtom z1147 with value 0 sits between the RowSizingEnum names AllRows and
        /// None. Its z prefix matches many StringAtom fields, so the letter prefix of a field name
        /// does not tell whether the field holds a string or an integer atom.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
        /// <summary>
        /// This IntegerAtom for 0 is a different atom type from the StringAtom m1788, whose text is
        /// "0", so the two fields are not interchangeable even though both are written with the
        /// digit 0.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1147 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUpdate");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m174 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternatingRows");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1179 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowCount");
        /// <summary>
        /// Array, DataSource, XArrayCustom and XArrayDB are declared next to each other after
        /// RowCount, breaking the alphabetical run; declaration order is the only link this class
        /// shows between them.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayCustom");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1233 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayDB");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1253 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
        /// <summary>
        /// This is the only negative integer literal among the IntegerAtom fields; the value is
        /// passed to the IntegerAtom constructor as written, and this class makes no range check.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m272 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m276 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1281 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTips");
        /// <summary>
        /// The three CellTipEnum member texts alternate with the IntegerAtom fields m304 (1) and
        /// m308 (2). Nothing in this class binds a name to a number, so reordering these fields
        /// changes nothing, while changing a literal changes the value for every reader of that
        /// field.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m302 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips");
        public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m304 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Anchored");
        public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m308 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m310 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Floating");
        /// <summary>
        /// The hyphen and exclamation mark make this text unlike the identifier-shaped names around
        /// it; it is still held as one StringAtom, with its exact characters.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m314 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTipsDelay");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1323 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTipsWidth");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m328 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearSelCols");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m334 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearFields");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1339 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColContaining");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsCount");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m378 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditActive");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m388 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1393 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataChanged");
        /// <summary>
        /// This dotted text shares its underscore-prefixed first part with the texts in z1687 and
        /// m870, which are separate literals, so changing that shared prefix means editing each of
        /// the three.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1399 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1403 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1427 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationRow");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DirectionAfterEnter");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m440 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditorStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1467 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m472 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExtendRightColumn");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m480 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstRow");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1495 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FetchRowStyles");
        /// <summary>
        /// Dotted member paths such as FooterStyle.Font are whole texts of their own, while
        /// FooterStyle alone is held separately in z1573; a path and its leading part are distinct
        /// atoms, so changing one does not change the other.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1519 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FooterStyle.Font");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m530 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m536 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("name");
        /// <summary>
        /// stdole and IFontDisp are the OLE standard type library and its font dispatch interface,
        /// held as two separate texts rather than one dotted name, next to FontHelper, Change and
        /// the lower-case name.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1545 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IFontDisp");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FootLines");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1573 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FooterStyle");
        /// <summary>
        /// Style.ForeColor and the HeadingStyle, InactiveStyle and SelectedStyle paths that follow
        /// each repeat their style part inside a separate literal, so the style names are not
        /// shared between fields.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m582 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.ForeColor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.BackColor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.Font");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.ForeColor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle");
        /// <summary>
        /// Splits here and Split in m1252 differ only by the trailing s, and both are distinct from
        /// the dotted text in z1687; Style and Styles later follow the same pattern.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1659 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnCaptionHeight");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("headline");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m674 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("currentSplit");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaders");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.Split");
        /// <summary>
        /// Like every integer literal here, 17 is declared once and built directly from a constant;
        /// no code in this class derives it.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m690 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(17);
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m694 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HighLightRowStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1699 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hWndEditor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LeftCol");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle.BackColor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m744 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle.ForeColor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m754 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSelected");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
        /// <summary>
        /// The eight MarqueeEnum member texts run from DottedCellBorder to DottedRowBorder. The
        /// integers 3 through 7 each sit just before one of the last five names, and no integer
        /// field lies between the first three names. No integer literal in this class is declared
        /// twice: 0, -1, 1, 2, 17 and 3 to 7 each appear once.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m776 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
        public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1781 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1783 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
        public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1785 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1787 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
        public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1789 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1791 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
        public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1793 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6);
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1795 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
        public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1797 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7);
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m804 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRows");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1809 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m824 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultipleLines");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m838 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiSelect");
        /// <summary>
        /// The three MultiSelectEnum member texts are declared back to back with no IntegerAtom
        /// between them, unlike the CellTipEnum and MarqueeEnum groups.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m848 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1851 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m864 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PostMsg");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1869 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m870 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m876 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfosCount");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1895 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m900 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1909 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m928 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowBookmark");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m934 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowContaining");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1943 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDivider.Color");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDivider.Style");
        /// <summary>
        /// From dbgNoDividers to System.Drawing.Color.LightGray the texts alternate between a
        /// dbg-prefixed word and one or two texts naming a LineStyleEnum member or a color. For
        /// example, dbgBlackLine is followed by System.Drawing.Color.Black and
        /// LineStyleEnum.Single. LineStyleEnum.Single is declared only once, after dbgBlackLine,
        /// and is not repeated after the later gray-line words.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m966 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNoDividers");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1979 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1981 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBlackLine");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1993 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Black");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1995 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Single");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1997 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgDarkGrayLine");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11009 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkGray");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgRaised");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11023 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Raised");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11025 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgInset");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11037 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Inset");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11039 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgUseForeColor");
        /// <summary>
        /// SystemColors.WindowText is a system color member, unlike the fixed Color members Black,
        /// DarkGray and LightGray in this group, so it is the only color text here whose
        /// System.Drawing class is SystemColors.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.SystemColors.WindowText");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11053 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgLightGrayLine");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11065 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightGray");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11075 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowHeight");
        /// <summary>
        /// The tilde is kept as part of the text, so this atom differs from any text without it;
        /// the whole string, prefix and tilde included, is one literal.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11085 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1090 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowTop");
        /// <summary>
        /// ScrollBars here and Scrollbars in m1102 differ only in the case of the second b, so they
        /// are two distinct atoms with distinct texts.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11099 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1102 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrollbars");
        /// <summary>
        /// The scroll bar group follows the same alternating layout: dbg-prefixed words such as
        /// dbgHorizontal, dbgVertical, dbgBoth and dbgAutomatic are mixed with HScrollBar,
        /// VScrollBar, Style and ScrollBarStyleEnum member texts. ScrollBarStyleEnum.Always is
        /// declared once, after dbgHorizontal, and is not repeated after dbgVertical or dbgBoth.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1112 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNone");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11127 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HScrollBar");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11129 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11133 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VScrollBar");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11135 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgHorizontal");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1148 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1150 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgVertical");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11163 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBoth");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1176 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgAutomatic");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11189 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1196 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11201 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1210 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle.BackColor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1224 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle.ForeColor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1234 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11239 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedText");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1244 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1252 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11257 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitsCount");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11265 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1274 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabAction");
        /// <summary>
        /// The three TabActionEnum member texts sit together with no IntegerAtom between them; the
        /// bare type name TabActionEnum is held separately in m2526.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1284 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11287 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1290 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11295 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateData");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1300 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleRows");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11327 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleCols");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        /// <summary>
        /// The names from AnimateWindow to WrapCellPointer restart an alphabetical run after Width,
        /// so the earlier alphabetical stretch does not cover them.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11355 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindow");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1360 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindowClose");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11365 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindowDirection");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1370 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExposeCellMode");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11375 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Layouts");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1380 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDragMode");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11385 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDropMode");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfos");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11395 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WrapCellPointer");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointAt");
        /// <summary>
        /// Each of AddCellStyle and ClearCellStyle has a Regex counterpart held in its own atom, so
        /// the four names are four independent texts and not one base name with a variant.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1418 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddCellStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11423 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRegexCellStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1428 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearCellStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11433 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearRegexCellStyle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1438 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HoldFields");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11443 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitContaining");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellContaining");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1486 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveRelative");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1506 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchRow");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1526 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshCol");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1546 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshRow");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scroll");
        /// <summary>
        /// ImagesHelper, GetImageFromCursor and the texts after it are grouped together here. The
        /// short text Cursor in m1738 and the fully qualified System.Windows.Forms.Cursor in m1778
        /// are separate atoms, and GetHicon is the name of a System.Drawing.Bitmap method, held
        /// next to the Bitmap type name.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1736 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImagesHelper");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11737 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetImageFromCursor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1738 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11743 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseIcon");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1752 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1754 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1778 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11781 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Bitmap");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11783 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHicon");
        /// <summary>
        /// This is a StringAtom whose text is the single character 0, not the IntegerAtom z1147, so
        /// the two carry different atom types.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1788 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0");
        /// <summary>
        /// From the data column collection type name onward, the texts include standard collection
        /// member names: Item, Add, Insert, Count and RemoveAt. Each is its own literal, so it is
        /// distinct from longer texts such as Values.Add that contain it.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12197 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12203 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2204 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12243 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2246 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempColumn");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2322 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        /// <summary>
        /// This is the only text in the class that contains spaces, a whole sentence; it is kept
        /// verbatim, so editing it changes the text every reader of m2326 gets.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2326 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Getting a DataColumn not from a split");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2330 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12413 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        /// <summary>
        /// The bare enum type names MarqueeEnum and TabActionEnum are separate literals from the
        /// member texts that start with them, so a rename has to touch the type text and every
        /// member text.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2452 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2526 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum");
        /// <summary>
        /// The ValueItems group includes pairs such as DisplayValue and DisplayValuevt, and Value
        /// and Valuevt, which differ only by the lower-case vt suffix and are held as distinct
        /// atoms. DisplayValueCLSID is a third distinct text sharing the DisplayValue start.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2580 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ValueItems");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12605 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Presentation");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12611 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PresentationConstants");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2620 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Values.Add");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12625 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12631 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2636 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12675 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ValueItem");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2686 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DefaultItem");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12705 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValue");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12721 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValueCLSID");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2726 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValuevt");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12735 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12745 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Valuevt");
        /// <summary>
        /// GridStyleCollection is the last atom field; like every other atom here it is built
        /// during type initialization and can be replaced by any assignment because the field is
        /// not readonly.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2784 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
    }
}
