/*
 * Keeps a fixed set of s-expression values in public static fields of one serializable class.
 * There are 216 Compound fields that start as null and 173 StringAtom fields, each built once from
 * a literal during type initialization. No member of the class reads, assigns or combines these
 * fields, so the Compound slots stay null until a caller stores a value in them, and the strings
 * are only exposed, never interpreted here. The literals mix System.Data names (DbType and
 * ParameterDirection members, DataColumn, DbCommand, DbParameter) with data-access words such as
 * Recordset, BeginTrans, MoveNext and rdoEnvironments, plus a few upper-case words like TYPEMAPS
 * and INHERITANCE. Every field is static, so all callers share one copy, and the runtime finishes
 * the static initializers before any of these fields is first read.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_EbubUzqfDpotubout_drarovel {
  /// <summary>
  /// Lets runtime formatters serialize instances. The class declares only static fields, and static
  /// fields are not part of an object's serialized state, so a serialized instance carries no field
  /// data. Deserializing one neither restores nor resets any value below.
  /// </summary>
  [System.Serializable()]
  public class xxxxx {
        /// <summary>
        /// The public parameterless constructor has an empty body and assigns no field. Every value
        /// is reached through the type itself, e.g. xxxxx.m44, whether or not an instance exists.
        /// </summary>
        public xxxxx() {
        }
        /// <summary>
        /// First of 216 Compound fields, each with an explicit null initializer. Nothing in this
        /// class assigns them afterwards, so each reads as null until a caller stores a compound,
        /// and using a member of one before that throws NullReferenceException. A static reference
        /// field already defaults to null, so dropping the explicit initializer would leave the
        /// starting value unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12077 = null;
        /// <summary>
        /// These fields are public and not readonly, so any code with access to the type can
        /// replace a value at any time. The new reference is seen by every later reader in the same
        /// AppDomain, and this class adds no locking around such reads or writes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12067 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2062 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2042 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12037 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12025 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12017 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2012 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12007 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11999 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11993 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11991 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11989 = null;
        /// <summary>
        /// Declaration order among these null fields has no effect on behavior. No initializer here
        /// reads another field, so moving or regrouping them leaves every starting value null and
        /// every string atom with the same text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1950 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11945 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1940 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11935 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11929 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11927 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11925 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1870 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11853 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1848 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11843 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11839 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1830 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1822 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11807 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11805 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11793 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1788 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1780 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11763 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11753 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11749 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1744 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1738 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11733 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1662 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11655 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11653 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11651 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1612 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11607 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1602 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1598 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11593 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1588 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11583 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1578 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11573 = null;
        /// <summary>
        /// The type declares no static constructor, so the compiler may mark it beforefieldinit.
        /// The runtime may then run all field initializers at any point before the first static
        /// field access rather than at a fixed moment, and code must not depend on exactly when
        /// that happens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11569 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1562 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11557 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11547 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11543 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11539 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1534 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1526 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1524 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1510 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1508 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1494 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1492 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11487 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11467 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11463 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11459 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11455 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1450 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11445 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1440 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11435 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1430 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11425 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11421 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1416 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11411 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11407 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11403 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11395 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11391 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11383 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11381 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1340 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11335 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1330 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11325 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1320 = null;
        /// <summary>
        /// Each field is a separate static slot, so slots that all hold null are not linked:
        /// assigning one leaves the rest null. Storing the same compound in two slots makes both
        /// names refer to one shared object, so a change made through one name is visible through
        /// the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11315 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11311 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1302 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11299 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1298 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1246 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11241 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1236 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11231 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1220 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1218 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1168 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11097 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1092 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11087 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1082 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11077 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11067 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11059 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1024 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1018 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m970 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1939 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m918 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1913 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m908 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1883 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1879 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1869 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m864 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1845 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m840 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1835 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m824 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1819 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m808 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m806 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1801 = null;
        /// <summary>
        /// The fields are public, so their names are part of the type's compiled surface. Renaming
        /// one breaks any compiled caller that reads it by name, while changing only an initializer
        /// keeps the name and silently changes the value callers get.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m734 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m726 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m724 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1625 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m582 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1571 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m566 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1561 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1551 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m540 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1501 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1451 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1445 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1355 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m328 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m310 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1305 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m300 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m270 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1265 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m260 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1255 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m250 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1237 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m182 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m172 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1157 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m98 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z193 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m88 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m82 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m72 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z155 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
        /// <summary>
        /// Last Compound field. From here on the class holds eagerly built atoms instead of empty
        /// slots. Static initializers run top to bottom, and a null initializer does no work, so
        /// the split affects only reading order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
        /// <summary>
        /// Each field from here is created with new during type initialization, so all 173
        /// StringAtom objects exist before any of them can be read. If a StringAtom constructor
        /// threw, the runtime would wrap the error in a TypeInitializationException, and every
        /// later access to this type in that AppDomain would fail the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
        /// <summary>
        /// rdTypeTIME sits between two System.Data.DbType paths. Like rdTypeREAL and rdTypeFLOAT
        /// nearby, it is a bare identifier with no namespace prefix, whereas the DbType entries
        /// carry the full dotted path, so no string of one style ever equals a string of the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdTypeTIME");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12061 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdTypeREAL");
        /// <summary>
        /// The DbType entries are full dotted paths such as System.Data.DbType.Int32. Enum member
        /// names are case-sensitive by default when parsed, so the final segment must keep its
        /// exact casing to name the same member. For example, Int32 would match but int32 would not
        /// under a case-sensitive parse.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12041 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12031 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdTypeFLOAT");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2024 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2006 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1998 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
        /// <summary>
        /// This atom holds only the enum type name with no member. The nine member paths above it
        /// (DateTime, Int16, Int32, Guid, Double, Date, String, Decimal, Binary) all start with it,
        /// so a StartsWith test against this text matches all ten DbType strings, while an exact
        /// comparison matches only this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
        /// <summary>
        /// Four ParameterDirection member paths follow in the order ReturnValue, InputOutput,
        /// Input, Output, and the bare type name closes the group.
        /// System.Data.ParameterDirection.Input is a prefix of
        /// System.Data.ParameterDirection.InputOutput, so a StartsWith test with the Input text
        /// also accepts InputOutput, and only an exact comparison keeps the two apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11949 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1944 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1934 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
        /// <summary>
        /// ChunkRequired and GetChunk are plain words without any namespace. An atom stores exactly
        /// the text it was given, so a misspelled or renamed literal simply becomes a different
        /// value and the compiler checks nothing about it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1852 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChunkRequired");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11847 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11821 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11817 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SourceTable");
        /// <summary>
        /// TableName and Table are separate atoms even though one string begins with the other. A
        /// prefix test with Table also accepts TableName, and likewise Ordinal is the tail of
        /// SetOrdinal, so an EndsWith test with Ordinal accepts both of those words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetOrdinal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ordinal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1762 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDBNull");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1748 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11743 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11737 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1732 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchConflictValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11719 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowZeroLength");
        /// <summary>
        /// System.Data.DataColumn is the only fully qualified type name in this stretch. The
        /// fourteen words just above it, from DataType through AllowZeroLength, are all
        /// unqualified, so a reader must not expect a namespace prefix on any of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11611 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateControls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11597 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateRow");
        /// <summary>
        /// The declaration order here is RollbackTrans, CommitTrans, BeginTrans. Field order has no
        /// run-time meaning, because none of these initializers reads another field, so reordering
        /// them changes nothing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RollbackTrans");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTrans");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTrans");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1556 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11533 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSourceName");
        /// <summary>
        /// Each Constants name is declared directly before its base word: EOFActionConstants then
        /// EOFAction, and BOFActionConstants then BOFAction. In each pair the base word is a prefix
        /// of the longer one, so only an exact match tells them apart. LockTypeConstants appears
        /// without its base word beside it; LockType is declared much later among the command
        /// words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11525 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionConstants");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11523 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11509 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionConstants");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11507 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11493 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeConstants");
        /// <summary>
        /// MSRDC is stored entirely in upper case. String.Equals without a comparison argument is
        /// ordinal and case-sensitive, so any other casing of these letters would not compare equal
        /// to this atom's text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSRDC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1454 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResultsetType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11449 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prompt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogMessages");
        /// <summary>
        /// LoginTimeout here and LoginTimeOut further down differ only in the case of one letter.
        /// They are two separate atoms holding unequal strings under ordinal comparison, but
        /// StringComparison.OrdinalIgnoreCase would treat them as the same text. Merging or
        /// deleting either one changes which spelling is exposed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1420 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ErrorThreshold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11415 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Align");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDODataControlHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hEnv");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connections");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeOut");
        /// <summary>
        /// System.Convert.ToString is a full framework method path held as text, not as a delegate.
        /// Holding it binds nothing: no method is looked up, and the text alone does not pick one
        /// of Convert.ToString's many overloads.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenConnection");
        /// <summary>
        /// BeginTransaction and CommitTransaction use the long suffix, while the Rollback between
        /// them has no suffix at all, and the shorter BeginTrans family above ends in Trans. Each
        /// spelling is a distinct string, so a match against one form never hits another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTransaction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
        /// <summary>
        /// RDOEnvironmentHelper is one of five names here ending in Helper, with RDOEngineHelper,
        /// RDODataControlHelper, RDORecordSetHelper and FieldsHelper. Each is only text, so no type
        /// of that name has to exist for this class to load or for its fields to be read.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDOEnvironmentHelper");
        /// <summary>
        /// DefaultLoginTimeOut shares the capital-O spelling of LoginTimeOut, while QueryTimeout,
        /// LoginTimeout and CommandTimeout use a lower-case o. A case-insensitive search for
        /// timeout finds all five atoms; a case-sensitive search for Timeout finds only the three
        /// lower-case spellings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultLoginTimeOut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environments");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoEnvironments");
        /// <summary>
        /// RDO.rdoEngine is the only rdo-style name containing a dot. Splitting on '.' gives two
        /// parts for it (RDO and rdoEngine) and a single part for rdoEnvironments, rdoVersion and
        /// the rdoDefault names around it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11111 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDO.rdoEngine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1096 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoVersion");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11091 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoLocaleID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1086 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoErrors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11081 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultPassword");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultUser");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultErrorThreshold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultCursorDriver");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1058 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateEnvironment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1030 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoRegisterDataSource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11023 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Instance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11017 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDOEngineHelper");
        /// <summary>
        /// Prepare is a prefix of Prepared, declared just after it, and Open is likewise a prefix
        /// of OpenConnection above. As with the other prefix pairs, only an exact comparison
        /// separates each short word from the longer one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1969 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m952 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepared");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m878 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsAffected");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoColumns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeysetSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hStmt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsetSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BindThreshold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m746 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
        /// <summary>
        /// DbCommand, DbParameterCollection and DbParameter appear as full System.Data.Common
        /// paths. The nearby ADO.NET member names, such as CreateCommand, CreateParameter,
        /// ExecuteNonQuery, Parameters, ParameterName, DbType, Direction and Value, are stored
        /// bare, so any text built from them carries no type context of its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
        /// <summary>
        /// The hyphen and exclamation mark are part of the stored text. This is the only atom
        /// containing punctuation other than dots or underscores, so any trimming or normalizing of
        /// punctuation would change its value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1655 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m570 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
        /// <summary>
        /// Move, declared a few fields below, is a prefix of MoveNext, MovePrevious, MoveLast and
        /// MoveFirst. A StartsWith test with Move therefore matches all five navigation words,
        /// while an exact comparison matches one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m354 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m338 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Edit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        /// <summary>
        /// Cancel, declared later, is a prefix of both CancelBatch and CancelUpdate. A prefix test
        /// with Cancel accepts all three atoms, and only an exact comparison singles out the plain
        /// word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetClipString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoreResults");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
        /// <summary>
        /// Update appears inside UpdateControls, UpdateRow, BatchUpdate, UpdateOperation and
        /// UpdateCriteria as well as in this atom. A Contains test for Update therefore matches six
        /// atoms in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m236 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchUpdate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateOperation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateCriteria");
        /// <summary>
        /// Updatable does not contain Update as a substring, because the final e is missing before
        /// able. A Contains test for Update therefore skips this atom even though it shares the
        /// first five letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Restartable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastModified");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorDriver");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmarkable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        /// <summary>
        /// BatchSize, BatchCollisionRows and BatchCollisionCount share the Batch prefix with
        /// BatchUpdate and BatchConflictValue above. BatchCollisionRows and BatchCollisionCount
        /// also share the longer prefix BatchCollision, so distinguishing them takes at least
        /// fifteen characters of comparison.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m92 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionCount");
        /// <summary>
        /// EOF is a prefix of EOFAction and EOFActionConstants, and BOF just below is a prefix of
        /// BOFAction and BOFActionConstants. A prefix test with either short word accepts three
        /// atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m76 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PercentPosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
        /// <summary>
        /// SPECIALCONSTRUCTOR, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all upper case,
        /// unlike the mixed-case words elsewhere. Under ordinal comparison a mixed-case spelling
        /// such as TypeMaps does not equal TYPEMAPS.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m52 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// _VbControlExtender_Intrinsic starts with an underscore and uses another underscore as a
        /// separator. Both characters are part of the stored text, so removing or changing them
        /// gives a different value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDORecordSetHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
      }
}
