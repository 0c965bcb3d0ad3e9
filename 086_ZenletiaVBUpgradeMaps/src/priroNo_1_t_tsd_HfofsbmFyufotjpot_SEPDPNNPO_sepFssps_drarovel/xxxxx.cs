/*
 * Holds a shared table of s-expression atoms as public static fields. Each StringAtom field is
 * built once from a fixed literal when the type is initialized. Each Compound field starts as
 * null, and nothing in this class assigns it. The literals name data-access members, properties
 * and enumeration values, from error fields such as "SQLState" to System.Data type names and
 * recordset operations such as "MoveNext". No method here reads or combines the fields, so every
 * user of the type shares the same instances. C# runs these initializers before the first access
 * to a static field.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepFssps_drarovel {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    /// <summary>
    /// The attribute marks instances as serializable, but the class has only static fields, and
    /// static fields are not part of an instance's serialized state. A serialized xxxxx therefore
    /// carries no data. After deserialization the receiving process sees whatever its own static
    /// fields hold: freshly built atoms from these literals, and null compounds until something
    /// sets them.
    /// </summary>
    [System.Serializable()]
    public class xxxxx
    {
        /// <summary>
        /// Constructing an instance does nothing. Every member is static and is reached through the
        /// type name, so an instance gives no access to any state the type name does not.
        /// </summary>
        public xxxxx()
        {
        }
        /// <summary>
        /// Each StringAtom here is created by its own constructor call with its own literal, so
        /// even closely related texts such as "SQLState" and "SQLRetcode" are separate objects. The
        /// fields are not readonly. Assigning a new atom to one replaces it for every reader in the
        /// program, not just for the code that made the assignment.
        /// </summary>
        public static StringAtom m2514 = new StringAtom("SQLState");
        /// <summary>
        /// This Compound starts as null, like every Compound in the class. Because nothing here
        /// assigns it, a caller that invokes a member on it before some other code has set it gets
        /// a NullReferenceException. Code that reads these fields needs either a null check or a
        /// guarantee that assignment happened first.
        /// </summary>
        public static Compound z12515 = null;
        public static StringAtom z12509 = new StringAtom("SQLRetcode");
        public static Compound m2510 = null;
        public static StringAtom m2504 = new StringAtom("Source");
        public static Compound z12505 = null;
        public static StringAtom z12499 = new StringAtom("Number");
        public static Compound m2500 = null;
        public static StringAtom m2494 = new StringAtom("HelpFile");
        public static Compound z12495 = null;
        public static StringAtom z12489 = new StringAtom("HelpContext");
        public static Compound m2490 = null;
        public static StringAtom m2484 = new StringAtom("Description");
        public static Compound z12485 = null;
        /// <summary>
        /// Qualified text is stored whole in a single atom. "RDO.rdoError" and "RDO.rdoErrors"
        /// differ by one trailing character, and the bare "rdoErrors" further down is a third,
        /// separate object. Holding a reference to one of them says nothing about the others, and
        /// changing one literal leaves the other two untouched.
        /// </summary>
        public static StringAtom z12477 = new StringAtom("RDO.rdoError");
        public static Compound m2478 = null;
        public static StringAtom m2438 = new StringAtom("Clear");
        public static Compound z12439 = null;
        public static StringAtom z12423 = new StringAtom("RDO.rdoErrors");
        public static Compound m2434 = null;
        public static StringAtom m2422 = new StringAtom("CLASSNOTSUPPORTED");
        public static Compound m2430 = null;
        public static StringAtom m2380 = new StringAtom("mapped");
        public static Compound m2424 = null;
        /// <summary>
        /// The leading dot is part of the text. ".EOF", ".BOF", ".MoveLast" and ".MoveFirst" are
        /// distinct atoms from the undotted "EOF", "BOF", "MoveLast" and "MoveFirst" declared
        /// later. Editing or removing the dotted form has no effect on the undotted one, and the
        /// two sets must be changed separately.
        /// </summary>
        public static StringAtom m2342 = new StringAtom(".EOF");
        public static Compound z12381 = null;
        public static StringAtom m2338 = new StringAtom(".MoveLast");
        public static Compound z12327 = null;
        public static StringAtom m2334 = new StringAtom(".Add");
        public static Compound z12325 = null;
        public static StringAtom z12285 = new StringAtom(".BOF");
        public static Compound m2284 = null;
        public static StringAtom z12283 = new StringAtom("EOFActionEnum");
        public static Compound m2272 = null;
        public static StringAtom z12279 = new StringAtom(".MoveFirst");
        public static Compound m2270 = null;
        public static StringAtom z12269 = new StringAtom("BOFActionEnum");
        public static Compound m2226 = null;
        /// <summary>
        /// Fully qualified names such as "System.Data.CommandType.StoredProcedure" are plain string
        /// literals. Nothing resolves them against real types, either at compile time or during
        /// initialization. A misspelled type or member name would still compile and construct an
        /// atom without error, so any check of these texts has to happen wherever the atoms are
        /// consumed.
        /// </summary>
        public static StringAtom z12225 = new StringAtom("System.Data.CommandType.StoredProcedure");
        public static Compound m2218 = null;
        public static StringAtom z12217 = new StringAtom("System.Data.CommandType.Text");
        public static Compound m2212 = null;
        public static StringAtom z12207 = new StringAtom("System.Data.CommandType");
        public static Compound m2210 = null;
        public static StringAtom z12151 = new StringAtom(".rdConcurValues");
        public static Compound m2208 = null;
        public static StringAtom z12147 = new StringAtom(".rdConcurRowVer");
        public static Compound m2128 = null;
        public static StringAtom z12143 = new StringAtom(".rdConcurReadOnly");
        public static Compound m2126 = null;
        public static StringAtom z12139 = new StringAtom(".rdConcurLock");
        public static Compound z12077 = null;
        public static StringAtom z12135 = new StringAtom(".rdConcurBatch");
        public static Compound m2072 = null;
        /// <summary>
        /// Static initializers run in the order they appear in the class, so the interleaving of
        /// "rdType" names with "System.Data.DbType" names fixes the order in which StringAtom
        /// constructors run. Each call takes only its own literal. Reordering these declarations
        /// can change observable behaviour only if that constructor has side effects.
        /// </summary>
        public static StringAtom m2076 = new StringAtom("System.Data.DbType.DateTime");
        public static Compound z12067 = null;
        public static StringAtom z12071 = new StringAtom("rdTypeTIME");
        public static Compound m2062 = null;
        public static StringAtom m2066 = new StringAtom("System.Data.DbType.Int16");
        public static Compound m2042 = null;
        public static StringAtom z12061 = new StringAtom("rdTypeREAL");
        public static Compound z12037 = null;
        public static StringAtom z12041 = new StringAtom("System.Data.DbType.Int32");
        public static Compound m2032 = null;
        public static StringAtom m2036 = new StringAtom("System.Data.DbType.Guid");
        public static Compound z12025 = null;
        public static StringAtom z12031 = new StringAtom("rdTypeFLOAT");
        public static Compound z12017 = null;
        public static StringAtom m2024 = new StringAtom("System.Data.DbType.Double");
        public static Compound m2012 = null;
        public static StringAtom m2016 = new StringAtom("System.Data.DbType.Date");
        public static Compound z12007 = null;
        public static StringAtom z12011 = new StringAtom("System.Data.DbType.String");
        public static Compound z11999 = null;
        public static StringAtom m2006 = new StringAtom("System.Data.DbType.Decimal");
        public static Compound z11993 = null;
        public static StringAtom m1998 = new StringAtom("System.Data.DbType.Binary");
        public static Compound z11991 = null;
        public static StringAtom m1988 = new StringAtom("System.Data.DbType");
        public static Compound z11989 = null;
        /// <summary>
        /// The four "System.Data.ParameterDirection" member texts and the bare type name below them
        /// are separate atoms. "System.Data.ParameterDirection.Input" is a prefix of
        /// "System.Data.ParameterDirection.InputOutput", yet each is a whole, independent string.
        /// Removing the shorter one does not remove any part of the longer.
        /// </summary>
        public static StringAtom z11949 = new StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static Compound m1950 = null;
        public static StringAtom m1944 = new StringAtom("System.Data.ParameterDirection.InputOutput");
        public static Compound z11945 = null;
        public static StringAtom z11939 = new StringAtom("System.Data.ParameterDirection.Input");
        public static Compound m1940 = null;
        public static StringAtom m1934 = new StringAtom("System.Data.ParameterDirection.Output");
        public static Compound z11935 = null;
        public static StringAtom m1924 = new StringAtom("System.Data.ParameterDirection");
        public static Compound z11929 = null;
        /// <summary>
        /// Related texts are not grouped by declaration order. "ChunkRequired" and "GetChunk" sit
        /// here, while "AppendChunk" appears much later in the listing. A change meant to cover
        /// every chunk-related atom has to search the whole class rather than edit one block.
        /// </summary>
        public static StringAtom m1852 = new StringAtom("ChunkRequired");
        public static Compound z11927 = null;
        public static StringAtom z11847 = new StringAtom("GetChunk");
        public static Compound z11925 = null;
        public static StringAtom z11821 = new StringAtom("DataType");
        public static Compound m1870 = null;
        public static StringAtom z11817 = new StringAtom("SourceTable");
        public static Compound z11853 = null;
        public static StringAtom m1806 = new StringAtom("TableName");
        public static Compound m1848 = null;
        public static StringAtom m1804 = new StringAtom("Table");
        public static Compound z11843 = null;
        public static StringAtom m1792 = new StringAtom("MaxLength");
        public static Compound z11839 = null;
        public static StringAtom z11787 = new StringAtom("SetOrdinal");
        public static Compound m1830 = null;
        public static StringAtom z11779 = new StringAtom("Ordinal");
        public static Compound m1822 = null;
        public static StringAtom m1762 = new StringAtom("AllowDBNull");
        public static Compound z11807 = null;
        public static StringAtom m1748 = new StringAtom("OriginalValue");
        public static Compound z11805 = null;
        public static StringAtom z11743 = new StringAtom("ColumnName");
        public static Compound z11793 = null;
        public static StringAtom z11737 = new StringAtom("KeyColumn");
        public static Compound m1788 = null;
        public static StringAtom m1732 = new StringAtom("BatchConflictValue");
        public static Compound m1780 = null;
        public static StringAtom z11719 = new StringAtom("Attributes");
        public static Compound z11763 = null;
        public static StringAtom z11661 = new StringAtom("AllowZeroLength");
        public static Compound z11753 = null;
        public static StringAtom m1650 = new StringAtom("System.Data.DataColumn");
        public static Compound z11749 = null;
        public static StringAtom z11611 = new StringAtom("Version");
        public static Compound m1744 = null;
        public static StringAtom m1606 = new StringAtom("UpdateControls");
        public static Compound m1738 = null;
        public static StringAtom z11597 = new StringAtom("UpdateRow");
        public static Compound z11733 = null;
        public static StringAtom m1592 = new StringAtom("RollbackTrans");
        public static Compound m1662 = null;
        public static StringAtom z11587 = new StringAtom("CommitTrans");
        public static Compound z11655 = null;
        public static StringAtom m1582 = new StringAtom("BeginTrans");
        public static Compound z11653 = null;
        public static StringAtom z11561 = new StringAtom("RecordSource");
        public static Compound z11651 = null;
        public static StringAtom m1556 = new StringAtom("QueryTimeout");
        public static Compound m1612 = null;
        public static StringAtom z11551 = new StringAtom("Recordset");
        public static Compound z11607 = null;
        public static StringAtom m1538 = new StringAtom("ConnectionString");
        public static Compound m1602 = null;
        public static StringAtom z11533 = new StringAtom("DataSourceName");
        public static Compound m1598 = null;
        /// <summary>
        /// "EOFActionConstants", "EOFAction" and the earlier "EOFActionEnum" are three different
        /// literals, and so three different atoms. The same holds for the three "BOFAction"
        /// variants. Renaming one variant does not carry over to the other two.
        /// </summary>
        public static StringAtom z11525 = new StringAtom("EOFActionConstants");
        public static Compound z11593 = null;
        public static StringAtom z11523 = new StringAtom("EOFAction");
        public static Compound m1588 = null;
        public static StringAtom z11509 = new StringAtom("BOFActionConstants");
        public static Compound z11583 = null;
        public static StringAtom z11507 = new StringAtom("BOFAction");
        public static Compound m1578 = null;
        public static StringAtom z11493 = new StringAtom("LockTypeConstants");
        public static Compound z11573 = null;
        public static StringAtom z11491 = new StringAtom("MSRDC");
        public static Compound z11569 = null;
        public static StringAtom m1454 = new StringAtom("ResultsetType");
        public static Compound m1562 = null;
        public static StringAtom z11449 = new StringAtom("ReadOnly");
        public static Compound z11557 = null;
        public static StringAtom m1444 = new StringAtom("Prompt");
        public static Compound m1552 = null;
        public static StringAtom z11439 = new StringAtom("Options");
        public static Compound z11547 = null;
        public static StringAtom m1434 = new StringAtom("LogMessages");
        public static Compound z11543 = null;
        /// <summary>
        /// "LoginTimeout" here and "LoginTimeOut" a little further down differ only in the case of
        /// one letter. They are two separate atoms with different text, and nothing in this class
        /// folds case. An ordinal comparison of the two strings treats them as unequal.
        /// </summary>
        public static StringAtom z11429 = new StringAtom("LoginTimeout");
        public static Compound z11539 = null;
        public static StringAtom m1420 = new StringAtom("ErrorThreshold");
        public static Compound m1534 = null;
        public static StringAtom z11415 = new StringAtom("Environment");
        public static Compound m1526 = null;
        public static StringAtom m1390 = new StringAtom("Align");
        public static Compound m1524 = null;
        public static StringAtom m1380 = new StringAtom("RDODataControlHelper");
        public static Compound m1510 = null;
        public static StringAtom z11339 = new StringAtom("hEnv");
        public static Compound m1508 = null;
        public static StringAtom m1334 = new StringAtom("Password");
        public static Compound m1494 = null;
        public static StringAtom z11329 = new StringAtom("UserName");
        public static Compound m1492 = null;
        public static StringAtom z11319 = new StringAtom("Connections");
        public static Compound z11487 = null;
        public static StringAtom m1310 = new StringAtom("LoginTimeOut");
        public static Compound z11467 = null;
        /// <summary>
        /// "System.Convert.ToString" is stored as text only; the method is not called here. As with
        /// the other qualified names, the atom records the name exactly as written, whatever the
        /// framework method would do at run time.
        /// </summary>
        public static StringAtom z11301 = new StringAtom("System.Convert.ToString");
        public static Compound z11463 = null;
        public static StringAtom z11297 = new StringAtom("OpenConnection");
        public static Compound z11459 = null;
        public static StringAtom z11245 = new StringAtom("CommitTransaction");
        public static Compound z11455 = null;
        public static StringAtom m1240 = new StringAtom("Rollback");
        public static Compound m1450 = null;
        public static StringAtom z11235 = new StringAtom("BeginTransaction");
        public static Compound z11445 = null;
        public static StringAtom z11217 = new StringAtom("RDOEnvironmentHelper");
        public static Compound m1440 = null;
        public static StringAtom m1176 = new StringAtom("DefaultLoginTimeOut");
        public static Compound z11435 = null;
        public static StringAtom z11167 = new StringAtom("Environments");
        public static Compound m1430 = null;
        public static StringAtom m1116 = new StringAtom("rdoEnvironments");
        public static Compound z11425 = null;
        public static StringAtom z11111 = new StringAtom("RDO.rdoEngine");
        public static Compound z11421 = null;
        public static StringAtom m1096 = new StringAtom("rdoVersion");
        public static Compound m1416 = null;
        public static StringAtom z11091 = new StringAtom("rdoLocaleID");
        public static Compound z11411 = null;
        public static StringAtom m1086 = new StringAtom("rdoErrors");
        public static Compound z11407 = null;
        public static StringAtom z11081 = new StringAtom("rdoDefaultPassword");
        public static Compound z11403 = null;
        public static StringAtom m1076 = new StringAtom("rdoDefaultUser");
        public static Compound z11399 = null;
        public static StringAtom z11071 = new StringAtom("rdoDefaultErrorThreshold");
        public static Compound z11395 = null;
        public static StringAtom m1066 = new StringAtom("rdoDefaultCursorDriver");
        public static Compound z11391 = null;
        public static StringAtom m1058 = new StringAtom("CreateEnvironment");
        public static Compound z11383 = null;
        public static StringAtom m1030 = new StringAtom("rdoRegisterDataSource");
        public static Compound z11381 = null;
        public static StringAtom z11023 = new StringAtom("Instance");
        public static Compound m1340 = null;
        public static StringAtom z11017 = new StringAtom("RDOEngineHelper");
        public static Compound z11335 = null;
        public static StringAtom z1969 = new StringAtom("Prepare");
        public static Compound m1330 = null;
        public static StringAtom m952 = new StringAtom("Prepared");
        public static Compound z11325 = null;
        public static StringAtom z1935 = new StringAtom("Open");
        public static Compound m1320 = null;
        public static StringAtom m912 = new StringAtom("CommandType");
        public static Compound z11315 = null;
        public static StringAtom m878 = new StringAtom("RowsAffected");
        public static Compound z11311 = null;
        public static StringAtom z1873 = new StringAtom("rdoColumns");
        public static Compound m1302 = null;
        public static StringAtom m868 = new StringAtom("CommandTimeout");
        public static Compound z11299 = null;
        public static StringAtom z1859 = new StringAtom("MaxRows");
        public static Compound m1298 = null;
        public static StringAtom m854 = new StringAtom("LockType");
        public static Compound m1246 = null;
        public static StringAtom z1849 = new StringAtom("KeysetSize");
        public static Compound z11241 = null;
        public static StringAtom m844 = new StringAtom("hStmt");
        public static Compound m1236 = null;
        public static StringAtom z1839 = new StringAtom("CursorType");
        public static Compound z11231 = null;
        public static StringAtom m834 = new StringAtom("RowsetSize");
        public static Compound z11225 = null;
        public static StringAtom z1829 = new StringAtom("BindThreshold");
        public static Compound m1220 = null;
        public static StringAtom z1823 = new StringAtom("CommandText");
        public static Compound m1218 = null;
        public static StringAtom m814 = new StringAtom("Connection");
        public static Compound z11177 = null;
        public static StringAtom m758 = new StringAtom("ExecuteNonQuery");
        public static Compound m1168 = null;
        public static StringAtom m746 = new StringAtom("Parameters");
        public static Compound z11097 = null;
        public static StringAtom z1733 = new StringAtom("CreateCommand");
        public static Compound m1092 = null;
        public static StringAtom z1721 = new StringAtom("System.Data.Common.DbCommand");
        public static Compound z11087 = null;
        public static StringAtom z1655 = new StringAtom("match-case!");
        public static Compound m1082 = null;
        public static StringAtom m620 = new StringAtom("System.Data.Common.DbParameterCollection");
        public static Compound z11077 = null;
        public static StringAtom z1581 = new StringAtom("AppendChunk");
        public static Compound m1072 = null;
        public static StringAtom z1575 = new StringAtom("ParameterName");
        public static Compound z11067 = null;
        public static StringAtom m570 = new StringAtom("DbType");
        public static Compound z11059 = null;
        public static StringAtom z1565 = new StringAtom("Direction");
        public static Compound z11031 = null;
        public static StringAtom m560 = new StringAtom("Value");
        public static Compound m1024 = null;
        public static StringAtom z1553 = new StringAtom("CreateParameter");
        public static Compound m1020 = null;
        public static StringAtom m550 = new StringAtom("GetFactory");
        public static Compound m1018 = null;
        public static StringAtom z1549 = new StringAtom("AdoFactoryManager");
        public static Compound m976 = null;
        public static StringAtom z1539 = new StringAtom("System.Data.Common.DbParameter");
        public static Compound m970 = null;
        public static StringAtom m500 = new StringAtom("Refresh");
        public static Compound z1939 = null;
        public static StringAtom z1489 = new StringAtom("Item");
        public static Compound m918 = null;
        public static StringAtom m450 = new StringAtom("Count");
        public static Compound z1913 = null;
        public static StringAtom m444 = new StringAtom("ColumnSize");
        public static Compound m908 = null;
        public static StringAtom m434 = new StringAtom("FieldsHelper");
        public static Compound z1883 = null;
        public static StringAtom z1385 = new StringAtom("Requery");
        public static Compound z1879 = null;
        public static StringAtom z1369 = new StringAtom("MoveNext");
        public static Compound m874 = null;
        public static StringAtom m364 = new StringAtom("MovePrevious");
        public static Compound z1869 = null;
        public static StringAtom z1327 = new StringAtom("Move");
        public static Compound m864 = null;
        public static StringAtom m354 = new StringAtom("MoveLast");
        public static Compound m860 = null;
        public static StringAtom z1309 = new StringAtom("Edit");
        public static Compound z1855 = null;
        public static StringAtom m304 = new StringAtom("Delete");
        public static Compound m850 = null;
        public static StringAtom z1299 = new StringAtom("Close");
        public static Compound z1845 = null;
        public static StringAtom z1293 = new StringAtom("CancelBatch");
        public static Compound m840 = null;
        public static StringAtom z1269 = new StringAtom("GetRows");
        public static Compound z1835 = null;
        public static StringAtom m338 = new StringAtom("MoveFirst");
        public static Compound m830 = null;
        public static StringAtom m264 = new StringAtom("GetClipString");
        public static Compound m824 = null;
        public static StringAtom z1259 = new StringAtom("CancelUpdate");
        public static Compound z1819 = null;
        public static StringAtom m254 = new StringAtom("Resync");
        public static Compound z1815 = null;
        public static StringAtom z1249 = new StringAtom("MoreResults");
        public static Compound m808 = null;
        public static StringAtom z1243 = new StringAtom("Cancel");
        public static Compound m806 = null;
        public static StringAtom m238 = new StringAtom("Update");
        public static Compound z1801 = null;
        public static StringAtom m236 = new StringAtom("BatchUpdate");
        public static Compound z1799 = null;
        public static StringAtom z1205 = new StringAtom("AddNew");
        public static Compound z1797 = null;
        public static StringAtom z1199 = new StringAtom("FieldsMetadata");
        public static Compound z1759 = null;
        public static StringAtom z1191 = new StringAtom("UpdateOperation");
        public static Compound z1753 = null;
        public static StringAtom m186 = new StringAtom("UpdateCriteria");
        public static Compound z1747 = null;
        public static StringAtom z1181 = new StringAtom("Updatable");
        public static Compound m734 = null;
        public static StringAtom m176 = new StringAtom("Transactions");
        public static Compound z1731 = null;
        public static StringAtom z1171 = new StringAtom("StillExecuting");
        public static Compound m726 = null;
        public static StringAtom m166 = new StringAtom("Status");
        public static Compound m724 = null;
        public static StringAtom z1161 = new StringAtom("RecordCount");
        public static Compound m722 = null;
        public static StringAtom m156 = new StringAtom("Restartable");
        public static Compound z1683 = null;
        public static StringAtom z1151 = new StringAtom("LastModified");
        public static Compound z1625 = null;
        public static StringAtom m146 = new StringAtom("EditMode");
        public static Compound z1623 = null;
        public static StringAtom z1141 = new StringAtom("CursorDriver");
        public static Compound z1621 = null;
        public static StringAtom m136 = new StringAtom("Bookmarkable");
        public static Compound m582 = null;
        public static StringAtom z1131 = new StringAtom("Bookmark");
        public static Compound m576 = null;
        public static StringAtom z1115 = new StringAtom("Name");
        /// <summary>
        /// From here the declarations stop alternating one StringAtom with one Compound: two
        /// Compounds follow "Name" in a row, and more pairs of nulls follow. Position in the
        /// listing therefore gives no reliable way to tell which Compound sits beside which atom.
        /// </summary>
        public static Compound z1571 = null;
        public static Compound m566 = null;
        public static StringAtom z197 = new StringAtom("BatchSize");
        public static Compound z1561 = null;
        public static StringAtom m92 = new StringAtom("BatchCollisionRows");
        public static Compound m554 = null;
        public static StringAtom z187 = new StringAtom("BatchCollisionCount");
        public static Compound z1551 = null;
        public static Compound m544 = null;
        public static StringAtom z181 = new StringAtom("EOF");
        public static Compound m542 = null;
        public static StringAtom m76 = new StringAtom("BOF");
        public static Compound m540 = null;
        public static Compound z1501 = null;
        public static StringAtom z171 = new StringAtom("PercentPosition");
        public static Compound z1451 = null;
        public static StringAtom m66 = new StringAtom("AbsolutePosition");
        public static Compound z1445 = null;
        public static StringAtom z161 = new StringAtom("ActiveConnection");
        public static Compound z1437 = null;
        public static StringAtom m52 = new StringAtom("SPECIALCONSTRUCTOR");
        public static Compound z1435 = null;
        public static StringAtom m50 = new StringAtom("TYPEMAPS");
        public static Compound m386 = null;
        public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");
        public static Compound m370 = null;
        public static StringAtom m46 = new StringAtom("INHERITANCE");
        public static Compound z1365 = null;
        public static StringAtom m44 = new StringAtom("RDORecordSetHelper");
        public static Compound z1355 = null;
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static Compound z1339 = null;
        public static StringAtom m6 = new StringAtom("");
        /// <summary>
        /// The remaining fields are all Compounds, each with an explicit null initializer. That
        /// produces the same value as the default for a reference-type static field, so deleting an
        /// initializer changes nothing. Replacing it with a constructed value would run that
        /// construction during type initialization, before any field of the class can be read.
        /// </summary>
        public static Compound m328 = null;
        public static Compound m310 = null;
        public static Compound z1305 = null;
        public static Compound m300 = null;
        public static Compound m270 = null;
        public static Compound z1265 = null;
        public static Compound m260 = null;
        public static Compound z1255 = null;
        public static Compound m250 = null;
        public static Compound m244 = null;
        public static Compound z1239 = null;
        public static Compound z1237 = null;
        public static Compound m206 = null;
        public static Compound m200 = null;
        public static Compound m192 = null;
        public static Compound z1187 = null;
        public static Compound m182 = null;
        public static Compound z1177 = null;
        public static Compound m172 = null;
        public static Compound z1167 = null;
        public static Compound m162 = null;
        public static Compound z1157 = null;
        public static Compound m152 = null;
        public static Compound z1147 = null;
        public static Compound m142 = null;
        public static Compound z1137 = null;
        public static Compound m132 = null;
        public static Compound m116 = null;
        public static Compound m98 = null;
        public static Compound z193 = null;
        public static Compound m88 = null;
        public static Compound m82 = null;
        public static Compound z177 = null;
        public static Compound m72 = null;
        public static Compound z167 = null;
        public static Compound m62 = null;
        public static Compound z155 = null;
        public static Compound z149 = null;
        /// <summary>
        /// The class declares no static constructor. C# is therefore free to run all of these field
        /// initializers at any point before the first static field access, rather than exactly at
        /// it. Code that relies on StringAtom construction happening at a particular moment should
        /// not depend on that timing.
        /// </summary>
        public static Compound z145 = null;
    }
}
