#pragma warning disable 109

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_Mjcsbsz_drarovel
{
    using System;
    using System.ComponentModel;
    using VBUpgrade;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    /// <summary>
    /// Binary-style serialization writes only instance fields, and this class declares none, so a
    /// serialized xxxxx carries no data: none of the static Compound or StringAtom values below
    /// travel with it, and after deserialization the receiver sees whatever its own static fields
    /// hold.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        /// <summary>
        /// Each Compound slot in this block starts as null, and nothing in this class assigns one.
        /// A read before some assignment therefore yields null, and any member call on it throws
        /// NullReferenceException. The fields are public, static and not readonly, so a single
        /// assignment is visible to every user in the same application domain and replaces the
        /// value for all of them. Because the null initializers are explicit, the runtime writes
        /// the same null that the field would hold by default.
        /// </summary>
        public static Compound z12381 = null;
        public static Compound z12327 = null;
        public static Compound z12325 = null;
        public static Compound m2284 = null;
        public static Compound m2272 = null;
        public static Compound m2270 = null;
        public static Compound m2226 = null;
        public static Compound m2218 = null;
        public static Compound m2212 = null;
        public static Compound m2210 = null;
        public static Compound m2208 = null;
        public static Compound m2128 = null;
        public static Compound m2126 = null;
        public static Compound z12077 = null;
        public static Compound m2072 = null;
        public static Compound z12067 = null;
        public static Compound m2062 = null;
        public static Compound m2042 = null;
        public static Compound z12037 = null;
        public static Compound m2032 = null;
        public static Compound z12025 = null;
        public static Compound z12017 = null;
        public static Compound m2012 = null;
        public static Compound z12007 = null;
        public static Compound z11999 = null;
        public static Compound z11993 = null;
        public static Compound z11991 = null;
        public static Compound z11989 = null;
        public static Compound m1950 = null;
        public static Compound z11945 = null;
        public static Compound m1940 = null;
        public static Compound z11935 = null;
        public static Compound z11929 = null;
        public static Compound z11927 = null;
        public static Compound z11925 = null;
        public static Compound m1870 = null;
        public static Compound z11853 = null;
        public static Compound m1848 = null;
        public static Compound z11843 = null;
        public static Compound z11839 = null;
        public static Compound m1830 = null;
        public static Compound m1822 = null;
        public static Compound z11807 = null;
        public static Compound z11805 = null;
        public static Compound z11793 = null;
        public static Compound m1788 = null;
        public static Compound m1780 = null;
        public static Compound z11763 = null;
        public static Compound z11753 = null;
        public static Compound z11749 = null;
        public static Compound m1744 = null;
        public static Compound m1738 = null;
        public static Compound z11733 = null;
        public static Compound m1662 = null;
        public static Compound z11655 = null;
        public static Compound z11653 = null;
        public static Compound z11651 = null;
        public static Compound m1612 = null;
        public static Compound z11607 = null;
        public static Compound m1602 = null;
        public static Compound m1598 = null;
        public static Compound z11593 = null;
        public static Compound m1588 = null;
        public static Compound z11583 = null;
        public static Compound m1578 = null;
        public static Compound z11573 = null;
        public static Compound z11569 = null;
        public static Compound m1562 = null;
        public static Compound z11557 = null;
        public static Compound m1552 = null;
        public static Compound z11547 = null;
        public static Compound z11543 = null;
        public static Compound z11539 = null;
        public static Compound m1534 = null;
        public static Compound m1526 = null;
        public static Compound m1524 = null;
        public static Compound m1510 = null;
        public static Compound m1508 = null;
        public static Compound m1494 = null;
        public static Compound m1492 = null;
        public static Compound z11487 = null;
        public static Compound z11467 = null;
        public static Compound z11463 = null;
        public static Compound z11459 = null;
        public static Compound z11455 = null;
        public static Compound m1450 = null;
        public static Compound z11445 = null;
        public static Compound m1440 = null;
        public static Compound z11435 = null;
        public static Compound m1430 = null;
        public static Compound z11425 = null;
        public static Compound z11421 = null;
        public static Compound m1416 = null;
        public static Compound z11411 = null;
        public static Compound z11407 = null;
        public static Compound z11403 = null;
        public static Compound z11399 = null;
        public static Compound z11395 = null;
        public static Compound z11391 = null;
        public static Compound z11383 = null;
        public static Compound z11381 = null;
        public static Compound m1340 = null;
        public static Compound z11335 = null;
        public static Compound m1330 = null;
        public static Compound z11325 = null;
        public static Compound m1320 = null;
        public static Compound z11315 = null;
        public static Compound z11311 = null;
        public static Compound m1302 = null;
        public static Compound z11299 = null;
        public static Compound m1298 = null;
        public static Compound m1246 = null;
        public static Compound z11241 = null;
        public static Compound m1236 = null;
        public static Compound z11231 = null;
        public static Compound z11225 = null;
        public static Compound m1220 = null;
        public static Compound m1218 = null;
        public static Compound z11177 = null;
        public static Compound m1168 = null;
        public static Compound z11097 = null;
        public static Compound m1092 = null;
        public static Compound z11087 = null;
        public static Compound m1082 = null;
        public static Compound z11077 = null;
        public static Compound m1072 = null;
        public static Compound z11067 = null;
        public static Compound z11059 = null;
        public static Compound z11031 = null;
        public static Compound m1024 = null;
        public static Compound m1020 = null;
        public static Compound m1018 = null;
        public static Compound m976 = null;
        public static Compound m970 = null;
        public static Compound z1939 = null;
        public static Compound m918 = null;
        public static Compound z1913 = null;
        public static Compound m908 = null;
        public static Compound z1883 = null;
        public static Compound z1879 = null;
        public static Compound m874 = null;
        public static Compound z1869 = null;
        public static Compound m864 = null;
        public static Compound m860 = null;
        public static Compound z1855 = null;
        public static Compound m850 = null;
        public static Compound z1845 = null;
        public static Compound m840 = null;
        public static Compound z1835 = null;
        public static Compound m830 = null;
        public static Compound m824 = null;
        public static Compound z1819 = null;
        public static Compound z1815 = null;
        public static Compound m808 = null;
        public static Compound m806 = null;
        public static Compound z1801 = null;
        public static Compound z1799 = null;
        public static Compound z1797 = null;
        public static Compound z1759 = null;
        public static Compound z1753 = null;
        public static Compound z1747 = null;
        public static Compound m734 = null;
        public static Compound z1731 = null;
        public static Compound m726 = null;
        public static Compound m724 = null;
        public static Compound m722 = null;
        public static Compound z1683 = null;
        public static Compound z1625 = null;
        public static Compound z1623 = null;
        public static Compound z1621 = null;
        public static Compound m582 = null;
        public static Compound m576 = null;
        public static Compound z1571 = null;
        public static Compound m566 = null;
        public static Compound z1561 = null;
        public static Compound m554 = null;
        public static Compound z1551 = null;
        public static Compound m544 = null;
        public static Compound m542 = null;
        public static Compound m540 = null;
        public static Compound z1501 = null;
        public static Compound z1451 = null;
        public static Compound z1445 = null;
        public static Compound z1437 = null;
        public static Compound z1435 = null;
        public static Compound m386 = null;
        public static Compound m370 = null;
        public static Compound z1365 = null;
        public static Compound z1355 = null;
        public static Compound z1339 = null;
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
        public static Compound z145 = null;
        /// <summary>
        /// Each StringAtom below is constructed once, during type initialization of xxxxx, in the
        /// order written. With no static constructor, the runtime may run these initializers at any
        /// point up to the first static field access. If any StringAtom constructor throws, the
        /// whole type fails to initialize and every later access raises
        /// TypeInitializationException. The verbatim @ strings contain no backslashes or quotes, so
        /// each atom's text is exactly what is shown.
        /// </summary>
        public static StringAtom m2380 = new StringAtom(@"mapped");
        /// <summary>
        /// The text of several atoms here starts with a period (".EOF", ".MoveLast", ".Add",
        /// ".BOF", ".MoveFirst"), while "EOF", "BOF", "MoveLast" and "MoveFirst" appear again
        /// further down without it. These are separate StringAtom instances with different text, so
        /// code that picks one of them gets that exact spelling, dot included or not.
        /// </summary>
        public static StringAtom m2342 = new StringAtom(@".EOF");
        public static StringAtom m2338 = new StringAtom(@".MoveLast");
        public static StringAtom m2334 = new StringAtom(@".Add");
        public static StringAtom z12285 = new StringAtom(@".BOF");
        /// <summary>
        /// "EOFActionEnum" and "BOFActionEnum" sit here beside "EOFActionConstants" and
        /// "BOFActionConstants", which are declared further down. The two spellings of each name
        /// are separate atoms, and nothing in this class links one to the other.
        /// </summary>
        public static StringAtom z12283 = new StringAtom(@"EOFActionEnum");
        public static StringAtom z12279 = new StringAtom(@".MoveFirst");
        public static StringAtom z12269 = new StringAtom(@"BOFActionEnum");
        /// <summary>
        /// The three command-type atoms hold fully qualified System.Data.CommandType text: the enum
        /// name itself, plus its Text and StoredProcedure members. Qualified names like these
        /// resolve without a matching using directive wherever the text is emitted.
        /// </summary>
        public static StringAtom z12225 = new StringAtom(@"System.Data.CommandType.StoredProcedure");
        public static StringAtom z12217 = new StringAtom(@"System.Data.CommandType.Text");
        public static StringAtom z12207 = new StringAtom(@"System.Data.CommandType");
        /// <summary>
        /// The five rdConcur atoms all carry a leading period, the same form as ".EOF" above. These
        /// are the only concurrency names in the class, and no atom holds a System.Data counterpart
        /// for them.
        /// </summary>
        public static StringAtom z12151 = new StringAtom(@".rdConcurValues");
        public static StringAtom z12147 = new StringAtom(@".rdConcurRowVer");
        public static StringAtom z12143 = new StringAtom(@".rdConcurReadOnly");
        public static StringAtom z12139 = new StringAtom(@".rdConcurLock");
        public static StringAtom z12135 = new StringAtom(@".rdConcurBatch");
        /// <summary>
        /// The System.Data.DbType member names in this group are interleaved with exactly three
        /// rdType names: rdTypeTIME, rdTypeREAL and rdTypeFLOAT. Nothing in this class pairs an
        /// rdType atom with a DbType atom; placing them next to each other sets up no mapping. The
        /// bare enum name "System.Data.DbType" is a separate atom, declared at the end of the
        /// group.
        /// </summary>
        public static StringAtom m2076 = new StringAtom(@"System.Data.DbType.DateTime");
        public static StringAtom z12071 = new StringAtom(@"rdTypeTIME");
        public static StringAtom m2066 = new StringAtom(@"System.Data.DbType.Int16");
        public static StringAtom z12061 = new StringAtom(@"rdTypeREAL");
        public static StringAtom z12041 = new StringAtom(@"System.Data.DbType.Int32");
        public static StringAtom m2036 = new StringAtom(@"System.Data.DbType.Guid");
        public static StringAtom z12031 = new StringAtom(@"rdTypeFLOAT");
        public static StringAtom m2024 = new StringAtom(@"System.Data.DbType.Double");
        public static StringAtom m2016 = new StringAtom(@"System.Data.DbType.Date");
        public static StringAtom z12011 = new StringAtom(@"System.Data.DbType.String");
        public static StringAtom m2006 = new StringAtom(@"System.Data.DbType.Decimal");
        public static StringAtom m1998 = new StringAtom(@"System.Data.DbType.Binary");
        public static StringAtom m1988 = new StringAtom(@"System.Data.DbType");
        /// <summary>
        /// The System.Data.ParameterDirection atoms cover the four members Input, Output,
        /// InputOutput and ReturnValue, followed by the enum's own qualified name. Like the DbType
        /// group, each is a full name, so no using directive is needed where it is written out.
        /// </summary>
        public static StringAtom z11949 = new StringAtom(@"System.Data.ParameterDirection.ReturnValue");
        public static StringAtom m1944 = new StringAtom(@"System.Data.ParameterDirection.InputOutput");
        public static StringAtom z11939 = new StringAtom(@"System.Data.ParameterDirection.Input");
        public static StringAtom m1934 = new StringAtom(@"System.Data.ParameterDirection.Output");
        public static StringAtom m1924 = new StringAtom(@"System.Data.ParameterDirection");
        /// <summary>
        /// This group holds names tied to fields and columns, such as GetChunk, ChunkRequired,
        /// ColumnName, AllowDBNull, OriginalValue, Ordinal, SetOrdinal and MaxLength, and it ends
        /// with the qualified type name System.Data.DataColumn. "Table", "TableName" and
        /// "SourceTable" are three separate atoms with different text.
        /// </summary>
        public static StringAtom m1852 = new StringAtom(@"ChunkRequired");
        public static StringAtom z11847 = new StringAtom(@"GetChunk");
        public static StringAtom z11821 = new StringAtom(@"DataType");
        public static StringAtom z11817 = new StringAtom(@"SourceTable");
        public static StringAtom m1806 = new StringAtom(@"TableName");
        public static StringAtom m1804 = new StringAtom(@"Table");
        public static StringAtom m1792 = new StringAtom(@"MaxLength");
        public static StringAtom z11787 = new StringAtom(@"SetOrdinal");
        public static StringAtom z11779 = new StringAtom(@"Ordinal");
        public static StringAtom m1762 = new StringAtom(@"AllowDBNull");
        public static StringAtom m1748 = new StringAtom(@"OriginalValue");
        public static StringAtom z11743 = new StringAtom(@"ColumnName");
        public static StringAtom z11737 = new StringAtom(@"KeyColumn");
        public static StringAtom m1732 = new StringAtom(@"BatchConflictValue");
        public static StringAtom z11719 = new StringAtom(@"Attributes");
        public static StringAtom z11661 = new StringAtom(@"AllowZeroLength");
        public static StringAtom m1650 = new StringAtom(@"System.Data.DataColumn");
        public static StringAtom z11611 = new StringAtom(@"Version");
        /// <summary>
        /// These atoms name data-control and transaction members: UpdateControls, UpdateRow,
        /// BeginTrans, CommitTrans, RollbackTrans, RecordSource, QueryTimeout, Recordset,
        /// ConnectionString and DataSourceName. They are followed by BOF/EOF action, lock-type and
        /// environment option names. "MSRDC" is stored as bare text with no qualification.
        /// </summary>
        public static StringAtom m1606 = new StringAtom(@"UpdateControls");
        public static StringAtom z11597 = new StringAtom(@"UpdateRow");
        public static StringAtom m1592 = new StringAtom(@"RollbackTrans");
        public static StringAtom z11587 = new StringAtom(@"CommitTrans");
        public static StringAtom m1582 = new StringAtom(@"BeginTrans");
        public static StringAtom z11561 = new StringAtom(@"RecordSource");
        public static StringAtom m1556 = new StringAtom(@"QueryTimeout");
        public static StringAtom z11551 = new StringAtom(@"Recordset");
        public static StringAtom m1538 = new StringAtom(@"ConnectionString");
        public static StringAtom z11533 = new StringAtom(@"DataSourceName");
        public static StringAtom z11525 = new StringAtom(@"EOFActionConstants");
        public static StringAtom z11523 = new StringAtom(@"EOFAction");
        public static StringAtom z11509 = new StringAtom(@"BOFActionConstants");
        public static StringAtom z11507 = new StringAtom(@"BOFAction");
        public static StringAtom z11493 = new StringAtom(@"LockTypeConstants");
        public static StringAtom z11491 = new StringAtom(@"MSRDC");
        public static StringAtom m1454 = new StringAtom(@"ResultsetType");
        public static StringAtom z11449 = new StringAtom(@"ReadOnly");
        public static StringAtom m1444 = new StringAtom(@"Prompt");
        public static StringAtom z11439 = new StringAtom(@"Options");
        public static StringAtom m1434 = new StringAtom(@"LogMessages");
        public static StringAtom z11429 = new StringAtom(@"LoginTimeout");
        public static StringAtom m1420 = new StringAtom(@"ErrorThreshold");
        public static StringAtom z11415 = new StringAtom(@"Environment");
        /// <summary>
        /// Three helper class names are stored here as plain strings: RDODataControlHelper,
        /// RDOEnvironmentHelper and RDOEngineHelper. Being strings, they are not compile-time
        /// references to any type, so renaming a class of that name will not update these atoms or
        /// raise a build error. The change has to be made to the literal by hand.
        /// </summary>
        public static StringAtom m1390 = new StringAtom(@"Align");
        public static StringAtom m1380 = new StringAtom(@"RDODataControlHelper");
        public static StringAtom z11339 = new StringAtom(@"hEnv");
        public static StringAtom m1334 = new StringAtom(@"Password");
        public static StringAtom z11329 = new StringAtom(@"UserName");
        public static StringAtom z11319 = new StringAtom(@"Connections");
        /// <summary>
        /// "LoginTimeOut" (capital O) and "LoginTimeout" (lower-case o, declared above) are
        /// distinct atoms whose text differs only in letter case. Whether a lookup treats them as
        /// equal depends on how StringAtom text is compared, not on anything in this class.
        /// </summary>
        public static StringAtom m1310 = new StringAtom(@"LoginTimeOut");
        public static StringAtom z11301 = new StringAtom(@"System.Convert.ToString");
        public static StringAtom z11297 = new StringAtom(@"OpenConnection");
        /// <summary>
        /// The transaction group holds BeginTransaction, CommitTransaction and Rollback, which
        /// differ in text from BeginTrans, CommitTrans and RollbackTrans declared above. The two
        /// sets are separate atoms, and nothing in this class relates one to the other.
        /// </summary>
        public static StringAtom z11245 = new StringAtom(@"CommitTransaction");
        public static StringAtom m1240 = new StringAtom(@"Rollback");
        public static StringAtom z11235 = new StringAtom(@"BeginTransaction");
        public static StringAtom z11217 = new StringAtom(@"RDOEnvironmentHelper");
        public static StringAtom m1176 = new StringAtom(@"DefaultLoginTimeOut");
        public static StringAtom z11167 = new StringAtom(@"Environments");
        /// <summary>
        /// The rdo-prefixed atoms (rdoEnvironments, rdoVersion, rdoLocaleID, rdoErrors,
        /// rdoDefault... and rdoRegisterDataSource) sit next to "RDO.rdoEngine", which is the only
        /// one in this group with a dotted qualifier. "Instance" and "CreateEnvironment" are
        /// separate plain names.
        /// </summary>
        public static StringAtom m1116 = new StringAtom(@"rdoEnvironments");
        public static StringAtom z11111 = new StringAtom(@"RDO.rdoEngine");
        public static StringAtom m1096 = new StringAtom(@"rdoVersion");
        public static StringAtom z11091 = new StringAtom(@"rdoLocaleID");
        public static StringAtom m1086 = new StringAtom(@"rdoErrors");
        public static StringAtom z11081 = new StringAtom(@"rdoDefaultPassword");
        public static StringAtom m1076 = new StringAtom(@"rdoDefaultUser");
        public static StringAtom z11071 = new StringAtom(@"rdoDefaultErrorThreshold");
        public static StringAtom m1066 = new StringAtom(@"rdoDefaultCursorDriver");
        public static StringAtom m1058 = new StringAtom(@"CreateEnvironment");
        public static StringAtom m1030 = new StringAtom(@"rdoRegisterDataSource");
        public static StringAtom z11023 = new StringAtom(@"Instance");
        public static StringAtom z11017 = new StringAtom(@"RDOEngineHelper");
        /// <summary>
        /// These are query and command member names, among them Prepare, Prepared, Open,
        /// CommandType, RowsAffected, CommandTimeout, MaxRows, LockType, KeysetSize, CursorType,
        /// RowsetSize, CommandText and Connection. The group ends with ExecuteNonQuery, Parameters,
        /// CreateCommand and the qualified type name System.Data.Common.DbCommand. "CommandType"
        /// here is the bare word, separate from the qualified System.Data.CommandType atoms above.
        /// </summary>
        public static StringAtom z1969 = new StringAtom(@"Prepare");
        public static StringAtom m952 = new StringAtom(@"Prepared");
        public static StringAtom z1935 = new StringAtom(@"Open");
        public static StringAtom m912 = new StringAtom(@"CommandType");
        public static StringAtom m878 = new StringAtom(@"RowsAffected");
        public static StringAtom z1873 = new StringAtom(@"rdoColumns");
        public static StringAtom m868 = new StringAtom(@"CommandTimeout");
        public static StringAtom z1859 = new StringAtom(@"MaxRows");
        public static StringAtom m854 = new StringAtom(@"LockType");
        public static StringAtom z1849 = new StringAtom(@"KeysetSize");
        public static StringAtom m844 = new StringAtom(@"hStmt");
        public static StringAtom z1839 = new StringAtom(@"CursorType");
        public static StringAtom m834 = new StringAtom(@"RowsetSize");
        public static StringAtom z1829 = new StringAtom(@"BindThreshold");
        public static StringAtom z1823 = new StringAtom(@"CommandText");
        public static StringAtom m814 = new StringAtom(@"Connection");
        public static StringAtom m758 = new StringAtom(@"ExecuteNonQuery");
        public static StringAtom m746 = new StringAtom(@"Parameters");
        public static StringAtom z1733 = new StringAtom(@"CreateCommand");
        public static StringAtom z1721 = new StringAtom(@"System.Data.Common.DbCommand");
        /// <summary>
        /// "match-case!" is the only atom whose text ends in an exclamation mark and contains a
        /// hyphen, so it is not a valid C# identifier and differs in form from every member-name
        /// atom around it.
        /// </summary>
        public static StringAtom z1655 = new StringAtom(@"match-case!");
        /// <summary>
        /// This group holds parameter names: the qualified DbParameterCollection and DbParameter
        /// types, AppendChunk, ParameterName, DbType, Direction, Value, CreateParameter, and the
        /// GetFactory / AdoFactoryManager pair. "DbType" here is the bare word, separate from the
        /// qualified System.Data.DbType atom above.
        /// </summary>
        public static StringAtom m620 = new StringAtom(@"System.Data.Common.DbParameterCollection");
        public static StringAtom z1581 = new StringAtom(@"AppendChunk");
        public static StringAtom z1575 = new StringAtom(@"ParameterName");
        public static StringAtom m570 = new StringAtom(@"DbType");
        public static StringAtom z1565 = new StringAtom(@"Direction");
        public static StringAtom m560 = new StringAtom(@"Value");
        public static StringAtom z1553 = new StringAtom(@"CreateParameter");
        public static StringAtom m550 = new StringAtom(@"GetFactory");
        public static StringAtom z1549 = new StringAtom(@"AdoFactoryManager");
        public static StringAtom z1539 = new StringAtom(@"System.Data.Common.DbParameter");
        /// <summary>
        /// The largest group names recordset members. These include navigation (Move, MoveFirst,
        /// MoveLast, MoveNext, MovePrevious), editing (Edit, AddNew, Update, BatchUpdate,
        /// CancelUpdate, Delete), Refresh, Requery, Resync, GetRows, GetClipString, Close, Cancel
        /// and CancelBatch. It also covers status properties such as EditMode, Bookmark,
        /// Bookmarkable, RecordCount, Restartable, StillExecuting, Transactions and Updatable.
        /// </summary>
        public static StringAtom m500 = new StringAtom(@"Refresh");
        public static StringAtom z1489 = new StringAtom(@"Item");
        public static StringAtom m450 = new StringAtom(@"Count");
        public static StringAtom m444 = new StringAtom(@"ColumnSize");
        public static StringAtom m434 = new StringAtom(@"FieldsHelper");
        public static StringAtom z1385 = new StringAtom(@"Requery");
        public static StringAtom z1369 = new StringAtom(@"MoveNext");
        public static StringAtom m364 = new StringAtom(@"MovePrevious");
        public static StringAtom m354 = new StringAtom(@"MoveLast");
        public static StringAtom m338 = new StringAtom(@"MoveFirst");
        public static StringAtom z1327 = new StringAtom(@"Move");
        public static StringAtom z1309 = new StringAtom(@"Edit");
        public static StringAtom m304 = new StringAtom(@"Delete");
        public static StringAtom z1299 = new StringAtom(@"Close");
        public static StringAtom z1293 = new StringAtom(@"CancelBatch");
        public static StringAtom z1269 = new StringAtom(@"GetRows");
        public static StringAtom m264 = new StringAtom(@"GetClipString");
        public static StringAtom z1259 = new StringAtom(@"CancelUpdate");
        public static StringAtom m254 = new StringAtom(@"Resync");
        public static StringAtom z1249 = new StringAtom(@"MoreResults");
        public static StringAtom z1243 = new StringAtom(@"Cancel");
        public static StringAtom m238 = new StringAtom(@"Update");
        public static StringAtom m236 = new StringAtom(@"BatchUpdate");
        public static StringAtom z1205 = new StringAtom(@"AddNew");
        public static StringAtom z1199 = new StringAtom(@"FieldsMetadata");
        public static StringAtom z1191 = new StringAtom(@"UpdateOperation");
        public static StringAtom m186 = new StringAtom(@"UpdateCriteria");
        public static StringAtom z1181 = new StringAtom(@"Updatable");
        public static StringAtom m176 = new StringAtom(@"Transactions");
        public static StringAtom z1171 = new StringAtom(@"StillExecuting");
        public static StringAtom m166 = new StringAtom(@"Status");
        public static StringAtom z1161 = new StringAtom(@"RecordCount");
        public static StringAtom m156 = new StringAtom(@"Restartable");
        public static StringAtom z1151 = new StringAtom(@"LastModified");
        public static StringAtom m146 = new StringAtom(@"EditMode");
        public static StringAtom z1141 = new StringAtom(@"CursorDriver");
        public static StringAtom m136 = new StringAtom(@"Bookmarkable");
        public static StringAtom z1131 = new StringAtom(@"Bookmark");
        public static StringAtom z1115 = new StringAtom(@"Name");
        /// <summary>
        /// Batch and position properties end the member-name atoms: BatchSize, BatchCollisionRows,
        /// BatchCollisionCount, EOF, BOF, PercentPosition, AbsolutePosition and ActiveConnection.
        /// "EOF" and "BOF" here have no leading period, unlike the ".EOF" and ".BOF" atoms at the
        /// top.
        /// </summary>
        public static StringAtom z197 = new StringAtom(@"BatchSize");
        public static StringAtom m92 = new StringAtom(@"BatchCollisionRows");
        public static StringAtom z187 = new StringAtom(@"BatchCollisionCount");
        public static StringAtom z181 = new StringAtom(@"EOF");
        public static StringAtom m76 = new StringAtom(@"BOF");
        public static StringAtom z171 = new StringAtom(@"PercentPosition");
        public static StringAtom m66 = new StringAtom(@"AbsolutePosition");
        public static StringAtom z161 = new StringAtom(@"ActiveConnection");
        /// <summary>
        /// The final atoms mix all-capital keys (SPECIALCONSTRUCTOR, TYPEMAPS, INHERITANCE,
        /// ACTIVEXTOINTRINSIC) with the names RDORecordSetHelper and _VbControlExtender_Intrinsic.
        /// The all-capital form sets these keys apart from the mixed-case member names above. As
        /// elsewhere, each atom is exactly the text shown, and matching it depends on how
        /// StringAtom compares text.
        /// </summary>
        public static StringAtom m52 = new StringAtom(@"SPECIALCONSTRUCTOR");
        public static StringAtom m50 = new StringAtom(@"TYPEMAPS");
        public static StringAtom m48 = new StringAtom(@"_VbControlExtender_Intrinsic");
        public static StringAtom m46 = new StringAtom(@"INHERITANCE");
        public static StringAtom m44 = new StringAtom(@"RDORecordSetHelper");
        public static StringAtom z141 = new StringAtom(@"ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom(@"");
    }

}
