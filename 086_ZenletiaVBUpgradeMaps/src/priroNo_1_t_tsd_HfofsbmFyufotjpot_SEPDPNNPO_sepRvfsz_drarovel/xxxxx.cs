/*
 * Holds a fixed, process-wide set of s-expression values as public static fields of the
 * serializable class xxxxx. There are 97 fields of the parser's Compound type, each starting as
 * null, and 85 StringAtom fields, each built once from a literal string. The class has no methods,
 * constructors or logic. Its only behaviour is the static field initializers, which run in
 * declaration order during type initialization, before the first access to any field. Nothing in
 * the class assigns the Compound fields again, so they stay null until something stores a value in
 * them, and every reader in the application domain sees the same field values.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepRvfsz_drarovel
{
	/// <summary>
	/// Marks the type as serializable for formatters that check this attribute, but serialization
	/// captures only instance fields. Every field here is static, so a serialized xxxxx instance
	/// carries no data, and deserializing one restores none of these atoms or compounds. Their
	/// values in a process come only from the initializers below and from assignments made later in
	/// that same process.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Each Compound field has an explicit null initializer, which equals the default for a
		/// reference field, so removing the initializer would change nothing observable. Reading a
		/// slot yields null until something assigns it, and dereferencing it before then throws a
		/// NullReferenceException. The fields are public, static and not readonly, so one
		/// assignment replaces the value for every user in the application domain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m970 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1939 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m918 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1913 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m908 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1883 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1879 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1869 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m864 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1845 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m840 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1835 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m824 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1819 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m808 = null;
		/// <summary>
		/// No initializer in this block reads another field, so moving, adding or removing
		/// declarations here changes no value. That would stop holding if an initializer here read
		/// a static field declared further down. Static initializers run top to bottom, so that
		/// later field would still hold null at that moment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m806 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1801 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m734 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m726 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m724 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1625 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m582 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1571 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m566 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1561 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1551 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m540 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1501 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1451 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1445 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
		/// <summary>
		/// This class does no locking around any field. Reads and writes of a reference field are
		/// atomic in .NET, so a reader sees either the old or the new Compound and never a torn
		/// reference. Nothing here orders assignments to different slots made on different threads,
		/// so one thread can observe a later slot already set while an earlier one is still null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1355 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m328 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m310 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1305 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m300 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m270 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1265 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m260 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1255 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m250 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m244 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1237 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;
		/// <summary>
		/// Static fields act as garbage-collection roots. Any object stored in one of these slots
		/// therefore stays reachable for the life of the application domain, until the slot is set
		/// back to null or given another value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m182 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1177 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1157 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m98 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z193 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m88 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m82 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z177 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m72 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
		/// <summary>
		/// Last Compound slot; the StringAtom fields follow. The two blocks do not depend on each
		/// other, because no atom initializer reads a Compound field and every Compound initializer
		/// is a plain null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
		/// <summary>
		/// Each StringAtom field gets its own instance, constructed from the quoted text once, when
		/// the runtime initializes the type. The class has no static constructor, so the runtime
		/// may run these initializers at any point before the first access to a static field, not
		/// necessarily at program start. The fields are not readonly, so code can replace an atom,
		/// and the literal then only describes the value held before that replacement.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1969 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare");
		/// <summary>
		/// Every atom text in this class is distinct. This one and the previous one differ only by
		/// a trailing d, so an edit to either has to keep that letter exact, or the two atoms would
		/// carry the same text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m952 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepared");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
		/// <summary>
		/// This atom and several that follow, such as the CommandTimeout, CommandText, Connection,
		/// Parameters and ExecuteNonQuery texts, spell member names of the ADO.NET DbCommand type
		/// with the library's exact casing. The Prepare text above also matches a DbCommand method,
		/// and CreateCommand below matches the DbConnection method that returns a command. Any
		/// change in spelling or case makes a text differ from those library names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m878 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsAffected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoColumns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeysetSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hStmt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowsetSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BindThreshold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m746 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
		/// <summary>
		/// Unlike most atoms, this text and the two other System.Data.Common texts below are
		/// namespace-qualified type names. Each one equals the full name that reflection reports
		/// for an ADO.NET base class: DbCommand here, then DbParameterCollection and DbParameter. A
		/// shortened or differently cased form would no longer equal that full name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1655 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
		/// <summary>
		/// ParameterName, DbType, Direction and Value, in this and the next three atoms, are the
		/// property names of the ADO.NET DbParameter type. The CreateParameter text just after them
		/// names the DbCommand method that creates such a parameter. All five keep the library's
		/// exact casing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m570 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		/// <summary>
		/// Item and Count match the indexer and count members of .NET collections such as
		/// DbParameterCollection. A C# indexer is exposed to reflection as a property named Item by
		/// default, so this is the name under which such an indexer appears.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
		/// <summary>
		/// The five texts starting here are MoveNext, MovePrevious, MoveLast, MoveFirst and Move,
		/// and all share a common prefix. They are whole, distinct strings, so Move equals none of
		/// the other four. A comparison by prefix rather than by full text would find Move at the
		/// start of each of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m354 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m338 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Edit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetClipString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoreResults");
		/// <summary>
		/// Cancel here, and CancelBatch and CancelUpdate above, share a prefix. The same holds for
		/// Update, BatchUpdate, UpdateOperation and UpdateCriteria nearby, and for Bookmark and
		/// Bookmarkable further down. Each is a separate atom with its own full text, so changing
		/// one leaves the others untouched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m236 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateOperation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateCriteria");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Restartable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastModified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorDriver");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmarkable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		/// <summary>
		/// BatchSize, BatchCollisionRows and BatchCollisionCount, in this atom and the next two,
		/// share the Batch prefix with BatchUpdate above. They are three separate instances with
		/// distinct texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m92 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m76 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PercentPosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
		/// <summary>
		/// The atoms from here to the end mix all-capital words, namely SPECIALCONSTRUCTOR,
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, with identifier-like texts that contain
		/// underscores or a Helper suffix. Each text is kept exactly as written, including the
		/// leading underscore of _VbControlExtender_Intrinsic, since any change alters the atom's
		/// value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m52 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDORecordSetHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This is the last initializer, so it runs after all the others. If any constructor called
		/// by these initializers threw, the runtime would wrap the exception in a
		/// TypeInitializationException on first use of the type. That exception would then be
		/// thrown again on every later access to any static field of xxxxx in the same application
		/// domain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
