/*
 * Holds a fixed vocabulary of atoms as shared static state: 236 StringAtom and 4 CharacterAtom
 * fields built from literals, followed by 276 Compound fields with no initializer. Most literals
 * are member and type names from the DAO data-access model and from ADO.NET's System.Data. The
 * rest are names ending in Helper, a few upper-case keyword-like words and connection-string
 * fragments. There are no methods, so everything is read through the class name. The atom
 * initializers run in textual order before any static field is first read, while the Compound
 * fields start as null and hold whatever code later assigns to them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Joefy_drarovel {
	/// <summary>
	/// The attribute marks the type as serializable, but every field here is static, and runtime
	/// serializers write instance fields, so none of these values is part of a serialized object's
	/// state.
	/// </summary>
	[System.Serializable]
	public class xxxxx {
		/// <summary>
		/// The number after each field name does not follow declaration order or literal order
		/// (m164 comes after m196, m1154 after m1168), so a field has to be found by its exact name
		/// or by its literal, never by position or by numeric suffix.
		/// </summary>
		public static StringAtom m6 = new StringAtom("");
		public static StringAtom m44 = new StringAtom("FieldHelper");
		/// <summary>
		/// These upper-case literals, together with z1543 "SPECIALCONSTRUCTOR" and z11601
		/// "DEFINSTMAPPING", are spelled differently from the mixed-case member names around them.
		/// Any text matched against them must use the same case if the comparison is
		/// case-sensitive.
		/// </summary>
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m46 = new StringAtom("INHERITANCE");
		public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m50 = new StringAtom("TYPEMAPS");
		public static StringAtom z157 = new StringAtom("AppendChunk");
		public static StringAtom m62 = new StringAtom("CreateProperty");
		public static StringAtom z167 = new StringAtom("GetChunk");
		public static StringAtom z1125 = new StringAtom("Attributes");
		/// <summary>
		/// Some literals carry a leading dot and others do not, and both forms appear for several
		/// names: m62 "CreateProperty" and m716 ".CreateProperty", m596 "Connection" and z1787
		/// ".Connection", m196 "Properties" and z1797 ".Properties". They are different strings, so
		/// choosing the wrong field changes the text by one character.
		/// </summary>
		public static StringAtom m138 = new StringAtom(".CollatingOrder");
		/// <summary>
		/// These literals qualify a member with "FieldMetadata.", while m218 holds the bare
		/// "FieldMetadata" and m238 holds the bare "DataType". For example, m218 + "." + m238
		/// spells the same text as m240, but they are separate atom objects.
		/// </summary>
		public static StringAtom m144 = new StringAtom("FieldMetadata.ColumnName");
		public static StringAtom m154 = new StringAtom("FieldMetadata.ReadOnly");
		public static StringAtom z1159 = new StringAtom("FieldMetadata.DefaultValue");
		public static StringAtom z1191 = new StringAtom("OriginalValue");
		public static StringAtom m186 = new StringAtom("FieldMetadata.Ordinal");
		public static StringAtom m196 = new StringAtom("Properties");
		public static StringAtom m164 = new StringAtom("FieldSize");
		public static StringAtom z1201 = new StringAtom("Required");
		public static StringAtom m182 = new StringAtom("OrdinalPosition");
		public static StringAtom m206 = new StringAtom("Size");
		public static StringAtom z1237 = new StringAtom("Type");
		public static StringAtom m218 = new StringAtom("FieldMetadata");
		public static StringAtom m220 = new StringAtom("Table");
		public static StringAtom m222 = new StringAtom("TableName");
		public static StringAtom m238 = new StringAtom("DataType");
		public static StringAtom m240 = new StringAtom("FieldMetadata.DataType");
		public static StringAtom z1243 = new StringAtom("DBUtils");
		public static StringAtom m244 = new StringAtom("GetType");
		public static StringAtom m248 = new StringAtom("DAO");
		public static StringAtom m250 = new StringAtom("DataTypeEnum");
		public static StringAtom z1255 = new StringAtom("DAORecordSetHelper");
		public static StringAtom m256 = new StringAtom("GetDBType");
		public static StringAtom m260 = new StringAtom("ValidateOnSet");
		public static StringAtom z1265 = new StringAtom("ValidationRule");
		public static StringAtom m270 = new StringAtom("ValidationText");
		public static StringAtom z1275 = new StringAtom("VisibleValue");
		public static StringAtom m280 = new StringAtom("AllowZeroLength");
		/// <summary>
		/// "FieldsHelper" here and m2524 "TableDefsHelper" below differ from their singular
		/// counterparts m44 "FieldHelper" and m2594 "TableDefHelper" only by one letter. Editing
		/// one of these literals does not affect its counterpart.
		/// </summary>
		public static StringAtom m330 = new StringAtom("FieldsHelper");
		public static StringAtom m344 = new StringAtom("Fields");
		public static StringAtom m356 = new StringAtom("DAO.Index");
		public static StringAtom m374 = new StringAtom("Append");
		public static StringAtom m396 = new StringAtom("DAO.Field");
		public static StringAtom m406 = new StringAtom("Add");
		public static StringAtom m432 = new StringAtom("FieldsMetadata.Add");
		/// <summary>
		/// This literal ends with '!' and uses a hyphen, unlike the identifier-shaped names around
		/// it. It is kept exactly as written because any match against it must reproduce those
		/// characters.
		/// </summary>
		public static StringAtom m434 = new StringAtom("match-case!");
		public static StringAtom z1445 = new StringAtom("Count");
		public static StringAtom m448 = new StringAtom("FieldsMetadata");
		public static StringAtom m468 = new StringAtom("Delete");
		public static StringAtom z1473 = new StringAtom("RemoveAt");
		public static StringAtom z1497 = new StringAtom("Refresh");
		public static StringAtom m538 = new StringAtom("DAODatabaseHelper");
		public static StringAtom z1543 = new StringAtom("SPECIALCONSTRUCTOR");
		public static StringAtom z1547 = new StringAtom("AdoFactoryManager");
		public static StringAtom m548 = new StringAtom("GetFactory");
		public static StringAtom z1551 = new StringAtom("CreateConnection");
		public static StringAtom m558 = new StringAtom(".Connect");
		public static StringAtom z1563 = new StringAtom("Name");
		public static StringAtom m588 = new StringAtom("TempCommand");
		public static StringAtom m596 = new StringAtom("Connection");
		public static StringAtom z1599 = new StringAtom("DAO.Database");
		public static StringAtom z1603 = new StringAtom("Transaction");
		public static StringAtom z1605 = new StringAtom("TransactionManager");
		public static StringAtom m606 = new StringAtom("GetCurrentTransaction");
		public static StringAtom m608 = new StringAtom("DbConnectionHelper");
		public static StringAtom z1609 = new StringAtom("ResetCommandTimeOut");
		public static StringAtom m610 = new StringAtom("CommandType");
		/// <summary>
		/// Literals starting with "System.Data" spell out full names of types and enum members from
		/// ADO.NET's System.Data namespaces, such as the StoredProcedure member of CommandType and
		/// the DbCommand base class in System.Data.Common.
		/// </summary>
		public static StringAtom m612 = new StringAtom("System.Data.CommandType.StoredProcedure");
		public static StringAtom z1617 = new StringAtom("CommandText");
		public static StringAtom z1623 = new StringAtom("System.Data.Common.DbCommand");
		public static StringAtom m626 = new StringAtom("CreateCommand");
		public static StringAtom m632 = new StringAtom("QueryDefs");
		public static StringAtom m640 = new StringAtom(".Transactions");
		public static StringAtom z1645 = new StringAtom(".Updatable");
		public static StringAtom m650 = new StringAtom(".Version");
		public static StringAtom z1669 = new StringAtom("DeEnlist");
		public static StringAtom m670 = new StringAtom("Close");
		public static StringAtom z1693 = new StringAtom("ExecuteNonQuery");
		public static StringAtom z1711 = new StringAtom("OpenRecordset");
		public static StringAtom m716 = new StringAtom(".CreateProperty");
		public static StringAtom z1721 = new StringAtom(".CreateRelation");
		public static StringAtom z1727 = new StringAtom("CreateQueryDef");
		public static StringAtom z1741 = new StringAtom("CreateTableDef");
		public static StringAtom z1753 = new StringAtom("Parameters");
		public static StringAtom m758 = new StringAtom(".MakeReplica");
		public static StringAtom z1763 = new StringAtom(".NewPassword");
		public static StringAtom m768 = new StringAtom(".PopulatePartial");
		public static StringAtom z1773 = new StringAtom(".Synchronize");
		public static StringAtom m782 = new StringAtom(".Containers");
		public static StringAtom z1787 = new StringAtom(".Connection");
		public static StringAtom m792 = new StringAtom(".DesignMasterID");
		public static StringAtom z1797 = new StringAtom(".Properties");
		/// <summary>
		/// The two literals here and on the next line give the full dotted path up to a method
		/// name, whereas m608 holds only the short class name "DbConnectionHelper" and z1609 holds
		/// "ResetCommandTimeOut" with no qualifier. Short and full forms are separate strings.
		/// </summary>
		public static StringAtom m806 = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		public static StringAtom m814 = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static StringAtom m820 = new StringAtom(".RecordsAffected");
		public static StringAtom z1825 = new StringAtom(".Recordsets");
		public static StringAtom m830 = new StringAtom(".Relations");
		public static StringAtom z1835 = new StringAtom(".ReplicaID");
		public static StringAtom m840 = new StringAtom("TableDefs");
		/// <summary>
		/// This literal and the four after it are the System.Data.ParameterDirection type name and
		/// its four members Input, InputOutput, Output and ReturnValue, each written as a full
		/// name; z1911 "adParamUnknown" sits beside them in a different naming style.
		/// </summary>
		public static StringAtom z1879 = new StringAtom("System.Data.ParameterDirection");
		public static StringAtom z1889 = new StringAtom("System.Data.ParameterDirection.Input");
		public static StringAtom m894 = new StringAtom("System.Data.ParameterDirection.InputOutput");
		public static StringAtom z1899 = new StringAtom("System.Data.ParameterDirection.Output");
		public static StringAtom m904 = new StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static StringAtom z1911 = new StringAtom("adParamUnknown");
		/// <summary>
		/// The System.Data.Common literals in this group (DbParameterCollection, DbParameter, and
		/// DbConnection at m2118) are full type names. The short names after them, such as
		/// "CreateParameter", "Direction", "ParameterName", "DbType" and "Value", carry no
		/// namespace.
		/// </summary>
		public static StringAtom m950 = new StringAtom("System.Data.Common.DbParameterCollection");
		public static StringAtom m1016 = new StringAtom("commandParameterBinding");
		public static StringAtom z11059 = new StringAtom("System.Data.Common.DbParameter");
		public static StringAtom z11071 = new StringAtom("CreateParameter");
		public static StringAtom z11083 = new StringAtom("Direction");
		public static StringAtom m1088 = new StringAtom("ParameterName");
		public static StringAtom z11093 = new StringAtom("DbType");
		public static StringAtom m1098 = new StringAtom("Value");
		public static StringAtom m1168 = new StringAtom("ConnectionString");
		/// <summary>
		/// m1154 is declared after m1168 even though its suffix is smaller, and z11243 comes before
		/// z11229 a few lines down. Static initialization follows these textual positions, not the
		/// suffixes.
		/// </summary>
		public static StringAtom m1154 = new StringAtom("CacheSize");
		public static StringAtom z11173 = new StringAtom("DateCreated");
		public static StringAtom m1182 = new StringAtom("LastUpdated");
		public static StringAtom z11187 = new StringAtom("MaxRecords");
		public static StringAtom z11197 = new StringAtom("CommandTimeout");
		public static StringAtom z11215 = new StringAtom("Prepare");
		public static StringAtom z11243 = new StringAtom("RecordsAffected");
		public static StringAtom z11229 = new StringAtom("dbQPrepare");
		public static StringAtom m1248 = new StringAtom("ReturnsRecords");
		public static StringAtom z11257 = new StringAtom("StillExecuting");
		public static StringAtom m1266 = new StringAtom("Updatable");
		public static StringAtom m1282 = new StringAtom("Cancel");
		public static StringAtom z11323 = new StringAtom("Open");
		public static StringAtom z11363 = new StringAtom("WorkspaceHelper");
		public static StringAtom z11377 = new StringAtom("Connections");
		public static StringAtom m1386 = new StringAtom("DefaultCursorDriver");
		public static StringAtom z11391 = new StringAtom("Groups");
		public static StringAtom m1396 = new StringAtom("Users");
		public static StringAtom z11401 = new StringAtom("UserName");
		public static StringAtom m1406 = new StringAtom("IsolateODBCTrans");
		public static StringAtom z11411 = new StringAtom("LoginTimeout");
		public static StringAtom z11457 = new StringAtom("BeginTransaction");
		public static StringAtom m1482 = new StringAtom("CommitTransaction");
		public static StringAtom z11487 = new StringAtom("CreateDatabase");
		public static StringAtom m1492 = new StringAtom("CreateGroup");
		public static StringAtom z11497 = new StringAtom("CreateUser");
		public static StringAtom z11551 = new StringAtom("Rollback");
		public static StringAtom m1520 = new StringAtom("OpenDatabase");
		public static StringAtom z11601 = new StringAtom("DEFINSTMAPPING");
		public static StringAtom m1592 = new StringAtom("DBEngineHelper");
		public static StringAtom m1598 = new StringAtom("Instance");
		public static StringAtom m1682 = new StringAtom("CreateWorkspace");
		/// <summary>
		/// Unlike every field above it, the four fields after this one are CharacterAtom instances
		/// built from single characters. A one-character StringAtom and a CharacterAtom are objects
		/// of different types even when they hold the same character.
		/// </summary>
		public static StringAtom m1744 = new StringAtom(";");
		public static CharacterAtom m1748 = new CharacterAtom('d');
		public static CharacterAtom m1750 = new CharacterAtom('p');
		public static CharacterAtom z11747 = new CharacterAtom('=');
		public static CharacterAtom z11749 = new CharacterAtom('w');
		public static StringAtom z11753 = new StringAtom("MS Access");
		/// <summary>
		/// Each fragment after the provider literal starts with ';' and ends with '=', which is the
		/// separator and key syntax of an OLE DB connection string. For example,
		/// "Provider=Microsoft.Jet.OLEDB.4.0" followed by ";Data Source=" and a file path forms two
		/// key=value pairs, and a fragment used alone still needs a value appended after its '='.
		/// </summary>
		public static StringAtom z11757 = new StringAtom("Provider=Microsoft.Jet.OLEDB.4.0");
		/// <summary>
		/// Here "String.Concat" is stored as plain text, like the other names, and nothing in this
		/// class calls it.
		/// </summary>
		public static StringAtom z11761 = new StringAtom("String.Concat");
		public static StringAtom z11763 = new StringAtom(";Data Source=");
		public static StringAtom z11765 = new StringAtom(";Jet OLEDB:Database Password=");
		public static StringAtom z11789 = new StringAtom("CompactDatabase");
		public static StringAtom m1794 = new StringAtom("Idle");
		public static StringAtom z11799 = new StringAtom("RegisterDatabase");
		public static StringAtom m1804 = new StringAtom("SetOption");
		public static StringAtom z11809 = new StringAtom("OpenConnection");
		public static StringAtom m1814 = new StringAtom("DefaultPassword");
		public static StringAtom z11819 = new StringAtom("DefaultType");
		public static StringAtom m1824 = new StringAtom("DefaultUser");
		public static StringAtom z11829 = new StringAtom("Errors");
		public static StringAtom m1834 = new StringAtom("IniPath");
		public static StringAtom z11843 = new StringAtom("Workspaces");
		public static StringAtom m1848 = new StringAtom("Version");
		public static StringAtom z11853 = new StringAtom("SystemDB");
		/// <summary>
		/// Each enum-name literal here is followed by its members, which start with a dot and leave
		/// out the enum name. Joining the two, for example "DAORecordsetTypeEnum" + ".dbOpenTable",
		/// spells "DAORecordsetTypeEnum.dbOpenTable". The record-set-type group has five members,
		/// the lock-type group four and the option group twelve.
		/// </summary>
		public static StringAtom m1898 = new StringAtom("DAORecordsetTypeEnum");
		public static StringAtom m1908 = new StringAtom(".dbOpenTable");
		public static StringAtom m1912 = new StringAtom(".dbOpenDynamic");
		public static StringAtom m1916 = new StringAtom(".dbOpenDynaset");
		public static StringAtom m1920 = new StringAtom(".dbOpenSnapshot");
		public static StringAtom m1924 = new StringAtom(".dbOpenForwardOnly");
		/// <summary>
		/// The four lock-type members follow the same rule as the group above: a leading dot and no
		/// enum prefix, so the full name needs m1964 in front.
		/// </summary>
		public static StringAtom m1964 = new StringAtom("DAOLockTypeEnum");
		public static StringAtom m1974 = new StringAtom(".dbOptimistic");
		public static StringAtom m1978 = new StringAtom(".dbOptimisticBatch");
		public static StringAtom m1982 = new StringAtom(".dbOptimisticValue");
		public static StringAtom m1986 = new StringAtom(".dbPessimistic");
		/// <summary>
		/// The twelve option members run from m2036 to m2080 in steps of four in their suffixes,
		/// but that spacing is only a naming pattern. Each member must still be referenced by its
		/// exact field name.
		/// </summary>
		public static StringAtom m2026 = new StringAtom("DAORecordsetOptionEnum");
		public static StringAtom m2036 = new StringAtom(".dbAppendOnly");
		public static StringAtom m2040 = new StringAtom(".dbConsistent");
		public static StringAtom m2044 = new StringAtom(".dbDenyRead");
		public static StringAtom m2048 = new StringAtom(".dbDenyWrite");
		public static StringAtom m2052 = new StringAtom(".dbExecDirect");
		public static StringAtom m2056 = new StringAtom(".dbFailOnError");
		public static StringAtom m2060 = new StringAtom(".dbForwardOnly");
		public static StringAtom m2064 = new StringAtom(".dbInconsistent");
		public static StringAtom m2068 = new StringAtom(".dbReadOnly");
		public static StringAtom m2072 = new StringAtom(".dbRunAsync");
		public static StringAtom m2076 = new StringAtom(".dbSeeChanges");
		public static StringAtom m2080 = new StringAtom(".dbSQLPassThrough");
		public static StringAtom m2118 = new StringAtom("System.Data.Common.DbConnection");
		public static StringAtom z12187 = new StringAtom("TempRecordSet");
		/// <summary>
		/// "ADODB" and "CommandTypeEnum" are separate atoms, whereas m612 holds a complete
		/// System.Data CommandType member name. A full name built from these two parts would
		/// contain a dot that neither literal holds.
		/// </summary>
		public static StringAtom m2210 = new StringAtom("ADODB");
		public static StringAtom m2212 = new StringAtom("CommandTypeEnum");
		/// <summary>
		/// m2260 packs three dotted parts into one literal, while m2262 "Database" and z1599
		/// "DAO.Database" hold shorter forms of the same words. All three are distinct strings.
		/// </summary>
		public static StringAtom m2260 = new StringAtom("DAO.Connection.Database");
		public static StringAtom m2262 = new StringAtom("Database");
		public static StringAtom m2288 = new StringAtom("Recordsets");
		public static StringAtom z12297 = new StringAtom("Transactions");
		/// <summary>
		/// m2340 is the System.Data.DbType type name, and fourteen full member names follow it,
		/// from Decimal to DateTime. They are interleaved with the "dbAttachment" and "dbComplex"
		/// literals rather than grouped, so declaration order does not separate the two naming
		/// styles.
		/// </summary>
		public static StringAtom m2340 = new StringAtom("System.Data.DbType");
		public static StringAtom z12351 = new StringAtom("dbAttachment");
		public static StringAtom z12357 = new StringAtom("System.Data.DbType.Decimal");
		public static StringAtom m2362 = new StringAtom("System.Data.DbType.Binary");
		public static StringAtom z12367 = new StringAtom("System.Data.DbType.Boolean");
		public static StringAtom m2372 = new StringAtom("System.Data.DbType.Byte");
		public static StringAtom z12377 = new StringAtom("System.Data.DbType.String");
		/// <summary>
		/// The eight "dbComplex" literals spell "GUID" in capitals, while the DbType literal at
		/// z12445 spells "Guid". The two differ in case and match each other only under a
		/// case-insensitive comparison.
		/// </summary>
		public static StringAtom m2382 = new StringAtom("dbComplexByte");
		public static StringAtom z12387 = new StringAtom("dbComplexDecimal");
		public static StringAtom m2392 = new StringAtom("dbComplexDouble");
		public static StringAtom z12397 = new StringAtom("dbComplexGUID");
		public static StringAtom m2402 = new StringAtom("dbComplexInteger");
		public static StringAtom z12407 = new StringAtom("dbComplexLong");
		public static StringAtom m2412 = new StringAtom("dbComplexSingle");
		public static StringAtom z12417 = new StringAtom("dbComplexText");
		public static StringAtom m2422 = new StringAtom("System.Data.DbType.Currency");
		public static StringAtom z12427 = new StringAtom("System.Data.DbType.Date");
		public static StringAtom z12435 = new StringAtom("System.Data.DbType.Double");
		public static StringAtom m2440 = new StringAtom("System.Data.DbType.Single");
		public static StringAtom z12445 = new StringAtom("System.Data.DbType.Guid");
		public static StringAtom m2450 = new StringAtom("System.Data.DbType.Int32");
		public static StringAtom z12455 = new StringAtom("System.Data.DbType.Int64");
		public static StringAtom z12475 = new StringAtom("System.Data.DbType.Time");
		public static StringAtom m2480 = new StringAtom("System.Data.DbType.DateTime");
		/// <summary>
		/// These names ending in Helper, together with the plain member names between them, such as
		/// "Remove", "CreateField", "CreateIndex" and "Indexes", close the string vocabulary. The
		/// index-property literals follow from "Unique" to "Foreign".
		/// </summary>
		public static StringAtom m2524 = new StringAtom("TableDefsHelper");
		public static StringAtom z12539 = new StringAtom("Remove");
		public static StringAtom m2594 = new StringAtom("TableDefHelper");
		public static StringAtom z12627 = new StringAtom("CreateField");
		public static StringAtom z12653 = new StringAtom("CreateIndex");
		public static StringAtom z12659 = new StringAtom("Indexes");
		public static StringAtom m2708 = new StringAtom("IndexesHelper");
		public static StringAtom m2794 = new StringAtom("IndexHelper");
		public static StringAtom m2808 = new StringAtom("Unique");
		public static StringAtom z12817 = new StringAtom("Primary");
		public static StringAtom m2822 = new StringAtom("IgnoreNulls");
		public static StringAtom z12827 = new StringAtom("Clustered");
		public static StringAtom m2832 = new StringAtom("Foreign");
		/// <summary>
		/// "Nothing" is the Visual Basic keyword and "null" the C# keyword for an absent reference.
		/// These two adjacent literals are the last StringAtom fields before the Compound
		/// declarations.
		/// </summary>
		public static StringAtom m2860 = new StringAtom("Nothing");
		public static StringAtom m2862 = new StringAtom("null");
		/// <summary>
		/// From here to the end of the class, every field is a Compound with no initializer, 276 in
		/// all, so each starts as null, the default for a reference field. Reading one before code
		/// assigns it yields null rather than an empty compound.
		/// </summary>
		public static Compound z145;
		public static Compound z149;
		public static Compound m58;
		public static Compound z163;
		public static Compound m68;
		public static Compound z1139;
		public static Compound z1155;
		public static Compound m160;
		public static Compound z1165;
		public static Compound z1183;
		public static Compound z1187;
		public static Compound m192;
		public static Compound z1197;
		public static Compound m202;
		public static Compound z1207;
		public static Compound z1219;
		public static Compound z1221;
		public static Compound z1223;
		public static Compound z1239;
		public static Compound z1241;
		public static Compound z1249;
		public static Compound z1251;
		public static Compound z1261;
		public static Compound m266;
		public static Compound z1271;
		public static Compound m276;
		public static Compound z1281;
		public static Compound z1331;
		public static Compound z1333;
		public static Compound z1395;
		public static Compound m398;
		public static Compound z1407;
		public static Compound z1429;
		public static Compound z1433;
		public static Compound m446;
		public static Compound z1449;
		public static Compound z1469;
		public static Compound m474;
		public static Compound m498;
		public static Compound z1539;
		public static Compound z1541;
		public static Compound z1549;
		public static Compound m552;
		public static Compound z1559;
		public static Compound m564;
		public static Compound z1589;
		public static Compound z1597;
		public static Compound m604;
		public static Compound z1611;
		public static Compound z1613;
		public static Compound m618;
		public static Compound m624;
		/// <summary>
		/// Compound field names use the same letter-plus-number scheme as the atoms, but a matching
		/// suffix creates no link: the field named m604 in this block is not built from m606 or
		/// m608 by anything in this class.
		/// </summary>
		public static Compound z1627;
		public static Compound z1635;
		public static Compound m636;
		public static Compound z1641;
		public static Compound m646;
		public static Compound z1651;
		public static Compound z1671;
		public static Compound m694;
		public static Compound m712;
		public static Compound z1717;
		public static Compound m722;
		public static Compound m742;
		public static Compound m754;
		public static Compound z1759;
		public static Compound m764;
		public static Compound z1769;
		public static Compound m774;
		public static Compound m778;
		public static Compound z1783;
		public static Compound m788;
		public static Compound z1793;
		public static Compound m798;
		public static Compound z1807;
		public static Compound z1815;
		public static Compound z1821;
		public static Compound m826;
		public static Compound z1831;
		public static Compound m836;
		public static Compound z1841;
		public static Compound m880;
		public static Compound m882;
		public static Compound m884;
		public static Compound m890;
		public static Compound z1895;
		public static Compound m900;
		public static Compound z1905;
		public static Compound m912;
		public static Compound z1951;
		public static Compound z1953;
		public static Compound z1955;
		public static Compound z1961;
		public static Compound m984;
		public static Compound z11021;
		public static Compound m1060;
		public static Compound m1062;
		public static Compound m1064;
		public static Compound z11069;
		public static Compound m1072;
		public static Compound m1078;
		public static Compound m1084;
		public static Compound z11089;
		public static Compound m1094;
		public static Compound z11099;
		public static Compound z11137;
		public static Compound z11139;
		public static Compound z11141;
		public static Compound m1146;
		public static Compound m1148;
		public static Compound z11155;
		public static Compound z11167;
		public static Compound z11169;
		public static Compound m1174;
		public static Compound m1178;
		public static Compound z11183;
		public static Compound m1188;
		public static Compound m1192;
		public static Compound m1198;
		public static Compound m1202;
		public static Compound z11233;
		public static Compound z11239;
		public static Compound m1244;
		public static Compound z11249;
		public static Compound z11253;
		public static Compound m1258;
		public static Compound m1262;
		public static Compound z11267;
		public static Compound z11283;
		public static Compound z11287;
		public static Compound z11291;
		public static Compound z11303;
		public static Compound m1364;
		public static Compound m1366;
		public static Compound z11371;
		public static Compound m1378;
		public static Compound z11387;
		public static Compound m1392;
		public static Compound z11397;
		public static Compound m1402;
		public static Compound z11407;
		public static Compound m1412;
		public static Compound m1426;
		public static Compound m1438;
		public static Compound m1442;
		public static Compound m1458;
		public static Compound m1470;
		public static Compound z11483;
		public static Compound m1488;
		public static Compound z11493;
		public static Compound m1498;
		public static Compound z11521;
		/// <summary>
		/// Because these fields are public and mutable, assignment order is decided entirely by
		/// outside code. A field read here has whatever value was last stored in it, or null if
		/// nothing was ever stored.
		/// </summary>
		public static Compound m1552;
		public static Compound z11593;
		public static Compound z11595;
		public static Compound m1600;
		public static Compound m1640;
		public static Compound z11657;
		public static Compound m1762;
		public static Compound z11767;
		public static Compound z11779;
		public static Compound z11785;
		public static Compound m1790;
		public static Compound z11795;
		public static Compound m1800;
		public static Compound z11805;
		public static Compound m1810;
		public static Compound z11815;
		public static Compound m1820;
		public static Compound z11825;
		public static Compound m1830;
		public static Compound z11835;
		public static Compound z11839;
		public static Compound m1844;
		public static Compound z11849;
		public static Compound m1854;
		public static Compound m1858;
		public static Compound z11899;
		public static Compound z11901;
		public static Compound z11965;
		public static Compound z11967;
		public static Compound z12027;
		public static Compound z12029;
		public static Compound z12119;
		public static Compound z12121;
		public static Compound z12123;
		public static Compound m2128;
		public static Compound m2130;
		public static Compound m2136;
		public static Compound m2162;
		public static Compound m2166;
		public static Compound m2188;
		public static Compound z12193;
		public static Compound m2206;
		public static Compound z12211;
		public static Compound z12213;
		public static Compound m2224;
		public static Compound m2228;
		public static Compound z12231;
		public static Compound m2234;
		public static Compound m2250;
		public static Compound z12261;
		public static Compound z12263;
		public static Compound m2268;
		public static Compound m2272;
		public static Compound m2276;
		public static Compound m2280;
		public static Compound m2284;
		public static Compound z12289;
		public static Compound z12293;
		public static Compound m2298;
		public static Compound m2302;
		/// <summary>
		/// The numeric spacing in this stretch, for example z12341, z12343 and z12345, is only part
		/// of the names. Fields can be added or removed without affecting the others, since each is
		/// declared independently.
		/// </summary>
		public static Compound z12341;
		public static Compound z12343;
		public static Compound z12345;
		public static Compound m2352;
		public static Compound m2358;
		public static Compound z12363;
		public static Compound m2368;
		public static Compound z12373;
		public static Compound m2378;
		public static Compound z12383;
		public static Compound m2388;
		public static Compound z12393;
		public static Compound m2398;
		public static Compound z12403;
		public static Compound m2408;
		public static Compound z12413;
		public static Compound m2418;
		public static Compound z12423;
		public static Compound m2428;
		public static Compound m2436;
		public static Compound z12441;
		public static Compound m2446;
		public static Compound z12451;
		public static Compound m2456;
		public static Compound m2476;
		public static Compound z12481;
		public static Compound z12525;
		public static Compound z12527;
		public static Compound m2534;
		public static Compound m2540;
		public static Compound m2544;
		public static Compound z12549;
		public static Compound m2554;
		public static Compound z12595;
		public static Compound z12597;
		public static Compound m2604;
		public static Compound m2628;
		public static Compound z12631;
		public static Compound m2654;
		public static Compound m2660;
		public static Compound m2664;
		public static Compound m2668;
		public static Compound z12709;
		public static Compound z12711;
		public static Compound m2718;
		public static Compound z12723;
		public static Compound m2750;
		public static Compound m2754;
		public static Compound z12795;
		public static Compound z12797;
		public static Compound m2804;
		public static Compound z12809;
		public static Compound z12813;
		public static Compound m2818;
		public static Compound z12823;
		public static Compound m2828;
		public static Compound z12833;
		public static Compound m2856;
		public static Compound z12859;
		public static Compound z12861;
		public static Compound z12863;
		public static Compound z12875;
		public static Compound m2876;
		/// <summary>
		/// This is the last field in the class. Since the type has no static constructor or method,
		/// no step between the atom initializers and first use fills any Compound field.
		/// </summary>
		public static Compound m2898;
	}
}
