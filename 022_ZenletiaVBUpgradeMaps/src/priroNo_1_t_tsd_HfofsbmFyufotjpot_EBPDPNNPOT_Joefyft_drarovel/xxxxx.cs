/*
 * Keeps a shared pool of s-expression values in public static fields of xxxxx: first a long run of
 * Compound fields that all start as null, then StringAtom and CharacterAtom fields built from
 * fixed text when the type is initialized. The text includes System.Data type and enum member
 * names, helper class and method names such as DbConnectionHelper and FieldsHelper, recordset
 * option and lock names, and pieces of a connection string. Nothing in the class reads or changes
 * these fields after initialization. None of them is readonly, so every field is mutable state
 * shared by all code that uses the type, and a value assigned by one caller is seen by every
 * other.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Joefyft_drarovel
{
    /// <summary>
    /// The attribute only marks the type for runtime serialization. The runtime serializes instance
    /// state, and every field here is static, so a serialized xxxxx instance carries none of these
    /// values and deserializing one changes none of them.
    /// </summary>
    [Serializable]
    public class xxxxx
    {
        /// <summary>
        /// The constructor sets nothing, so all instances are alike. All data is reached through
        /// the type name, and it is there whether or not an instance has been created.
        /// </summary>
        public xxxxx() { }
        /// <summary>
        /// Every Compound field from here down starts as null and is never set inside this class.
        /// Code that reads one gets null until some other code has assigned it. There is no lock or
        /// other guard, so writes from different threads are not coordinated here and the last
        /// write wins.
        /// </summary>
        public static Compound m2754 = null;

        public static Compound m2750 = null;

        public static Compound z12723 = null;

        public static Compound m2718 = null;

        public static Compound z12711 = null;

        public static Compound z12709 = null;

        public static Compound m2668 = null;

        public static Compound m2664 = null;

        public static Compound m2660 = null;

        public static Compound m2654 = null;

        public static Compound z12631 = null;

        public static Compound m2628 = null;

        public static Compound m2604 = null;

        public static Compound z12597 = null;

        public static Compound z12595 = null;

        public static Compound m2554 = null;

        public static Compound z12549 = null;

        public static Compound m2544 = null;

        public static Compound m2540 = null;

        public static Compound m2534 = null;

        public static Compound z12527 = null;

        public static Compound z12525 = null;

        public static Compound z12481 = null;

        public static Compound m2476 = null;

        public static Compound m2456 = null;

        public static Compound z12451 = null;

        public static Compound m2446 = null;

        public static Compound z12441 = null;

        public static Compound m2436 = null;

        public static Compound m2428 = null;

        public static Compound z12423 = null;

        public static Compound m2418 = null;

        public static Compound z12413 = null;

        public static Compound m2408 = null;

        public static Compound z12403 = null;

        public static Compound m2398 = null;

        public static Compound z12393 = null;

        public static Compound m2388 = null;

        public static Compound z12383 = null;

        public static Compound m2378 = null;

        public static Compound z12373 = null;

        public static Compound m2368 = null;

        public static Compound z12363 = null;

        public static Compound m2358 = null;

        /// <summary>
        /// Each Compound initializer is the constant null and none reads another field, so their
        /// order in the file has no effect on any value. Order only matters for static initializers
        /// that read other static fields, which C# runs in textual order.
        /// </summary>
        public static Compound m2352 = null;

        public static Compound z12345 = null;

        public static Compound z12343 = null;

        public static Compound z12341 = null;

        public static Compound m2302 = null;

        public static Compound m2298 = null;

        public static Compound z12293 = null;

        public static Compound z12289 = null;

        public static Compound m2284 = null;

        public static Compound m2280 = null;

        public static Compound m2276 = null;

        public static Compound m2272 = null;

        public static Compound m2268 = null;

        public static Compound z12263 = null;

        public static Compound z12261 = null;

        public static Compound m2250 = null;

        public static Compound m2234 = null;

        public static Compound z12231 = null;

        public static Compound m2228 = null;

        public static Compound m2224 = null;

        public static Compound z12213 = null;

        public static Compound z12211 = null;

        public static Compound m2206 = null;

        public static Compound z12193 = null;

        public static Compound m2188 = null;

        public static Compound m2166 = null;

        public static Compound m2162 = null;

        public static Compound m2136 = null;

        public static Compound m2130 = null;

        public static Compound m2128 = null;

        public static Compound z12123 = null;

        public static Compound z12121 = null;

        public static Compound z12119 = null;

        public static Compound z12029 = null;

        public static Compound z12027 = null;

        public static Compound z11967 = null;

        public static Compound z11965 = null;

        public static Compound z11901 = null;

        public static Compound z11899 = null;

        public static Compound m1858 = null;

        public static Compound m1854 = null;

        public static Compound z11849 = null;

        public static Compound m1844 = null;

        public static Compound z11839 = null;

        public static Compound z11835 = null;

        public static Compound m1830 = null;

        public static Compound z11825 = null;

        public static Compound m1820 = null;

        public static Compound z11815 = null;

        public static Compound m1810 = null;

        public static Compound z11805 = null;

        public static Compound m1800 = null;

        public static Compound z11795 = null;

        public static Compound m1790 = null;

        public static Compound z11785 = null;

        public static Compound z11779 = null;

        public static Compound z11767 = null;

        public static Compound m1762 = null;

        public static Compound z11657 = null;

        public static Compound m1640 = null;

        public static Compound m1600 = null;

        public static Compound z11595 = null;

        public static Compound z11593 = null;

        public static Compound m1552 = null;

        public static Compound z11521 = null;

        public static Compound m1498 = null;

        public static Compound z11493 = null;

        public static Compound m1488 = null;

        public static Compound z11483 = null;

        public static Compound m1470 = null;

        public static Compound m1458 = null;

        public static Compound m1442 = null;

        public static Compound m1438 = null;

        public static Compound m1426 = null;

        public static Compound m1412 = null;

        public static Compound z11407 = null;

        public static Compound m1402 = null;

        public static Compound z11397 = null;

        public static Compound m1392 = null;

        public static Compound z11387 = null;

        public static Compound m1378 = null;

        public static Compound z11371 = null;

        public static Compound m1366 = null;

        public static Compound m1364 = null;

        public static Compound z11303 = null;

        /// <summary>
        /// Within each letter prefix the numeric suffixes of these Compound fields fall from top to
        /// bottom, as they do in the rows above and below. The compiler does not require this, but
        /// keeping it makes a given name easy to find in the list.
        /// </summary>
        public static Compound z11291 = null;

        public static Compound z11287 = null;

        public static Compound z11283 = null;

        public static Compound z11267 = null;

        public static Compound m1262 = null;

        public static Compound m1258 = null;

        public static Compound z11253 = null;

        public static Compound z11249 = null;

        public static Compound m1244 = null;

        public static Compound z11239 = null;

        public static Compound z11233 = null;

        public static Compound m1202 = null;

        public static Compound m1198 = null;

        public static Compound m1192 = null;

        public static Compound m1188 = null;

        public static Compound z11183 = null;

        public static Compound m1178 = null;

        public static Compound m1174 = null;

        public static Compound z11169 = null;

        public static Compound z11167 = null;

        public static Compound z11155 = null;

        public static Compound m1148 = null;

        public static Compound m1146 = null;

        public static Compound z11141 = null;

        public static Compound z11139 = null;

        public static Compound z11137 = null;

        public static Compound z11099 = null;

        public static Compound m1094 = null;

        public static Compound z11089 = null;

        public static Compound m1084 = null;

        public static Compound m1078 = null;

        public static Compound m1072 = null;

        public static Compound z11069 = null;

        public static Compound m1064 = null;

        public static Compound m1062 = null;

        public static Compound m1060 = null;

        public static Compound z11021 = null;

        public static Compound m984 = null;

        public static Compound z1961 = null;

        public static Compound z1955 = null;

        public static Compound z1953 = null;

        public static Compound z1951 = null;

        public static Compound m912 = null;

        public static Compound z1905 = null;

        public static Compound m900 = null;

        public static Compound z1895 = null;

        public static Compound m890 = null;

        public static Compound m884 = null;

        public static Compound m882 = null;

        public static Compound m880 = null;

        public static Compound z1841 = null;

        public static Compound m836 = null;

        public static Compound z1831 = null;

        public static Compound m826 = null;

        public static Compound z1821 = null;

        public static Compound z1815 = null;

        public static Compound z1807 = null;

        public static Compound m798 = null;

        public static Compound z1793 = null;

        public static Compound m788 = null;

        public static Compound z1783 = null;

        public static Compound m778 = null;

        public static Compound m774 = null;

        public static Compound z1769 = null;

        public static Compound m764 = null;

        public static Compound z1759 = null;

        public static Compound m754 = null;

        public static Compound m742 = null;

        public static Compound m722 = null;

        public static Compound z1717 = null;

        public static Compound m712 = null;

        public static Compound m694 = null;

        public static Compound z1671 = null;

        public static Compound z1651 = null;

        public static Compound m646 = null;

        public static Compound z1641 = null;

        public static Compound m636 = null;

        public static Compound z1635 = null;

        public static Compound z1627 = null;

        public static Compound m624 = null;

        public static Compound m618 = null;

        public static Compound z1613 = null;

        public static Compound z1611 = null;

        public static Compound m604 = null;

        public static Compound z1597 = null;

        public static Compound z1589 = null;

        public static Compound m564 = null;

        public static Compound z1559 = null;

        public static Compound m552 = null;

        public static Compound z1549 = null;

        public static Compound z1541 = null;

        public static Compound z1539 = null;

        public static Compound m498 = null;

        public static Compound m474 = null;

        public static Compound z1469 = null;

        public static Compound z1449 = null;

        public static Compound m446 = null;

        public static Compound z1433 = null;

        public static Compound z1429 = null;

        public static Compound z1407 = null;

        public static Compound m398 = null;

        public static Compound z1395 = null;

        public static Compound z1333 = null;

        public static Compound z1331 = null;

        public static Compound z1281 = null;

        public static Compound m276 = null;

        public static Compound z1271 = null;

        public static Compound m266 = null;

        public static Compound z1261 = null;

        public static Compound z1251 = null;

        public static Compound z1249 = null;

        public static Compound z1241 = null;

        public static Compound z1239 = null;

        public static Compound z1223 = null;

        public static Compound z1221 = null;

        public static Compound z1219 = null;

        public static Compound z1207 = null;

        public static Compound m202 = null;

        public static Compound z1197 = null;

        public static Compound m192 = null;

        public static Compound z1187 = null;

        public static Compound z1183 = null;

        public static Compound z1165 = null;

        public static Compound m160 = null;

        public static Compound z1155 = null;

        public static Compound z1139 = null;

        public static Compound m68 = null;

        public static Compound z163 = null;

        public static Compound m58 = null;

        public static Compound z149 = null;

        /// <summary>
        /// Everything after this field is an atom built from fixed text or a fixed character, not a
        /// null Compound. A field added above this point therefore starts unset, while one added
        /// below holds its value as soon as the type is initialized.
        /// </summary>
        public static Compound z145 = null;

        /// <summary>
        /// From here on each field receives a new atom when the type is initialized. The class has
        /// no static constructor, so the runtime may run these initializers at any point before the
        /// first static field of xxxxx is read, and they run in the order written. This first group
        /// places helper class names next to the member names CreateIndex, CreateField and Remove.
        /// </summary>
        public static StringAtom m2708 = new StringAtom("IndexesHelper");
        public static StringAtom z12659 = new StringAtom("Indexes");
        public static StringAtom z12653 = new StringAtom("CreateIndex");
        public static StringAtom z12627 = new StringAtom("CreateField");
        public static StringAtom m2594 = new StringAtom("TableDefHelper");
        public static StringAtom z12539 = new StringAtom("Remove");
        public static StringAtom m2524 = new StringAtom("TableDefsHelper");


        /// <summary>
        /// The DbType entries hold the fully qualified member name as text, not the enum value
        /// itself. For example, m2480 holds the characters System.Data.DbType.DateTime, so any
        /// match against it is a match of text, not of an enum number.
        /// </summary>
        public static StringAtom m2480 = new StringAtom("System.Data.DbType.DateTime");
        public static StringAtom z12475 = new StringAtom("System.Data.DbType.Time");
        public static StringAtom z12455 = new StringAtom("System.Data.DbType.Int64");
        public static StringAtom m2450 = new StringAtom("System.Data.DbType.Int32");
        public static StringAtom z12445 = new StringAtom("System.Data.DbType.Guid");
        public static StringAtom m2440 = new StringAtom("System.Data.DbType.Single");
        public static StringAtom z12435 = new StringAtom("System.Data.DbType.Double");
        public static StringAtom z12427 = new StringAtom("System.Data.DbType.Date");
        public static StringAtom m2422 = new StringAtom("System.Data.DbType.Currency");
        /// <summary>
        /// The dbComplex names are set in the middle of the DbType block rather than kept apart
        /// from it. Nothing in this class links any one of them to a DbType entry.
        /// </summary>
        public static StringAtom z12417 = new StringAtom("dbComplexText");
        public static StringAtom m2412 = new StringAtom("dbComplexSingle");
        public static StringAtom z12407 = new StringAtom("dbComplexLong");
        public static StringAtom m2402 = new StringAtom("dbComplexInteger");
        public static StringAtom z12397 = new StringAtom("dbComplexGUID");
        public static StringAtom m2392 = new StringAtom("dbComplexDouble");
        public static StringAtom z12387 = new StringAtom("dbComplexDecimal");
        public static StringAtom m2382 = new StringAtom("dbComplexByte");
        public static StringAtom z12377 = new StringAtom("System.Data.DbType.String");
        public static StringAtom m2372 = new StringAtom("System.Data.DbType.Byte");
        public static StringAtom z12367 = new StringAtom("System.Data.DbType.Boolean");
        public static StringAtom m2362 = new StringAtom("System.Data.DbType.Binary");
        public static StringAtom z12357 = new StringAtom("System.Data.DbType.Decimal");
        public static StringAtom z12351 = new StringAtom("dbAttachment");
        /// <summary>
        /// m2340 holds only the bare type text System.Data.DbType. Each member entry above is that
        /// same text followed by a dot and a member name; for example, m2450 is m2340's text plus
        /// .Int32, which gives System.Data.DbType.Int32.
        /// </summary>
        public static StringAtom m2340 = new StringAtom("System.Data.DbType");


        public static StringAtom z12297 = new StringAtom("Transactions");
        public static StringAtom m2288 = new StringAtom("Recordsets");
        public static StringAtom m2262 = new StringAtom("Database");
        /// <summary>
        /// This dotted text and the plain Database text in m2262 are different values. An exact
        /// comparison of one with the other is false, even though both end in the same word.
        /// </summary>
        public static StringAtom m2260 = new StringAtom("DAO.Connection.Database");
        public static StringAtom m2212 = new StringAtom("CommandTypeEnum");
        public static StringAtom m2210 = new StringAtom("ADODB");
        public static StringAtom z12187 = new StringAtom("TempRecordSet");
        public static StringAtom m2118 = new StringAtom("System.Data.Common.DbConnection");
        /// <summary>
        /// These option names start with a dot and carry no type prefix. The type text written
        /// after the group, in m2026, is DAORecordsetOptionEnum, and joining the two needs no extra
        /// separator: DAORecordsetOptionEnum followed by .dbFailOnError reads
        /// DAORecordsetOptionEnum.dbFailOnError.
        /// </summary>
        public static StringAtom m2080 = new StringAtom(".dbSQLPassThrough");
        public static StringAtom m2076 = new StringAtom(".dbSeeChanges");
        public static StringAtom m2072 = new StringAtom(".dbRunAsync");
        public static StringAtom m2068 = new StringAtom(".dbReadOnly");
        public static StringAtom m2064 = new StringAtom(".dbInconsistent");
        public static StringAtom m2060 = new StringAtom(".dbForwardOnly");
        public static StringAtom m2056 = new StringAtom(".dbFailOnError");
        public static StringAtom m2052 = new StringAtom(".dbExecDirect");
        public static StringAtom m2048 = new StringAtom(".dbDenyWrite");
        public static StringAtom m2044 = new StringAtom(".dbDenyRead");
        public static StringAtom m2040 = new StringAtom(".dbConsistent");
        public static StringAtom m2036 = new StringAtom(".dbAppendOnly");
        public static StringAtom m2026 = new StringAtom("DAORecordsetOptionEnum");
        /// <summary>
        /// Same layout as the option group: the dotted member names come first and the type text
        /// follows in m1964. Appending a member to that type text, for example .dbPessimistic,
        /// gives DAOLockTypeEnum.dbPessimistic.
        /// </summary>
        public static StringAtom m1986 = new StringAtom(".dbPessimistic");
        public static StringAtom m1982 = new StringAtom(".dbOptimisticValue");
        public static StringAtom m1978 = new StringAtom(".dbOptimisticBatch");
        public static StringAtom m1974 = new StringAtom(".dbOptimistic");
        public static StringAtom m1964 = new StringAtom("DAOLockTypeEnum");
        /// <summary>
        /// The five open-type names follow the same pattern again, and the type text comes after
        /// them in m1898. None of the three dotted groups repeats a member name from another group.
        /// </summary>
        public static StringAtom m1924 = new StringAtom(".dbOpenForwardOnly");
        public static StringAtom m1920 = new StringAtom(".dbOpenSnapshot");
        public static StringAtom m1916 = new StringAtom(".dbOpenDynaset");
        public static StringAtom m1912 = new StringAtom(".dbOpenDynamic");
        public static StringAtom m1908 = new StringAtom(".dbOpenTable");
        public static StringAtom m1898 = new StringAtom("DAORecordsetTypeEnum");
        /// <summary>
        /// This run holds bare property and method names, with no leading dot and no type prefix.
        /// They differ in form from the dotted entries above, so a dotted form and a bare form of
        /// the same word never compare equal.
        /// </summary>
        public static StringAtom z11853 = new StringAtom("SystemDB");
        public static StringAtom m1848 = new StringAtom("Version");
        public static StringAtom z11843 = new StringAtom("Workspaces");
        public static StringAtom m1834 = new StringAtom("IniPath");
        public static StringAtom z11829 = new StringAtom("Errors");
        public static StringAtom m1824 = new StringAtom("DefaultUser");
        public static StringAtom z11819 = new StringAtom("DefaultType");
        public static StringAtom m1814 = new StringAtom("DefaultPassword");
        public static StringAtom z11809 = new StringAtom("OpenConnection");
        public static StringAtom m1804 = new StringAtom("SetOption");
        public static StringAtom z11799 = new StringAtom("RegisterDatabase");
        public static StringAtom m1794 = new StringAtom("Idle");
        public static StringAtom z11789 = new StringAtom("CompactDatabase");
        /// <summary>
        /// z11757, z11763 and z11765 are pieces of a semicolon-separated connection string. The
        /// provider setting has no leading semicolon, while the data-source and password keys each
        /// start with a semicolon and end with an equals sign, so each can take its value right
        /// after it. Provider text, then z11763 plus file.mdb gives provider-text;Data
        /// Source=file.mdb with no extra separator. z11761 holds the method name String.Concat as
        /// text.
        /// </summary>
        public static StringAtom z11765 = new StringAtom(";Jet OLEDB:Database Password=");
        public static StringAtom z11763 = new StringAtom(";Data Source=");
        public static StringAtom z11761 = new StringAtom("String.Concat");
        public static StringAtom z11757 = new StringAtom("Provider=Microsoft.Jet.OLEDB.4.0");
        public static StringAtom z11753 = new StringAtom("MS Access");
        /// <summary>
        /// These four fields are CharacterAtom values, each holding a single character rather than
        /// text. Just after them, m1744 holds the semicolon as a one-character StringAtom, so
        /// single characters appear in this pool as both atom types.
        /// </summary>
        public static CharacterAtom m1750 = new CharacterAtom('p');
        public static CharacterAtom z11749 = new CharacterAtom('w');
        public static CharacterAtom m1748 = new CharacterAtom('d');
        public static CharacterAtom z11747 = new CharacterAtom('=');
        public static StringAtom m1744 = new StringAtom(";");
        public static StringAtom m1682 = new StringAtom("CreateWorkspace");
        /// <summary>
        /// Upper-case names such as this one, like SPECIALCONSTRUCTOR, TYPEMAPS, INHERITANCE and
        /// ACTIVEXTOINTRINSIC further down, are kept in the same flat pool as ordinary member
        /// names. Nothing in the class marks them as a separate kind of entry.
        /// </summary>
        public static StringAtom z11601 = new StringAtom("DEFINSTMAPPING");
        public static StringAtom m1598 = new StringAtom("Instance");
        public static StringAtom m1592 = new StringAtom("DBEngineHelper");
        /// <summary>
        /// Rollback is held in z11551, while BeginTransaction and CommitTransaction follow a few
        /// lines below. The transaction names are therefore spread out rather than kept together,
        /// so look them up by their text, not by where they sit.
        /// </summary>
        public static StringAtom z11551 = new StringAtom("Rollback");
        public static StringAtom m1520 = new StringAtom("OpenDatabase");
        public static StringAtom z11497 = new StringAtom("CreateUser");
        public static StringAtom m1492 = new StringAtom("CreateGroup");
        public static StringAtom z11487 = new StringAtom("CreateDatabase");
        public static StringAtom m1482 = new StringAtom("CommitTransaction");
        public static StringAtom z11457 = new StringAtom("BeginTransaction");
        public static StringAtom z11411 = new StringAtom("LoginTimeout");
        public static StringAtom m1406 = new StringAtom("IsolateODBCTrans");
        public static StringAtom z11401 = new StringAtom("UserName");
        public static StringAtom m1396 = new StringAtom("Users");
        public static StringAtom z11391 = new StringAtom("Groups");
        public static StringAtom m1386 = new StringAtom("DefaultCursorDriver");
        public static StringAtom z11377 = new StringAtom("Connections");
        public static StringAtom z11363 = new StringAtom("WorkspaceHelper");
        public static StringAtom z11323 = new StringAtom("Open");
        public static StringAtom m1282 = new StringAtom("Cancel");
        public static StringAtom m1266 = new StringAtom("Updatable");
        public static StringAtom z11257 = new StringAtom("StillExecuting");
        public static StringAtom m1248 = new StringAtom("ReturnsRecords");
        public static StringAtom z11243 = new StringAtom("RecordsAffected");
        /// <summary>
        /// Both dbQPrepare and the bare Prepare are kept. They are separate texts, and neither is a
        /// prefix of the other.
        /// </summary>
        public static StringAtom z11229 = new StringAtom("dbQPrepare");
        public static StringAtom z11215 = new StringAtom("Prepare");
        public static StringAtom z11197 = new StringAtom("CommandTimeout");
        public static StringAtom z11187 = new StringAtom("MaxRecords");
        public static StringAtom m1182 = new StringAtom("LastUpdated");
        public static StringAtom z11173 = new StringAtom("DateCreated");
        public static StringAtom m1168 = new StringAtom("ConnectionString");
        public static StringAtom m1154 = new StringAtom("CacheSize");

        /// <summary>
        /// These parameter property names, Value, DbType, ParameterName and Direction, are bare
        /// texts. The DbType text here is only the type's short name, not the qualified
        /// System.Data.DbType held in m2340.
        /// </summary>
        public static StringAtom m1098 = new StringAtom("Value");
        public static StringAtom z11093 = new StringAtom("DbType");
        public static StringAtom m1088 = new StringAtom("ParameterName");
        public static StringAtom z11083 = new StringAtom("Direction");
        public static StringAtom z11071 = new StringAtom("CreateParameter");
        public static StringAtom z11059 = new StringAtom("System.Data.Common.DbParameter");
        public static StringAtom m1016 = new StringAtom("commandParameterBinding");
        public static StringAtom m950 = new StringAtom("System.Data.Common.DbParameterCollection");
        /// <summary>
        /// adParamUnknown is the only entry in this run without the System.Data.ParameterDirection
        /// prefix. The four direction members below are z1879's text plus a dot and the member
        /// name; for example, z1889 is that text plus .Input.
        /// </summary>
        public static StringAtom z1911 = new StringAtom("adParamUnknown");
        public static StringAtom m904 = new StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static StringAtom z1899 = new StringAtom("System.Data.ParameterDirection.Output");
        public static StringAtom m894 = new StringAtom("System.Data.ParameterDirection.InputOutput");
        public static StringAtom z1889 = new StringAtom("System.Data.ParameterDirection.Input");
        public static StringAtom z1879 = new StringAtom("System.Data.ParameterDirection");


        /// <summary>
        /// From here to m758, most entries carry a leading dot and some share a word with bare
        /// entries elsewhere. For example, .Recordsets in z1825 and Recordsets in m2288 are
        /// different texts, as are .Transactions and Transactions.
        /// </summary>
        public static StringAtom m840 = new StringAtom("TableDefs");
        public static StringAtom z1835 = new StringAtom(".ReplicaID");
        public static StringAtom m830 = new StringAtom(".Relations");
        public static StringAtom z1825 = new StringAtom(".Recordsets");
        public static StringAtom m820 = new StringAtom(".RecordsAffected");
        /// <summary>
        /// The two helper method names spell TimeOut with a capital O, as z1609 does, while z11197
        /// holds CommandTimeout with a lower-case o. An exact, case-sensitive text match treats
        /// these spellings as different.
        /// </summary>
        public static StringAtom m814 = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
        public static StringAtom m806 = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
        public static StringAtom z1797 = new StringAtom(".Properties");
        public static StringAtom m792 = new StringAtom(".DesignMasterID");
        public static StringAtom z1787 = new StringAtom(".Connection");
        public static StringAtom m782 = new StringAtom(".Containers");
        public static StringAtom z1773 = new StringAtom(".Synchronize");
        public static StringAtom m768 = new StringAtom(".PopulatePartial");
        public static StringAtom z1763 = new StringAtom(".NewPassword");
        public static StringAtom m758 = new StringAtom(".MakeReplica");
        public static StringAtom z1753 = new StringAtom("Parameters");
        /// <summary>
        /// CreateTableDef and CreateQueryDef have no leading dot, while .CreateRelation and
        /// .CreateProperty beside them do. The same word CreateProperty also appears bare in m62,
        /// so the two spellings are held as separate atoms.
        /// </summary>
        public static StringAtom z1741 = new StringAtom("CreateTableDef");
        public static StringAtom z1727 = new StringAtom("CreateQueryDef");
        public static StringAtom z1721 = new StringAtom(".CreateRelation");
        public static StringAtom m716 = new StringAtom(".CreateProperty");
        public static StringAtom z1711 = new StringAtom("OpenRecordset");
        public static StringAtom z1693 = new StringAtom("ExecuteNonQuery");
        public static StringAtom m670 = new StringAtom("Close");
        public static StringAtom z1669 = new StringAtom("DeEnlist");
        public static StringAtom m650 = new StringAtom(".Version");
        public static StringAtom z1645 = new StringAtom(".Updatable");
        public static StringAtom m640 = new StringAtom(".Transactions");
        public static StringAtom m632 = new StringAtom("QueryDefs");
        public static StringAtom m626 = new StringAtom("CreateCommand");
        /// <summary>
        /// The DbCommand and DbConnection type names are held as full System.Data.Common texts.
        /// CommandType in m610 is a bare name, and the stored-procedure member in m612 is written
        /// out with its full System.Data.CommandType prefix.
        /// </summary>
        public static StringAtom z1623 = new StringAtom("System.Data.Common.DbCommand");
        public static StringAtom z1617 = new StringAtom("CommandText");
        public static StringAtom m612 = new StringAtom("System.Data.CommandType.StoredProcedure");
        public static StringAtom m610 = new StringAtom("CommandType");
        public static StringAtom z1609 = new StringAtom("ResetCommandTimeOut");
        public static StringAtom m608 = new StringAtom("DbConnectionHelper");
        public static StringAtom m606 = new StringAtom("GetCurrentTransaction");
        public static StringAtom z1605 = new StringAtom("TransactionManager");
        public static StringAtom z1603 = new StringAtom("Transaction");
        public static StringAtom z1599 = new StringAtom("DAO.Database");
        public static StringAtom m596 = new StringAtom("Connection");
        public static StringAtom m588 = new StringAtom("TempCommand");
        public static StringAtom z1563 = new StringAtom("Name");
        public static StringAtom m558 = new StringAtom(".Connect");
        /// <summary>
        /// CreateConnection, GetFactory, AdoFactoryManager and DAODatabaseHelper sit next to each
        /// other as plain names. The file stores no link between a method name and the class name
        /// next to it.
        /// </summary>
        public static StringAtom z1551 = new StringAtom("CreateConnection");
        public static StringAtom m548 = new StringAtom("GetFactory");
        public static StringAtom z1547 = new StringAtom("AdoFactoryManager");
        public static StringAtom z1543 = new StringAtom("SPECIALCONSTRUCTOR");
        public static StringAtom m538 = new StringAtom("DAODatabaseHelper");
        public static StringAtom z1497 = new StringAtom("Refresh");
        public static StringAtom z1473 = new StringAtom("RemoveAt");
        public static StringAtom m468 = new StringAtom("Delete");
        public static StringAtom m448 = new StringAtom("FieldsMetadata");
        public static StringAtom z1445 = new StringAtom("Count");
        public static StringAtom m434 = new StringAtom("match-case!");
        /// <summary>
        /// m432 is m448's text plus a dot and m406's text: FieldsMetadata followed by .Add gives
        /// FieldsMetadata.Add. All three are kept as separate atoms.
        /// </summary>
        public static StringAtom m432 = new StringAtom("FieldsMetadata.Add");
        public static StringAtom m406 = new StringAtom("Add");
        public static StringAtom m396 = new StringAtom("DAO.Field");
        public static StringAtom m374 = new StringAtom("Append");
        public static StringAtom m356 = new StringAtom("DAO.Index");
        public static StringAtom m344 = new StringAtom("Fields");
        public static StringAtom m330 = new StringAtom("FieldsHelper");
        public static StringAtom m280 = new StringAtom("AllowZeroLength");


        public static StringAtom z1275 = new StringAtom("VisibleValue");
        public static StringAtom m270 = new StringAtom("ValidationText");
        public static StringAtom z1265 = new StringAtom("ValidationRule");
        public static StringAtom m260 = new StringAtom("ValidateOnSet");
        public static StringAtom m256 = new StringAtom("GetDBType");
        public static StringAtom z1255 = new StringAtom("DAORecordSetHelper");
        public static StringAtom m250 = new StringAtom("DataTypeEnum");
        public static StringAtom m248 = new StringAtom("DAO");
        public static StringAtom m244 = new StringAtom("GetType");
        public static StringAtom z1243 = new StringAtom("DBUtils");
        /// <summary>
        /// m240 is m218's text, a dot, and m238's text: FieldMetadata plus .DataType gives
        /// FieldMetadata.DataType. The other FieldMetadata-prefixed entries below follow the same
        /// dotted form, though not each has a bare partner here.
        /// </summary>
        public static StringAtom m240 = new StringAtom("FieldMetadata.DataType");
        public static StringAtom m238 = new StringAtom("DataType");
        public static StringAtom z1237 = new StringAtom("Type");
        public static StringAtom m222 = new StringAtom("TableName");
        public static StringAtom m220 = new StringAtom("Table");
        public static StringAtom m218 = new StringAtom("FieldMetadata");
        public static StringAtom m206 = new StringAtom("Size");
        public static StringAtom z1201 = new StringAtom("Required");
        public static StringAtom m196 = new StringAtom("Properties");
        public static StringAtom z1191 = new StringAtom("OriginalValue");
        /// <summary>
        /// FieldMetadata.Ordinal sits next to OrdinalPosition in m182, but the two texts do not
        /// share a member word. Removing the prefix from m186 gives Ordinal, not OrdinalPosition.
        /// </summary>
        public static StringAtom m186 = new StringAtom("FieldMetadata.Ordinal");
        public static StringAtom m182 = new StringAtom("OrdinalPosition");
        public static StringAtom m164 = new StringAtom("FieldSize");
        public static StringAtom z1159 = new StringAtom("FieldMetadata.DefaultValue");
        public static StringAtom m154 = new StringAtom("FieldMetadata.ReadOnly");


        public static StringAtom m144 = new StringAtom("FieldMetadata.ColumnName");
        /// <summary>
        /// This is the only leading-dot entry in this last block. Attributes, GetChunk and
        /// AppendChunk next to it are bare names.
        /// </summary>
        public static StringAtom m138 = new StringAtom(".CollatingOrder");
        public static StringAtom z1125 = new StringAtom("Attributes");
        public static StringAtom z167 = new StringAtom("GetChunk");
        public static StringAtom m62 = new StringAtom("CreateProperty");
        public static StringAtom z157 = new StringAtom("AppendChunk");
        public static StringAtom m50 = new StringAtom("TYPEMAPS");
        /// <summary>
        /// The name is stored with its underscores exactly as written. A text that differs in any
        /// underscore or letter case is a different value.
        /// </summary>
        public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m46 = new StringAtom("INHERITANCE");

        public static StringAtom m44 = new StringAtom("FieldHelper");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");

    }
}
