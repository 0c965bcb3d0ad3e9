/*
 * Keeps one shared set of parser atoms and compound slots as public static fields, with no methods
 * of its own. Each StringAtom field is built from a fixed text. The texts include member names
 * such as "OpenConnection", "MoveNext" and "BeginTransaction", .NET type names such as
 * "System.Data.Common.DbCommand", and upper-case words such as "TYPEMAPS" and "INHERITANCE". Every
 * Compound field starts as null, and nothing in this class assigns one. The state here is what the
 * initializers build plus whatever other code later stores in these fields. There is no static
 * constructor, so the runtime may run all initializers at any time before the first field is read,
 * in the order they appear.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepFowjsponfou_drarovel
{
	/// <summary>
	/// The System import above is needed for this attribute and for nothing else, since every other
	/// type is written with its full name. Serialization covers instance fields only, and this
	/// class declares none. A serialized instance therefore carries none of the atoms or compounds,
	/// and after deserialization readers see whatever the static fields hold in their own process.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		/// <summary>
		/// This Compound and every other one is given an explicit null, which is the same as the
		/// default value. None is readonly, so any code that can see the class can store a value. A
		/// read before anything is stored returns null, and so does each Compound field here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1340 = null;
		/// <summary>
		/// Every StringAtom initializer calls new, so each field refers to its own separate object.
		/// Two atoms are the same reference only when they come from the same field. These fields
		/// are not readonly either. A field is non-null from type initialization until some code
		/// overwrites it, and such a write is seen by every reader in the app domain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hEnv");
		/// <summary>
		/// No initializer in this class reads another field; each one is either a literal text or
		/// null. Reordering, moving or deleting lines therefore never changes the value of any
		/// remaining field. The one thing the textual order decides is which constructor call runs
		/// first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11335 = null;
		/// <summary>
		/// If any StringAtom constructor threw during type initialization, the runtime would wrap
		/// the error in a TypeInitializationException. Every later access to any field of this
		/// class would then fail as well, not just the field whose initializer broke.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1330 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11325 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1320 = null;
		/// <summary>
		/// "Connections" differs from the "Connection" text in m814 only by its final s. They are
		/// separate atoms in separate fields, so choosing the wrong one of the two changes the text
		/// by a single letter without any error.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connections");
		/// <summary>
		/// The text keeps a capital O in "TimeOut", as m1176 "DefaultLoginTimeOut" does. It differs
		/// from m868 "CommandTimeout", which uses a lower-case o. Texts are stored exactly as
		/// written, so changing the case of any literal here produces a different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeOut");
		/// <summary>
		/// The whole dotted path "System.Convert.ToString" is one literal and one atom. It is not
		/// split into namespace, type and member parts. The same holds for "RDO.rdoEngine" in
		/// z11111 and the System.Data.Common names further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToString");
		/// <summary>
		/// "OpenConnection" and z1935 "Open" are distinct atoms. One text begins with the other, so
		/// code that matches on prefixes rather than whole texts could confuse them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenConnection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11315 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11311 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1302 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11299 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1298 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1246 = null;
		/// <summary>
		/// The three transaction texts appear here as "CommitTransaction", "Rollback" and
		/// "BeginTransaction", in that field order. Only "Rollback" lacks the "Transaction" suffix.
		/// The file order follows neither the alphabet nor the order in which a transaction runs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11241 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1236 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11231 = null;
		/// <summary>
		/// "RDOEnvironmentHelper" is one of several texts ending in "Helper". The others are z11017
		/// "RDOEngineHelper", m434 "FieldsHelper" and m44 "RDORecordSetHelper". Each is its own
		/// atom, and nothing in this class links them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDOEnvironmentHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultLoginTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1220 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1218 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environments");
		/// <summary>
		/// "rdoEnvironments" and z11167 "Environments" name the same word with and without the
		/// lower-case "rdo" prefix. The fields nearby keep that prefix in their texts exactly as
		/// written, so the prefixed and unprefixed texts never compare equal as strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoEnvironments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11111 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDO.rdoEngine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1096 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoVersion");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11091 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoLocaleID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1086 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoErrors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11177 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1168 = null;
		/// <summary>
		/// "rdoDefaultPassword" and m1076 "rdoDefaultUser" sit beside m1334 "Password" and z11329
		/// "UserName". Only the "Password" part is shared: the plain text says "UserName" while the
		/// prefixed one says "User". They are four separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11081 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultPassword");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultUser");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11097 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1092 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultErrorThreshold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoDefaultCursorDriver");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11087 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1082 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11077 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11067 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1058 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateEnvironment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11059 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1030 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoRegisterDataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031 = null;
		/// <summary>
		/// "Instance" is a single common word that could occur with many of the names around it. It
		/// is still a single atom, used through one field in the same way as every other text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11023 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Instance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11017 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDOEngineHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1024 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1020 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1018 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976 = null;
		/// <summary>
		/// "Prepared" and z1969 "Prepare" differ only by a final d. Like the "Connection" pair,
		/// they are easy to swap when editing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m952 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepared");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1969 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m970 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1939 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m918 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1913 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m908 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m878 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsAffected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1883 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1879 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoColumns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1869 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m864 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeysetSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850 = null;
		/// <summary>
		/// "hStmt" starts with a lower-case h, as z11339 "hEnv" does. Every other text that names a
		/// member starts with an upper-case letter or with "rdo".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hStmt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1845 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m840 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsetSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BindThreshold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1835 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m824 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m808 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1819 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m806 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1801 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
		/// <summary>
		/// "System.Data.Common.DbCommand" is the full name of the .NET base command class. m620 and
		/// z1539 give the full names of DbParameterCollection and DbParameter in the same
		/// namespace. All three texts include the namespace, unlike the bare member names
		/// elsewhere.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m746 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		/// <summary>
		/// "ExecuteNonQuery", "Parameters", z1733 "CreateCommand" and z1553 "CreateParameter" match
		/// member names of the .NET DbCommand class. Each is stored on its own and carries no link
		/// to the DbCommand type name in z1721.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m734 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m726 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m724 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;
		/// <summary>
		/// "match-case!" cannot be a C# identifier because of its hyphen and its trailing "!". It
		/// is the only text here that contains either character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1655 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1625 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m582 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1571 = null;
		/// <summary>
		/// "Direction", m570 "DbType", m560 "Value" and z1575 "ParameterName" match property names
		/// of the .NET DbParameter class. They are plain texts with nothing that ties them to a
		/// type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m570 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m566 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1561 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1551 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m540 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1501 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1451 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1445 = null;
		/// <summary>
		/// "Count" and z1489 "Item" are the usual .NET names for a collection's size and indexer.
		/// Each is a single atom and is not tied to any particular collection text among the
		/// fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m354 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1355 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m338 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		/// <summary>
		/// "Move" is a prefix of m338 "MoveFirst", m354 "MoveLast", z1369 "MoveNext" and m364
		/// "MovePrevious". All five are separate whole texts, so telling them apart needs a full
		/// comparison, not a prefix test.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Edit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m328 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m310 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1305 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m300 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m270 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m260 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1265 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1255 = null;
		/// <summary>
		/// "GetClipString", z1269 "GetRows" and m254 "Resync" are kept in whatever case they were
		/// written in, as with every text here. Nothing in this class changes case or trims spaces.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetClipString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m250 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m244 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoreResults");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1237 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m236 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
		/// <summary>
		/// "Update" is the shortest of several texts that begin with "Update" or contain it. The
		/// others are m186 "UpdateCriteria", z1191 "UpdateOperation" and m236 "BatchUpdate", and
		/// each is a separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateCriteria");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateOperation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m182 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1177 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastModified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Restartable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorDriver");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1157 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmarkable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		/// <summary>
		/// "BatchCollisionRows", z197 "BatchSize" and z187 "BatchCollisionCount" share the "Batch"
		/// prefix. Two of them also share "BatchCollision", so an edit to one literal does not
		/// carry over to its siblings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m92 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z193 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m98 = null;
		/// <summary>
		/// "BOF" and z181 "EOF" are three upper-case letters each. In this they resemble the
		/// all-capital words near the end of the class, but they are stored the same way as every
		/// other text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m76 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m88 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m82 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PercentPosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z177 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m72 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
		/// <summary>
		/// "SPECIALCONSTRUCTOR", m50 "TYPEMAPS", z141 "ACTIVEXTOINTRINSIC" and m46 "INHERITANCE"
		/// are all capitals. They share their field type with the member names, so only the letter
		/// case sets them apart, and that case is kept exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m52 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z155 = null;
		/// <summary>
		/// "_VbControlExtender_Intrinsic" is the only text that starts with an underscore. Its
		/// underscores are kept as part of the atom's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// This is the last initializer in the class. A new atom can be added anywhere in the list
		/// with just a literal, because no field reads another and the position changes no value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDORecordSetHelper");
	}
}
