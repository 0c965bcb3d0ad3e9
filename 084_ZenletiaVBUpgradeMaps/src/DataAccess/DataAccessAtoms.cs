/*
 * Holds a fixed set of string atoms as public static fields, next to a run of Compound slots. Most
 * atoms are fully qualified System.Data enum members and ADO.NET member names such as Commit, Open
 * and ExecuteNonQuery. The atoms are built once, in declaration order, when the type is first
 * initialized, and every caller shares those same instances. Each compound slot starts as null, so
 * code reading one gets null until something assigns it.
 */
using System;
using System.Security.Permissions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.DataAccess {
	/// <summary>
	/// Since every field is static, serializing an instance carries no data; the attribute only
	/// lets instances take part in serialization.
	/// </summary>
	[Serializable()]
	public class DataAccessAtoms {
		/// <summary>
		/// The empty constructor adds nothing, because all fields are reached through the class
		/// name rather than an instance.
		/// </summary>
		public DataAccessAtoms() {
		}
		/// <summary>
		/// These fields are public and not readonly, so any code may replace an atom, and every
		/// later reader then sees the replacement.
		/// </summary>
		public static StringAtom DbTypeVarNumeric = new StringAtom("System.Data.DbType.VarNumeric");
		/// <summary>
		/// Each slot is typed Compound but holds no value here; the number in its name is kept as
		/// it stands.
		/// </summary>
		public static Compound CompoundSlot280 = null;
		public static StringAtom DbTypeString = new StringAtom("System.Data.DbType.String");
		public static Compound CompoundSlot1275 = null;
		public static StringAtom ParameterDirectionInputOutput = new StringAtom("System.Data.ParameterDirection.InputOutput");
		public static Compound CompoundSlot270 = null;
		public static StringAtom ParameterDirectionOutput = new StringAtom("System.Data.ParameterDirection.Output");
		public static Compound CompoundSlot1265 = null;
		public static StringAtom ParameterDirectionInput = new StringAtom("System.Data.ParameterDirection.Input");
		public static Compound CompoundSlot260 = null;
		/// <summary>
		/// The bare enum type names sit beside their qualified members above, so both a type and
		/// one of its members can be referred to by atom.
		/// </summary>
		public static StringAtom DbTypeName = new StringAtom("System.Data.DbType");
		public static Compound CompoundSlot254 = null;
		public static StringAtom ParameterDirectionName = new StringAtom("System.Data.ParameterDirection");
		public static Compound CompoundSlot1249 = null;
		public static StringAtom Rollback = new StringAtom("Rollback");
		public static Compound CompoundSlot248 = null;
		public static StringAtom Commit = new StringAtom("Commit");
		public static Compound CompoundSlot1213 = null;
		public static StringAtom ConnectionClose = new StringAtom("Connection.Close");
		public static Compound CompoundSlot1207 = null;
		public static StringAtom TempOraDbName = new StringAtom("tempOraDb");
		public static Compound CompoundSlot50 = null;
		public static StringAtom Open = new StringAtom("Open");
		public static Compound CompoundSlot1135 = null;
		public static StringAtom ExecuteNonQuery = new StringAtom("ExecuteNonQuery");
		public static Compound CompoundSlot1133 = null;
		public static StringAtom SetCommandTransaction = new StringAtom("SetCommandTransaction");
		public static Compound CompoundSlot1131 = null;
		public static StringAtom CommandTypeText = new StringAtom("System.Data.CommandType.Text");
		public static Compound CompoundSlot1127 = null;
		public static StringAtom CommandType = new StringAtom("CommandType");
		public static Compound CompoundSlot138 = null;
		public static StringAtom CommandText = new StringAtom("CommandText");
		public static Compound CompoundSlot140 = null;
		public static StringAtom AdoRecordSetHelper = new StringAtom("ADORecordSetHelper");
		public static Compound CompoundSlot120 = null;
		public static StringAtom TempDynasetName = new StringAtom("tempDynaset");
		public static Compound CompoundSlot143 = null;
		public static StringAtom OraParameters = new StringAtom("OraParameters");
		public static Compound CompoundSlot147 = null;
		public static StringAtom OracleInProcServer = new StringAtom("OracleInProcServer");
		public static Compound CompoundSlot96 = null;
		/// <summary>
		/// Two slots follow one another here with no atom between them, so slots and atoms do not
		/// pair one to one.
		/// </summary>
		public static Compound CompoundSlot94 = null;
		public static StringAtom Parameters = new StringAtom("Parameters");
		public static Compound CompoundSlot82 = null;
		public static StringAtom BeginTransaction = new StringAtom("BeginTransaction");
		public static Compound CompoundSlot84 = null;
		public static StringAtom Connection = new StringAtom("Connection");
		public static Compound CompoundSlot1255 = null;
		/// <summary>
		/// From this field on, the atoms have no slot beside them.
		/// </summary>
		public static StringAtom Enlist = new StringAtom("Enlist");
		public static StringAtom TransactionManager = new StringAtom("TransactionManager");
		public static StringAtom TypeMaps = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom Inheritance = new StringAtom("INHERITANCE");
		public static StringAtom DbCommandTypeName = new StringAtom("System.Data.Common.DbCommand");
		public static StringAtom ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Last field initialized, since static initializers run in declaration order.
		/// </summary>
		public static StringAtom PlaceholderAtom = new StringAtom("");
	}
}
