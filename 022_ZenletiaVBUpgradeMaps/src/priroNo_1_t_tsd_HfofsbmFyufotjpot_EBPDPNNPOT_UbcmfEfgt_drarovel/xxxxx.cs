/*
 * Defines one class whose only members are public static fields: atoms built from string or
 * character literals, then Compound fields that are declared here without values. The atom
 * initializers run in textual order during type initialization. With no static constructor
 * declared, the runtime may run that initialization at any point before the first static field is
 * read. The literals are names of types, enum members, methods and properties from System.Data,
 * System.Data.Common, ADODB and DAO-style data access, plus pieces of a Jet OLE DB connection
 * string. All state lives on the type itself, so every reader sees the same objects.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_UbcmfEfgt_drarovel
{
	/// <summary>
	/// The Serializable attribute lets instances be serialized, but binary and SOAP formatters
	/// write instance fields only. Every field in this class is static, so a serialized instance
	/// carries none of the atoms or compounds. A deserialized instance simply sees whatever the
	/// static fields hold in the receiving process.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Each initializer from here on constructs its own atom object, so no two fields share an
		/// object unless one is later reassigned to the other's value. Matching two atoms therefore
		/// has to compare their held text, not their references. The fields are public and not
		/// readonly, so any code can replace one, and every later reader then sees the replacement.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		/// <summary>
		/// The text of m840, "TableDefs", is a prefix of this "TableDefsHelper". A StartsWith test
		/// against "TableDefs" matches both atoms, while only ordinal equality tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2524 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefsHelper");
		/// <summary>
		/// This field begins the fourteen atoms that hold fully qualified System.Data.DbType member
		/// names as plain text: nine here through m2422, and z12377, m2372, z12367, m2362 and
		/// z12357 further down. They are strings, not enum values. To get a DbType, strip the
		/// 19-character prefix "System.Data.DbType." first. For example,
		/// "System.Data.DbType.DateTime" leaves "DateTime", which Enum.Parse maps to
		/// DbType.DateTime.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12475 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");
		/// <summary>
		/// This Int64 name and the Int32 name in m2450 are the same length and differ only in their
		/// last two characters. A comparison that checks length or a leading substring cannot tell
		/// them apart; only full equality can.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12455 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int64");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
		/// <summary>
		/// The GUID member keeps the enum's own spelling "Guid". The dbComplexGUID atom in z12397
		/// writes it in capitals, so the case matters whenever the two suffixes are compared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12435 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
		/// <summary>
		/// "System.Data.DbType.Date" is a prefix of m2480's "System.Data.DbType.DateTime". A
		/// StartsWith test with this text would also accept the DateTime atom, so telling them
		/// apart needs whole-string equality.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");
		/// <summary>
		/// This field begins eight dbComplex names, one per element type: Text, Single, Long,
		/// Integer, GUID, Double, Decimal and Byte. Their suffix "GUID" is all capitals while
		/// z12445 ends in "Guid". An ordinal case-sensitive comparison of the two suffixes fails,
		/// while StringComparison.OrdinalIgnoreCase treats them as equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12407 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexLong");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2402 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexInteger");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexGUID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2392 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexDouble");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexDecimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2382 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexByte");
		/// <summary>
		/// These five complete the DbType set begun at m2480: String, Byte, Boolean, Binary and
		/// Decimal. No two of the fourteen DbType atoms share text, so each member named appears
		/// exactly once.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2372 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12357 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
		/// <summary>
		/// "dbAttachment" starts with the same lower-case "db" as the dbComplex names above but has
		/// no "Complex" part. A prefix test on "dbComplex" therefore leaves it out, while a test on
		/// "db" alone includes it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbAttachment");
		/// <summary>
		/// This is the bare enum name with no trailing dot. Each of the fourteen member strings
		/// equals this text plus "." plus a member name. For example, "System.Data.DbType" + "." +
		/// "Binary" gives exactly the text of m2362.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
		/// <summary>
		/// This "Transactions" has no leading dot, while m640 holds ".Transactions". The two
		/// strings differ in length by one, so they never compare equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactions");
		/// <summary>
		/// This "Recordsets" has no leading dot, unlike z1825's ".Recordsets". It is also
		/// lower-case in its "set" part, whereas z12187 spells "RecordSet" with a capital S.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordsets");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
		/// <summary>
		/// The value is a three-segment dotted path. Splitting "DAO.Connection.Database" on '.'
		/// yields "DAO", "Connection" and "Database". Each of those is also held by its own atom:
		/// m248, m596 and m2262.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Connection.Database");
		/// <summary>
		/// "CommandTypeEnum" ends in "Enum", as do DAORecordsetOptionEnum, DAOLockTypeEnum,
		/// DAORecordsetTypeEnum and DataTypeEnum. By contrast, m610 holds "CommandType" without the
		/// suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");
		/// <summary>
		/// "ADODB" is all capitals with no dot, while the DAO names elsewhere use "DAO." as a
		/// dotted first segment. A prefix test for "DAO" does not match this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
		/// <summary>
		/// "TempRecordSet" has a capital S. A case-sensitive search for "Recordset", the spelling
		/// in m2288 and the DAO enum names, does not find it. Only a case-insensitive search
		/// matches both spellings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempRecordSet");
		/// <summary>
		/// System.Data.Common.DbConnection is the abstract base class of ADO.NET provider
		/// connections. This atom holds its full name as text, as z11059, m950 and z1623 do for
		/// DbParameter, DbParameterCollection and DbCommand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2118 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");
		/// <summary>
		/// This field begins twelve option names, each stored with a leading dot, running through
		/// m2036. Every string is therefore one character longer than the bare name: ".dbReadOnly"
		/// has 11 characters where "dbReadOnly" has 10. A comparison against an undotted name needs
		/// the dot removed first, for example with Substring(1).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbSQLPassThrough");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbSeeChanges");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2072 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbRunAsync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2068 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2064 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbInconsistent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2060 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbForwardOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2056 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbFailOnError");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2052 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbExecDirect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2048 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbDenyWrite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2044 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbDenyRead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbConsistent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbAppendOnly");
		/// <summary>
		/// This field follows the twelve dotted option names. Like m1898 below, its text starts
		/// with "DAORecordset"; only the remainder, "OptionEnum" versus "TypeEnum", separates the
		/// two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordsetOptionEnum");
		/// <summary>
		/// These four lock names overlap: ".dbOptimistic" is a prefix of both ".dbOptimisticValue"
		/// and ".dbOptimisticBatch". Only whole-string equality tells the three Optimistic atoms
		/// apart. ".dbPessimistic" shares just the ".db" prefix with them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1986 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbPessimistic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimisticValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1978 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimisticBatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1974 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimistic");
		/// <summary>
		/// "DAOLockTypeEnum" contains "Type" in the middle, so a test for names ending in
		/// "TypeEnum" matches this atom as well as m1898.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1964 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAOLockTypeEnum");
		/// <summary>
		/// This field begins five recordset type names. ".dbOpenForwardOnly" and the option name in
		/// m2060, ".dbForwardOnly", both end in "ForwardOnly", so a suffix test matches both and
		/// only equality separates them. ".dbOpenDynamic" and ".dbOpenDynaset" share their first 11
		/// characters, ".dbOpenDyna", and differ only in the last three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenForwardOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenSnapshot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1916 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenDynaset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenDynamic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1908 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1898 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordsetTypeEnum");
		/// <summary>
		/// This field begins thirteen undotted member names, running to z11789. Among them,
		/// "Version" in m1848 differs from m650's ".Version" only by the leading dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SystemDB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Workspaces");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IniPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultUser");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultPassword");
		/// <summary>
		/// "OpenConnection" contains m596's "Connection". A Contains test with "Connection" also
		/// matches z11377, z1551, z1787, m1168 and m2260. Checked case-sensitively, those are the
		/// only atoms holding that substring besides this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenConnection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetOption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterDatabase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Idle");
		/// <summary>
		/// "CompactDatabase", like "OpenDatabase", "CreateDatabase" and "DAO.Database", ends in
		/// m2262's "Database". A suffix test on "Database" cannot single out any one of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompactDatabase");
		/// <summary>
		/// This fragment begins and ends like z11763: it opens with ';' and closes with '='. So a
		/// value can be appended directly after it, and the fragment itself can follow any earlier
		/// key=value pair without an extra separator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";Jet OLEDB:Database Password=");
		/// <summary>
		/// Joined in the order z11757, z11763 and then a file name, the pieces form an OLE DB
		/// connection string. For example, "Provider=Microsoft.Jet.OLEDB.4.0" + ";Data Source=" +
		/// "data.mdb" gives "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=data.mdb".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";Data Source=");
		/// <summary>
		/// "String.Concat" is the .NET method name held as text, with the type and method joined by
		/// a dot. It is not a reference to the method.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11761 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String.Concat");
		/// <summary>
		/// This text holds a single key=value pair with no leading or trailing ';'. Only the
		/// fragments that follow it carry separators.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider=Microsoft.Jet.OLEDB.4.0");
		/// <summary>
		/// "MS Access" is two words separated by a space. Splitting the text on whitespace would
		/// break it into "MS" and "Access".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MS Access");
		/// <summary>
		/// These four are CharacterAtom instances built from char literals, unlike the StringAtom
		/// fields around them. A CharacterAtom and a StringAtom holding the same single character
		/// are objects of different types.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m1750 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('p');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z11749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('w');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m1748 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('d');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z11747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('=');
		/// <summary>
		/// m1744 holds ";" as a one-character StringAtom. This is the same character that opens
		/// z11763 and z11765, but it is typed as a string atom rather than a CharacterAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1682 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateWorkspace");
		/// <summary>
		/// This is one of five all-capital atoms, the others being SPECIALCONSTRUCTOR, TYPEMAPS,
		/// INHERITANCE and ACTIVEXTOINTRINSIC. None of the five contains a dot, space or
		/// underscore.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11601 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFINSTMAPPING");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1598 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Instance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBEngineHelper");
		/// <summary>
		/// "Rollback" has no "Transaction" suffix. A test for names ending in "Transaction" matches
		/// z11457, m1482, m606 and z1603, but not this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenDatabase");
		/// <summary>
		/// This field is one of ten undotted atoms starting with "Create": CreateWorkspace,
		/// CreateUser, CreateGroup, CreateDatabase, CreateParameter, CreateTableDef,
		/// CreateQueryDef, CreateCommand, CreateConnection and CreateProperty. The dotted
		/// ".CreateRelation" and ".CreateProperty" are not caught by StartsWith("Create") because
		/// their first character is '.'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateUser");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateDatabase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
		/// <summary>
		/// "LoginTimeout" ends in "Timeout" with a lower-case "out", the same spelling as z11197.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolateODBCTrans");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
		/// <summary>
		/// "Users" and "Groups" are plurals of the suffixes in z11497 and m1492. "UserName" starts
		/// with "User" but not with "Users", so a prefix test on "Users" matches only this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Users");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1386 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCursorDriver");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connections");
		/// <summary>
		/// This field is one of eight atoms ending in "Helper": TableDefsHelper, DBEngineHelper,
		/// WorkspaceHelper, DbConnectionHelper, DAODatabaseHelper, FieldsHelper, DAORecordSetHelper
		/// and FieldHelper. FieldHelper and FieldsHelper differ by a single 's', so a comparison
		/// ignoring that letter would merge them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WorkspaceHelper");
		/// <summary>
		/// "Open" is a prefix of "OpenDatabase", "OpenRecordset" and "OpenConnection". A
		/// StartsWith("Open") test therefore matches four atoms, and only equality isolates this
		/// one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");
		/// <summary>
		/// "ReturnsRecords" and "RecordsAffected" both contain "Records". The latter has a dotted
		/// twin, m820 ".RecordsAffected", which is one character longer.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReturnsRecords");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordsAffected");
		/// <summary>
		/// "dbQPrepare" ends with z11215's "Prepare". An EndsWith("Prepare") test matches both
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbQPrepare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare");
		/// <summary>
		/// "CommandTimeout" uses a lower-case "out". z1609, m806 and m814 spell "TimeOut" instead.
		/// Taking the tail of m806 after "Get" gives "CommandTimeOut", which fails an ordinal
		/// comparison with this atom because of the capital O.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastUpdated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateCreated");
		/// <summary>
		/// "ConnectionString" is the name of the DbConnection property that holds connection text,
		/// such as the Jet string the fragments above can form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
		/// <summary>
		/// "Value", "DbType", "ParameterName" and "Direction" are property names of
		/// System.Data.Common.DbParameter. "DbType" is also the last dotted segment of m2340's
		/// "System.Data.DbType".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1098 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11093 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1088 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11083 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
		/// <summary>
		/// CreateParameter is the DbCommand method that returns a new DbParameter. This atom and
		/// the DbParameter full name in z11059 sit next to each other as separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11059 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
		/// <summary>
		/// "commandParameterBinding" starts with a lower-case letter, like the "db" and "ad" names.
		/// A case-sensitive test for "Command" does not find it at position zero.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("commandParameterBinding");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
		/// <summary>
		/// "adParamUnknown" has no counterpart among the four ParameterDirection names that follow.
		/// System.Data.ParameterDirection defines exactly Input, Output, InputOutput and
		/// ReturnValue, and each of the four appears once below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1911 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m894 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
		/// <summary>
		/// This is the bare enum name. "System.Data.ParameterDirection." is 31 characters long, so
		/// Substring(31) on "System.Data.ParameterDirection.Output" gives "Output", and the result
		/// is the same for the other three member strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefs");
		/// <summary>
		/// These dotted names, through m758, each carry a leading '.'. ".Recordsets" and
		/// ".RecordsAffected" have undotted twins in m2288 and z11243, and the pairs never compare
		/// equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ReplicaID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Relations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Recordsets");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m820 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".RecordsAffected");
		/// <summary>
		/// m814 and m806 hold namespace-qualified method names. LastIndexOf('.') splits
		/// "UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut" into
		/// "UpgradeHelpers.DB.DbConnectionHelper" and "SetCommandTimeOut". The segment just before
		/// the method name equals m608's text, "DbConnectionHelper".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		/// <summary>
		/// ".Properties" is m196's "Properties" with a leading dot, so the two lengths are 11 and
		/// 10.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DesignMasterID");
		/// <summary>
		/// ".Connection" starts with m558's ".Connect". A StartsWith(".Connect") test therefore
		/// matches both, and only equality separates them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m782 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Containers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Synchronize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PopulatePartial");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NewPassword");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MakeReplica");
		/// <summary>
		/// "Parameters" is a plural property name held without a dot. m950 holds the full name of
		/// the DbParameterCollection class as separate text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1741 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTableDef");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateQueryDef");
		/// <summary>
		/// ".CreateRelation" and ".CreateProperty" are dotted. m62 holds "CreateProperty" without
		/// the dot, so the two CreateProperty atoms differ by one leading character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateRelation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateProperty");
		/// <summary>
		/// "OpenRecordset" spells "Recordset" with a lower-case s, unlike "TempRecordSet" and
		/// "DAORecordSetHelper".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1711 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenRecordset");
		/// <summary>
		/// ExecuteNonQuery is the DbCommand method that runs a statement and returns the number of
		/// rows affected as an int.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m670 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		/// <summary>
		/// "DeEnlist" has a capital E after "De". A case-sensitive search for "Enlist" finds it,
		/// while a search for "enlist" does not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
		/// <summary>
		/// ".Version", ".Updatable" and ".Transactions" are the dotted twins of m1848, m1266 and
		/// z12297. Each is exactly one character longer than its partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Version");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Updatable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Transactions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryDefs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m626 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
		/// <summary>
		/// This is the full text of the StoredProcedure member of System.Data.CommandType. m610
		/// holds the bare "CommandType", which is this text's second dotted segment from the end.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m612 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
		/// <summary>
		/// "ResetCommandTimeOut" uses the capital-O spelling of m814 and m806. It ends in
		/// "CommandTimeOut", which differs in case from z11197's "CommandTimeout".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
		/// <summary>
		/// "GetCurrentTransaction" ends in z1603's "Transaction" and contains it once.
		/// "TransactionManager" starts with that same text instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurrentTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1603 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transaction");
		/// <summary>
		/// "DAO.Database" ends in "Database" like m2260, but m2260 starts "DAO.Connection.", so a
		/// StartsWith("DAO.Database") test matches only this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
		/// <summary>
		/// "TempCommand" shares the "Temp" prefix with z12187's "TempRecordSet". These two are the
		/// only atoms starting with "Temp".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		/// <summary>
		/// ".Connect" is dotted and is a prefix of z1787's ".Connection". It is not a prefix of the
		/// undotted "Connection" in m596 because of the leading '.'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
		/// <summary>
		/// "GetFactory" and "AdoFactoryManager" both contain "Factory". "Ado" uses mixed case here,
		/// while z12210 holds "ADODB" in capitals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAODatabaseHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		/// <summary>
		/// "RemoveAt" starts with z12539's "Remove". A StartsWith("Remove") test accepts both, and
		/// only equality tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m468 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		/// <summary>
		/// "FieldsMetadata" has an 's' after "Field", which m218's "FieldMetadata" lacks. The two
		/// differ by that single letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m448 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		/// <summary>
		/// "match-case!" is the only atom containing a hyphen or an exclamation mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// "FieldsMetadata.Add" equals m448 + "." + m406: "FieldsMetadata" + "." + "Add".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		/// <summary>
		/// "DAO.Field" and "DAO.Index" both start with m248's text followed by a dot. Removing the
		/// four-character prefix "DAO." leaves "Field" and "Index".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Field");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
		/// <summary>
		/// "AllowZeroLength" is among a run of field property names. "ValidationText" and
		/// "ValidationRule" share the prefix "Validation", while "ValidateOnSet" shares only
		/// "Validat". So a StartsWith("Validation") test matches two of them and
		/// StartsWith("Validat") matches all three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowZeroLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationRule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidateOnSet");
		/// <summary>
		/// "GetDBType" writes "DB" in capitals, unlike z11093's "DbType". An ordinal case-sensitive
		/// test for "DbType" does not match it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordSetHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO");
		/// <summary>
		/// "GetType" ends in z1237's "Type", as do "DataType", "DbType", "GetDBType" and
		/// "DefaultType". A suffix test on "Type" cannot single out any one of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
		/// <summary>
		/// Five atoms share the "FieldMetadata." prefix: DataType, Ordinal, DefaultValue, ReadOnly
		/// and ColumnName. Each equals m218's text + "." + a member name. For example,
		/// "FieldMetadata" (13 characters) + "." + "DataType" gives this 22-character string, and
		/// Substring(14) returns m238's "DataType".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m222 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableName");
		/// <summary>
		/// "Table" is a prefix of m222's "TableName", m840's "TableDefs" and m2524's
		/// "TableDefsHelper". A StartsWith("Table") test matches all four atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata");
		/// <summary>
		/// "Size" is the suffix of m164's "FieldSize". An EndsWith("Size") test matches both atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m206 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Required");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
		/// <summary>
		/// "FieldMetadata.Ordinal" ends in "Ordinal", while m182 holds "OrdinalPosition". The
		/// shorter word is a prefix of the longer one, not an exact match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.Ordinal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OrdinalPosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DefaultValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
		/// <summary>
		/// ".CollatingOrder" is the only dotted name among the field property atoms here. Its first
		/// character is '.', not a letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CollatingOrder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
		/// <summary>
		/// "GetChunk" and "AppendChunk" both end in "Chunk". "AppendChunk" also starts with m374's
		/// "Append".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m62 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// "_VbControlExtender_Intrinsic" is the only atom that starts with an underscore. It
		/// contains "Intrinsic" in mixed case, while z141 holds "ACTIVEXTOINTRINSIC" in capitals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// "FieldHelper" and m330's "FieldsHelper" differ by one 's'. So do the FieldMetadata and
		/// FieldsMetadata pairs above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// From here to the end of the class, each field is a Compound with no initializer. Because
		/// static reference fields default to null, each one holds null after type initialization
		/// and until some code stores an object in it. Reading a member through one before then
		/// throws NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2554;
		/// <summary>
		/// Compound comes from the compounds namespace, a sibling of the atoms namespace used
		/// above. Any object of type Compound or a type derived from it can be stored in these
		/// fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12549;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2544;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2540;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2534;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12527;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12525;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12481;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2476;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2456;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12451;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2446;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12441;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2436;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2428;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12423;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2418;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12413;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2408;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12403;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2398;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12393;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2388;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12383;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2378;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12373;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2368;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12363;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2358;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2352;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12345;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12343;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12341;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2302;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2298;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12293;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12289;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2284;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2280;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2276;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2272;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2268;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12263;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12261;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2250;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2234;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12231;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2228;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2224;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12213;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12211;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2206;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12193;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2188;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2166;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2162;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2136;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2130;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2128;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12123;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12121;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12119;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12029;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12027;
		/// <summary>
		/// These fields cost nothing at type initialization because no constructor runs for them.
		/// Touching any static field of xxxxx runs only the atom initializers above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11967;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11965;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11901;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11899;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1858;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1854;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11849;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1844;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11839;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11835;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1830;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11825;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1820;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11815;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1810;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11805;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1800;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11795;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1790;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11785;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11779;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11767;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1762;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11657;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1640;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1600;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11595;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11593;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11521;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1498;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11493;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1488;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11483;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1470;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1458;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1442;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1438;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1426;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1412;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11407;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1402;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11397;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1392;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11387;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1378;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11371;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1366;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1364;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11303;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11291;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11287;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11283;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11267;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1262;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1258;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11253;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11249;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1244;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11239;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11233;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1202;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1198;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1192;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1188;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11183;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1178;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1174;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11169;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11167;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11155;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1148;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1146;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11141;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11139;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11137;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11099;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1094;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11089;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1084;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1078;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11069;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1064;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1062;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1060;
		/// <summary>
		/// A Compound stored in one of these fields is shared by every reader of the type, not held
		/// per instance of xxxxx. Two reads of the same field return the same reference until the
		/// field is assigned again.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11021;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1961;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1955;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1953;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m912;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m900;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1895;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m890;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m884;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m882;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m880;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m836;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m826;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1821;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1807;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m798;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1793;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m788;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1783;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m778;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m774;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m754;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m742;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m712;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m694;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1671;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m646;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1635;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1627;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m624;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1613;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m604;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1597;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1589;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m552;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1549;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1541;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1539;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m474;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1449;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m446;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1433;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1429;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m398;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1395;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1333;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m276;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1271;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1261;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1249;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1223;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1207;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m202;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1197;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1183;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1165;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m160;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1155;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1139;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m68;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z163;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149;
		/// <summary>
		/// This is the last member. Besides the implicit parameterless constructor, the class has
		/// no constructors, methods or properties.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145;
	}
}
