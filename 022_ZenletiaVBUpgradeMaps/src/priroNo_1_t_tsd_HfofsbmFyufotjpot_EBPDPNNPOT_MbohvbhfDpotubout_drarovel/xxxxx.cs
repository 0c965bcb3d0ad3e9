/*
 * Holds one shared set of pre-built s-expression atoms. The StringAtom fields carry fixed text:
 * DAO language and data-type constant names, DAO, ADO and System.Data member and enum names,
 * helper class and method names, connection-string fragments and several all-upper-case tokens. A
 * few CharacterAtom fields hold single characters, and many Compound fields serve as slots. Every
 * field is public static and not readonly, so all readers share the same atom objects and any code
 * may replace one. The runtime builds the atoms through the static field initializers once, before
 * any of these fields is first read. No Compound field gets a value in this class, so each one
 * reads as null until code outside the class assigns it.
 */
using System;
using System.Data;
#pragma warning disable 1591 

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_MbohvbhfDpotubout_drarovel
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	
	/// <summary>
	/// Marking the class serializable adds no data to a serialized instance. The class declares no
	/// instance fields, and static fields, which hold every atom here, are never part of an
	/// object's serialized state.
	/// </summary>
	[System.Serializable()]
	public class
		xxxxx
	{
		
		/// <summary>
		/// Compound slots like this one start as null, and nothing in this class fills them.
		/// Reading a member through one before outside code assigns it throws a
		/// NullReferenceException, so a consumer has to test for null first.
		/// </summary>
		public static Compound z13089 = null;
		
		/// <summary>
		/// This atom and the others whose text begins with dbLang each carry one DAO language
		/// constant name. They are interleaved with Compound slots, and declaration order only sets
		/// the order in which their initializers run.
		/// </summary>
		public static StringAtom m3088 = new StringAtom("dbLangTurkish");
		
		public static Compound m3084 = null;
		
		public static Compound z13079 = null;
		
		public static StringAtom z13083 = new StringAtom("dbLangThai");
		
		public static Compound m3074 = null;
		
		public static Compound z13069 = null;
		
		public static StringAtom m3078 = new StringAtom("dbLangSwedFin");
		
		public static Compound m3064 = null;
		
		public static Compound z13059 = null;
		
		public static StringAtom z13073 = new StringAtom("dbLangSpanish");
		
		public static Compound m3054 = null;
		
		public static Compound z13049 = null;
		
		public static StringAtom m3068 = new StringAtom("dbLangSlovenian");
		
		public static Compound m3044 = null;
		
		public static Compound z13039 = null;
		
		public static StringAtom z13063 = new StringAtom("dbLangPolish");
		
		public static Compound m3034 = null;
		
		public static Compound z13029 = null;
		
		public static StringAtom m3058 = new StringAtom("dbLangNorwDan");
		
		public static Compound m3024 = null;
		
		public static Compound z13019 = null;
		
		public static StringAtom z13053 = new StringAtom("dbLangNordic");
		
		public static Compound m3014 = null;
		
		public static Compound z13009 = null;
		
		public static StringAtom m3048 = new StringAtom("dbLangKorean");
		
		public static Compound m3004 = null;
		
		public static Compound z12999 = null;
		
		public static StringAtom z13043 = new StringAtom("dbLangJapanese");
		
		public static Compound m2994 = null;
		
		public static Compound z12989 = null;
		
		public static StringAtom m3038 = new StringAtom("dbLangIcelandic");
		
		public static Compound m2982 = null;
		
		public static StringAtom z13033 = new StringAtom("dbLangHungarian");
		
		public static StringAtom m3028 = new StringAtom("dbLangHebrew");
		
		public static StringAtom z13023 = new StringAtom("dbLangGreek");
		
		public static StringAtom m3018 = new StringAtom("dbLangGeneral");
		
		public static StringAtom z13013 = new StringAtom("dbLangDutch");
		
		public static StringAtom m3008 = new StringAtom("dbLangCzech");
		
		public static StringAtom z13003 = new StringAtom("dbLangCyrillic");
		
		public static Compound m2942 = null;
		
		public static StringAtom m2998 = new StringAtom("dbLangChineseTraditional");
		
		public static StringAtom z12993 = new StringAtom("dbLangChineseSimplified");
		
		public static Compound m2898 = null;
		
		public static StringAtom m2988 = new StringAtom("dbLangArabic");
		
		public static Compound m2876 = null;
		
		public static Compound z12875 = null;
		
		public static Compound z12863 = null;
		
		/// <summary>
		/// The whole qualified enum name, dots included, is one string value here. It is not split
		/// into a separate atom for each segment.
		/// </summary>
		public static StringAtom z12981 = new StringAtom("DAO.LanguageConstants");
		
		public static Compound z12861 = null;
		
		public static StringAtom m2980 = new StringAtom("CLASSNOTSUPPORTED");
		
		public static Compound z12859 = null;
		
		public static Compound m2856 = null;
		
		public static Compound z12833 = null;
		
		public static Compound m2828 = null;
		
		public static StringAtom z12941 = new StringAtom("mapped");
		
		public static Compound z12823 = null;
		
		public static Compound m2818 = null;
		
		public static Compound z12813 = null;
		
		/// <summary>
		/// Holds the C# null literal as text. m2860 holds the Visual Basic keyword Nothing, so both
		/// spellings exist as separate atoms with different text.
		/// </summary>
		public static StringAtom m2862 = new StringAtom("null");
		
		public static Compound z12809 = null;
		
		public static Compound m2804 = null;
		
		public static Compound z12797 = null;
		
		public static StringAtom m2860 = new StringAtom("Nothing");
		
		public static Compound z12795 = null;
		
		/// <summary>
		/// Foreign, Clustered, IgnoreNulls, Primary and Unique are DAO Index property names. They
		/// are stored without a leading dot, unlike the recordset option names further down.
		/// </summary>
		public static StringAtom m2832 = new StringAtom("Foreign");
		
		public static Compound m2754 = null;
		
		public static StringAtom z12827 = new StringAtom("Clustered");
		
		public static Compound m2750 = null;
		
		public static StringAtom m2822 = new StringAtom("IgnoreNulls");
		
		public static Compound z12723 = null;
		
		public static StringAtom z12817 = new StringAtom("Primary");
		
		public static Compound m2718 = null;
		
		public static StringAtom m2808 = new StringAtom("Unique");
		
		public static Compound z12711 = null;
		
		/// <summary>
		/// IndexHelper, IndexesHelper, TableDefHelper, TableDefsHelper and the other names ending
		/// in Helper are bare class names with no namespace. DbConnectionHelper, by contrast,
		/// appears bare in m608 and as part of a full UpgradeHelpers.DB method path in m814 and
		/// m806.
		/// </summary>
		public static StringAtom m2794 = new StringAtom("IndexHelper");
		
		public static Compound z12709 = null;
		
		public static StringAtom m2708 = new StringAtom("IndexesHelper");
		
		public static StringAtom z12659 = new StringAtom("Indexes");
		
		public static StringAtom z12653 = new StringAtom("CreateIndex");
		
		public static Compound m2668 = null;
		
		public static StringAtom z12627 = new StringAtom("CreateField");
		
		public static Compound m2664 = null;
		
		public static StringAtom m2594 = new StringAtom("TableDefHelper");
		
		public static Compound m2660 = null;
		
		public static StringAtom z12539 = new StringAtom("Remove");
		
		public static Compound m2654 = null;
		
		public static StringAtom m2524 = new StringAtom("TableDefsHelper");
		
		public static Compound z12631 = null;
		
		public static Compound m2628 = null;
		
		/// <summary>
		/// The System.Data.DbType member names are stored fully qualified, so each is the exact
		/// text of a C# member access. m2340 holds the enum name alone, which is the prefix of each
		/// of them. For example, System.Data.DbType plus .Int32 gives the text of m2450.
		/// </summary>
		public static StringAtom m2480 = new StringAtom("System.Data.DbType.DateTime");
		
		public static Compound m2604 = null;
		
		public static StringAtom z12475 = new StringAtom("System.Data.DbType.Time");
		
		public static Compound z12597 = null;
		
		public static StringAtom z12455 = new StringAtom("System.Data.DbType.Int64");
		
		public static Compound z12595 = null;
		
		public static StringAtom m2450 = new StringAtom("System.Data.DbType.Int32");
		
		public static Compound m2554 = null;
		
		public static StringAtom z12445 = new StringAtom("System.Data.DbType.Guid");
		
		public static Compound z12549 = null;
		
		public static StringAtom m2440 = new StringAtom("System.Data.DbType.Single");
		
		public static Compound m2544 = null;
		
		public static StringAtom z12435 = new StringAtom("System.Data.DbType.Double");
		
		public static Compound m2540 = null;
		
		public static StringAtom z12427 = new StringAtom("System.Data.DbType.Date");
		
		public static Compound m2534 = null;
		
		public static StringAtom m2422 = new StringAtom("System.Data.DbType.Currency");
		
		public static Compound z12527 = null;
		
		/// <summary>
		/// Names beginning with dbComplex, like dbAttachment below, are DAO data-type constant
		/// names. Unlike the System.Data.DbType names interleaved with them, they carry no
		/// namespace or enum prefix.
		/// </summary>
		public static StringAtom z12417 = new StringAtom("dbComplexText");
		
		public static Compound z12525 = null;
		
		public static StringAtom m2412 = new StringAtom("dbComplexSingle");
		
		public static Compound z12481 = null;
		
		public static StringAtom z12407 = new StringAtom("dbComplexLong");
		
		public static Compound m2476 = null;
		
		public static StringAtom m2402 = new StringAtom("dbComplexInteger");
		
		public static Compound m2456 = null;
		
		public static StringAtom z12397 = new StringAtom("dbComplexGUID");
		
		public static Compound z12451 = null;
		
		public static StringAtom m2392 = new StringAtom("dbComplexDouble");
		
		public static Compound m2446 = null;
		
		public static StringAtom z12387 = new StringAtom("dbComplexDecimal");
		
		public static Compound z12441 = null;
		
		public static StringAtom m2382 = new StringAtom("dbComplexByte");
		
		public static Compound m2436 = null;
		
		public static StringAtom z12377 = new StringAtom("System.Data.DbType.String");
		
		public static Compound m2428 = null;
		
		public static StringAtom m2372 = new StringAtom("System.Data.DbType.Byte");
		
		public static Compound z12423 = null;
		
		public static StringAtom z12367 = new StringAtom("System.Data.DbType.Boolean");
		
		public static Compound m2418 = null;
		
		public static StringAtom m2362 = new StringAtom("System.Data.DbType.Binary");
		
		public static Compound z12413 = null;
		
		public static StringAtom z12357 = new StringAtom("System.Data.DbType.Decimal");
		
		public static Compound m2408 = null;
		
		public static StringAtom z12351 = new StringAtom("dbAttachment");
		
		public static Compound z12403 = null;
		
		public static StringAtom m2340 = new StringAtom("System.Data.DbType");
		
		public static Compound m2398 = null;
		
		/// <summary>
		/// Transactions and Recordsets are bare member names. The same words also appear with a
		/// leading dot in m640 and z1825, so each name exists as two atoms with different text.
		/// </summary>
		public static StringAtom z12297 = new StringAtom("Transactions");
		
		public static Compound z12393 = null;
		
		public static StringAtom m2288 = new StringAtom("Recordsets");
		
		public static Compound m2388 = null;
		
		public static StringAtom m2262 = new StringAtom("Database");
		
		public static Compound z12383 = null;
		
		/// <summary>
		/// Holds a three-part dotted path as a single value. DAO.Database in z1599 is a separate,
		/// shorter text.
		/// </summary>
		public static StringAtom m2260 = new StringAtom("DAO.Connection.Database");
		
		public static Compound m2378 = null;
		
		public static StringAtom m2212 = new StringAtom("CommandTypeEnum");
		
		public static Compound z12373 = null;
		
		public static StringAtom m2210 = new StringAtom("ADODB");
		
		public static Compound m2368 = null;
		
		public static StringAtom z12187 = new StringAtom("TempRecordSet");
		
		public static Compound z12363 = null;
		
		/// <summary>
		/// System.Data.Common.DbConnection is the full type name. z1623, z11059 and m950 hold the
		/// full names of DbCommand, DbParameter and DbParameterCollection in the same
		/// namespace-qualified form.
		/// </summary>
		public static StringAtom m2118 = new StringAtom("System.Data.Common.DbConnection");
		
		public static Compound m2358 = null;
		
		/// <summary>
		/// Each DAO recordset option name from here on keeps its leading dot as part of the text.
		/// For example, .dbReadOnly is eleven characters long, one more than dbReadOnly, so it
		/// differs from any atom holding the bare name.
		/// </summary>
		public static StringAtom m2080 = new StringAtom(".dbSQLPassThrough");
		
		public static StringAtom m2076 = new StringAtom(".dbSeeChanges");
		
		public static StringAtom m2072 = new StringAtom(".dbRunAsync");
		
		public static StringAtom m2068 = new StringAtom(".dbReadOnly");
		
		public static StringAtom m2064 = new StringAtom(".dbInconsistent");
		
		public static StringAtom m2060 = new StringAtom(".dbForwardOnly");
		
		public static StringAtom m2056 = new StringAtom(".dbFailOnError");
		
		public static StringAtom m2052 = new StringAtom(".dbExecDirect");
		
		public static Compound m2352 = null;
		
		public static StringAtom m2048 = new StringAtom(".dbDenyWrite");
		
		public static Compound z12345 = null;
		
		public static StringAtom m2044 = new StringAtom(".dbDenyRead");
		
		public static Compound z12343 = null;
		
		public static StringAtom m2040 = new StringAtom(".dbConsistent");
		
		public static Compound z12341 = null;
		
		public static StringAtom m2036 = new StringAtom(".dbAppendOnly");
		
		public static Compound m2302 = null;
		
		/// <summary>
		/// The enum name follows the dotted members that belong to it. The lock types m1986 to
		/// m1974 are likewise followed by DAOLockTypeEnum, and the open types m1924 to m1908 by
		/// DAORecordsetTypeEnum.
		/// </summary>
		public static StringAtom m2026 = new StringAtom("DAORecordsetOptionEnum");
		
		public static Compound m2298 = null;
		
		public static StringAtom m1986 = new StringAtom(".dbPessimistic");
		
		public static Compound z12293 = null;
		
		public static StringAtom m1982 = new StringAtom(".dbOptimisticValue");
		
		public static Compound z12289 = null;
		
		public static StringAtom m1978 = new StringAtom(".dbOptimisticBatch");
		
		public static Compound m2284 = null;
		
		public static StringAtom m1974 = new StringAtom(".dbOptimistic");
		
		public static Compound m2280 = null;
		
		public static StringAtom m1964 = new StringAtom("DAOLockTypeEnum");
		
		public static Compound m2276 = null;
		
		public static StringAtom m1924 = new StringAtom(".dbOpenForwardOnly");
		
		public static Compound m2272 = null;
		
		public static StringAtom m1920 = new StringAtom(".dbOpenSnapshot");
		
		public static Compound m2268 = null;
		
		public static StringAtom m1916 = new StringAtom(".dbOpenDynaset");
		
		public static Compound z12263 = null;
		
		public static StringAtom m1912 = new StringAtom(".dbOpenDynamic");
		
		public static Compound z12261 = null;
		
		public static StringAtom m1908 = new StringAtom(".dbOpenTable");
		
		public static Compound m2250 = null;
		
		public static StringAtom m1898 = new StringAtom("DAORecordsetTypeEnum");
		
		/// <summary>
		/// SystemDB, Version, Workspaces, IniPath, Errors, the Default names and the method names
		/// through CompactDatabase are bare member names. Version also exists with a leading dot in
		/// m650.
		/// </summary>
		public static StringAtom z11853 = new StringAtom("SystemDB");
		
		public static Compound m2234 = null;
		
		public static StringAtom m1848 = new StringAtom("Version");
		
		public static StringAtom z11843 = new StringAtom("Workspaces");
		
		public static Compound z12231 = null;
		
		public static StringAtom m1834 = new StringAtom("IniPath");
		
		public static Compound m2228 = null;
		
		public static StringAtom z11829 = new StringAtom("Errors");
		
		public static Compound m2224 = null;
		
		public static StringAtom m1824 = new StringAtom("DefaultUser");
		
		public static Compound z12213 = null;
		
		public static StringAtom z11819 = new StringAtom("DefaultType");
		
		public static Compound z12211 = null;
		
		public static StringAtom m1814 = new StringAtom("DefaultPassword");
		
		public static Compound m2206 = null;
		
		public static StringAtom z11809 = new StringAtom("OpenConnection");
		
		public static Compound z12193 = null;
		
		public static StringAtom m1804 = new StringAtom("SetOption");
		
		public static Compound m2188 = null;
		
		public static StringAtom z11799 = new StringAtom("RegisterDatabase");
		
		public static Compound m2166 = null;
		
		public static StringAtom m1794 = new StringAtom("Idle");
		
		public static Compound m2162 = null;
		
		public static StringAtom z11789 = new StringAtom("CompactDatabase");
		
		public static Compound m2136 = null;
		
		public static Compound m2130 = null;
		
		public static Compound m2128 = null;
		
		public static Compound z12123 = null;
		
		/// <summary>
		/// The leading semicolon on this fragment and on z11763 separates each key=value pair from
		/// the text before it. Joining z11757, z11763, a path such as x.mdb and this atom in that
		/// order gives the provider text, then ;Data Source=x.mdb, then ;Jet OLEDB:Database
		/// Password=, with the password still to follow. z11761 carries the String.Concat method
		/// name as text.
		/// </summary>
		public static StringAtom z11765 = new StringAtom(";Jet OLEDB:Database Password=");
		
		public static Compound z12121 = null;
		
		public static StringAtom z11763 = new StringAtom(";Data Source=");
		
		public static Compound z12119 = null;
		
		public static StringAtom z11761 = new StringAtom("String.Concat");
		
		public static Compound z12029 = null;
		
		public static StringAtom z11757 = new StringAtom("Provider=Microsoft.Jet.OLEDB.4.0");
		
		public static Compound z12027 = null;
		
		public static StringAtom z11753 = new StringAtom("MS Access");
		
		public static Compound z11967 = null;
		
		/// <summary>
		/// These four atoms are CharacterAtom values, each holding one char, whereas m1744 below
		/// holds a semicolon as a one-character StringAtom. Because the two are different types, a
		/// type test on an atom tells them apart even when the character is the same.
		/// </summary>
		public static CharacterAtom m1750 = new CharacterAtom('p');
		
		public static Compound z11965 = null;
		
		public static CharacterAtom z11749 = new CharacterAtom('w');
		
		public static Compound z11901 = null;
		
		public static CharacterAtom m1748 = new CharacterAtom('d');
		
		public static Compound z11899 = null;
		
		public static CharacterAtom z11747 = new CharacterAtom('=');
		
		public static Compound m1858 = null;
		
		public static StringAtom m1744 = new StringAtom(";");
		
		public static Compound m1854 = null;
		
		public static Compound z11849 = null;
		
		public static StringAtom m1682 = new StringAtom("CreateWorkspace");
		
		public static Compound m1844 = null;
		
		public static Compound z11839 = null;
		
		/// <summary>
		/// DEFINSTMAPPING is written entirely in upper case, as are CLASSNOTSUPPORTED,
		/// SPECIALCONSTRUCTOR, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC. That sets them apart
		/// from the mixed-case member and type names around them.
		/// </summary>
		public static StringAtom z11601 = new StringAtom("DEFINSTMAPPING");
		
		public static Compound z11835 = null;
		
		public static Compound m1830 = null;
		
		public static StringAtom m1598 = new StringAtom("Instance");
		
		public static Compound z11825 = null;
		
		public static Compound m1820 = null;
		
		/// <summary>
		/// DBEngineHelper and Instance sit next to each other, like the other helper class names
		/// that stand bare, without a namespace.
		/// </summary>
		public static StringAtom m1592 = new StringAtom("DBEngineHelper");
		
		public static Compound z11815 = null;
		
		public static Compound m1810 = null;
		
		public static StringAtom z11551 = new StringAtom("Rollback");
		
		public static Compound z11805 = null;
		
		public static Compound m1800 = null;
		
		public static StringAtom m1520 = new StringAtom("OpenDatabase");
		
		public static Compound z11795 = null;
		
		public static Compound m1790 = null;
		
		public static StringAtom z11497 = new StringAtom("CreateUser");
		
		public static Compound z11785 = null;
		
		public static StringAtom m1492 = new StringAtom("CreateGroup");
		
		public static Compound z11779 = null;
		
		public static StringAtom z11487 = new StringAtom("CreateDatabase");
		
		public static Compound z11767 = null;
		
		public static StringAtom m1482 = new StringAtom("CommitTransaction");
		
		public static Compound m1762 = null;
		
		/// <summary>
		/// BeginTransaction, CommitTransaction and Rollback are method names.
		/// GetCurrentTransaction, TransactionManager and DeEnlist appear elsewhere, also as bare
		/// text.
		/// </summary>
		public static StringAtom z11457 = new StringAtom("BeginTransaction");
		
		public static Compound z11657 = null;
		
		/// <summary>
		/// LoginTimeout, IsolateODBCTrans, UserName, Users, Groups, DefaultCursorDriver and
		/// Connections are workspace member names, and WorkspaceHelper is the matching helper class
		/// name.
		/// </summary>
		public static StringAtom z11411 = new StringAtom("LoginTimeout");
		
		public static Compound m1640 = null;
		
		public static StringAtom m1406 = new StringAtom("IsolateODBCTrans");
		
		public static Compound m1600 = null;
		
		public static StringAtom z11401 = new StringAtom("UserName");
		
		public static Compound z11595 = null;
		
		public static StringAtom m1396 = new StringAtom("Users");
		
		public static Compound z11593 = null;
		
		public static StringAtom z11391 = new StringAtom("Groups");
		
		public static Compound m1552 = null;
		
		public static StringAtom m1386 = new StringAtom("DefaultCursorDriver");
		
		public static Compound z11521 = null;
		
		public static StringAtom z11377 = new StringAtom("Connections");
		
		public static Compound m1498 = null;
		
		public static StringAtom z11363 = new StringAtom("WorkspaceHelper");
		
		public static Compound z11493 = null;
		
		public static StringAtom z11323 = new StringAtom("Open");
		
		public static Compound m1488 = null;
		
		public static StringAtom m1282 = new StringAtom("Cancel");
		
		public static Compound z11483 = null;
		
		/// <summary>
		/// Updatable and RecordsAffected here have no leading dot. The dotted forms live in z1645
		/// and m820, so the bare and dotted spellings must not be swapped.
		/// </summary>
		public static StringAtom m1266 = new StringAtom("Updatable");
		
		public static Compound m1470 = null;
		
		public static StringAtom z11257 = new StringAtom("StillExecuting");
		
		public static Compound m1458 = null;
		
		public static StringAtom m1248 = new StringAtom("ReturnsRecords");
		
		public static Compound m1442 = null;
		
		public static StringAtom z11243 = new StringAtom("RecordsAffected");
		
		public static Compound m1438 = null;
		
		/// <summary>
		/// dbQPrepare is a DAO constant name and z11215 the bare word Prepare. They are two atoms,
		/// and one does not contain the other's exact text.
		/// </summary>
		public static StringAtom z11229 = new StringAtom("dbQPrepare");
		
		public static Compound m1426 = null;
		
		public static StringAtom z11215 = new StringAtom("Prepare");
		
		public static Compound m1412 = null;
		
		/// <summary>
		/// CommandTimeout is spelled with a lower-case o. The UpgradeHelpers method names in m814,
		/// m806 and z1609 use TimeOut with a capital O, so the property atom and the method atoms
		/// never hold equal text.
		/// </summary>
		public static StringAtom z11197 = new StringAtom("CommandTimeout");
		
		public static Compound z11407 = null;
		
		public static StringAtom z11187 = new StringAtom("MaxRecords");
		
		public static Compound m1402 = null;
		
		public static StringAtom m1182 = new StringAtom("LastUpdated");
		
		public static Compound z11397 = null;
		
		public static StringAtom z11173 = new StringAtom("DateCreated");
		
		public static Compound m1392 = null;
		
		public static StringAtom m1168 = new StringAtom("ConnectionString");
		
		public static Compound z11387 = null;
		
		public static StringAtom m1154 = new StringAtom("CacheSize");
		
		public static Compound m1378 = null;
		
		/// <summary>
		/// Value, DbType, ParameterName and Direction match DbParameter property names, and
		/// CreateParameter the DbCommand method that creates one. z11093 holds DbType as a bare
		/// word, distinct from the qualified enum prefix in m2340.
		/// </summary>
		public static StringAtom m1098 = new StringAtom("Value");
		
		public static Compound z11371 = null;
		
		public static StringAtom z11093 = new StringAtom("DbType");
		
		public static Compound m1366 = null;
		
		public static StringAtom m1088 = new StringAtom("ParameterName");
		
		public static Compound m1364 = null;
		
		public static StringAtom z11083 = new StringAtom("Direction");
		
		public static Compound z11303 = null;
		
		public static StringAtom z11071 = new StringAtom("CreateParameter");
		
		public static Compound z11291 = null;
		
		public static StringAtom z11059 = new StringAtom("System.Data.Common.DbParameter");
		
		public static Compound z11287 = null;
		
		/// <summary>
		/// This is the only name here in lower camel case, so its text differs from the Pascal-case
		/// names around it.
		/// </summary>
		public static StringAtom m1016 = new StringAtom("commandParameterBinding");
		
		public static Compound z11283 = null;
		
		public static StringAtom m950 = new StringAtom("System.Data.Common.DbParameterCollection");
		
		public static Compound z11267 = null;
		
		public static StringAtom z1911 = new StringAtom("adParamUnknown");
		
		public static Compound m1262 = null;
		
		/// <summary>
		/// System.Data.ParameterDirection defines Input, Output, InputOutput and ReturnValue, and
		/// each appears here fully qualified, followed by the enum name itself in z1879. The ADO
		/// name adParamUnknown in z1911 has no counterpart among those four members.
		/// </summary>
		public static StringAtom m904 = new StringAtom("System.Data.ParameterDirection.ReturnValue");
		
		public static Compound m1258 = null;
		
		public static StringAtom z1899 = new StringAtom("System.Data.ParameterDirection.Output");
		
		public static Compound z11253 = null;
		
		public static StringAtom m894 = new StringAtom("System.Data.ParameterDirection.InputOutput");
		
		public static Compound z11249 = null;
		
		public static StringAtom z1889 = new StringAtom("System.Data.ParameterDirection.Input");
		
		public static Compound m1244 = null;
		
		public static StringAtom z1879 = new StringAtom("System.Data.ParameterDirection");
		
		public static Compound z11239 = null;
		
		public static StringAtom m840 = new StringAtom("TableDefs");
		
		public static Compound z11233 = null;
		
		/// <summary>
		/// From .ReplicaID through .Version, the DAO Database member names carry a leading dot,
		/// like the recordset options. Method names such as .MakeReplica, .NewPassword,
		/// .PopulatePartial and .Synchronize follow the same rule.
		/// </summary>
		public static StringAtom z1835 = new StringAtom(".ReplicaID");
		
		public static Compound m1202 = null;
		
		public static StringAtom m830 = new StringAtom(".Relations");
		
		public static Compound m1198 = null;
		
		public static StringAtom z1825 = new StringAtom(".Recordsets");
		
		public static Compound m1192 = null;
		
		public static StringAtom m820 = new StringAtom(".RecordsAffected");
		
		public static Compound m1188 = null;
		
		/// <summary>
		/// Holds a full namespace, class and method path in one atom. The class part alone is m608,
		/// so m608 plus .SetCommandTimeOut, with the UpgradeHelpers.DB. prefix added, reproduces
		/// this text.
		/// </summary>
		public static StringAtom m814 = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		
		public static Compound z11183 = null;
		
		public static StringAtom m806 = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		
		public static Compound m1178 = null;
		
		public static StringAtom z1797 = new StringAtom(".Properties");
		
		public static Compound m1174 = null;
		
		public static StringAtom m792 = new StringAtom(".DesignMasterID");
		
		public static Compound z11169 = null;
		
		public static StringAtom z1787 = new StringAtom(".Connection");
		
		public static Compound z11167 = null;
		
		public static StringAtom m782 = new StringAtom(".Containers");
		
		public static Compound z11155 = null;
		
		public static StringAtom z1773 = new StringAtom(".Synchronize");
		
		public static Compound m1148 = null;
		
		public static StringAtom m768 = new StringAtom(".PopulatePartial");
		
		public static Compound m1146 = null;
		
		public static StringAtom z1763 = new StringAtom(".NewPassword");
		
		public static Compound z11141 = null;
		
		public static StringAtom m758 = new StringAtom(".MakeReplica");
		
		public static Compound z11139 = null;
		
		public static StringAtom z1753 = new StringAtom("Parameters");
		
		public static Compound z11137 = null;
		
		public static StringAtom z1741 = new StringAtom("CreateTableDef");
		
		public static Compound z11099 = null;
		
		public static StringAtom z1727 = new StringAtom("CreateQueryDef");
		
		public static Compound m1094 = null;
		
		public static StringAtom z1721 = new StringAtom(".CreateRelation");
		
		public static Compound z11089 = null;
		
		/// <summary>
		/// .CreateProperty keeps its dot here, while m62 holds CreateProperty without one, so the
		/// two texts differ by exactly one leading character.
		/// </summary>
		public static StringAtom m716 = new StringAtom(".CreateProperty");
		
		public static Compound m1084 = null;
		
		public static StringAtom z1711 = new StringAtom("OpenRecordset");
		
		public static Compound m1078 = null;
		
		public static StringAtom z1693 = new StringAtom("ExecuteNonQuery");
		
		public static Compound m1072 = null;
		
		public static StringAtom m670 = new StringAtom("Close");
		
		public static Compound z11069 = null;
		
		public static StringAtom z1669 = new StringAtom("DeEnlist");
		
		public static Compound m1064 = null;
		
		public static StringAtom m650 = new StringAtom(".Version");
		
		public static Compound m1062 = null;
		
		public static StringAtom z1645 = new StringAtom(".Updatable");
		
		public static Compound m1060 = null;
		
		public static StringAtom m640 = new StringAtom(".Transactions");
		
		public static Compound z11021 = null;
		
		public static StringAtom m632 = new StringAtom("QueryDefs");
		
		public static Compound m984 = null;
		
		public static StringAtom m626 = new StringAtom("CreateCommand");
		
		public static Compound z1961 = null;
		
		public static StringAtom z1623 = new StringAtom("System.Data.Common.DbCommand");
		
		public static Compound z1955 = null;
		
		public static StringAtom z1617 = new StringAtom("CommandText");
		
		public static Compound z1953 = null;
		
		/// <summary>
		/// The enum member is fully qualified, while m610 holds CommandType alone. That single word
		/// is both the enum type name and the DbCommand property name.
		/// </summary>
		public static StringAtom m612 = new StringAtom("System.Data.CommandType.StoredProcedure");
		
		public static Compound z1951 = null;
		
		public static StringAtom m610 = new StringAtom("CommandType");
		
		public static Compound m912 = null;
		
		public static StringAtom z1609 = new StringAtom("ResetCommandTimeOut");
		
		public static Compound z1905 = null;
		
		public static StringAtom m608 = new StringAtom("DbConnectionHelper");
		
		public static Compound m900 = null;
		
		public static StringAtom m606 = new StringAtom("GetCurrentTransaction");
		
		public static Compound z1895 = null;
		
		public static StringAtom z1605 = new StringAtom("TransactionManager");
		
		public static Compound m890 = null;
		
		public static StringAtom z1603 = new StringAtom("Transaction");
		
		public static Compound m884 = null;
		
		public static StringAtom z1599 = new StringAtom("DAO.Database");
		
		public static Compound m882 = null;
		
		public static StringAtom m596 = new StringAtom("Connection");
		
		public static Compound m880 = null;
		
		/// <summary>
		/// TempCommand here and TempRecordSet in z12187 are plain names with no dot or namespace.
		/// </summary>
		public static StringAtom m588 = new StringAtom("TempCommand");
		
		public static Compound z1841 = null;
		
		public static StringAtom z1563 = new StringAtom("Name");
		
		public static Compound m836 = null;
		
		public static StringAtom m558 = new StringAtom(".Connect");
		
		public static Compound z1831 = null;
		
		public static StringAtom z1551 = new StringAtom("CreateConnection");
		
		public static Compound m826 = null;
		
		/// <summary>
		/// GetFactory, AdoFactoryManager and CreateConnection are bare names. The type names that
		/// go with them are not joined to them in any atom.
		/// </summary>
		public static StringAtom m548 = new StringAtom("GetFactory");
		
		public static Compound z1821 = null;
		
		public static StringAtom z1547 = new StringAtom("AdoFactoryManager");
		
		public static Compound z1815 = null;
		
		public static StringAtom z1543 = new StringAtom("SPECIALCONSTRUCTOR");
		
		public static Compound z1807 = null;
		
		public static StringAtom m538 = new StringAtom("DAODatabaseHelper");
		
		public static Compound m798 = null;
		
		public static StringAtom z1497 = new StringAtom("Refresh");
		
		public static Compound z1793 = null;
		
		public static StringAtom z1473 = new StringAtom("RemoveAt");
		
		public static Compound m788 = null;
		
		public static StringAtom m468 = new StringAtom("Delete");
		
		public static Compound z1783 = null;
		
		public static StringAtom m448 = new StringAtom("FieldsMetadata");
		
		public static Compound m778 = null;
		
		public static StringAtom z1445 = new StringAtom("Count");
		
		public static Compound m774 = null;
		
		/// <summary>
		/// The text contains a hyphen and an exclamation mark, which a C# identifier cannot
		/// contain, so unlike most atoms here it cannot be the name of a .NET member.
		/// </summary>
		public static StringAtom m434 = new StringAtom("match-case!");
		
		public static Compound z1769 = null;
		
		/// <summary>
		/// This atom holds the collection name from m448 and the method name from m406 joined by a
		/// dot. FieldsMetadata plus .Add gives exactly this text.
		/// </summary>
		public static StringAtom m432 = new StringAtom("FieldsMetadata.Add");
		
		public static Compound m764 = null;
		
		public static StringAtom m406 = new StringAtom("Add");
		
		public static Compound z1759 = null;
		
		public static StringAtom m396 = new StringAtom("DAO.Field");
		
		public static Compound m754 = null;
		
		public static StringAtom m374 = new StringAtom("Append");
		
		public static Compound m742 = null;
		
		/// <summary>
		/// DAO.Index and DAO.Field in m396 both carry the DAO prefix with a dot. Fields, Append,
		/// Add and FieldsHelper nearby are bare names.
		/// </summary>
		public static StringAtom m356 = new StringAtom("DAO.Index");
		
		public static Compound m722 = null;
		
		public static StringAtom m344 = new StringAtom("Fields");
		
		public static Compound z1717 = null;
		
		public static StringAtom m330 = new StringAtom("FieldsHelper");
		
		public static Compound m712 = null;
		
		/// <summary>
		/// AllowZeroLength, VisibleValue, ValidationText, ValidationRule and ValidateOnSet are
		/// field property names, each stored bare with no leading dot.
		/// </summary>
		public static StringAtom m280 = new StringAtom("AllowZeroLength");
		
		public static Compound m694 = null;
		
		public static StringAtom z1275 = new StringAtom("VisibleValue");
		
		public static Compound z1671 = null;
		
		public static StringAtom m270 = new StringAtom("ValidationText");
		
		public static Compound z1651 = null;
		
		public static StringAtom z1265 = new StringAtom("ValidationRule");
		
		public static Compound m646 = null;
		
		public static StringAtom m260 = new StringAtom("ValidateOnSet");
		
		public static Compound z1641 = null;
		
		public static StringAtom m256 = new StringAtom("GetDBType");
		
		public static Compound m636 = null;
		
		/// <summary>
		/// DAORecordSetHelper spells Set with a capital S, whereas the DAO enum names above use
		/// Recordset. These texts therefore differ in case inside the word.
		/// </summary>
		public static StringAtom z1255 = new StringAtom("DAORecordSetHelper");
		
		public static Compound z1635 = null;
		
		public static StringAtom m250 = new StringAtom("DataTypeEnum");
		
		public static Compound z1627 = null;
		
		public static StringAtom m248 = new StringAtom("DAO");
		
		public static Compound m624 = null;
		
		public static StringAtom m244 = new StringAtom("GetType");
		
		public static Compound m618 = null;
		
		public static StringAtom z1243 = new StringAtom("DBUtils");
		
		public static Compound z1613 = null;
		
		/// <summary>
		/// The atoms that start with FieldMetadata and a dot all share m218 as their prefix. For
		/// example, m218 plus .DataType equals this text.
		/// </summary>
		public static StringAtom m240 = new StringAtom("FieldMetadata.DataType");
		
		public static Compound z1611 = null;
		
		public static StringAtom m238 = new StringAtom("DataType");
		
		public static Compound m604 = null;
		
		public static StringAtom z1237 = new StringAtom("Type");
		
		public static Compound z1597 = null;
		
		public static StringAtom m222 = new StringAtom("TableName");
		
		public static Compound z1589 = null;
		
		public static StringAtom m220 = new StringAtom("Table");
		
		public static Compound m564 = null;
		
		public static StringAtom m218 = new StringAtom("FieldMetadata");
		
		public static Compound z1559 = null;
		
		public static StringAtom m206 = new StringAtom("Size");
		
		public static Compound m552 = null;
		
		public static StringAtom z1201 = new StringAtom("Required");
		
		public static Compound z1549 = null;
		
		public static StringAtom m196 = new StringAtom("Properties");
		
		public static Compound z1541 = null;
		
		public static StringAtom z1191 = new StringAtom("OriginalValue");
		
		public static Compound z1539 = null;
		
		public static StringAtom m186 = new StringAtom("FieldMetadata.Ordinal");
		
		public static Compound m498 = null;
		
		public static StringAtom m182 = new StringAtom("OrdinalPosition");
		
		public static Compound m474 = null;
		
		public static StringAtom m164 = new StringAtom("FieldSize");
		
		public static Compound z1469 = null;
		
		public static StringAtom z1159 = new StringAtom("FieldMetadata.DefaultValue");
		
		public static Compound z1449 = null;
		
		public static StringAtom m154 = new StringAtom("FieldMetadata.ReadOnly");
		
		public static Compound m446 = null;
		
		public static StringAtom m144 = new StringAtom("FieldMetadata.ColumnName");
		
		public static Compound z1433 = null;
		
		/// <summary>
		/// .CollatingOrder keeps its leading dot, but Attributes in z1125 does not, even though
		/// both are member names.
		/// </summary>
		public static StringAtom m138 = new StringAtom(".CollatingOrder");
		
		public static Compound z1429 = null;
		
		public static StringAtom z1125 = new StringAtom("Attributes");
		
		public static Compound z1407 = null;
		
		/// <summary>
		/// GetChunk and AppendChunk in z157 are method names stored bare.
		/// </summary>
		public static StringAtom z167 = new StringAtom("GetChunk");
		
		public static Compound m398 = null;
		
		public static StringAtom m62 = new StringAtom("CreateProperty");
		
		public static Compound z1395 = null;
		
		public static StringAtom z157 = new StringAtom("AppendChunk");
		
		public static Compound z1333 = null;
		
		public static StringAtom m50 = new StringAtom("TYPEMAPS");
		
		public static Compound z1331 = null;
		
		/// <summary>
		/// The leading underscore is part of the stored text, so this atom never equals a name
		/// without it.
		/// </summary>
		public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");
		
		public static Compound z1281 = null;
		
		public static StringAtom m46 = new StringAtom("INHERITANCE");
		
		public static Compound m276 = null;
		
		public static StringAtom m44 = new StringAtom("FieldHelper");
		
		public static Compound z1271 = null;
		
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		
		public static Compound m266 = null;
		
		public static StringAtom m6 = new StringAtom("");
		
		/// <summary>
		/// From here to the end of the class every field is a Compound slot set to null, with no
		/// atom built for it. Each one stays null until code outside this class assigns it.
		/// </summary>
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
        /// z145 is the last Compound slot and is null, like the rest of this block.
        /// </summary>
        public static Compound z145 = null;
    }
}
#pragma warning restore 1591
