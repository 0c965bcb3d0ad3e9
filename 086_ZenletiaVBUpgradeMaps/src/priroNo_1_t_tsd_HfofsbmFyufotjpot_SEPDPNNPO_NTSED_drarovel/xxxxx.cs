/*
 * Holds a fixed pool of s-expression values as public static fields of one class: StringAtom
 * fields, each built once from a constant string when the type is initialized, and Compound fields
 * that all start as null. The strings name RDO recordset, environment, engine and connection
 * members, ADO.NET common types and a few upper-case keys, and any code can reach them through the
 * class name, sharing the single instance behind each field. The class has no methods, so nothing
 * here reads or writes the fields after initialization. Every Compound stays null until code
 * outside this class stores a value, and because the fields are static and not readonly, such a
 * store is seen by every reader.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_NTSED_drarovel {
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using System;
	/// <summary>
	/// The runtime's formatters serialize instance fields only, and every field here is static. A
	/// serialized instance therefore carries none of these atoms or compounds, and deserializing
	/// one leaves the receiving process's static values as they already are.
	/// </summary>
	[Serializable]
	public class xxxxx {
		/// <summary>
		/// Static field initializers run once per application domain, in the order they are
		/// written, before the first static field is read. With no static constructor, the runtime
		/// may run them earlier than that first access. No initializer reads another field, so
		/// reordering declarations changes only the order in which the atoms are constructed, not
		/// their contents.
		/// </summary>
		public static StringAtom z11611 = new StringAtom("Version");
		/// <summary>
		/// Starts as null and is not set anywhere in this class, so any reader must expect null
		/// until other code stores a compound. Because the field is not readonly, a later store
		/// replaces the value for every reader at once.
		/// </summary>
		public static Compound m1612 = null;
		public static StringAtom m1606 = new StringAtom("UpdateControls");
		public static Compound z11607 = null;
		public static StringAtom z11597 = new StringAtom("UpdateRow");
		public static Compound m1602 = null;
		/// <summary>
		/// BeginTrans, CommitTrans and RollbackTrans here, and BeginTransaction, CommitTransaction
		/// and Rollback further down, are separate atoms built from different strings. Nothing in
		/// this class ties one group to the other.
		/// </summary>
		public static StringAtom m1592 = new StringAtom("RollbackTrans");
		public static Compound m1598 = null;
		public static StringAtom z11587 = new StringAtom("CommitTrans");
		public static Compound z11593 = null;
		public static StringAtom m1582 = new StringAtom("BeginTrans");
		public static Compound m1588 = null;
		public static StringAtom z11561 = new StringAtom("RecordSource");
		public static Compound z11583 = null;
		public static StringAtom m1556 = new StringAtom("QueryTimeout");
		public static Compound m1578 = null;
		public static StringAtom z11551 = new StringAtom("Recordset");
		public static Compound z11573 = null;
		public static StringAtom m1538 = new StringAtom("ConnectionString");
		public static Compound z11569 = null;
		public static StringAtom z11533 = new StringAtom("DataSourceName");
		public static Compound m1562 = null;
		public static StringAtom z11525 = new StringAtom("EOFActionConstants");
		public static Compound z11557 = null;
		public static StringAtom z11523 = new StringAtom("EOFAction");
		public static Compound m1552 = null;
		public static StringAtom z11509 = new StringAtom("BOFActionConstants");
		public static Compound z11547 = null;
		public static StringAtom z11507 = new StringAtom("BOFAction");
		public static Compound z11543 = null;
		public static StringAtom z11493 = new StringAtom("LockTypeConstants");
		public static Compound z11539 = null;
		public static StringAtom z11491 = new StringAtom("MSRDC");
		public static Compound m1534 = null;
		public static StringAtom m1454 = new StringAtom("ResultsetType");
		public static Compound m1526 = null;
		public static StringAtom z11449 = new StringAtom("ReadOnly");
		public static Compound m1524 = null;
		public static StringAtom m1444 = new StringAtom("Prompt");
		public static Compound m1510 = null;
		public static StringAtom z11439 = new StringAtom("Options");
		public static Compound m1508 = null;
		public static StringAtom m1434 = new StringAtom("LogMessages");
		public static Compound m1494 = null;
		/// <summary>
		/// LoginTimeout here and LoginTimeOut further down differ only in the case of one letter.
		/// They are two atoms built from two distinct strings, so folding them into one field would
		/// change the text that one of them holds.
		/// </summary>
		public static StringAtom z11429 = new StringAtom("LoginTimeout");
		public static Compound m1492 = null;
		public static StringAtom m1420 = new StringAtom("ErrorThreshold");
		public static Compound z11487 = null;
		public static StringAtom z11415 = new StringAtom("Environment");
		public static Compound z11467 = null;
		public static StringAtom m1390 = new StringAtom("Align");
		public static Compound z11463 = null;
		public static StringAtom m1380 = new StringAtom("RDODataControlHelper");
		public static Compound z11459 = null;
		public static StringAtom z11339 = new StringAtom("hEnv");
		public static Compound z11455 = null;
		public static StringAtom m1334 = new StringAtom("Password");
		public static Compound m1450 = null;
		public static StringAtom z11329 = new StringAtom("UserName");
		public static Compound z11445 = null;
		public static StringAtom z11319 = new StringAtom("Connections");
		public static Compound m1440 = null;
		public static StringAtom m1310 = new StringAtom("LoginTimeOut");
		public static Compound z11435 = null;
		/// <summary>
		/// The whole dotted name goes into one string for one atom. This class does not split it at
		/// the dots; the same holds for the dotted type names further down.
		/// </summary>
		public static StringAtom z11301 = new StringAtom("System.Convert.ToString");
		public static Compound m1430 = null;
		public static StringAtom z11297 = new StringAtom("OpenConnection");
		public static Compound z11425 = null;
		public static StringAtom z11245 = new StringAtom("CommitTransaction");
		public static Compound z11421 = null;
		public static StringAtom m1240 = new StringAtom("Rollback");
		public static Compound m1416 = null;
		public static StringAtom z11235 = new StringAtom("BeginTransaction");
		public static Compound z11411 = null;
		public static StringAtom z11217 = new StringAtom("RDOEnvironmentHelper");
		public static Compound z11407 = null;
		public static StringAtom m1176 = new StringAtom("DefaultLoginTimeOut");
		public static Compound z11403 = null;
		public static StringAtom z11167 = new StringAtom("Environments");
		public static Compound z11399 = null;
		public static StringAtom m1116 = new StringAtom("rdoEnvironments");
		public static Compound z11395 = null;
		public static StringAtom z11111 = new StringAtom("RDO.rdoEngine");
		public static Compound z11391 = null;
		public static StringAtom m1096 = new StringAtom("rdoVersion");
		public static Compound z11383 = null;
		public static StringAtom z11091 = new StringAtom("rdoLocaleID");
		public static Compound z11381 = null;
		public static StringAtom m1086 = new StringAtom("rdoErrors");
		public static Compound m1340 = null;
		public static StringAtom z11081 = new StringAtom("rdoDefaultPassword");
		public static Compound z11335 = null;
		public static StringAtom m1076 = new StringAtom("rdoDefaultUser");
		public static Compound m1330 = null;
		public static StringAtom z11071 = new StringAtom("rdoDefaultErrorThreshold");
		public static Compound z11325 = null;
		public static StringAtom m1066 = new StringAtom("rdoDefaultCursorDriver");
		public static Compound m1320 = null;
		public static StringAtom m1058 = new StringAtom("CreateEnvironment");
		public static Compound z11315 = null;
		public static StringAtom m1030 = new StringAtom("rdoRegisterDataSource");
		public static Compound z11311 = null;
		public static StringAtom z11023 = new StringAtom("Instance");
		public static Compound m1302 = null;
		public static StringAtom z11017 = new StringAtom("RDOEngineHelper");
		public static Compound z11299 = null;
		public static StringAtom z1969 = new StringAtom("Prepare");
		public static Compound m1298 = null;
		public static StringAtom m952 = new StringAtom("Prepared");
		public static Compound m1246 = null;
		public static StringAtom z1935 = new StringAtom("Open");
		public static Compound z11241 = null;
		public static StringAtom m912 = new StringAtom("CommandType");
		public static Compound m1236 = null;
		public static StringAtom m878 = new StringAtom("RowsAffected");
		public static Compound z11231 = null;
		public static StringAtom z1873 = new StringAtom("rdoColumns");
		public static Compound z11225 = null;
		public static StringAtom m868 = new StringAtom("CommandTimeout");
		public static Compound m1220 = null;
		public static StringAtom z1859 = new StringAtom("MaxRows");
		public static Compound m1218 = null;
		public static StringAtom m854 = new StringAtom("LockType");
		public static Compound z11177 = null;
		public static StringAtom z1849 = new StringAtom("KeysetSize");
		public static Compound m1168 = null;
		public static StringAtom m844 = new StringAtom("hStmt");
		public static Compound z11097 = null;
		public static StringAtom z1839 = new StringAtom("CursorType");
		public static Compound m1092 = null;
		public static StringAtom m834 = new StringAtom("RowsetSize");
		public static Compound z11087 = null;
		public static StringAtom z1829 = new StringAtom("BindThreshold");
		public static Compound m1082 = null;
		public static StringAtom z1823 = new StringAtom("CommandText");
		public static Compound z11077 = null;
		public static StringAtom m814 = new StringAtom("Connection");
		public static Compound m1072 = null;
		public static StringAtom m758 = new StringAtom("ExecuteNonQuery");
		public static Compound z11067 = null;
		public static StringAtom m746 = new StringAtom("Parameters");
		public static Compound z11059 = null;
		public static StringAtom z1733 = new StringAtom("CreateCommand");
		public static Compound z11031 = null;
		/// <summary>
		/// Full type names from System.Data.Common are kept as single strings, each in its own
		/// atom, in the same way as the dotted call name above.
		/// </summary>
		public static StringAtom z1721 = new StringAtom("System.Data.Common.DbCommand");
		public static Compound m1024 = null;
		public static StringAtom z1655 = new StringAtom("match-case!");
		public static Compound m1020 = null;
		public static StringAtom m620 = new StringAtom("System.Data.Common.DbParameterCollection");
		public static Compound m1018 = null;
		public static StringAtom z1581 = new StringAtom("AppendChunk");
		public static Compound m976 = null;
		public static StringAtom z1575 = new StringAtom("ParameterName");
		public static Compound m970 = null;
		public static StringAtom m570 = new StringAtom("DbType");
		public static Compound z1939 = null;
		public static StringAtom z1565 = new StringAtom("Direction");
		public static Compound m918 = null;
		public static StringAtom m560 = new StringAtom("Value");
		public static Compound z1913 = null;
		public static StringAtom z1553 = new StringAtom("CreateParameter");
		public static Compound m908 = null;
		public static StringAtom m550 = new StringAtom("GetFactory");
		public static Compound z1883 = null;
		public static StringAtom z1549 = new StringAtom("AdoFactoryManager");
		public static Compound z1879 = null;
		public static StringAtom z1539 = new StringAtom("System.Data.Common.DbParameter");
		public static Compound m874 = null;
		public static StringAtom m500 = new StringAtom("Refresh");
		public static Compound z1869 = null;
		public static StringAtom z1489 = new StringAtom("Item");
		public static Compound m864 = null;
		public static StringAtom m450 = new StringAtom("Count");
		public static Compound m860 = null;
		public static StringAtom m444 = new StringAtom("ColumnSize");
		public static Compound z1855 = null;
		public static StringAtom m434 = new StringAtom("FieldsHelper");
		public static Compound m850 = null;
		public static StringAtom z1385 = new StringAtom("Requery");
		public static Compound z1845 = null;
		/// <summary>
		/// The recordset navigation names that follow are plain independent fields. Their order
		/// here affects only initialization order, and nothing in this class relates one move name
		/// to another.
		/// </summary>
		public static StringAtom z1369 = new StringAtom("MoveNext");
		public static Compound m840 = null;
		public static StringAtom m364 = new StringAtom("MovePrevious");
		public static Compound z1835 = null;
		public static StringAtom m354 = new StringAtom("MoveLast");
		public static Compound m830 = null;
		public static StringAtom m338 = new StringAtom("MoveFirst");
		public static Compound m824 = null;
		public static StringAtom z1327 = new StringAtom("Move");
		public static Compound z1819 = null;
		public static StringAtom z1309 = new StringAtom("Edit");
		public static Compound z1815 = null;
		public static StringAtom m304 = new StringAtom("Delete");
		public static Compound m808 = null;
		public static StringAtom z1299 = new StringAtom("Close");
		public static Compound m806 = null;
		public static StringAtom z1293 = new StringAtom("CancelBatch");
		public static Compound z1801 = null;
		public static StringAtom z1269 = new StringAtom("GetRows");
		public static Compound z1799 = null;
		public static StringAtom m264 = new StringAtom("GetClipString");
		public static Compound z1797 = null;
		public static StringAtom z1259 = new StringAtom("CancelUpdate");
		public static Compound z1759 = null;
		public static StringAtom m254 = new StringAtom("Resync");
		public static Compound z1753 = null;
		public static StringAtom z1249 = new StringAtom("MoreResults");
		public static Compound z1747 = null;
		public static StringAtom z1243 = new StringAtom("Cancel");
		public static Compound m734 = null;
		public static StringAtom m238 = new StringAtom("Update");
		public static Compound z1731 = null;
		public static StringAtom m236 = new StringAtom("BatchUpdate");
		public static Compound m726 = null;
		public static StringAtom z1205 = new StringAtom("AddNew");
		public static Compound m724 = null;
		public static StringAtom z1199 = new StringAtom("FieldsMetadata");
		public static Compound m722 = null;
		public static StringAtom z1191 = new StringAtom("UpdateOperation");
		public static Compound z1683 = null;
		public static StringAtom m186 = new StringAtom("UpdateCriteria");
		public static Compound z1625 = null;
		public static StringAtom z1181 = new StringAtom("Updatable");
		public static Compound z1623 = null;
		public static StringAtom m176 = new StringAtom("Transactions");
		public static Compound z1621 = null;
		public static StringAtom z1171 = new StringAtom("StillExecuting");
		public static Compound m582 = null;
		public static StringAtom m166 = new StringAtom("Status");
		public static Compound m576 = null;
		public static StringAtom z1161 = new StringAtom("RecordCount");
		public static Compound z1571 = null;
		public static StringAtom m156 = new StringAtom("Restartable");
		public static Compound m566 = null;
		public static StringAtom z1151 = new StringAtom("LastModified");
		public static Compound z1561 = null;
		public static StringAtom m146 = new StringAtom("EditMode");
		public static Compound m554 = null;
		public static StringAtom z1141 = new StringAtom("CursorDriver");
		public static Compound z1551 = null;
		public static StringAtom m136 = new StringAtom("Bookmarkable");
		public static Compound m544 = null;
		public static StringAtom z1131 = new StringAtom("Bookmark");
		public static Compound m542 = null;
		public static StringAtom z1115 = new StringAtom("Name");
		public static Compound m540 = null;
		public static StringAtom z197 = new StringAtom("BatchSize");
		public static Compound z1501 = null;
		public static StringAtom m92 = new StringAtom("BatchCollisionRows");
		public static Compound z1451 = null;
		public static StringAtom z187 = new StringAtom("BatchCollisionCount");
		public static Compound z1445 = null;
		public static StringAtom z181 = new StringAtom("EOF");
		public static Compound z1437 = null;
		public static StringAtom m76 = new StringAtom("BOF");
		public static Compound z1435 = null;
		public static StringAtom z171 = new StringAtom("PercentPosition");
		public static Compound m386 = null;
		public static StringAtom m66 = new StringAtom("AbsolutePosition");
		public static Compound m370 = null;
		public static StringAtom z161 = new StringAtom("ActiveConnection");
		public static Compound z1365 = null;
		/// <summary>
		/// SPECIALCONSTRUCTOR, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are upper-case atoms
		/// declared among the member names. Like every other field, their place in the list only
		/// sets when they are constructed during type initialization.
		/// </summary>
		public static StringAtom m52 = new StringAtom("SPECIALCONSTRUCTOR");
		public static Compound z1355 = null;
		public static StringAtom m50 = new StringAtom("TYPEMAPS");
		public static Compound z1339 = null;
		public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");
		public static Compound m328 = null;
		public static StringAtom m46 = new StringAtom("INHERITANCE");
		public static Compound m310 = null;
		public static StringAtom m44 = new StringAtom("RDORecordSetHelper");
		public static Compound z1305 = null;
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static Compound m300 = null;
		public static StringAtom m6 = new StringAtom("");
		/// <summary>
		/// From here to the end, only Compound fields are declared, with no atom between them. Up
		/// to this point each atom is followed by one Compound, but that pairing is by position
		/// alone. No code here links a compound to the atom above it, so moving or removing either
		/// one leaves the other unaffected.
		/// </summary>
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
		/// Like every Compound above it, this last field holds null once the type is initialized.
		/// The fields are independent of one another, so adding or removing a declaration changes
		/// nothing else in this class.
		/// </summary>
		public static Compound z145 = null;
	}
}
