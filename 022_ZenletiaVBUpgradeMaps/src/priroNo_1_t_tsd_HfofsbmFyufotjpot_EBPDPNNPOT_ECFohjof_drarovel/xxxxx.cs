/*
 * Holds a shared table of parse values: 177 public static Compound fields that start as null,
 * followed by 169 atom fields, 165 of them StringAtom and 4 CharacterAtom, each built once from a
 * fixed literal. All state is static, so every caller in the process reads and writes the same
 * references, and an instance of xxxxx holds nothing of its own. The atoms are constructed in the
 * order written when the type is initialized, no later than the first read of any static field. No
 * method here reads, assigns or combines these values, so each Compound field stays null until
 * some code stores a value in it.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_ECFohjof_drarovel {
    /// <summary>
    /// Runtime serialization writes only instance fields, and this class declares none, so a
    /// serialized xxxxx carries no data at all. Deserializing one neither restores nor resets any
    /// Compound or atom field, because static fields sit outside what the serializer handles.
    /// </summary>
    [System.Serializable()]
    public class xxxxx {
        /// <summary>
        /// Takes no arguments and sets nothing. Every field is static, so an instance made here has
        /// no state of its own, and code reaches the table through the type name rather than
        /// through an object. Creating or discarding instances never changes any field.
        /// </summary>
        public xxxxx() {
        }
        /// <summary>
        /// Starts the run of Compound fields. Each one is public, static and not readonly, with a
        /// null initializer, so type initialization leaves all of them null. Any code that can see
        /// the class may later store a Compound in one, and that store replaces the reference for
        /// every reader in the process at once.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1858 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1854 = null;
        /// <summary>
        /// The z-prefixed fields have the same type, access and starting value as the m-prefixed
        /// ones, and the two kinds are interleaved rather than grouped. In this class the prefix
        /// and the number in a name change nothing about how a field behaves.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11849 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1844 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11839 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11835 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1830 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11825 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1820 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11815 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1810 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11805 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1800 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11795 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1790 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11785 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11779 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11767 = null;
        /// <summary>
        /// Until something is stored in it, reading this field, like any field in this run, yields
        /// null. Calling a member on that null reference, for example on m1762 right after type
        /// initialization, throws NullReferenceException, so a reader must check for null or store
        /// a value first.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1762 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11657 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1640 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1600 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11595 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11593 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11521 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1498 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11493 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1488 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11483 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1470 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1458 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1442 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1438 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1426 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1412 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11407 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1402 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11397 = null;
        /// <summary>
        /// These fields are static, so a value stored in one stays there until it is overwritten,
        /// for as long as the type remains loaded. Creating new xxxxx objects does not give fresh
        /// copies, and discarding them frees nothing held here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1392 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11387 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1378 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11371 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1366 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1364 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11303 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11291 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11287 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11283 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11267 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1262 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1258 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11253 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11249 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11239 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11233 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1202 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1198 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1192 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1188 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11183 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1178 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1174 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11169 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11167 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11155 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1148 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1146 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11141 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11139 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11099 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1094 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11089 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1084 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1078 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11069 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1064 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1062 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1060 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11021 = null;
        /// <summary>
        /// Storing into one of these fields replaces only that reference. No field here is computed
        /// from another, so every other Compound and every atom below keeps its value after the
        /// store.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1961 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1955 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1953 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m912 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m900 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1895 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m890 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m884 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m882 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m880 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m836 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m826 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1821 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1807 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m798 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1793 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m788 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1783 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m778 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m774 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m754 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m742 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m712 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m694 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1671 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m646 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636 = null;
        /// <summary>
        /// A null initializer gives a reference-type static field the same starting value it would
        /// have with no initializer. Because of that, these fields start null no matter where they
        /// appear in the list, and their order has no effect on the starting state.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1635 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1627 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m624 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1613 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m604 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1597 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1589 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m552 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1549 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1541 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1539 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m474 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1449 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m446 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1433 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1429 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m398 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1395 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1333 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m276 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1271 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1261 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1249 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1223 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1207 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m202 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1197 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1183 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1165 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m160 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1155 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1139 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m68 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z163 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
        /// <summary>
        /// Last of the 177 Compound fields. From the next field on, each initializer builds an
        /// object with new, so only the atom part of the class does any work during type
        /// initialization beyond storing null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
        /// <summary>
        /// Each atom from here down is created with new from a literal during type initialization,
        /// in the order written, and then shared by all readers. Each field gets its own object, so
        /// two atoms with equal text would still be two different references. If any of these
        /// constructors threw, the runtime would report TypeInitializationException on that access
        /// and on every later use of the type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SystemDB");
        /// <summary>
        /// This atom and the ones after it through CompactDatabase hold bare member names, with no
        /// namespace and no leading dot. That sets them apart from the qualified and dotted atoms
        /// further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Workspaces");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IniPath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultUser");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultPassword");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenConnection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetOption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterDatabase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Idle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompactDatabase");
        /// <summary>
        /// This fragment and z11763 below both begin with a semicolon and end with an equals sign.
        /// Text placed directly after one of them fills in that key's value: ';Data Source='
        /// followed by a path p gives ';Data Source=p'. No code in this class joins them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";Jet OLEDB:Database Password=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";Data Source=");
        /// <summary>
        /// Holds the qualified name of the platform's String.Concat method, stored only as text. It
        /// is not a delegate or method reference, so nothing here calls it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11761 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String.Concat");
        /// <summary>
        /// Unlike the two fragments above it, this text does not begin with a semicolon and holds a
        /// complete key=value pair by itself. It can stand first in a semicolon-separated list
        /// without leaving an empty first segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider=Microsoft.Jet.OLEDB.4.0");
        /// <summary>
        /// The only atom in this stretch whose text contains a space, unlike the identifier-like
        /// atoms around it. Any comparison against it has to keep that space to match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MS Access");
        /// <summary>
        /// CharacterAtom holds a single char, not a string. These four are separate objects created
        /// in the order p, w, d, =, and nothing in this class joins them into one piece of text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m1750 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('p');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z11749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('w');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m1748 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('d');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z11747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('=');
        /// <summary>
        /// A one-character text kept as a StringAtom, so it is a string of length 1 rather than a
        /// char like the four atoms above. Across this table the semicolon exists only in string
        /// form, never as a CharacterAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1682 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateWorkspace");
        /// <summary>
        /// Unlike the mixed-case member names around it, this text is all upper case with no
        /// separators. The atoms holding SPECIALCONSTRUCTOR, TYPEMAPS, INHERITANCE and
        /// ACTIVEXTOINTRINSIC below follow the same style, and the case is part of the stored text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11601 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFINSTMAPPING");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1598 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Instance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBEngineHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenDatabase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateUser");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateDatabase");
        /// <summary>
        /// CommitTransaction and BeginTransaction are stored as whole names, while z11551 above
        /// holds Rollback with no Transaction suffix. The three are independent strings, and none
        /// is built from a shared piece.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTransaction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolateODBCTrans");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Users");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1386 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCursorDriver");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connections");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WorkspaceHelper");
        /// <summary>
        /// Open is the leading part of the OpenConnection, OpenDatabase and OpenRecordset atoms
        /// held elsewhere in this table. Each of those is its own object with its own full text, so
        /// this short atom is not a part of them in any stored sense.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");
        /// <summary>
        /// StillExecuting, ReturnsRecords and RecordsAffected are held here without a dot.
        /// RecordsAffected also appears further down as m820 with a leading dot, and the two are
        /// different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReturnsRecords");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordsAffected");
        /// <summary>
        /// Contains Prepare as its ending, but z11215 just below holds Prepare as a separate
        /// object. An exact comparison with either text does not match the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbQPrepare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare");
        /// <summary>
        /// Written with a lowercase o in Timeout. The ResetCommandTimeOut atom and the two
        /// qualified Get and Set helper paths below use TimeOut with a capital O, so an ordinal,
        /// case-sensitive comparison treats these as different names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastUpdated");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateCreated");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
        /// <summary>
        /// Value is also the ending of VisibleValue, OriginalValue and the qualified
        /// FieldMetadata.DefaultValue atom below. Each of those is a separate string, so an exact
        /// match on m1098 does not reach any of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1098 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11093 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1088 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11083 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
        /// <summary>
        /// Holds the full namespace-qualified name of the platform's abstract parameter base class
        /// as text. The short names just above, Value, DbType, ParameterName and Direction, are
        /// properties that class exposes, and CreateParameter is a method of the platform's
        /// DbCommand.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11059 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
        /// <summary>
        /// The only atom in this table written in camelCase, with a lowercase first letter. Case is
        /// part of the text, so a form starting with a capital C would not match it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("commandParameterBinding");
        /// <summary>
        /// Together with z11059 above and z1623 below, this is one of three qualified
        /// System.Data.Common class names held here. Each holds the whole dotted path, so a short
        /// name such as DbCommand alone has no atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
        /// <summary>
        /// The platform's ParameterDirection enum has no member whose name contains Unknown. This
        /// text therefore has no counterpart among the four qualified direction atoms that follow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1911 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
        /// <summary>
        /// This atom and the three after it cover all four members of
        /// System.Data.ParameterDirection: ReturnValue, Output, InputOutput and Input. Each is
        /// written with its full namespace path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m894 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
        /// <summary>
        /// Holds the enum's own qualified name, which is the prefix of the four member atoms above.
        /// For example, this text plus '.Output' gives exactly the text of z1899.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefs");
        /// <summary>
        /// In this atom and the dotted ones after it, the leading dot is part of the stored text.
        /// Each therefore differs from an atom holding the same word without the dot: m650
        /// '.Version' and m1848 'Version' are two separate objects with different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ReplicaID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Relations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Recordsets");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m820 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".RecordsAffected");
        /// <summary>
        /// m814 and m806 hold fully qualified helper method paths that contain the
        /// DbConnectionHelper name also held alone by m608. The bare name and the qualified path
        /// are different strings, so one cannot stand in for the other in a text comparison.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Properties");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DesignMasterID");
        /// <summary>
        /// The dotted twin of m596 Connection below. Likewise z1797 '.Properties' pairs with m196
        /// 'Properties', and m820 '.RecordsAffected' pairs with z11243, with each pair differing by
        /// the leading dot alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m782 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Containers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Synchronize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PopulatePartial");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NewPassword");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MakeReplica");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
        /// <summary>
        /// CreateTableDef and CreateQueryDef carry no leading dot, while .CreateRelation and
        /// .CreateProperty just below do. m62 later holds CreateProperty without the dot, so that
        /// name is present in both forms as two separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1741 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTableDef");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateQueryDef");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateRelation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateProperty");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1711 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenRecordset");
        /// <summary>
        /// ExecuteNonQuery matches the name of a method on the platform's DbCommand, but here it is
        /// text only, and nothing in this class invokes anything.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m670 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Version");
        /// <summary>
        /// Dotted twin of m1266 Updatable, declared above. The two texts differ only by the leading
        /// dot and are separate objects.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Updatable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Transactions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryDefs");
        /// <summary>
        /// CreateCommand matches a method name on the platform's DbConnection, and z1623 just below
        /// holds the qualified DbCommand class name as a separate string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m626 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
        /// <summary>
        /// Only the StoredProcedure member of System.Data.CommandType has an atom here. The enum's
        /// other members, Text and TableDirect, have none, and m610 just below holds the bare
        /// CommandType name without its namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m612 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurrentTransaction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1603 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transaction");
        /// <summary>
        /// Three atoms share the prefix held alone by m248 followed by a dot: this one, m396 and
        /// m356. For example, the text of m248 plus '.Field' equals the text of m396.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Database");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connect");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAODatabaseHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m468 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
        /// <summary>
        /// m432 below has exactly this text plus '.' plus the text of m406 Add. The compound name
        /// is stored whole, though, rather than built from the two shorter atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m448 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        /// <summary>
        /// Contains a hyphen and ends with an exclamation mark, so unlike its neighbours it cannot
        /// be a C# identifier. It is stored verbatim, with the punctuation as part of the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Field");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
        /// <summary>
        /// Differs from m44 FieldHelper, declared below, by one letter, the plural s. An exact
        /// comparison keeps the two apart, so choosing the wrong one of them silently fails to
        /// match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowZeroLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationRule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidateOnSet");
        /// <summary>
        /// Writes DB in capitals, whereas z11093 holds DbType with a lowercase b. Case-sensitive
        /// matching sees no relation between the DbType part here and that atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordSetHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
        /// <summary>
        /// Equals the text of m218 FieldMetadata, a dot, and m238 DataType. Like the other
        /// FieldMetadata-dotted atoms, it is stored as one whole string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
        /// <summary>
        /// Type is also the ending of GetType, DataType, DbType and CommandType held in this table.
        /// Each of those is a separate object, so matching this short atom does not reach them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m222 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m206 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Required");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
        /// <summary>
        /// The member after the dot here is Ordinal, while m182 just above holds OrdinalPosition.
        /// The two do not correspond as text beyond the shared prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.Ordinal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OrdinalPosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSize");
        /// <summary>
        /// This atom and the next two, with m240 and m186 above, make five atoms of the form
        /// FieldMetadata dot member: DataType, Ordinal, DefaultValue, ReadOnly and ColumnName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DefaultValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ReadOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
        /// <summary>
        /// Another dotted member name, with the dot kept in the text. Unlike the
        /// FieldMetadata-dotted atoms above, it has nothing written before the dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CollatingOrder");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
        /// <summary>
        /// GetChunk and AppendChunk, two lines below, share the Chunk ending but are separate
        /// strings. The CreateProperty atom between them is the undotted twin of m716.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m62 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProperty");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// Begins with an underscore and has another one inside it. Both are part of the stored
        /// text, so a form without them would not match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
        /// <summary>
        /// Last of the five all-capitals atoms in this table. The other four are DEFINSTMAPPING,
        /// SPECIALCONSTRUCTOR, TYPEMAPS and INHERITANCE.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// Last field in the class. When this initializer has run, type initialization is done and
        /// every atom above exists, while the Compound fields are still null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
