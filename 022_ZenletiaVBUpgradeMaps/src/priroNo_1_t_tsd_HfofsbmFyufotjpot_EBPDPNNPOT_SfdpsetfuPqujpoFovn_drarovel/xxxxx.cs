/*
 * Holds a fixed table of shared s-expression values as public static fields of one serializable
 * class that has no methods. The StringAtom and CharacterAtom fields are built during type
 * initialization, in textual order, before the first access to any static field, and every reader
 * then shares those instances until a field is reassigned. Their texts are DAO and ADO.NET member,
 * type and enum names, Jet OLE DB connection-string pieces and a few upper-case keywords. The
 * Compound fields start as null and nothing here assigns them, so a read before some other code
 * writes one yields null. No field is readonly, so any write replaces the value for every later
 * reader in the process.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_SfdpsetfuPqujpoFovn_drarovel {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// Only instance state takes part in .NET serialization, and every field in this class is
    /// static. A serialized instance therefore carries none of the atoms or Compound values below.
    /// Their values come from type initialization and from later assignments in the running
    /// process, never from deserialized data.
    /// </summary>
    [Serializable()]
    public class xxxxx {
        /// <summary>
        /// Each Compound field is explicitly set to null, which is also the default for a static
        /// reference field, so the initializer adds no structure. A read returns null until some
        /// code stores a Compound here. Because the fields are public and not readonly, that store
        /// can come from anywhere in the program, and the last write is what every reader sees.
        /// </summary>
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
        
        /// <summary>
        /// Like the slots above, this one holds no object at type initialization. Reading a member
        /// through it while it is still null throws NullReferenceException, so code that walks
        /// these values has to expect null until the slot has been filled.
        /// </summary>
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
        /// This is the last Compound slot. From the next field on, each field gets a freshly
        /// constructed atom during type initialization, so unlike the slots above they are not null
        /// at first read. Any of them can still be overwritten later, including with null.
        /// </summary>
        public static Compound z145 = null;
        
        /// <summary>
        /// The next twelve texts are names of DAO recordset option constants, from dbSQLPassThrough
        /// down to dbAppendOnly, each stored with a leading dot. The stored text is exact:
        /// ".dbReadOnly" and "dbReadOnly" are different strings, so the dot is part of the value
        /// each atom holds.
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
        
        /// <summary>
        /// The enum name follows its members and has no dot. The lock-type and recordset-type
        /// groups below use the same layout: four lock names followed by DAOLockTypeEnum, then five
        /// open types followed by DAORecordsetTypeEnum.
        /// </summary>
        public static StringAtom m2026 = new StringAtom("DAORecordsetOptionEnum");
        
        public static StringAtom m1986 = new StringAtom(".dbPessimistic");
        
        public static StringAtom m1982 = new StringAtom(".dbOptimisticValue");
        
        public static StringAtom m1978 = new StringAtom(".dbOptimisticBatch");
        
        public static StringAtom m1974 = new StringAtom(".dbOptimistic");
        
        public static StringAtom m1964 = new StringAtom("DAOLockTypeEnum");
        
        /// <summary>
        /// The five recordset types are dbOpenForwardOnly, dbOpenSnapshot, dbOpenDynaset,
        /// dbOpenDynamic and dbOpenTable, all as dotted text. Their numeric DAO values are not
        /// stored anywhere in this class, only the names.
        /// </summary>
        public static StringAtom m1924 = new StringAtom(".dbOpenForwardOnly");
        
        public static StringAtom m1920 = new StringAtom(".dbOpenSnapshot");
        
        public static StringAtom m1916 = new StringAtom(".dbOpenDynaset");
        
        public static StringAtom m1912 = new StringAtom(".dbOpenDynamic");
        
        public static StringAtom m1908 = new StringAtom(".dbOpenTable");
        
        public static StringAtom m1898 = new StringAtom("DAORecordsetTypeEnum");
        
        /// <summary>
        /// This group holds thirteen undotted names, from SystemDB down to CompactDatabase, that
        /// match members of the DAO DBEngine object. "Version" here is plain text, and it is a
        /// separate atom from the dotted ".Version" further down, so the two never compare equal as
        /// strings.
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
        /// These fragments follow OLE DB connection-string syntax, where a semicolon separates
        /// key=value pairs. The Data Source and password pieces already begin with that separator,
        /// so appending them after the provider text gives a well-formed list. For example,
        /// "Provider=Microsoft.Jet.OLEDB.4.0" followed by ";Data Source=" and "a.mdb" reads
        /// "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=a.mdb".
        /// </summary>
        public static StringAtom z11765 = new StringAtom(";Jet OLEDB:Database Password=");
        
        public static StringAtom z11763 = new StringAtom(";Data Source=");
        
        /// <summary>
        /// This holds only the text of the .NET method name String.Concat. Creating the atom does
        /// not call the method or join anything.
        /// </summary>
        public static StringAtom z11761 = new StringAtom("String.Concat");
        
        public static StringAtom z11757 = new StringAtom("Provider=Microsoft.Jet.OLEDB.4.0");
        
        /// <summary>
        /// The text contains a space, so unlike most names in this class it could not be a single
        /// .NET identifier.
        /// </summary>
        public static StringAtom z11753 = new StringAtom("MS Access");
        
        /// <summary>
        /// These four single characters are CharacterAtom values, a different atom type from the
        /// StringAtom fields around them. A StringAtom holding one letter would be a different kind
        /// of object from the CharacterAtom for the same letter.
        /// </summary>
        public static CharacterAtom m1750 = new CharacterAtom('p');
        
        public static CharacterAtom z11749 = new CharacterAtom('w');
        
        public static CharacterAtom m1748 = new CharacterAtom('d');
        
        public static CharacterAtom z11747 = new CharacterAtom('=');
        
        /// <summary>
        /// This is a one-character StringAtom, not a CharacterAtom like the four just above, even
        /// though ';' would fit in a char. The semicolon is also the pair separator that begins the
        /// connection-string fragments above.
        /// </summary>
        public static StringAtom m1744 = new StringAtom(";");
        
        /// <summary>
        /// From here to WorkspaceHelper, the texts mix workspace-level names such as
        /// CreateWorkspace, OpenDatabase, CreateUser and LoginTimeout with helper names and the
        /// upper-case DEFINSTMAPPING. The transaction names are stored as the full words
        /// BeginTransaction and CommitTransaction, not DAO's BeginTrans and CommitTrans, while
        /// Rollback keeps its usual form.
        /// </summary>
        public static StringAtom m1682 = new StringAtom("CreateWorkspace");
        
        public static StringAtom z11601 = new StringAtom("DEFINSTMAPPING");
        
        public static StringAtom m1598 = new StringAtom("Instance");
        
        public static StringAtom m1592 = new StringAtom("DBEngineHelper");
        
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
        
        /// <summary>
        /// These are undotted member names from Open to CacheSize. dbQPrepare is the only
        /// db-prefixed name in this class stored without a leading dot; every other db constant
        /// above begins with '.'.
        /// </summary>
        public static StringAtom z11323 = new StringAtom("Open");
        
        public static StringAtom m1282 = new StringAtom("Cancel");
        
        public static StringAtom m1266 = new StringAtom("Updatable");
        
        public static StringAtom z11257 = new StringAtom("StillExecuting");
        
        public static StringAtom m1248 = new StringAtom("ReturnsRecords");
        
        public static StringAtom z11243 = new StringAtom("RecordsAffected");
        
        public static StringAtom z11229 = new StringAtom("dbQPrepare");
        
        public static StringAtom z11215 = new StringAtom("Prepare");
        
        /// <summary>
        /// This "CommandTimeout" has a lower-case o, while the helper names further down end in
        /// "CommandTimeOut" with a capital O. The texts differ in case, so an ordinal string
        /// comparison treats them as unequal.
        /// </summary>
        public static StringAtom z11197 = new StringAtom("CommandTimeout");
        
        public static StringAtom z11187 = new StringAtom("MaxRecords");
        
        public static StringAtom m1182 = new StringAtom("LastUpdated");
        
        public static StringAtom z11173 = new StringAtom("DateCreated");
        
        public static StringAtom m1168 = new StringAtom("ConnectionString");
        
        public static StringAtom m1154 = new StringAtom("CacheSize");
        
        /// <summary>
        /// Value, DbType, ParameterName and Direction are property names of
        /// System.Data.Common.DbParameter, whose full type name appears as text a few fields later.
        /// CreateParameter is the DbCommand method that returns a DbParameter. The collection type
        /// DbParameterCollection is also stored by its full name.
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
        /// ADO.NET's ParameterDirection enum has exactly four members, Input, Output, InputOutput
        /// and ReturnValue, and all four appear below as fully qualified text next to the enum's
        /// own full name. adParamUnknown has no member of the same name in that enum.
        /// </summary>
        public static StringAtom z1911 = new StringAtom("adParamUnknown");
        
        public static StringAtom m904 = new StringAtom("System.Data.ParameterDirection.ReturnValue");
        
        public static StringAtom z1899 = new StringAtom("System.Data.ParameterDirection.Output");
        
        public static StringAtom m894 = new StringAtom("System.Data.ParameterDirection.InputOutput");
        
        public static StringAtom z1889 = new StringAtom("System.Data.ParameterDirection.Input");
        
        public static StringAtom z1879 = new StringAtom("System.Data.ParameterDirection");
        
        /// <summary>
        /// Most of the database member names here are stored with a leading dot, such as
        /// .ReplicaID, .Relations and .Recordsets. TableDefs, by contrast, has no dot.
        /// </summary>
        public static StringAtom m840 = new StringAtom("TableDefs");
        
        public static StringAtom z1835 = new StringAtom(".ReplicaID");
        
        public static StringAtom m830 = new StringAtom(".Relations");
        
        public static StringAtom z1825 = new StringAtom(".Recordsets");
        
        public static StringAtom m820 = new StringAtom(".RecordsAffected");
        
        /// <summary>
        /// These are full dotted paths to DbConnectionHelper methods, kept whole as single strings.
        /// A lookup on the bare "DbConnectionHelper" text further down does not share a value with
        /// these atoms.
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
        
        /// <summary>
        /// CreateTableDef and CreateQueryDef are stored without a dot, while .CreateRelation and
        /// .CreateProperty carry one. A plain CreateProperty also appears near the end of the
        /// class, so the dotted and undotted forms of that name are two distinct atoms.
        /// </summary>
        public static StringAtom z1753 = new StringAtom("Parameters");
        
        public static StringAtom z1741 = new StringAtom("CreateTableDef");
        
        public static StringAtom z1727 = new StringAtom("CreateQueryDef");
        
        public static StringAtom z1721 = new StringAtom(".CreateRelation");
        
        public static StringAtom m716 = new StringAtom(".CreateProperty");
        
        public static StringAtom z1711 = new StringAtom("OpenRecordset");
        
        /// <summary>
        /// ExecuteNonQuery is the ADO.NET DbCommand method that runs a statement and returns the
        /// number of rows affected. That count is what the RecordsAffected texts in this class name
        /// on the DAO side.
        /// </summary>
        public static StringAtom z1693 = new StringAtom("ExecuteNonQuery");
        
        public static StringAtom m670 = new StringAtom("Close");
        
        public static StringAtom z1669 = new StringAtom("DeEnlist");
        
        /// <summary>
        /// The dotted .Version and .Updatable have undotted twins, "Version" and "Updatable",
        /// elsewhere in the class. Each pair holds two separate texts and two separate atom
        /// objects.
        /// </summary>
        public static StringAtom m650 = new StringAtom(".Version");
        
        public static StringAtom z1645 = new StringAtom(".Updatable");
        
        public static StringAtom m640 = new StringAtom(".Transactions");
        
        /// <summary>
        /// CreateCommand, CommandText and CommandType are ADO.NET member names on DbConnection and
        /// DbCommand. Of the CommandType values, only StoredProcedure is stored here, as a fully
        /// qualified name; Text and TableDirect do not appear.
        /// </summary>
        public static StringAtom m632 = new StringAtom("QueryDefs");
        
        public static StringAtom m626 = new StringAtom("CreateCommand");
        
        public static StringAtom z1623 = new StringAtom("System.Data.Common.DbCommand");
        
        public static StringAtom z1617 = new StringAtom("CommandText");
        
        public static StringAtom m612 = new StringAtom("System.Data.CommandType.StoredProcedure");
        
        public static StringAtom m610 = new StringAtom("CommandType");
        
        public static StringAtom z1609 = new StringAtom("ResetCommandTimeOut");
        
        public static StringAtom m608 = new StringAtom("DbConnectionHelper");
        
        public static StringAtom m606 = new StringAtom("GetCurrentTransaction");
        
        public static StringAtom z1605 = new StringAtom("TransactionManager");
        
        /// <summary>
        /// Transaction, TransactionManager and GetCurrentTransaction are stored as three separate
        /// words. No dotted path joining them appears in this class.
        /// </summary>
        public static StringAtom z1603 = new StringAtom("Transaction");
        
        public static StringAtom z1599 = new StringAtom("DAO.Database");
        
        public static StringAtom m596 = new StringAtom("Connection");
        
        public static StringAtom m588 = new StringAtom("TempCommand");
        
        /// <summary>
        /// CreateConnection is a DbProviderFactory method name, and GetFactory is the ADO.NET
        /// DbProviderFactories method name. Both are stored as bare words, apart from the
        /// AdoFactoryManager name that follows.
        /// </summary>
        public static StringAtom z1563 = new StringAtom("Name");
        
        public static StringAtom m558 = new StringAtom(".Connect");
        
        public static StringAtom z1551 = new StringAtom("CreateConnection");
        
        public static StringAtom m548 = new StringAtom("GetFactory");
        
        public static StringAtom z1547 = new StringAtom("AdoFactoryManager");
        
        /// <summary>
        /// Like DEFINSTMAPPING, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, this is written
        /// entirely in upper case. That sets it apart from the mixed-case member names around it.
        /// </summary>
        public static StringAtom z1543 = new StringAtom("SPECIALCONSTRUCTOR");
        
        public static StringAtom m538 = new StringAtom("DAODatabaseHelper");
        
        /// <summary>
        /// Refresh, RemoveAt, Delete, Count, Add and Append are collection-style operation names.
        /// "match-case!" contains a hyphen and an exclamation mark, so it cannot be a C#
        /// identifier, unlike its neighbours.
        /// </summary>
        public static StringAtom z1497 = new StringAtom("Refresh");
        
        public static StringAtom z1473 = new StringAtom("RemoveAt");
        
        public static StringAtom m468 = new StringAtom("Delete");
        
        public static StringAtom m448 = new StringAtom("FieldsMetadata");
        
        public static StringAtom z1445 = new StringAtom("Count");
        
        public static StringAtom m434 = new StringAtom("match-case!");
        
        /// <summary>
        /// "FieldsMetadata.Add" is one string with a dot inside. It is not the same value as the
        /// separate "FieldsMetadata" and "Add" atoms, and splitting it is not done here.
        /// </summary>
        public static StringAtom m432 = new StringAtom("FieldsMetadata.Add");
        
        public static StringAtom m406 = new StringAtom("Add");
        
        /// <summary>
        /// DAO.Field, DAO.Index and DAO.Database carry the "DAO." prefix inside the text. The bare
        /// "DAO" further down is its own atom.
        /// </summary>
        public static StringAtom m396 = new StringAtom("DAO.Field");
        
        public static StringAtom m374 = new StringAtom("Append");
        
        public static StringAtom m356 = new StringAtom("DAO.Index");
        
        public static StringAtom m344 = new StringAtom("Fields");
        
        public static StringAtom m330 = new StringAtom("FieldsHelper");
        
        /// <summary>
        /// These are field-level property names: AllowZeroLength, ValidationText, ValidationRule,
        /// Required, Size, FieldSize, OrdinalPosition, OriginalValue, Attributes and similar. Each
        /// is stored once, without a dot.
        /// </summary>
        public static StringAtom m280 = new StringAtom("AllowZeroLength");
        
        public static StringAtom z1275 = new StringAtom("VisibleValue");
        
        public static StringAtom m270 = new StringAtom("ValidationText");
        
        public static StringAtom z1265 = new StringAtom("ValidationRule");
        
        public static StringAtom m260 = new StringAtom("ValidateOnSet");
        
        public static StringAtom m256 = new StringAtom("GetDBType");
        
        /// <summary>
        /// "DAORecordSetHelper" has a capital S in RecordSet. The enum names at the top, such as
        /// DAORecordsetTypeEnum, use a lower-case s, so the texts differ in case.
        /// </summary>
        public static StringAtom z1255 = new StringAtom("DAORecordSetHelper");
        
        public static StringAtom m250 = new StringAtom("DataTypeEnum");
        
        public static StringAtom m248 = new StringAtom("DAO");
        
        public static StringAtom m244 = new StringAtom("GetType");
        
        public static StringAtom z1243 = new StringAtom("DBUtils");
        
        /// <summary>
        /// Five texts are qualified with FieldMetadata: DataType, Ordinal, DefaultValue, ReadOnly
        /// and ColumnName. Some have undotted relatives, such as "DataType" here and
        /// "OrdinalPosition" further down, which are different strings. "FieldMetadata" and
        /// "FieldsMetadata" also differ by a single 's'.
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
        
        public static StringAtom m186 = new StringAtom("FieldMetadata.Ordinal");
        
        public static StringAtom m182 = new StringAtom("OrdinalPosition");
        
        public static StringAtom m164 = new StringAtom("FieldSize");
        
        public static StringAtom z1159 = new StringAtom("FieldMetadata.DefaultValue");
        
        public static StringAtom m154 = new StringAtom("FieldMetadata.ReadOnly");
        
        public static StringAtom m144 = new StringAtom("FieldMetadata.ColumnName");
        
        /// <summary>
        /// .CollatingOrder keeps a leading dot, while Attributes right after it has none.
        /// </summary>
        public static StringAtom m138 = new StringAtom(".CollatingOrder");
        
        public static StringAtom z1125 = new StringAtom("Attributes");
        
        /// <summary>
        /// GetChunk and AppendChunk are the DAO Field methods for reading and writing long binary
        /// or memo data in pieces. CreateProperty between them is the undotted twin of
        /// .CreateProperty.
        /// </summary>
        public static StringAtom z167 = new StringAtom("GetChunk");
        
        public static StringAtom m62 = new StringAtom("CreateProperty");
        
        public static StringAtom z157 = new StringAtom("AppendChunk");
        
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are upper-case keyword texts.
        /// _VbControlExtender_Intrinsic begins with an underscore and is stored exactly as written.
        /// </summary>
        public static StringAtom m50 = new StringAtom("TYPEMAPS");
        
        public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");
        
        public static StringAtom m46 = new StringAtom("INHERITANCE");
        
        /// <summary>
        /// "FieldHelper" differs from the "FieldsHelper" text above by one 's'. They are separate
        /// atoms with unequal strings.
        /// </summary>
        public static StringAtom m44 = new StringAtom("FieldHelper");
        
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        
        public static StringAtom m6 = new StringAtom("");
    }
}
