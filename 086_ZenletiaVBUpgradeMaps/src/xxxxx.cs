/*
 * Holds a fixed set of shared s-expression values as public static fields of a single class. One
 * block holds Compound references that start as null, and another holds StringAtom values built
 * from literal text. Those texts are member and type names: RDO collection and property names such
 * as rdoResultSets, hDbc and MoveFirst, System.Data type and enum paths such as
 * System.Data.DbType.Int32, and a few all-capital words such as TYPEMAPS. Nothing in the class
 * reads or writes any field after initialization. The Compound fields therefore stay null unless
 * other code assigns them, and every field is mutable and shared by all code that uses the type.
 */
namespace Zenletia.VBUpgrade.Maps {
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  /// <summary>
  /// The attribute enables runtime serialization, but that kind of serializer writes only instance
  /// fields. Every field here is static, so a serialized instance carries none of these values, and
  /// deserializing one restores nothing.
  /// </summary>
  [Serializable()]
  public class xxxxx {
    /// <summary>
    /// Writing null here is the same as the default value, so this block does no work at startup.
    /// The fields are public and not readonly, so any caller can replace a value at any time. This
    /// class adds no locking around those reads and writes.
    /// </summary>
    public static Compound z12865 = null;
    public static Compound m2860 = null;
    public static Compound z12855 = null;
    public static Compound m2850 = null;
    public static Compound z12845 = null;
    public static Compound z12841 = null;
    public static Compound z12837 = null;
    public static Compound m2832 = null;
    public static Compound m2828 = null;
    public static Compound m2824 = null;
    public static Compound m2820 = null;
    public static Compound m2816 = null;
    public static Compound m2812 = null;
    public static Compound m2808 = null;
    public static Compound z12803 = null;
    public static Compound z12799 = null;
    public static Compound m2794 = null;
    public static Compound z12789 = null;
    public static Compound m2770 = null;
    public static Compound z12761 = null;
    public static Compound z12723 = null;
    public static Compound m2676 = null;
    public static Compound m2658 = null;
    public static Compound m2608 = null;
    public static Compound z12607 = null;
    public static Compound z12603 = null;
    public static Compound z12599 = null;
    public static Compound z12593 = null;
    public static Compound m2566 = null;
    public static Compound z12563 = null;
    public static Compound m2558 = null;
    public static Compound m2556 = null;
    public static Compound m2554 = null;
    public static Compound z12515 = null;
    public static Compound m2510 = null;
    public static Compound z12505 = null;
    public static Compound m2500 = null;
    public static Compound z12495 = null;
    public static Compound m2490 = null;
    public static Compound z12485 = null;
    public static Compound m2478 = null;
    public static Compound z12439 = null;
    public static Compound m2434 = null;
    public static Compound m2430 = null;
    public static Compound m2424 = null;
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
    /// <summary>
    /// Like every field in this block, this one has no initial value, so a read made before some
    /// other code assigns it yields null. Callers that dereference it must either check for null or
    /// make sure the assignment has already happened.
    /// </summary>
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
    /// <summary>
    /// This is the last Compound field. From the next field on, each one is created with a new
    /// object, so those reads return non-null unless a caller has since overwritten the field with
    /// null.
    /// </summary>
    public static Compound z145 = null;
    /// <summary>
    /// Each initializer constructs its own StringAtom. Fields with different texts are therefore
    /// always different objects, and no two fields share an instance even where their texts look
    /// related. This first group names rdo result set, query and table collections.
    /// </summary>
    public static StringAtom m2864 = new StringAtom("rdoResultSets");
    public static StringAtom z12859 = new StringAtom("rdoQueries");
    public static StringAtom m2854 = new StringAtom("rdoTables");
    /// <summary>
    /// The text is a connection handle property name, kept apart from the statement handle name in
    /// m844 and the environment handle name in z11339.
    /// </summary>
    public static StringAtom z12849 = new StringAtom("hDbc");
    /// <summary>
    /// This group covers connection state and timing properties. z12769 holds ConnectionTimeout,
    /// which is a different text from the login timeout names further down.
    /// </summary>
    public static StringAtom m2836 = new StringAtom("StillConnecting");
    public static StringAtom z12807 = new StringAtom("LastQueryResults");
    public static StringAtom m2798 = new StringAtom("AsyncCheckInterval");
    public static StringAtom m2788 = new StringAtom("ServerVersion");
    public static StringAtom z12769 = new StringAtom("ConnectionTimeout");
    /// <summary>
    /// Commit, Enlist, DeEnlist and TransactionManager are separate texts. Commit also differs from
    /// CommitTrans in z11587 and CommitTransaction in z11245, so each of the three names is its own
    /// atom.
    /// </summary>
    public static StringAtom z12705 = new StringAtom("Commit");
    public static StringAtom z12675 = new StringAtom("Enlist");
    public static StringAtom z12657 = new StringAtom("DeEnlist");
    public static StringAtom m2656 = new StringAtom("TransactionManager");
    /// <summary>
    /// This group mixes connection-creation member names with the full name of the
    /// System.Data.Common.DbConnection base type. Type paths are kept as one dotted text, not split
    /// into parts.
    /// </summary>
    public static StringAtom m2592 = new StringAtom("TempCommand");
    public static StringAtom z12565 = new StringAtom("CreateConnection");
    public static StringAtom z12553 = new StringAtom("System.Data.Common.DbConnection");
    /// <summary>
    /// These are the property names of an error item. The next field holds the error class name in
    /// dotted form, RDO.rdoError.
    /// </summary>
    public static StringAtom m2514 = new StringAtom("SQLState");
    public static StringAtom z12509 = new StringAtom("SQLRetcode");
    public static StringAtom m2504 = new StringAtom("Source");
    public static StringAtom z12499 = new StringAtom("Number");
    public static StringAtom m2494 = new StringAtom("HelpFile");
    public static StringAtom z12489 = new StringAtom("HelpContext");
    public static StringAtom m2484 = new StringAtom("Description");
    public static StringAtom z12477 = new StringAtom("RDO.rdoError");
    /// <summary>
    /// Clear sits next to the error collection class name RDO.rdoErrors. The error collection
    /// property name itself, rdoErrors, is a separate atom in m1086.
    /// </summary>
    public static StringAtom m2438 = new StringAtom("Clear");
    public static StringAtom z12423 = new StringAtom("RDO.rdoErrors");
    /// <summary>
    /// This is the first of the all-capital words. It and the lower-case word mapped in m2380 are
    /// plain text here, and this class gives them no behaviour.
    /// </summary>
    public static StringAtom m2422 = new StringAtom("CLASSNOTSUPPORTED");
    public static StringAtom m2380 = new StringAtom("mapped");
    /// <summary>
    /// The leading dot is part of the stored text. So .EOF, .MoveLast, .Add, .BOF and .MoveFirst
    /// are distinct from the undotted EOF in z181, BOF in m76 and MoveFirst in m338, and any text
    /// comparison must include the dot to match them.
    /// </summary>
    public static StringAtom m2342 = new StringAtom(".EOF");
    public static StringAtom m2338 = new StringAtom(".MoveLast");
    public static StringAtom m2334 = new StringAtom(".Add");
    public static StringAtom z12285 = new StringAtom(".BOF");
    /// <summary>
    /// These two are enum type names. They differ from EOFActionConstants and BOFActionConstants in
    /// z11525 and z11509, so both spellings exist as separate atoms.
    /// </summary>
    public static StringAtom z12283 = new StringAtom("EOFActionEnum");
    public static StringAtom z12279 = new StringAtom(".MoveFirst");
    public static StringAtom z12269 = new StringAtom("BOFActionEnum");
    /// <summary>
    /// This group holds two full CommandType member paths, StoredProcedure and Text, followed by
    /// the bare type path System.Data.CommandType.
    /// </summary>
    public static StringAtom z12225 = new StringAtom("System.Data.CommandType.StoredProcedure");
    public static StringAtom z12217 = new StringAtom("System.Data.CommandType.Text");
    public static StringAtom z12207 = new StringAtom("System.Data.CommandType");
    /// <summary>
    /// These five concurrency names all start with a dot, the same as the dotted member texts
    /// above.
    /// </summary>
    public static StringAtom z12151 = new StringAtom(".rdConcurValues");
    public static StringAtom z12147 = new StringAtom(".rdConcurRowVer");
    public static StringAtom z12143 = new StringAtom(".rdConcurReadOnly");
    public static StringAtom z12139 = new StringAtom(".rdConcurLock");
    public static StringAtom z12135 = new StringAtom(".rdConcurBatch");
    /// <summary>
    /// This group interleaves full System.Data.DbType member paths with rdType names such as
    /// rdTypeTIME and rdTypeREAL. It ends with the bare type path in m1988. The declaration order
    /// by itself does not tie any rdType text to a DbType text.
    /// </summary>
    public static StringAtom m2076 = new StringAtom("System.Data.DbType.DateTime");
    public static StringAtom z12071 = new StringAtom("rdTypeTIME");
    public static StringAtom m2066 = new StringAtom("System.Data.DbType.Int16");
    public static StringAtom z12061 = new StringAtom("rdTypeREAL");
    public static StringAtom z12041 = new StringAtom("System.Data.DbType.Int32");
    public static StringAtom m2036 = new StringAtom("System.Data.DbType.Guid");
    public static StringAtom z12031 = new StringAtom("rdTypeFLOAT");
    public static StringAtom m2024 = new StringAtom("System.Data.DbType.Double");
    public static StringAtom m2016 = new StringAtom("System.Data.DbType.Date");
    public static StringAtom z12011 = new StringAtom("System.Data.DbType.String");
    public static StringAtom m2006 = new StringAtom("System.Data.DbType.Decimal");
    public static StringAtom m1998 = new StringAtom("System.Data.DbType.Binary");
    public static StringAtom m1988 = new StringAtom("System.Data.DbType");
    /// <summary>
    /// These are the four ParameterDirection members as full paths, followed by the type path
    /// itself in m1924.
    /// </summary>
    public static StringAtom z11949 = new StringAtom("System.Data.ParameterDirection.ReturnValue");
    public static StringAtom m1944 = new StringAtom("System.Data.ParameterDirection.InputOutput");
    public static StringAtom z11939 = new StringAtom("System.Data.ParameterDirection.Input");
    public static StringAtom m1934 = new StringAtom("System.Data.ParameterDirection.Output");
    public static StringAtom m1924 = new StringAtom("System.Data.ParameterDirection");
    /// <summary>
    /// These two names belong to chunked large-value access. AppendChunk, the write-side name, is
    /// held separately in z1581.
    /// </summary>
    public static StringAtom m1852 = new StringAtom("ChunkRequired");
    public static StringAtom z11847 = new StringAtom("GetChunk");
    /// <summary>
    /// This group holds column property and method names. It ends with the full
    /// System.Data.DataColumn type name in m1650.
    /// </summary>
    public static StringAtom z11821 = new StringAtom("DataType");
    public static StringAtom z11817 = new StringAtom("SourceTable");
    public static StringAtom m1806 = new StringAtom("TableName");
    public static StringAtom m1804 = new StringAtom("Table");
    public static StringAtom m1792 = new StringAtom("MaxLength");
    public static StringAtom z11787 = new StringAtom("SetOrdinal");
    public static StringAtom z11779 = new StringAtom("Ordinal");
    public static StringAtom m1762 = new StringAtom("AllowDBNull");
    public static StringAtom m1748 = new StringAtom("OriginalValue");
    public static StringAtom z11743 = new StringAtom("ColumnName");
    public static StringAtom z11737 = new StringAtom("KeyColumn");
    public static StringAtom m1732 = new StringAtom("BatchConflictValue");
    public static StringAtom z11719 = new StringAtom("Attributes");
    public static StringAtom z11661 = new StringAtom("AllowZeroLength");
    public static StringAtom m1650 = new StringAtom("System.Data.DataColumn");
    /// <summary>
    /// Version comes first, then data control update and transaction methods. BeginTrans,
    /// CommitTrans and RollbackTrans are distinct from BeginTransaction in z11235 and Rollback in
    /// m1240.
    /// </summary>
    public static StringAtom z11611 = new StringAtom("Version");
    public static StringAtom m1606 = new StringAtom("UpdateControls");
    public static StringAtom z11597 = new StringAtom("UpdateRow");
    public static StringAtom m1592 = new StringAtom("RollbackTrans");
    public static StringAtom z11587 = new StringAtom("CommitTrans");
    public static StringAtom m1582 = new StringAtom("BeginTrans");
    public static StringAtom z11561 = new StringAtom("RecordSource");
    /// <summary>
    /// This group holds data control property names for query timeout, record source, connection
    /// details and the BOF/EOF action settings with their constants types.
    /// </summary>
    public static StringAtom m1556 = new StringAtom("QueryTimeout");
    public static StringAtom z11551 = new StringAtom("Recordset");
    public static StringAtom m1538 = new StringAtom("ConnectionString");
    public static StringAtom z11533 = new StringAtom("DataSourceName");
    public static StringAtom z11525 = new StringAtom("EOFActionConstants");
    public static StringAtom z11523 = new StringAtom("EOFAction");
    public static StringAtom z11509 = new StringAtom("BOFActionConstants");
    public static StringAtom z11507 = new StringAtom("BOFAction");
    public static StringAtom z11493 = new StringAtom("LockTypeConstants");
    public static StringAtom z11491 = new StringAtom("MSRDC");
    /// <summary>
    /// This group holds result set, option and logging property names. LoginTimeout here differs
    /// only in letter case from LoginTimeOut in m1310, so any comparison that ignores case would
    /// treat the two as equal.
    /// </summary>
    public static StringAtom m1454 = new StringAtom("ResultsetType");
    public static StringAtom z11449 = new StringAtom("ReadOnly");
    public static StringAtom m1444 = new StringAtom("Prompt");
    public static StringAtom z11439 = new StringAtom("Options");
    public static StringAtom m1434 = new StringAtom("LogMessages");
    public static StringAtom z11429 = new StringAtom("LoginTimeout");
    public static StringAtom m1420 = new StringAtom("ErrorThreshold");
    public static StringAtom z11415 = new StringAtom("Environment");
    /// <summary>
    /// Align sits beside RDODataControlHelper, a helper name held as plain text.
    /// </summary>
    public static StringAtom m1390 = new StringAtom("Align");
    public static StringAtom m1380 = new StringAtom("RDODataControlHelper");
    /// <summary>
    /// This group holds environment handle, credential and connections property names, including
    /// the LoginTimeOut spelling that pairs by case with z11429.
    /// </summary>
    public static StringAtom z11339 = new StringAtom("hEnv");
    public static StringAtom m1334 = new StringAtom("Password");
    public static StringAtom z11329 = new StringAtom("UserName");
    public static StringAtom z11319 = new StringAtom("Connections");
    public static StringAtom m1310 = new StringAtom("LoginTimeOut");
    /// <summary>
    /// This is a full method path held as one dotted text, like the type paths above.
    /// </summary>
    public static StringAtom z11301 = new StringAtom("System.Convert.ToString");
    /// <summary>
    /// These are connection and transaction method names followed by a helper name. They sit near
    /// the environment-related texts but are separate atoms from the data control transaction
    /// names.
    /// </summary>
    public static StringAtom z11297 = new StringAtom("OpenConnection");
    public static StringAtom z11245 = new StringAtom("CommitTransaction");
    public static StringAtom m1240 = new StringAtom("Rollback");
    public static StringAtom z11235 = new StringAtom("BeginTransaction");
    public static StringAtom z11217 = new StringAtom("RDOEnvironmentHelper");
    /// <summary>
    /// DefaultLoginTimeOut is a third login timeout spelling. Environments and rdoEnvironments are
    /// two distinct collection texts.
    /// </summary>
    public static StringAtom m1176 = new StringAtom("DefaultLoginTimeOut");
    public static StringAtom z11167 = new StringAtom("Environments");
    public static StringAtom m1116 = new StringAtom("rdoEnvironments");
    /// <summary>
    /// This group holds the engine class name in dotted form and the rdo-prefixed engine
    /// properties. It ends with CreateEnvironment, rdoRegisterDataSource, Instance and an engine
    /// helper name.
    /// </summary>
    public static StringAtom z11111 = new StringAtom("RDO.rdoEngine");
    public static StringAtom m1096 = new StringAtom("rdoVersion");
    public static StringAtom z11091 = new StringAtom("rdoLocaleID");
    public static StringAtom m1086 = new StringAtom("rdoErrors");
    public static StringAtom z11081 = new StringAtom("rdoDefaultPassword");
    public static StringAtom m1076 = new StringAtom("rdoDefaultUser");
    public static StringAtom z11071 = new StringAtom("rdoDefaultErrorThreshold");
    public static StringAtom m1066 = new StringAtom("rdoDefaultCursorDriver");
    public static StringAtom m1058 = new StringAtom("CreateEnvironment");
    public static StringAtom m1030 = new StringAtom("rdoRegisterDataSource");
    public static StringAtom z11023 = new StringAtom("Instance");
    public static StringAtom z11017 = new StringAtom("RDOEngineHelper");
    /// <summary>
    /// Prepare and Prepared differ by one letter and are separate atoms. This group covers
    /// statement and query properties such as hStmt, RowsetSize, KeysetSize and CommandText.
    /// </summary>
    public static StringAtom z1969 = new StringAtom("Prepare");
    public static StringAtom m952 = new StringAtom("Prepared");
    public static StringAtom z1935 = new StringAtom("Open");
    public static StringAtom m912 = new StringAtom("CommandType");
    public static StringAtom m878 = new StringAtom("RowsAffected");
    public static StringAtom z1873 = new StringAtom("rdoColumns");
    public static StringAtom m868 = new StringAtom("CommandTimeout");
    public static StringAtom z1859 = new StringAtom("MaxRows");
    public static StringAtom m854 = new StringAtom("LockType");
    public static StringAtom z1849 = new StringAtom("KeysetSize");
    public static StringAtom m844 = new StringAtom("hStmt");
    public static StringAtom z1839 = new StringAtom("CursorType");
    public static StringAtom m834 = new StringAtom("RowsetSize");
    public static StringAtom z1829 = new StringAtom("BindThreshold");
    public static StringAtom z1823 = new StringAtom("CommandText");
    /// <summary>
    /// Connection, ExecuteNonQuery, Parameters and CreateCommand are followed by the full DbCommand
    /// base type name.
    /// </summary>
    public static StringAtom m814 = new StringAtom("Connection");
    public static StringAtom m758 = new StringAtom("ExecuteNonQuery");
    public static StringAtom m746 = new StringAtom("Parameters");
    public static StringAtom z1733 = new StringAtom("CreateCommand");
    public static StringAtom z1721 = new StringAtom("System.Data.Common.DbCommand");
    public static StringAtom z1655 = new StringAtom("match-case!");
    /// <summary>
    /// This group holds the DbParameterCollection and DbParameter type paths around the parameter
    /// member names. It also includes the factory lookup texts GetFactory and AdoFactoryManager.
    /// </summary>
    public static StringAtom m620 = new StringAtom("System.Data.Common.DbParameterCollection");
    public static StringAtom z1581 = new StringAtom("AppendChunk");
    public static StringAtom z1575 = new StringAtom("ParameterName");
    public static StringAtom m570 = new StringAtom("DbType");
    public static StringAtom z1565 = new StringAtom("Direction");
    public static StringAtom m560 = new StringAtom("Value");
    public static StringAtom z1553 = new StringAtom("CreateParameter");
    public static StringAtom m550 = new StringAtom("GetFactory");
    public static StringAtom z1549 = new StringAtom("AdoFactoryManager");
    public static StringAtom z1539 = new StringAtom("System.Data.Common.DbParameter");
    /// <summary>
    /// These are collection and field member names: Refresh, Item, Count, ColumnSize and a fields
    /// helper name.
    /// </summary>
    public static StringAtom m500 = new StringAtom("Refresh");
    public static StringAtom z1489 = new StringAtom("Item");
    public static StringAtom m450 = new StringAtom("Count");
    public static StringAtom m444 = new StringAtom("ColumnSize");
    public static StringAtom m434 = new StringAtom("FieldsHelper");
    /// <summary>
    /// These are cursor movement and editing method names. They are held without a leading dot,
    /// unlike the dotted forms such as .MoveFirst in z12279.
    /// </summary>
    public static StringAtom z1385 = new StringAtom("Requery");
    public static StringAtom z1369 = new StringAtom("MoveNext");
    public static StringAtom m364 = new StringAtom("MovePrevious");
    public static StringAtom m354 = new StringAtom("MoveLast");
    public static StringAtom m338 = new StringAtom("MoveFirst");
    public static StringAtom z1327 = new StringAtom("Move");
    public static StringAtom z1309 = new StringAtom("Edit");
    public static StringAtom m304 = new StringAtom("Delete");
    public static StringAtom z1299 = new StringAtom("Close");
    public static StringAtom z1293 = new StringAtom("CancelBatch");
    /// <summary>
    /// This group holds more result set methods, including batch and update operations. Update and
    /// BatchUpdate are separate texts.
    /// </summary>
    public static StringAtom z1269 = new StringAtom("GetRows");
    public static StringAtom m264 = new StringAtom("GetClipString");
    public static StringAtom z1259 = new StringAtom("CancelUpdate");
    public static StringAtom m254 = new StringAtom("Resync");
    public static StringAtom z1249 = new StringAtom("MoreResults");
    public static StringAtom z1243 = new StringAtom("Cancel");
    public static StringAtom m238 = new StringAtom("Update");
    public static StringAtom m236 = new StringAtom("BatchUpdate");
    public static StringAtom z1205 = new StringAtom("AddNew");
    /// <summary>
    /// This group holds result set state property names. Bookmark and Bookmarkable are distinct
    /// atoms.
    /// </summary>
    public static StringAtom z1199 = new StringAtom("FieldsMetadata");
    public static StringAtom z1191 = new StringAtom("UpdateOperation");
    public static StringAtom m186 = new StringAtom("UpdateCriteria");
    public static StringAtom z1181 = new StringAtom("Updatable");
    public static StringAtom m176 = new StringAtom("Transactions");
    public static StringAtom z1171 = new StringAtom("StillExecuting");
    public static StringAtom m166 = new StringAtom("Status");
    public static StringAtom z1161 = new StringAtom("RecordCount");
    public static StringAtom m156 = new StringAtom("Restartable");
    public static StringAtom z1151 = new StringAtom("LastModified");
    public static StringAtom m146 = new StringAtom("EditMode");
    public static StringAtom z1141 = new StringAtom("CursorDriver");
    public static StringAtom m136 = new StringAtom("Bookmarkable");
    public static StringAtom z1131 = new StringAtom("Bookmark");
    /// <summary>
    /// Name and the batch collision properties are followed by the EOF and BOF texts without a dot,
    /// then the position and connection property names.
    /// </summary>
    public static StringAtom z1115 = new StringAtom("Name");
    public static StringAtom z197 = new StringAtom("BatchSize");
    public static StringAtom m92 = new StringAtom("BatchCollisionRows");
    public static StringAtom z187 = new StringAtom("BatchCollisionCount");
    public static StringAtom z181 = new StringAtom("EOF");
    public static StringAtom m76 = new StringAtom("BOF");
    public static StringAtom z171 = new StringAtom("PercentPosition");
    public static StringAtom m66 = new StringAtom("AbsolutePosition");
    public static StringAtom z161 = new StringAtom("ActiveConnection");
    /// <summary>
    /// These are the remaining all-capital words plus one control extender name. Like
    /// CLASSNOTSUPPORTED in m2422, they carry no behaviour inside this class.
    /// </summary>
    public static StringAtom m52 = new StringAtom("SPECIALCONSTRUCTOR");
    public static StringAtom m50 = new StringAtom("TYPEMAPS");
    public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");
    public static StringAtom m46 = new StringAtom("INHERITANCE");
    public static StringAtom m44 = new StringAtom("RDORecordSetHelper");
    public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
    public static StringAtom m6 = new StringAtom("");
  }
}
