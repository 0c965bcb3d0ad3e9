/*
 * Holds a shared set of ready-made string atoms and empty compound slots from the Kablok
 * s-expression parser runtime, all as public static fields of one serializable class. Each
 * StringAtom is built once, during type initialization and before any static field is first used,
 * and wraps literal text: fully qualified System.Data type and enum member names, helper-class
 * method names, plain property and method names, some with a leading dot, and a few upper-case
 * words. Each Compound field starts as null, and nothing in this class assigns one. No field is
 * readonly, so a value stored through the type is seen by every user, while instances carry no
 * state of their own.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Qbsbnfufs_drarovel
{
	/// <summary>
	/// Serializable affects only instance fields, and this type declares none, so serializing an
	/// instance writes none of the atoms or compounds; a receiving process gets them from its own
	/// type initialization instead.
	/// </summary>
	[System.Serializable]
	public class xxxxx
	{
		/// <summary>
		/// The empty constructor builds an object with no state; every field is static and reached
		/// through the type name, so no instance is needed to read any of them.
		/// </summary>
		public xxxxx() { }

		/// <summary>
		/// The four atoms starting here wrap Value, DbType, ParameterName and Direction, the
		/// property names of System.Data.Common.DbParameter; each field refers to one shared
		/// object, so repeated reads return the same instance unless some code reassigns the field.
		/// </summary>
		public static StringAtom m1098 = new StringAtom("Value");

		public static StringAtom z11093 = new StringAtom("DbType");

		public static StringAtom m1088 = new StringAtom("ParameterName");

		public static StringAtom z11083 = new StringAtom("Direction");

		public static StringAtom z11071 = new StringAtom("CreateParameter");

		/// <summary>
		/// Fully qualified type names like this one and the DbParameterCollection name keep their
		/// namespace in the text, so they never equal short names such as Parameters held in other
		/// atoms.
		/// </summary>
		public static StringAtom z11059 = new StringAtom("System.Data.Common.DbParameter");

		public static StringAtom m1016 = new StringAtom("commandParameterBinding");

		public static StringAtom m950 = new StringAtom("System.Data.Common.DbParameterCollection");

		public static StringAtom z1911 = new StringAtom("adParamUnknown");

		/// <summary>
		/// The five atoms from here through the bare System.Data.ParameterDirection name hold enum
		/// text: four are full member names (ReturnValue, Output, InputOutput, Input), and the last
		/// is the enum type name alone, which is a prefix of each of the other four.
		/// </summary>
		public static StringAtom m904 = new StringAtom("System.Data.ParameterDirection.ReturnValue");

		public static StringAtom z1899 = new StringAtom("System.Data.ParameterDirection.Output");

		public static StringAtom m894 = new StringAtom("System.Data.ParameterDirection.InputOutput");

		public static StringAtom z1889 = new StringAtom("System.Data.ParameterDirection.Input");

		public static StringAtom z1879 = new StringAtom("System.Data.ParameterDirection");

		public static StringAtom m840 = new StringAtom("TableDefs");

		/// <summary>
		/// Atoms whose text starts with a dot, such as .ReplicaID or .Relations, keep that dot as
		/// part of the value, so .CreateProperty here and CreateProperty further down are two
		/// separate atoms with different text.
		/// </summary>
		public static StringAtom z1835 = new StringAtom(".ReplicaID");

		public static StringAtom m830 = new StringAtom(".Relations");

		public static StringAtom z1825 = new StringAtom(".Recordsets");

		public static StringAtom m820 = new StringAtom(".RecordsAffected");

		/// <summary>
		/// These two atoms hold whole dotted method names on UpgradeHelpers.DB.DbConnectionHelper,
		/// while the bare DbConnectionHelper class name has its own atom further down; the dotted
		/// text stays in one atom rather than being split into parts.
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

		/// <summary>
		/// CreateCommand, CommandText, CommandType and the full
		/// System.Data.CommandType.StoredProcedure member name sit beside the
		/// System.Data.Common.DbCommand type name and spell DbCommand member and enum names exactly
		/// as .NET declares them.
		/// </summary>
		public static StringAtom m626 = new StringAtom("CreateCommand");

		public static StringAtom z1623 = new StringAtom("System.Data.Common.DbCommand");

		public static StringAtom z1617 = new StringAtom("CommandText");

		public static StringAtom m612 = new StringAtom("System.Data.CommandType.StoredProcedure");

		public static StringAtom m610 = new StringAtom("CommandType");

		public static StringAtom z1609 = new StringAtom("ResetCommandTimeOut");

		public static StringAtom m608 = new StringAtom("DbConnectionHelper");

		public static StringAtom m606 = new StringAtom("GetCurrentTransaction");

		public static StringAtom z1605 = new StringAtom("TransactionManager");

		public static StringAtom z1603 = new StringAtom("Transaction");

		/// <summary>
		/// DAO.Database, DAO.Field and DAO.Index keep the DAO prefix inside their text, so each is
		/// distinct from the separate atom whose text is only DAO.
		/// </summary>
		public static StringAtom z1599 = new StringAtom("DAO.Database");

		public static StringAtom m596 = new StringAtom("Connection");

		public static StringAtom m588 = new StringAtom("TempCommand");

		public static StringAtom z1563 = new StringAtom("Name");

		public static StringAtom m558 = new StringAtom(".Connect");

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
		/// FieldsMetadata.Add is one atom holding the dotted pair, separate from the FieldsMetadata
		/// and Add atoms that hold each part alone.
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
		/// FieldMetadata.DataType and the other FieldMetadata-prefixed atoms (Ordinal,
		/// DefaultValue, ReadOnly, ColumnName) extend the plain FieldMetadata atom only by a dotted
		/// suffix, which keeps each a distinct value.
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

		public static StringAtom m138 = new StringAtom(".CollatingOrder");

		public static StringAtom z1125 = new StringAtom("Attributes");

		public static StringAtom z167 = new StringAtom("GetChunk");

		public static StringAtom m62 = new StringAtom("CreateProperty");

		public static StringAtom z157 = new StringAtom("AppendChunk");

		public static StringAtom m50 = new StringAtom("TYPEMAPS");

		public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");

		public static StringAtom m46 = new StringAtom("INHERITANCE");

		public static StringAtom m44 = new StringAtom("FieldHelper");

		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");

		public static StringAtom m6 = new StringAtom("");

		/// <summary>
		/// Every Compound field from here to the end of the class is declared null, and nothing in
		/// this class assigns one; a read before other code stores a node yields null, so any
		/// caller that walks, prints or dereferences one must check for null first.
		/// </summary>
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
		/// The class keeps no list or count of its fields, so adding or removing a field here
		/// changes nothing else in this class.
		/// </summary>
		public static Compound z145 = null;
	}
}
