/*
 * Holds a fixed table of shared s-expression values: a block of Compound slots that start out
 * null, followed by a block of StringAtom constants that each wrap one name. The string atoms
 * spell names from the RDO object model (engine, environment, query and resultset members),
 * ADO.NET types and members from System.Data.Common, and a few upper-case keywords such as
 * TYPEMAPS and INHERITANCE. Every member is static, so one copy of each value is shared by all
 * code in the process, and instances of the class carry no state of their own. The class has no
 * methods; its only work is building the atoms when the type is first initialized.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepFohjof_drarovel
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	
	/// <summary>
	/// Serialization covers instance fields only, and this class declares none, so a serialized
	/// instance holds no data and none of the static values below are saved or restored with it.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{

		/// <summary>
		/// Each Compound field starts as null, and nothing in this class assigns one. Reading a
		/// slot before some other code has stored a compound in it yields null, so code that reads
		/// these slots has to fill them or check for null first.
		/// </summary>
		public static Compound z11177 = null;

		public static Compound m1168 = null;

		public static Compound z11097 = null;

		public static Compound m1092 = null;

		public static Compound z11087 = null;

		public static Compound m1082 = null;

		public static Compound z11077 = null;

		public static Compound m1072 = null;

		/// <summary>
		/// The compound slots come in no numeric order and have no lookup by number; code reaches
		/// each one by its exact field name.
		/// </summary>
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

		/// <summary>
		/// These three slots, like the rest, are separate references; filling one has no effect on
		/// its neighbours.
		/// </summary>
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
		/// Unlike the compounds, each StringAtom is built by its own static initializer when the
		/// type initializes, in declaration order. Each is therefore non-null from first access
		/// unless some code reassigns the public field, which would change it for every reader.
		/// </summary>
		public static StringAtom m1176 = new StringAtom("DefaultLoginTimeOut");

		public static StringAtom z11167 = new StringAtom("Environments");

		public static StringAtom m1116 = new StringAtom("rdoEnvironments");

		/// <summary>
		/// This atom alone in its group holds a dotted name with a namespace-like prefix; the
		/// rdo-prefixed atoms around it name engine properties such as the default user, password,
		/// cursor driver and error threshold.
		/// </summary>
		public static StringAtom z11111 = new StringAtom("RDO.rdoEngine");

		public static StringAtom m1096 = new StringAtom("rdoVersion");

		public static StringAtom z11091 = new StringAtom("rdoLocaleID");

		public static StringAtom m1086 = new StringAtom("rdoErrors");

		public static StringAtom z11081 = new StringAtom("rdoDefaultPassword");

		public static StringAtom m1076 = new StringAtom("rdoDefaultUser");

		public static StringAtom z11071 = new StringAtom("rdoDefaultErrorThreshold");

		public static StringAtom m1066 = new StringAtom("rdoDefaultCursorDriver");

		/// <summary>
		/// These two atoms name engine operations, not properties, in the same wording as the rest
		/// of the RDO members.
		/// </summary>
		public static StringAtom m1058 = new StringAtom("CreateEnvironment");

		public static StringAtom m1030 = new StringAtom("rdoRegisterDataSource");

		/// <summary>
		/// The helper type name and the Instance member are separate atoms; this class does not
		/// link them, so any pairing is made by whatever code reads them.
		/// </summary>
		public static StringAtom z11023 = new StringAtom("Instance");

		public static StringAtom z11017 = new StringAtom("RDOEngineHelper");

		/// <summary>
		/// From here to the Connection atom, the names are query and command members such as
		/// Prepared, CommandTimeout, MaxRows, hStmt and BindThreshold.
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

		public static StringAtom m814 = new StringAtom("Connection");

		/// <summary>
		/// The ADO.NET member names are short, but the type beside them is fully qualified with its
		/// namespace, so a match against it needs the whole dotted string.
		/// </summary>
		public static StringAtom m758 = new StringAtom("ExecuteNonQuery");

		public static StringAtom m746 = new StringAtom("Parameters");

		public static StringAtom z1733 = new StringAtom("CreateCommand");

		public static StringAtom z1721 = new StringAtom("System.Data.Common.DbCommand");

		/// <summary>
		/// This value differs in form from every other atom: it is lower-case, hyphenated and ends
		/// in an exclamation mark, so it is not a .NET or RDO identifier.
		/// </summary>
		public static StringAtom z1655 = new StringAtom("match-case!");

		/// <summary>
		/// This is a full System.Data.Common type name, like the DbCommand and DbParameter atoms
		/// nearby.
		/// </summary>
		public static StringAtom m620 = new StringAtom("System.Data.Common.DbParameterCollection");

		/// <summary>
		/// The atoms from AppendChunk to CreateParameter name parameter members and the call that
		/// creates a parameter.
		/// </summary>
		public static StringAtom z1581 = new StringAtom("AppendChunk");

		public static StringAtom z1575 = new StringAtom("ParameterName");

		public static StringAtom m570 = new StringAtom("DbType");

		public static StringAtom z1565 = new StringAtom("Direction");

		public static StringAtom m560 = new StringAtom("Value");

		public static StringAtom z1553 = new StringAtom("CreateParameter");

		/// <summary>
		/// A factory method name sits next to the name of the type it appears with; as with the RDO
		/// helper, this class stores the two separately.
		/// </summary>
		public static StringAtom m550 = new StringAtom("GetFactory");

		public static StringAtom z1549 = new StringAtom("AdoFactoryManager");

		public static StringAtom z1539 = new StringAtom("System.Data.Common.DbParameter");

		/// <summary>
		/// Refresh, Item, Count and ColumnSize are collection and column members, stored next to a
		/// fields helper type name.
		/// </summary>
		public static StringAtom m500 = new StringAtom("Refresh");

		public static StringAtom z1489 = new StringAtom("Item");

		public static StringAtom m450 = new StringAtom("Count");

		public static StringAtom m444 = new StringAtom("ColumnSize");

		public static StringAtom m434 = new StringAtom("FieldsHelper");

		/// <summary>
		/// The atoms from Requery to AddNew name resultset navigation, editing and batch
		/// operations, each held as a bare member name.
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
		/// The atoms from FieldsMetadata down to ActiveConnection name resultset properties, such
		/// as positions, EOF and BOF flags, batch collision data and update settings.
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
		/// The upper-case atoms SPECIALCONSTRUCTOR, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC
		/// are set apart by their case from the mixed-case member names above; they are stored next
		/// to two helper and control type names.
		/// </summary>
		public static StringAtom m52 = new StringAtom("SPECIALCONSTRUCTOR");

		public static StringAtom m50 = new StringAtom("TYPEMAPS");

		public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");

		public static StringAtom m46 = new StringAtom("INHERITANCE");

		/// <summary>
		/// This resultset helper name appears only here, apart from the other helper type names
		/// higher up the list.
		/// </summary>
		public static StringAtom m44 = new StringAtom("RDORecordSetHelper");

		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");

		public static StringAtom m6 = new StringAtom("");
	}
}
