/*
 * Holds a shared table of static values: 254 Compound fields that start as null, then a long run
 * of StringAtom and IntegerAtom fields built from fixed text and numbers. The class has no methods
 * or instance fields, so it does nothing by itself; other code reads and assigns these fields
 * directly. The atom texts include ADO and ADOR member and constant names, fully qualified .NET
 * type and enum member names from System.Data, System.Data.SqlClient and System.IO, bare member
 * names, and a few label words. Every field is public and static, so all users in a process share
 * one copy, and an assignment made anywhere is seen by every later reader.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_BEPSSfdpsetfu_drarovel { 
 using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
 using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
/// <summary>
/// The attribute marks instances as serializable, but the class declares only static fields, and
/// static fields are not part of an instance's serialized state, so a serialized instance carries
/// none of the table's values.
/// </summary>
[System.Serializable()]
 public class AdoMappingTable { 
 /// <summary>
 /// The Compound slots run from here down to CompoundSlot143; every one starts as null and nothing
 /// in this class assigns them, so any reader must expect null until some other code has stored a
 /// Compound here.
 /// </summary>
 public static Compound CompoundSlot2376 = null;
 /// <summary>
 /// The numeric suffixes follow no sorted order (12371 sits between 2376 and 2366) and nothing in
 /// this class looks a slot up by its number, so the suffix is only part of the field name and
 /// carries no ordering rule.
 /// </summary>
 public static Compound CompoundSlot12371 = null;
 public static Compound CompoundSlot2366 = null;
 public static Compound CompoundSlot2358 = null;
 public static Compound CompoundSlot2352 = null;
 public static Compound CompoundSlot2350 = null;
 public static Compound CompoundSlot2348 = null;
 public static Compound CompoundSlot2346 = null;
 public static Compound CompoundSlot2344 = null;
 public static Compound CompoundSlot2342 = null;
 public static Compound CompoundSlot12341 = null;
 public static Compound CompoundSlot2340 = null;
 public static Compound CompoundSlot12339 = null;
 public static Compound CompoundSlot2338 = null;
 public static Compound CompoundSlot12317 = null;
 public static Compound CompoundSlot2316 = null;
 public static Compound CompoundSlot2300 = null;
 public static Compound CompoundSlot12295 = null;
 public static Compound CompoundSlot2286 = null;
 public static Compound CompoundSlot2282 = null;
 public static Compound CompoundSlot12277 = null;
 public static Compound CompoundSlot2272 = null;
 public static Compound CompoundSlot12267 = null;
 public static Compound CompoundSlot12263 = null;
 public static Compound CompoundSlot12259 = null;
 public static Compound CompoundSlot2254 = null;
 public static Compound CompoundSlot12249 = null;
 public static Compound CompoundSlot2244 = null;
 public static Compound CompoundSlot12239 = null;
 public static Compound CompoundSlot2234 = null;
 public static Compound CompoundSlot12229 = null;
 public static Compound CompoundSlot12227 = null;
 public static Compound CompoundSlot2224 = null;
 public static Compound CompoundSlot2208 = null;
 public static Compound CompoundSlot12203 = null;
 public static Compound CompoundSlot2198 = null;
 public static Compound CompoundSlot12193 = null;
 public static Compound CompoundSlot2188 = null;
 public static Compound CompoundSlot12183 = null;
 public static Compound CompoundSlot2178 = null;
 public static Compound CompoundSlot2174 = null;
 public static Compound CompoundSlot12159 = null;
 public static Compound CompoundSlot2154 = null;
 public static Compound CompoundSlot12149 = null;
 public static Compound CompoundSlot2138 = null;
 public static Compound CompoundSlot12125 = null;
 public static Compound CompoundSlot2112 = null;
 public static Compound CompoundSlot12099 = null;
 public static Compound CompoundSlot2094 = null;
 public static Compound CompoundSlot12093 = null;
 /// <summary>
 /// Since these fields are not readonly, storing a Compound in one slot replaces it for every
 /// caller at once; a later store silently overwrites an earlier one, with no check for a value
 /// that is already there.
 /// </summary>
 public static Compound CompoundSlot2058 = null;
 public static Compound CompoundSlot2034 = null;
 public static Compound CompoundSlot12033 = null;
 public static Compound CompoundSlot2032 = null;
 public static Compound CompoundSlot2022 = null;
 public static Compound CompoundSlot12017 = null;
 public static Compound CompoundSlot2012 = null;
 public static Compound CompoundSlot2006 = null;
 public static Compound CompoundSlot11997 = null;
 public static Compound CompoundSlot11983 = null;
 public static Compound CompoundSlot11975 = null;
 public static Compound CompoundSlot11961 = null;
 public static Compound CompoundSlot1952 = null;
 public static Compound CompoundSlot11939 = null;
 public static Compound CompoundSlot1934 = null;
 public static Compound CompoundSlot1926 = null;
 public static Compound CompoundSlot11913 = null;
 public static Compound CompoundSlot1904 = null;
 public static Compound CompoundSlot1894 = null;
 public static Compound CompoundSlot11871 = null;
 public static Compound CompoundSlot1864 = null;
 public static Compound CompoundSlot1862 = null;
 public static Compound CompoundSlot1860 = null;
 public static Compound CompoundSlot11811 = null;
 public static Compound CompoundSlot1748 = null;
 public static Compound CompoundSlot11743 = null;
 public static Compound CompoundSlot1738 = null;
 public static Compound CompoundSlot11733 = null;
 public static Compound CompoundSlot1728 = null;
 public static Compound CompoundSlot11723 = null;
 public static Compound CompoundSlot11717 = null;
 public static Compound CompoundSlot1712 = null;
 public static Compound CompoundSlot11707 = null;
 public static Compound CompoundSlot1700 = null;
 public static Compound CompoundSlot1698 = null;
 public static Compound CompoundSlot1696 = null;
 public static Compound CompoundSlot11657 = null;
 public static Compound CompoundSlot1652 = null;
 public static Compound CompoundSlot11647 = null;
 public static Compound CompoundSlot1642 = null;
 public static Compound CompoundSlot11637 = null;
 public static Compound CompoundSlot11631 = null;
 public static Compound CompoundSlot11629 = null;
 public static Compound CompoundSlot11627 = null;
 public static Compound CompoundSlot1588 = null;
 public static Compound CompoundSlot11561 = null;
 public static Compound CompoundSlot11555 = null;
 public static Compound CompoundSlot11553 = null;
 public static Compound CompoundSlot11551 = null;
 public static Compound CompoundSlot1512 = null;
 public static Compound CompoundSlot11507 = null;
 public static Compound CompoundSlot1502 = null;
 public static Compound CompoundSlot11497 = null;
 public static Compound CompoundSlot11491 = null;
 public static Compound CompoundSlot1484 = null;
 public static Compound CompoundSlot1482 = null;
 public static Compound CompoundSlot1480 = null;
 public static Compound CompoundSlot1426 = null;
 public static Compound CompoundSlot11419 = null;
 public static Compound CompoundSlot11417 = null;
 public static Compound CompoundSlot11413 = null;
 public static Compound CompoundSlot1404 = null;
 public static Compound CompoundSlot1388 = null;
 public static Compound CompoundSlot11387 = null;
 public static Compound CompoundSlot11383 = null;
 public static Compound CompoundSlot11363 = null;
 public static Compound CompoundSlot11353 = null;
 public static Compound CompoundSlot1350 = null;
 public static Compound CompoundSlot11347 = null;
 public static Compound CompoundSlot11323 = null;
 public static Compound CompoundSlot11311 = null;
 public static Compound CompoundSlot1302 = null;
 public static Compound CompoundSlot11297 = null;
 public static Compound CompoundSlot11293 = null;
 public static Compound CompoundSlot1288 = null;
 public static Compound CompoundSlot11283 = null;
 public static Compound CompoundSlot1278 = null;
 public static Compound CompoundSlot11273 = null;
 public static Compound CompoundSlot1268 = null;
 public static Compound CompoundSlot11263 = null;
 public static Compound CompoundSlot11235 = null;
 public static Compound CompoundSlot1200 = null;
 public static Compound CompoundSlot11195 = null;
 public static Compound CompoundSlot1146 = null;
 public static Compound CompoundSlot1142 = null;
 public static Compound CompoundSlot11137 = null;
 public static Compound CompoundSlot1132 = null;
 public static Compound CompoundSlot11127 = null;
 public static Compound CompoundSlot11121 = null;
 public static Compound CompoundSlot1114 = null;
 public static Compound CompoundSlot1112 = null;
 public static Compound CompoundSlot1110 = null;
 public static Compound CompoundSlot11071 = null;
 public static Compound CompoundSlot1066 = null;
 public static Compound CompoundSlot11061 = null;
 public static Compound CompoundSlot1056 = null;
 public static Compound CompoundSlot11049 = null;
 public static Compound CompoundSlot1044 = null;
 public static Compound CompoundSlot1038 = null;
 public static Compound CompoundSlot1036 = null;
 public static Compound CompoundSlot1034 = null;
 /// <summary>
 /// The suffixes here mix four-digit values starting with 1 among three-digit ones (1995 before
 /// 990); this ordering has no effect on behavior, because static fields that hold only null need
 /// no initialization order.
 /// </summary>
 public static Compound CompoundSlot1995 = null;
 public static Compound CompoundSlot990 = null;
 public static Compound CompoundSlot1985 = null;
 public static Compound CompoundSlot980 = null;
 public static Compound CompoundSlot1975 = null;
 public static Compound CompoundSlot970 = null;
 public static Compound CompoundSlot1967 = null;
 public static Compound CompoundSlot1965 = null;
 public static Compound CompoundSlot1963 = null;
 public static Compound CompoundSlot1961 = null;
 public static Compound CompoundSlot958 = null;
 public static Compound CompoundSlot956 = null;
 public static Compound CompoundSlot1953 = null;
 public static Compound CompoundSlot934 = null;
 public static Compound CompoundSlot930 = null;
 public static Compound CompoundSlot1901 = null;
 public static Compound CompoundSlot896 = null;
 public static Compound CompoundSlot1891 = null;
 public static Compound CompoundSlot886 = null;
 public static Compound CompoundSlot1881 = null;
 public static Compound CompoundSlot1875 = null;
 public static Compound CompoundSlot872 = null;
 public static Compound CompoundSlot870 = null;
 public static Compound CompoundSlot868 = null;
 public static Compound CompoundSlot866 = null;
 public static Compound CompoundSlot864 = null;
 public static Compound CompoundSlot842 = null;
 public static Compound CompoundSlot840 = null;
 public static Compound CompoundSlot1823 = null;
 public static Compound CompoundSlot818 = null;
 public static Compound CompoundSlot1809 = null;
 public static Compound CompoundSlot790 = null;
 public static Compound CompoundSlot768 = null;
 public static Compound CompoundSlot754 = null;
 public static Compound CompoundSlot752 = null;
 public static Compound CompoundSlot736 = null;
 public static Compound CompoundSlot712 = null;
 public static Compound CompoundSlot1691 = null;
 public static Compound CompoundSlot1689 = null;
 public static Compound CompoundSlot686 = null;
 public static Compound CompoundSlot1675 = null;
 public static Compound CompoundSlot670 = null;
 public static Compound CompoundSlot1665 = null;
 public static Compound CompoundSlot652 = null;
 public static Compound CompoundSlot1637 = null;
 public static Compound CompoundSlot628 = null;
 public static Compound CompoundSlot612 = null;
 public static Compound CompoundSlot578 = null;
 public static Compound CompoundSlot564 = null;
 public static Compound CompoundSlot1559 = null;
 public static Compound CompoundSlot554 = null;
 public static Compound CompoundSlot548 = null;
 public static Compound CompoundSlot1539 = null;
 public static Compound CompoundSlot1521 = null;
 public static Compound CompoundSlot510 = null;
 public static Compound CompoundSlot486 = null;
 public static Compound CompoundSlot1479 = null;
 public static Compound CompoundSlot1477 = null;
 public static Compound CompoundSlot1475 = null;
 public static Compound CompoundSlot436 = null;
 public static Compound CompoundSlot1431 = null;
 public static Compound CompoundSlot426 = null;
 public static Compound CompoundSlot420 = null;
 public static Compound CompoundSlot1413 = null;
 public static Compound CompoundSlot1411 = null;
 public static Compound CompoundSlot1409 = null;
 public static Compound CompoundSlot370 = null;
 public static Compound CompoundSlot1363 = null;
 public static Compound CompoundSlot358 = null;
 public static Compound CompoundSlot1353 = null;
 public static Compound CompoundSlot348 = null;
 public static Compound CompoundSlot342 = null;
 public static Compound CompoundSlot340 = null;
 public static Compound CompoundSlot338 = null;
 public static Compound CompoundSlot278 = null;
 public static Compound CompoundSlot1273 = null;
 public static Compound CompoundSlot268 = null;
 public static Compound CompoundSlot1263 = null;
 public static Compound CompoundSlot258 = null;
 public static Compound CompoundSlot1253 = null;
 public static Compound CompoundSlot248 = null;
 public static Compound CompoundSlot222 = null;
 public static Compound CompoundSlot214 = null;
 public static Compound CompoundSlot206 = null;
 public static Compound CompoundSlot192 = null;
 public static Compound CompoundSlot1187 = null;
 public static Compound CompoundSlot182 = null;
 public static Compound CompoundSlot1177 = null;
 public static Compound CompoundSlot166 = null;
 public static Compound CompoundSlot1161 = null;
 public static Compound CompoundSlot156 = null;
 public static Compound CompoundSlot1151 = null;
 public static Compound CompoundSlot146 = null;
 public static Compound CompoundSlot138 = null;
 public static Compound CompoundSlot136 = null;
 public static Compound CompoundSlot134 = null;
 /// <summary>
 /// CompoundSlot195 follows CompoundSlot134 rather than sitting near the other slots in the
 /// hundreds; as with the rest, its position in the list changes nothing.
 /// </summary>
 public static Compound CompoundSlot195 = null;
 public static Compound CompoundSlot88 = null;
 public static Compound CompoundSlot163 = null;
 public static Compound CompoundSlot157 = null;
 public static Compound CompoundSlot50 = null;
 public static Compound CompoundSlot147 = null;
 /// <summary>
 /// Last Compound slot; the remaining fields are atoms with real initializers.
 /// </summary>
 public static Compound CompoundSlot143 = null;
 /// <summary>
 /// The atom fields from here to the end get their values from static initializers, which C# runs
 /// once, in textual order, before the type is first used; each field therefore holds one shared
 /// atom instance built at that point.
 /// </summary>
 public static StringAtom MethodUpdateBatch = new StringAtom(".UpdateBatch");
 /// <summary>
 /// Texts that begin with a dot, such as ".Update" and ".UpdateBatch", are stored as member-access
 /// suffixes, distinct from the bare member names kept elsewhere in the table, such as
 /// "UpdateBatch" further down.
 /// </summary>
 public static StringAtom MethodUpdate = new StringAtom(".Update");
 public static StringAtom MethodSupports = new StringAtom(".Supports");
 public static StringAtom MethodSave = new StringAtom(".Save");
 /// <summary>
 /// "WriteSchema", "XmlWriteMode", "Data" and "System" are kept as separate name parts, while
 /// XmlWriteModeWriteSchema further down holds the whole dotted path
 /// "System.Data.XmlWriteMode.WriteSchema" as one text; a match against one form does not find the
 /// other.
 /// </summary>
 public static StringAtom WriteSchemaName = new StringAtom("WriteSchema");
 public static StringAtom XmlWriteModeName = new StringAtom("XmlWriteMode");
 public static StringAtom DataName = new StringAtom("Data");
 public static StringAtom SystemName = new StringAtom("System");
 /// <summary>
 /// The ADOR form of the persist-format constant has its own atom; the ADODB form is a separate
 /// field further down with different text, so code that handles both spellings must check both
 /// fields.
 /// </summary>
 public static StringAtom AdorPersistXmlFormat = new StringAtom("ADOR.PersistFormatEnum.adPersistXML");
 public static StringAtom MethodResync = new StringAtom(".Resync");
 public static StringAtom MethodRequery = new StringAtom(".Requery");
 public static StringAtom MethodMovePrevious = new StringAtom(".MovePrevious");
 public static StringAtom MethodMoveNext = new StringAtom(".MoveNext");
 public static StringAtom MethodMoveLast = new StringAtom(".MoveLast");
 public static StringAtom MethodGetString = new StringAtom(".GetString");
 public static StringAtom MethodGetRows = new StringAtom(".GetRows");
 public static StringAtom MethodFind = new StringAtom(".Find");
 public static StringAtom MethodDelete = new StringAtom(".Delete");
 public static StringAtom MethodCompareBookmarks = new StringAtom(".CompareBookmarks");
 public static StringAtom MethodClose = new StringAtom(".Close");
 /// <summary>
 /// The text "RecordSet" uses a capital S, unlike "Recordset" inside the RecordCountName text; the
 /// two fields are distinct atoms with different texts.
 /// </summary>
 public static StringAtom RecordSetName = new StringAtom("RecordSet");
 public static StringAtom AdorName = new StringAtom("ADOR");
 /// <summary>
 /// "Clone" is stored without a leading dot, so it is a bare name rather than a member-access
 /// suffix like its neighbours.
 /// </summary>
 public static StringAtom CloneName = new StringAtom("Clone");
 public static StringAtom MethodCancelUpdate = new StringAtom(".CancelUpdate");
 public static StringAtom MethodCancelBatch = new StringAtom(".CancelBatch");
 public static StringAtom MethodCancel = new StringAtom(".Cancel");
 public static StringAtom MethodAddNew = new StringAtom(".AddNew");
 /// <summary>
 /// From ".StayInSync" down to ".AbsolutePage", the dotted texts name members that are read or set
 /// as properties, rather than called as methods like the group above.
 /// </summary>
 public static StringAtom MethodStayInSync = new StringAtom(".StayInSync");
 public static StringAtom MethodStatus = new StringAtom(".Status");
 public static StringAtom MethodProperties = new StringAtom(".Properties");
 public static StringAtom MethodPageSize = new StringAtom(".PageSize");
 public static StringAtom MethodPageCount = new StringAtom(".PageCount");
 public static StringAtom MethodMarshalOptions = new StringAtom(".MarshalOptions");
 public static StringAtom MethodIndex = new StringAtom(".Index");
 public static StringAtom MethodEditMode = new StringAtom(".EditMode");
 public static StringAtom MethodDataSource = new StringAtom(".DataSource");
 public static StringAtom MethodDataMember = new StringAtom(".DataMember");
 public static StringAtom MethodCursorType = new StringAtom(".CursorType");
 public static StringAtom MethodCacheSize = new StringAtom(".CacheSize");
 public static StringAtom MethodActiveCommand = new StringAtom(".ActiveCommand");
 public static StringAtom MethodAbsolutePage = new StringAtom(".AbsolutePage");
 /// <summary>
 /// "IsNull" has no leading dot and no qualifier, so it stands as a bare name.
 /// </summary>
 public static StringAtom IsNullName = new StringAtom("IsNull");
 /// <summary>
 /// The six System.Data.IsolationLevel member names are stored fully qualified, each as its own
 /// atom; the bare enum type name is kept separately in IsolationLevelTypeName, and the bare
 /// property name "IsolationLevel" is yet another field.
 /// </summary>
 public static StringAtom IsolationLevelUnspecified = new StringAtom("System.Data.IsolationLevel.Unspecified");
 public static StringAtom IsolationLevelSerializable = new StringAtom("System.Data.IsolationLevel.Serializable");
 public static StringAtom IsolationLevelRepeatableRead = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
 public static StringAtom IsolationLevelReadUncommitted = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
 public static StringAtom IsolationLevelReadCommitted = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
 public static StringAtom IsolationLevelChaos = new StringAtom("System.Data.IsolationLevel.Chaos");
 /// <summary>
 /// Three ADO transaction-isolation names follow, in lowercase-prefixed ADO spelling without an
 /// enum qualifier, unlike the qualified .NET names just above.
 /// </summary>
 public static StringAtom AdXactIsolated = new StringAtom("adXactIsolated");
 public static StringAtom AdXactCursorStability = new StringAtom("adXactCursorStability");
 public static StringAtom AdXactBrowse = new StringAtom("adXactBrowse");
 /// <summary>
 /// Holds only the enum type path, without a member, so it can stand for the type itself rather
 /// than for a single value.
 /// </summary>
 public static StringAtom IsolationLevelTypeName = new StringAtom("System.Data.IsolationLevel");
 /// <summary>
 /// Five System.Data.ConnectionState members are stored fully qualified, and the type path on its
 /// own follows; as with isolation levels, member and type are separate atoms.
 /// </summary>
 public static StringAtom ConnectionStateOpen = new StringAtom("System.Data.ConnectionState.Open");
 public static StringAtom ConnectionStateFetching = new StringAtom("System.Data.ConnectionState.Fetching");
 public static StringAtom ConnectionStateExecuting = new StringAtom("System.Data.ConnectionState.Executing");
 public static StringAtom ConnectionStateConnecting = new StringAtom("System.Data.ConnectionState.Connecting");
 public static StringAtom ConnectionStateClosed = new StringAtom("System.Data.ConnectionState.Closed");
 public static StringAtom ConnectionStateTypeName = new StringAtom("System.Data.ConnectionState");
 /// <summary>
 /// "Refresh" is a bare member name with no qualifier or dot.
 /// </summary>
 public static StringAtom RefreshName = new StringAtom("Refresh");
 /// <summary>
 /// SqlErrorCollectionType and SqlErrorType hold full type paths in System.Data.SqlClient, and the
 /// member names between them ("Number", "SQLState", "Source", "NativeError", "Message") are bare;
 /// note that "SQLState" keeps its mixed capitals exactly as written.
 /// </summary>
 public static StringAtom SqlErrorCollectionType = new StringAtom("System.Data.SqlClient.SqlErrorCollection");
 public static StringAtom NumberName = new StringAtom("Number");
 public static StringAtom SqlStateName = new StringAtom("SQLState");
 public static StringAtom SourceName = new StringAtom("Source");
 public static StringAtom NativeErrorName = new StringAtom("NativeError");
 public static StringAtom MessageName = new StringAtom("Message");
 public static StringAtom SqlErrorType = new StringAtom("System.Data.SqlClient.SqlError");
 /// <summary>
 /// From here to "CommandType", bare member names of the .NET command API are stored without a
 /// qualifier or dot.
 /// </summary>
 public static StringAtom ExecuteNonQueryName = new StringAtom("ExecuteNonQuery");
 public static StringAtom CreateCommandName = new StringAtom("CreateCommand");
 public static StringAtom CommandTextName = new StringAtom("CommandText");
 public static StringAtom CommandTypeName = new StringAtom("CommandType");
 public static StringAtom SelectCommandName = new StringAtom("SelectCommand");
 /// <summary>
 /// "TempDataset", "TempAdapter" and "TempCommand" are bare identifiers rather than library names;
 /// each is a separate atom.
 /// </summary>
 public static StringAtom TempDatasetName = new StringAtom("TempDataset");
 public static StringAtom TempAdapterName = new StringAtom("TempAdapter");
 public static StringAtom TempCommandName = new StringAtom("TempCommand");
 /// <summary>
 /// "DefaultDatabase" and "Database" differ only by the prefix, so code that chooses between them
 /// must use the exact field.
 /// </summary>
 public static StringAtom DefaultDatabaseName = new StringAtom("DefaultDatabase");
 public static StringAtom DatabaseName = new StringAtom("Database");
 public static StringAtom VersionName = new StringAtom("Version");
 /// <summary>
 /// The names from "Mode" through "Attributes" are bare property names, each its own atom.
 /// </summary>
 public static StringAtom ModeName = new StringAtom("Mode");
 public static StringAtom IsolationLevelName = new StringAtom("IsolationLevel");
 public static StringAtom ErrorsName = new StringAtom("Errors");
 public static StringAtom CursorLocationName = new StringAtom("CursorLocation");
 public static StringAtom CommandTimeoutName = new StringAtom("CommandTimeout");
 public static StringAtom AttributesName = new StringAtom("Attributes");
 /// <summary>
 /// ".OpenSchema" is the dotted member-access form; the bare "OpenSchema" further down is a
 /// separate atom, as is "GetSchema".
 /// </summary>
 public static StringAtom MethodOpenSchema = new StringAtom(".OpenSchema");
 /// <summary>
 /// Each schema name is followed by an IntegerAtom built from a long literal (note the L suffix),
 /// so the integer atoms hold 64-bit values; the declaration order puts "ForeignKeys" next to 27,
 /// "Views" next to 23, and so on, but nothing in this class links a name to a number.
 /// </summary>
 public static StringAtom ForeignKeysName = new StringAtom("ForeignKeys");
 public static IntegerAtom SchemaCode27 = new IntegerAtom(27L);
 public static StringAtom ViewsName = new StringAtom("Views");
 /// <summary>
 /// Two integer atoms, 23 and 20, sit together here between "Views" and "Procedures", so the
 /// name-then-number rhythm is broken at this point.
 /// </summary>
 public static IntegerAtom SchemaCode23 = new IntegerAtom(23L);
 public static IntegerAtom SchemaCode20 = new IntegerAtom(20L);
 public static StringAtom ProceduresName = new StringAtom("Procedures");
 public static IntegerAtom SchemaCode16 = new IntegerAtom(16L);
 public static StringAtom IndexesName = new StringAtom("Indexes");
 public static IntegerAtom SchemaCode12 = new IntegerAtom(12L);
 public static StringAtom ColumnsName = new StringAtom("Columns");
 /// <summary>
 /// The smallest schema code near this group is 4; a seventh IntegerAtom, holding 0, is declared
 /// much further down as SchemaCode0.
 /// </summary>
 public static IntegerAtom SchemaCode4 = new IntegerAtom(4L);
 public static StringAtom GetSchemaName = new StringAtom("GetSchema");
 public static StringAtom OpenSchemaName = new StringAtom("OpenSchema");
 /// <summary>
 /// "Connection", ".Open", "State", "Provider", "ConnectionTimeout" and "ConnectionString" mix
 /// dotted and bare forms; ".Open" is the only dotted one in this run.
 /// </summary>
 public static StringAtom ConnectionName = new StringAtom("Connection");
 public static StringAtom MethodOpen = new StringAtom(".Open");
 public static StringAtom StateName = new StringAtom("State");
 public static StringAtom ProviderName = new StringAtom("Provider");
 public static StringAtom ConnectionTimeoutName = new StringAtom("ConnectionTimeout");
 public static StringAtom ConnectionStringName = new StringAtom("ConnectionString");
 /// <summary>
 /// "BeginTransaction" is bare, and SqlConnectionType holds the full
 /// System.Data.SqlClient.SqlConnection type path.
 /// </summary>
 public static StringAtom BeginTransactionName = new StringAtom("BeginTransaction");
 public static StringAtom SqlConnectionType = new StringAtom("System.Data.SqlClient.SqlConnection");
 /// <summary>
 /// Four ADO command-type names follow in ADO spelling, then two fully qualified
 /// System.Data.CommandType members and the type path alone.
 /// </summary>
 public static StringAtom AdCmdTableDirect = new StringAtom("adCmdTableDirect");
 public static StringAtom AdCmdFile = new StringAtom("adCmdFile");
 public static StringAtom AdCmdUnknown = new StringAtom("adCmdUnknown");
 public static StringAtom AdCmdTable = new StringAtom("adCmdTable");
 public static StringAtom CommandTypeText = new StringAtom("System.Data.CommandType.Text");
 public static StringAtom CommandTypeStoredProcedure = new StringAtom("System.Data.CommandType.StoredProcedure");
 public static StringAtom CommandTypeType = new StringAtom("System.Data.CommandType");
 /// <summary>
 /// From "UpdateBatch" through "Clear" the texts are bare member names without a dot, kept apart
 /// from the dotted forms declared earlier.
 /// </summary>
 public static StringAtom UpdateBatchName = new StringAtom("UpdateBatch");
 public static StringAtom SortName = new StringAtom("Sort");
 public static StringAtom SeekName = new StringAtom("Seek");
 public static StringAtom PropertiesName = new StringAtom("Properties");
 public static StringAtom PageSizeName = new StringAtom("PageSize");
 public static StringAtom OpenName = new StringAtom("Open");
 public static StringAtom FillName = new StringAtom("Fill");
 public static StringAtom ClearName = new StringAtom("Clear");
 /// <summary>
 /// Full type path of the SqlClient data adapter; "Read" and "ExecuteReader" follow as bare
 /// members, then the SqlCommand type path.
 /// </summary>
 public static StringAtom SqlDataAdapterType = new StringAtom("System.Data.SqlClient.SqlDataAdapter");
 public static StringAtom ReadName = new StringAtom("Read");
 public static StringAtom ExecuteReaderName = new StringAtom("ExecuteReader");
 public static StringAtom SqlCommandType = new StringAtom("System.Data.SqlClient.SqlCommand");
 /// <summary>
 /// "IsConvertedToDataReader" and "Recordsets to DataReaders" are stored exactly as written; the
 /// second contains spaces, so it is a label text and not an identifier.
 /// </summary>
 public static StringAtom IsConvertedToDataReaderName = new StringAtom("IsConvertedToDataReader");
 public static StringAtom RecordsetsToDataReadersLabel = new StringAtom("Recordsets to DataReaders");
 /// <summary>
 /// The lowercase texts "sub", "localReaderDidRead", "adap" and "sqlCommand" are kept in their
 /// exact case, next to the capitalized "DidRead"; each is a distinct atom.
 /// </summary>
 public static StringAtom SubName = new StringAtom("sub");
 public static StringAtom LocalReaderDidReadName = new StringAtom("localReaderDidRead");
 public static StringAtom DidReadName = new StringAtom("DidRead");
 public static StringAtom AdapName = new StringAtom("adap");
 public static StringAtom SqlCommandName = new StringAtom("sqlCommand");
 /// <summary>
 /// ".NextRecordset", ".MoveFirst" and ".Move" are dotted, while "MoveNext" between them is bare;
 /// the dotted ".MoveNext" declared earlier is a separate atom.
 /// </summary>
 public static StringAtom MethodNextRecordset = new StringAtom(".NextRecordset");
 public static StringAtom MoveNextName = new StringAtom("MoveNext");
 public static StringAtom MethodMoveFirst = new StringAtom(".MoveFirst");
 public static StringAtom MethodMove = new StringAtom(".Move");
 public static StringAtom SaveName = new StringAtom("Save");
 /// <summary>
 /// System.IO.StringWriter is stored as a full type path alongside the XML-writing members
 /// "WriteXml", "ToString" and "LoadXml"; "swtemp" is a bare lowercase identifier.
 /// </summary>
 public static StringAtom StringWriterType = new StringAtom("System.IO.StringWriter");
 public static StringAtom XmlWriteModeWriteSchema = new StringAtom("System.Data.XmlWriteMode.WriteSchema");
 public static StringAtom WriteXmlName = new StringAtom("WriteXml");
 public static StringAtom ToStringName = new StringAtom("ToString");
 public static StringAtom LoadXmlName = new StringAtom("LoadXml");
 public static StringAtom SwTempName = new StringAtom("swtemp");
 /// <summary>
 /// The ADODB spelling of the persist-format constant; the ADOR spelling is AdorPersistXmlFormat
 /// above, with different text.
 /// </summary>
 public static StringAtom AdodbPersistXmlFormat = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
 /// <summary>
 /// "DOMDocument" and "IXMLDOMDocument" are separate atoms; the second adds the "IXML" prefix, so
 /// one does not match the other.
 /// </summary>
 public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
 public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
 public static StringAtom MethodState = new StringAtom(".State");
 /// <summary>
 /// The property "DataSetName" is bare; the field name ends in Property only to avoid clashing with
 /// other fields.
 /// </summary>
 public static StringAtom DataSetNameProperty = new StringAtom("DataSetName");
 /// <summary>
 /// Despite the field name, the text is the full dotted path "ADODB.Recordset.RecordCount", not a
 /// bare "RecordCount".
 /// </summary>
 public static StringAtom RecordCountName = new StringAtom("ADODB.Recordset.RecordCount");
 /// <summary>
 /// "block" is stored in lowercase, unlike the capitalized member names around it.
 /// </summary>
 public static StringAtom BlockName = new StringAtom("block");
 public static StringAtom MaxRecordsName = new StringAtom("MaxRecords");
 public static StringAtom LockTypeName = new StringAtom("LockType");
 public static StringAtom RowFilterName = new StringAtom("RowFilter");
 public static StringAtom DefaultViewName = new StringAtom("DefaultView");
 public static StringAtom IndexName = new StringAtom("Index");
 public static StringAtom FindName = new StringAtom("Find");
 public static StringAtom CountName = new StringAtom("Count");
 public static StringAtom RowsName = new StringAtom("Rows");
 /// <summary>
 /// SchemaCode0 holds 0 as a 64-bit integer atom; it is declared here, next to "Tables", rather
 /// than with the other schema codes.
 /// </summary>
 public static IntegerAtom SchemaCode0 = new IntegerAtom(0L);
 public static StringAtom TablesName = new StringAtom("Tables");
 public static StringAtom EditModeName = new StringAtom("EditMode");
 public static StringAtom DataMemberName = new StringAtom("DataMember");
 public static StringAtom DataSourceName = new StringAtom("DataSource");
 public static StringAtom CursorTypeName = new StringAtom("CursorType");
 /// <summary>
 /// ".cursorLocation" and "cursorLocation" begin with a lowercase c, while the "CursorLocation"
 /// field earlier is capitalized; the texts differ only by case and are separate atoms.
 /// </summary>
 public static StringAtom MethodCursorLocation = new StringAtom(".cursorLocation");
 public static StringAtom CursorLocationLower = new StringAtom("cursorLocation");
 public static StringAtom CloseName = new StringAtom("Close");
 public static StringAtom CacheSizeName = new StringAtom("CacheSize");
 public static StringAtom BookmarkName = new StringAtom("Bookmark");
 /// <summary>
 /// ".BOF" is dotted and fully uppercase; it has no bare counterpart in this table.
 /// </summary>
 public static StringAtom MethodBof = new StringAtom(".BOF");
 public static StringAtom AddNewName = new StringAtom("AddNew");
 /// <summary>
 /// Each of ActiveConnection and AbsolutePosition has a dotted and a bare form stored side by side,
 /// while "AbsolutePage" appears bare here and dotted earlier.
 /// </summary>
 public static StringAtom MethodActiveConnection = new StringAtom(".ActiveConnection");
 public static StringAtom ActiveConnectionName = new StringAtom("ActiveConnection");
 public static StringAtom MethodAbsolutePosition = new StringAtom(".AbsolutePosition");
 public static StringAtom AbsolutePositionName = new StringAtom("AbsolutePosition");
 public static StringAtom AbsolutePageName = new StringAtom("AbsolutePage");
 /// <summary>
 /// Full System.Data.DataSet type path.
 /// </summary>
 public static StringAtom DataSetType = new StringAtom("System.Data.DataSet");
 /// <summary>
 /// "Value", "Direction", "AppendChunk" and "ParameterName" are bare parameter members;
 /// SqlParameterType holds the full SqlClient parameter type path.
 /// </summary>
 public static StringAtom ValueName = new StringAtom("Value");
 public static StringAtom DirectionName = new StringAtom("Direction");
 public static StringAtom AppendChunkName = new StringAtom("AppendChunk");
 public static StringAtom ParameterNameProperty = new StringAtom("ParameterName");
 public static StringAtom SqlParameterType = new StringAtom("System.Data.SqlClient.SqlParameter");
 /// <summary>
 /// A single ADO parameter-direction name, "adParamUnknown", then four fully qualified
 /// System.Data.ParameterDirection members and the type path alone.
 /// </summary>
 public static StringAtom AdParamUnknown = new StringAtom("adParamUnknown");
 public static StringAtom ParameterDirectionReturnValue = new StringAtom("System.Data.ParameterDirection.ReturnValue");
 public static StringAtom ParameterDirectionOutput = new StringAtom("System.Data.ParameterDirection.Output");
 public static StringAtom ParameterDirectionInputOutput = new StringAtom("System.Data.ParameterDirection.InputOutput");
 public static StringAtom ParameterDirectionInput = new StringAtom("System.Data.ParameterDirection.Input");
 public static StringAtom ParameterDirectionType = new StringAtom("System.Data.ParameterDirection");
 /// <summary>
 /// Nineteen System.Data.DbType members run from Byte to Object, each fully qualified and each its
 /// own atom; the type path follows on its own, then the bare property name "DbType".
 /// </summary>
 public static StringAtom DbTypeByte = new StringAtom("System.Data.DbType.Byte");
 public static StringAtom DbTypeUInt16 = new StringAtom("System.Data.DbType.UInt16");
 public static StringAtom DbTypeUInt32 = new StringAtom("System.Data.DbType.UInt32");
 public static StringAtom DbTypeUInt64 = new StringAtom("System.Data.DbType.UInt64");
 public static StringAtom DbTypeSByte = new StringAtom("System.Data.DbType.SByte");
 public static StringAtom DbTypeInt16 = new StringAtom("System.Data.DbType.Int16");
 public static StringAtom DbTypeSingle = new StringAtom("System.Data.DbType.Single");
 public static StringAtom DbTypeGuid = new StringAtom("System.Data.DbType.Guid");
 public static StringAtom DbTypeInt32 = new StringAtom("System.Data.DbType.Int32");
 public static StringAtom DbTypeDouble = new StringAtom("System.Data.DbType.Double");
 public static StringAtom DbTypeTime = new StringAtom("System.Data.DbType.Time");
 public static StringAtom DbTypeDate = new StringAtom("System.Data.DbType.Date");
 public static StringAtom DbTypeDateTime = new StringAtom("System.Data.DbType.DateTime");
 public static StringAtom DbTypeCurrency = new StringAtom("System.Data.DbType.Currency");
 public static StringAtom DbTypeString = new StringAtom("System.Data.DbType.String");
 public static StringAtom DbTypeBoolean = new StringAtom("System.Data.DbType.Boolean");
 public static StringAtom DbTypeBinary = new StringAtom("System.Data.DbType.Binary");
 public static StringAtom DbTypeDecimal = new StringAtom("System.Data.DbType.Decimal");
 public static StringAtom DbTypeObject = new StringAtom("System.Data.DbType.Object");
 public static StringAtom DbTypeType = new StringAtom("System.Data.DbType");
 public static StringAtom DbTypeName = new StringAtom("DbType");
 /// <summary>
 /// "Item", "RemoveAt" and "Add" are bare collection member names.
 /// </summary>
 public static StringAtom ItemName = new StringAtom("Item");
 public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
 public static StringAtom AddName = new StringAtom("Add");
 /// <summary>
 /// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" are stored in uppercase and
 /// "_VbControlExtender_Intrinsic" keeps its leading underscore, each exactly as written.
 /// </summary>
 public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
 public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
 public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
 /// <summary>
 /// Full type path of the SqlClient parameter collection, declared between the uppercase names.
 /// </summary>
 public static StringAtom SqlParameterCollectionType = new StringAtom("System.Data.SqlClient.SqlParameterCollection");
 public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
 public static StringAtom EmptyStringAtom = new StringAtom("");
}
}
