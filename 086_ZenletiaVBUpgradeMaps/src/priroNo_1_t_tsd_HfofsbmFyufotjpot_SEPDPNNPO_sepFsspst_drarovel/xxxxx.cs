/*
 * Holds shared, static values built from two Kablok s-expression types: a long run of Compound
 * fields with no initializer, followed by StringAtom fields, each created once from a fixed
 * string. The strings are written exactly as they should be read: RDO-style object, member and
 * constant names, System.Data type and enum member names written out in full, and a few upper-case
 * words. Only the StringAtom fields are filled when the type initializes. Each Compound field
 * keeps its type's default value until code that uses the class assigns it, so the only order the
 * code needs is that a Compound be assigned before it is read. No methods exist here, so the class
 * never reads, pairs or checks any of these values itself.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepFsspst_drarovel {

  /// <summary>
  /// Marks the type for the runtime serializers, which write instance fields only. The class
  /// declares no instance fields, so a serialized xxxxx carries no data. None of the static
  /// Compound or StringAtom values below is saved or restored with it; each running program gets
  /// them again from type initialization and from whatever code assigns the Compound fields.
  /// </summary>
  [System.Serializable()] 
  public  class xxxxx {

    /// <summary>
    /// None of the Compound fields has an initializer. Each keeps the default value of its type,
    /// which is null if Compound is a reference type, until some code assigns it. Any code that
    /// reads one of them first must allow for that default. Code that dereferences the field at
    /// that point fails at run time, not at compile time.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12439;
    /// <summary>
    /// Like every field in this class, the Compound fields are public and not readonly. Any code
    /// that can see the type can replace a value at any time, and the new value is seen by all
    /// later readers. A maintainer changing how these are set has to look at every assignment in
    /// the program, not just this declaration.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2434;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2430;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2424;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12381;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12327;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12325;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2284;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2272;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2270;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2226;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2218;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2212;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2210;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2208;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2128;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2126;
    /// <summary>
    /// The Compound declarations follow no sorted order by name. For fields without initializers,
    /// declaration order has no effect on behavior, so these lines can be reordered freely. That
    /// freedom does not extend to the StringAtom fields further down, whose initializers run in the
    /// order they appear.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12077;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2072;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12067;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2062;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2042;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12037;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2032;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12025;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12017;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2012;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12007;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11999;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11993;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11991;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11989;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1950;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11945;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1940;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11935;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11929;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11927;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11925;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1870;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11853;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1848;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11843;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11839;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1830;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1822;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11807;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11805;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11793;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1788;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1780;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11763;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11753;
    /// <summary>
    /// Names such as z11753 and z11749 are only identifiers. Neither the compiler nor this class
    /// reads any meaning into the letter or the digits, so fields with nearby numbers are not
    /// linked in any way by the code here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11749;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1744;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1738;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11733;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1662;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11655;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11653;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11651;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1612;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11607;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1602;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1598;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11593;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1588;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11583;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1578;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11573;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11569;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1562;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11557;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11547;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11543;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11539;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1534;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1526;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1524;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1510;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1508;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1494;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1492;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11487;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11467;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11463;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11459;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11455;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1450;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11445;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1440;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11435;
    /// <summary>
    /// Nothing in this class reads or writes any Compound field after declaring it. Whether a given
    /// field is ever set, how often, and in what order is decided entirely by the code that uses
    /// the class.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1430;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11425;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11421;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1416;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11411;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11407;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11403;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11395;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11391;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11383;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11381;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1340;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11335;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1330;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11325;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1320;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11315;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11311;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1302;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11299;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1298;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1246;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11241;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1236;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11231;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1220;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1218;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11177;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1168;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11097;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1092;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11087;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1082;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11077;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11067;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11059;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1024;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1020;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1018;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m970;
    /// <summary>
    /// z1939 is a Compound, while z11939 further down is a StringAtom. Names that differ by one
    /// digit refer to different fields, even of different types, so references to these fields have
    /// to be spelled exactly.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1939;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m918;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1913;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m908;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1883;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1879;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1869;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m864;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1845;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m840;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1835;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m824;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1819;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m808;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m806;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1801;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759;
    /// <summary>
    /// Reading one of these fields before it is assigned gives the default value, not an empty
    /// Compound. Code that calls a member on it at that point stops with an exception instead of
    /// silently working on nothing.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m734;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m726;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m724;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1625;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m582;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1571;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m566;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1561;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1551;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m540;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1501;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1451;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1445;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1355;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m328;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m310;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1305;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m300;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m270;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1265;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m260;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1255;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m250;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m244;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1237;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m182;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1177;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m172;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1157;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m98;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z193;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m88;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m82;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z177;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m72;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z155;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149;
    /// <summary>
    /// This is the last field without an initializer. From the next declaration on, every field is
    /// created by a static initializer, so the two groups differ in when they first hold a usable
    /// value.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145;
    /// <summary>
    /// Each StringAtom field from here to the end is created by its initializer during type
    /// initialization, once per running program, in the textual order of the declarations. The
    /// runtime finishes that initialization before any static field of the type is read, and it
    /// does so only once even when several threads reach the type together. Each initializer calls
    /// new, so every field holds its own atom object, even when two texts look alike.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2438 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
    /// <summary>
    /// A dotted name such as RDO.rdoErrors is kept as one whole string. Nothing here splits it at
    /// the dot, so the text is only ever seen in this exact combined form.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12423 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDO.rdoErrors");
    /// <summary>
    /// The atom text is a plain string literal, so its exact spelling and letter case are part of
    /// the value. Any code that compares atom text by ordinal comparison must use this same
    /// upper-case form.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
    /// <summary>
    /// This text is entirely lower case, unlike most of the names around it. Only a
    /// case-insensitive comparison would treat it as equal to a capitalized spelling of the same
    /// word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
    /// <summary>
    /// The leading dot is part of the text, so .EOF here and EOF further down are different
    /// strings. The same holds for .MoveLast and MoveLast, and for .MoveFirst and MoveFirst.
    /// Neither form of each pair can stand in for the other where text is compared exactly.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2342 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EOF");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2338 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveLast");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Add");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");
    /// <summary>
    /// EOFActionEnum here and EOFActionConstants further down are separate atoms with different
    /// text, as are BOFActionEnum and BOFActionConstants. Having one spelling does not give the
    /// other.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12283 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12279 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveFirst");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");
    /// <summary>
    /// These are names of System.Data enum members, held only as text. The compiler does not check
    /// them against the real enum, and the class needs no reference to System.Data to build. A
    /// misspelling here compiles without complaint and shows up only where the text is used.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12225 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
    /// <summary>
    /// The enum type name is stored as its own atom, apart from the member names above. Code that
    /// needs both the type and a member name finds them as two separate values.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
    /// <summary>
    /// The five concurrency names keep their leading dot, and the dot is part of each stored
    /// string. They are spelled out one by one, not generated from a shared prefix, so adding
    /// another such name means adding another field.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".rdConcurValues");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".rdConcurRowVer");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".rdConcurReadOnly");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12139 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".rdConcurLock");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".rdConcurBatch");
    /// <summary>
    /// The System.Data.DbType member names are interleaved with the rdType names. Declaration order
    /// only decides the order of creation. Nothing in this class pairs a field with its neighbor,
    /// so placing two atoms next to each other does not link them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
    /// <summary>
    /// rdTypeTIME carries no leading dot, unlike the rdConcur names above. The two families are
    /// stored in different textual forms, and a comparison must match the form actually used.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdTypeTIME");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12061 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdTypeREAL");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12041 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12031 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdTypeFLOAT");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2024 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2006 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1998 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
    /// <summary>
    /// The bare DbType type name is kept apart from its member names. The member names above all
    /// start with this text, but each one is stored as its own complete string, with no shared
    /// prefix object.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
    /// <summary>
    /// System.Data.ParameterDirection.Input is a leading part of
    /// System.Data.ParameterDirection.InputOutput. Each is stored as a separate whole string, so
    /// only a comparison that checks the full text tells them apart.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11949 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1944 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1934 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
    /// <summary>
    /// ChunkRequired and GetChunk are stored as two atoms, and AppendChunk further down is a third.
    /// Each is a separate string, and nothing in this class relates them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1852 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChunkRequired");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11847 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
    /// <summary>
    /// These texts have no dot and no namespace, unlike the System.Data names above. Table is a
    /// leading part of TableName, so the same full-length comparison caution applies as with the
    /// parameter direction names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11821 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11817 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SourceTable");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableName");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxLength");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetOrdinal");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ordinal");
    /// <summary>
    /// AllowDBNull keeps DB in upper case. Under ordinal comparison a spelling with different case
    /// would not match this atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1762 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDBNull");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1748 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11743 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11737 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyColumn");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1732 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchConflictValue");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11719 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowZeroLength");
    /// <summary>
    /// The DataColumn type is written with its full namespace. The atom holds only the text, not a
    /// reference to the type, so a type rename in System.Data would not be caught by the compiler
    /// here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataColumn");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11611 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
    /// <summary>
    /// UpdateControls and UpdateRow share a prefix but are stored as two complete, separate
    /// strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateControls");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11597 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateRow");
    /// <summary>
    /// The Trans forms here are separate from CommitTransaction, Rollback and BeginTransaction
    /// further down. Both spellings of each word exist side by side as distinct atoms, so a lookup
    /// by one spelling never returns the other.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RollbackTrans");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTrans");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTrans");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1556 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
    /// <summary>
    /// Like the other property names in this run, ConnectionString is stored with its exact
    /// capitalization, and that capitalization is part of what any exact match compares.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11533 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSourceName");
    /// <summary>
    /// Two pairs of names follow, each of a setting and its constants type, for EOF and then BOF.
    /// All four are independent atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11525 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionConstants");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11523 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11509 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionConstants");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11507 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11493 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeConstants");
    /// <summary>
    /// The all-capital text is kept exactly as written. Nothing in this class changes the case of
    /// any atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSRDC");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1454 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResultsetType");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11449 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prompt");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Options");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogMessages");
    /// <summary>
    /// LoginTimeout here and LoginTimeOut further down differ only in the case of one letter. An
    /// ordinal comparison treats them as two different strings. A case-insensitive comparison
    /// treats them as equal, so which atom matches given text depends on how that text is compared.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeout");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1420 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ErrorThreshold");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11415 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Align");
    /// <summary>
    /// This is one of several helper names held as atoms, alongside RDOEnvironmentHelper,
    /// RDOEngineHelper, RDORecordSetHelper and FieldsHelper. They are only strings, so this class
    /// has no compile-time link to any type with these names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDODataControlHelper");
    /// <summary>
    /// hEnv and hStmt further down begin with a lower-case h. That lower-case letter is kept as
    /// part of the stored text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hEnv");
    /// <summary>
    /// The atom text is the word itself. Nothing in this class stores or reads a value for a name
    /// like this; it holds the spelling only.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connections");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeOut");
    /// <summary>
    /// A fully qualified method name is kept as a single string. Calling this method through the
    /// atom would need code that resolves the text, since the atom alone invokes nothing.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToString");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenConnection");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTransaction");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDOEnvironmentHelper");
    /// <summary>
    /// This text uses the capital O of LoginTimeOut, not the lower-case form of LoginTimeout, so
    /// under exact comparison it is consistent only with the former.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultLoginTimeOut");
    /// <summary>
    /// Environments and rdoEnvironments just below are separate atoms. The rdo prefix is part of
    /// the second string, not something added at lookup time.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environments");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoEnvironments");
    /// <summary>
    /// Like RDO.rdoErrors at the top of this group, this dotted name is held whole.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11111 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDO.rdoEngine");
    /// <summary>
    /// The rdo-prefixed names that follow are each a complete string. A change to one leaves the
    /// others untouched.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1096 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoVersion");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11091 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoLocaleID");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1086 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoErrors");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11081 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultPassword");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultUser");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultErrorThreshold");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultCursorDriver");
    /// <summary>
    /// This is a method-style name with no dot, stored the same way as the property names around
    /// it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1058 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateEnvironment");
    /// <summary>
    /// The rdo prefix is written into the text here as well, so searching for the name without it
    /// would not match under exact comparison.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1030 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoRegisterDataSource");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11023 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Instance");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11017 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDOEngineHelper");
    /// <summary>
    /// Prepare and Prepared just below differ by a trailing letter. Each is a separate complete
    /// string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1969 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m952 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepared");
    /// <summary>
    /// Open here is also a leading part of OpenConnection above. As with the other prefix pairs,
    /// only a full-length comparison keeps them apart.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
    /// <summary>
    /// The plain CommandType text is distinct from the qualified System.Data.CommandType atom
    /// above. One cannot be reached from the other by dropping or adding the namespace in this
    /// class.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m878 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsAffected");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoColumns");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRows");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeysetSize");
    /// <summary>
    /// Here too the lower-case h is kept as part of the stored text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hStmt");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsetSize");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BindThreshold");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
    /// <summary>
    /// ExecuteNonQuery, Parameters and CreateCommand appear here as bare member names. The
    /// DbCommand type name just below is written with its full namespace.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m746 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
    /// <summary>
    /// The trailing exclamation mark is part of the string, and a hyphen joins the two words. The
    /// atom keeps every character exactly as written.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1655 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
    /// <summary>
    /// The parameter collection type is another System.Data name held only as text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m570 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
    /// <summary>
    /// CreateParameter, GetFactory and AdoFactoryManager are three separate atoms. Nothing in this
    /// class orders or groups them beyond where they are declared.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
    /// <summary>
    /// Short common words like these are stored as ordinary atoms. They carry no extra marker to
    /// tell them apart from the longer names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnSize");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
    /// <summary>
    /// The navigation words are stored without the leading dot used by .MoveLast and .MoveFirst
    /// near the top. Move just below is a leading part of MoveNext, MovePrevious, MoveLast and
    /// MoveFirst.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m354 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m338 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
    /// <summary>
    /// These are plain method names, each created by its own initializer in declaration order.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Edit");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
    /// <summary>
    /// GetRows and GetClipString share a prefix but are separate whole strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetClipString");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
    /// <summary>
    /// Update here is also a leading part of BatchUpdate and of the UpdateRow and UpdateControls
    /// atoms above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoreResults");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m236 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchUpdate");
    /// <summary>
    /// From here on, names of the same kind are grouped together only by position. The atoms
    /// themselves carry no grouping.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateOperation");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateCriteria");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");
    /// <summary>
    /// Transactions is a separate string from the BeginTrans, CommitTrans and RollbackTrans texts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
    /// <summary>
    /// These position and status names are stored one atom per name, with no shared object between
    /// them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Restartable");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastModified");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorDriver");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmarkable");
    /// <summary>
    /// Bookmark is a leading part of Bookmarkable on the line before. Only exact matching tells
    /// them apart.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
    /// <summary>
    /// BatchSize, BatchCollisionRows and BatchCollisionCount are distinct atoms. The two
    /// BatchCollision names share all but their last word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchSize");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m92 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionRows");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionCount");
    /// <summary>
    /// EOF and BOF here have no leading dot. They are distinct from the .EOF and .BOF atoms near
    /// the top of this group.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m76 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
    /// <summary>
    /// PercentPosition and AbsolutePosition are stored as complete separate strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PercentPosition");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
    /// <summary>
    /// ActiveConnection is stored apart from Connection above. Under exact comparison it is a
    /// different string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
    /// <summary>
    /// These upper-case words differ in form from the member names above. Their exact spelling and
    /// case are part of each stored value.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m52 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
    /// <summary>
    /// The leading underscore and both inner underscores are part of the stored text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
    /// <summary>
    /// RecordSet is written here with a capital S. A spelling with a lower-case s would be a
    /// different string under ordinal comparison.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDORecordSetHelper");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
    /// <summary>
    /// This is the last initializer, so it runs after all the others. Because type initialization
    /// finishes before any static field of the class is read, code that reads any field here finds
    /// every StringAtom above, and this one, already created.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
  }
}
