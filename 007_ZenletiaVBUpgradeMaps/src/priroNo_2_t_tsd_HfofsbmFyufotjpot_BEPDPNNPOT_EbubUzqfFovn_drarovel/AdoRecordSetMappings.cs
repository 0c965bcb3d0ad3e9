/*
 * Holds a fixed table of prebuilt S-expression atoms, made from the string and integer atom types
 * in the parser's sexpressions namespaces, alongside a long run of Compound fields. The one class
 * declares nothing but public static fields. The atoms are created by their initializers, while
 * every Compound field starts as null and nothing in this file assigns it. The atom texts cover
 * System.Data DbType and CommandType names, System.Data.Common type names, ADODB connection,
 * command and recordset member names, event handler and event args names, and a few upper-case
 * keyword-like strings. No field is readonly, so any code that can see the class can read or
 * replace an entry, and every reader shares the same instances.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.VBUpgrade.Maps;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_EbubUzqfFovn_drarovel
{
	/// <summary>
	/// Serializable has no effect on this data: .NET serializers write instance fields, and the
	/// class declares none, so a serialized instance carries nothing. The class is not static, so
	/// it can be instantiated, but it has no instance member to use. With no static constructor,
	/// the field initializers run in textual order when the type is initialized, which the language
	/// guarantees happens no later than the first access to any of these static fields.
	/// </summary>
	[Serializable] public class AdoRecordSetMappings
	{
		/// <summary>
		/// The MappingGroup fields are numbered 1 to 151 and are declared between the atoms, mostly
		/// one before each atom, but that placement does not link them. A Compound field
		/// initialized to null stays null until other code assigns it. A caller that dereferences
		/// one before that assignment gets a NullReferenceException.
		/// </summary>
		public static Compound MappingGroup1 = null;
		/// <summary>
		/// Each DbType atom holds the fully qualified name of a System.Data.DbType member as plain
		/// text. Creating the atom does not touch the enum, so nothing here checks the text against
		/// the real member names.
		/// </summary>
		public static StringAtom DbTypeByteName = new StringAtom("System.Data.DbType.Byte");
		public static Compound MappingGroup2 = null;
		public static StringAtom DbTypeUInt16Name = new StringAtom("System.Data.DbType.UInt16");
		public static Compound MappingGroup3 = null;
		public static StringAtom DbTypeUInt32Name = new StringAtom("System.Data.DbType.UInt32");
		public static Compound MappingGroup4 = null;
		public static StringAtom DbTypeUInt64Name = new StringAtom("System.Data.DbType.UInt64");
		public static Compound MappingGroup5 = null;
		public static StringAtom DbTypeSByteName = new StringAtom("System.Data.DbType.SByte");
		public static Compound MappingGroup6 = null;
		public static StringAtom DbTypeInt16Name = new StringAtom("System.Data.DbType.Int16");
		public static Compound MappingGroup7 = null;
		public static StringAtom DbTypeSingleName = new StringAtom("System.Data.DbType.Single");
		public static Compound MappingGroup8 = null;
		public static StringAtom DbTypeGuidName = new StringAtom("System.Data.DbType.Guid");
		public static Compound MappingGroup9 = null;
		public static StringAtom DbTypeInt32Name = new StringAtom("System.Data.DbType.Int32");
		public static Compound MappingGroup10 = null;
		public static StringAtom DbTypeDoubleName = new StringAtom("System.Data.DbType.Double");
		public static Compound MappingGroup11 = null;
		public static StringAtom DbTypeTimeName = new StringAtom("System.Data.DbType.Time");
		public static Compound MappingGroup12 = null;
		public static StringAtom DbTypeDateName = new StringAtom("System.Data.DbType.Date");
		public static Compound MappingGroup13 = null;
		public static StringAtom DbTypeDateTimeName = new StringAtom("System.Data.DbType.DateTime");
		public static Compound MappingGroup14 = null;
		public static StringAtom DbTypeCurrencyName = new StringAtom("System.Data.DbType.Currency");
		public static Compound MappingGroup15 = null;
		public static StringAtom DbTypeStringName = new StringAtom("System.Data.DbType.String");
		public static Compound MappingGroup16 = null;
		public static StringAtom DbTypeBooleanName = new StringAtom("System.Data.DbType.Boolean");
		public static Compound MappingGroup17 = null;
		public static StringAtom DbTypeBinaryName = new StringAtom("System.Data.DbType.Binary");
		public static Compound MappingGroup18 = null;
		public static StringAtom DbTypeDecimalName = new StringAtom("System.Data.DbType.Decimal");
		public static Compound MappingGroup19 = null;
		public static StringAtom DbTypeObjectName = new StringAtom("System.Data.DbType.Object");
		public static Compound MappingGroup20 = null;
		/// <summary>
		/// Unlike the DbType atoms above it, this one holds the enum type name alone, with no
		/// member suffix, so its text is a prefix of each member atom's text.
		/// </summary>
		public static StringAtom DbTypeEnumTypeName = new StringAtom("System.Data.DbType");
		/// <summary>
		/// Groups 21, 22 and 23 are declared back to back with no atom between them, as are 27 and
		/// 28, 30 and 31, and 34, 35 and 36. From here on, a group's number is therefore no longer
		/// the position of the atom that follows it. For example, group 24 precedes the 22nd atom,
		/// Rollback.
		/// </summary>
		public static Compound MappingGroup21 = null;
		public static Compound MappingGroup22 = null;
		public static Compound MappingGroup23 = null;
		/// <summary>
		/// Version, Rollback, Provider, OpenSchema and most names after them are bare member names
		/// with no type qualifier, so the text alone does not say which object a name belongs to.
		/// </summary>
		public static StringAtom VersionName = new StringAtom("Version");
		public static Compound MappingGroup24 = null;
		public static StringAtom RollbackName = new StringAtom("Rollback");
		public static Compound MappingGroup25 = null;
		public static StringAtom ProviderName = new StringAtom("Provider");
		public static Compound MappingGroup26 = null;
		public static StringAtom OpenSchemaName = new StringAtom("OpenSchema");
		public static Compound MappingGroup27 = null;
		public static Compound MappingGroup28 = null;
		public static StringAtom ModeName = new StringAtom("Mode");
		public static Compound MappingGroup29 = null;
		public static StringAtom IsolationLevelName = new StringAtom("IsolationLevel");
		public static Compound MappingGroup30 = null;
		public static Compound MappingGroup31 = null;
		public static StringAtom ExecuteNonQueryName = new StringAtom("ExecuteNonQuery");
		public static Compound MappingGroup32 = null;
		/// <summary>
		/// DbCommandTypeName and DbConnectionTypeName hold full System.Data.Common type names,
		/// while DbConnectionHelperName and AdoFactoryManagerName hold only short names with no
		/// namespace.
		/// </summary>
		public static StringAtom DbCommandTypeName = new StringAtom("System.Data.Common.DbCommand");
		public static Compound MappingGroup33 = null;
		/// <summary>
		/// The text is spelled TimeOut with a capital O, matching the two UpgradeHelpers paths
		/// below, while ConnectionTimeoutName uses Timeout. Default .NET string equality is
		/// case-sensitive, so these spellings are distinct values.
		/// </summary>
		public static StringAtom ResetCommandTimeoutName = new StringAtom("ResetCommandTimeOut");
		public static Compound MappingGroup34 = null;
		public static Compound MappingGroup35 = null;
		public static Compound MappingGroup36 = null;
		public static StringAtom DbConnectionHelperName = new StringAtom("DbConnectionHelper");
		public static Compound MappingGroup37 = null;
		public static StringAtom CreateCommandName = new StringAtom("CreateCommand");
		public static Compound MappingGroup38 = null;
		public static StringAtom CommandTextName = new StringAtom("CommandText");
		public static Compound MappingGroup39 = null;
		public static StringAtom CommandTypeEnumName = new StringAtom("CommandTypeEnum");
		public static Compound MappingGroup40 = null;
		public static StringAtom CommandTypeName = new StringAtom("CommandType");
		public static Compound MappingGroup41 = null;
		public static StringAtom SetCommandTransactionName = new StringAtom("SetCommandTransaction");
		public static Compound MappingGroup42 = null;
		public static StringAtom TempCommandName = new StringAtom("TempCommand");
		public static Compound MappingGroup43 = null;
		public static StringAtom ErrorsName = new StringAtom("Errors");
		public static Compound MappingGroup44 = null;
		public static StringAtom ChangeDatabaseName = new StringAtom("ChangeDatabase");
		public static Compound MappingGroup45 = null;
		public static StringAtom DatabaseName = new StringAtom("Database");
		public static Compound MappingGroup46 = null;
		public static StringAtom ConnectionTimeoutName = new StringAtom("ConnectionTimeout");
		public static Compound MappingGroup47 = null;
		public static StringAtom CommitName = new StringAtom("Commit");
		public static Compound MappingGroup48 = null;
		/// <summary>
		/// SetCommandTimeoutPath and GetCommandTimeoutPath each hold a dotted path that carries
		/// namespace, class and member in one string, unlike the bare member names around them.
		/// </summary>
		public static StringAtom SetCommandTimeoutPath = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static Compound MappingGroup49 = null;
		public static StringAtom GetCommandTimeoutPath = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		public static Compound MappingGroup50 = null;
		public static StringAtom DeEnlistName = new StringAtom("DeEnlist");
		public static Compound MappingGroup51 = null;
		public static StringAtom BeginTransactionName = new StringAtom("BeginTransaction");
		public static Compound MappingGroup52 = null;
		public static StringAtom EnlistName = new StringAtom("Enlist");
		public static Compound MappingGroup53 = null;
		public static StringAtom TransactionManagerName = new StringAtom("TransactionManager");
		public static Compound MappingGroup54 = null;
		public static StringAtom AttributesName = new StringAtom("Attributes");
		public static Compound MappingGroup55 = null;
		public static StringAtom CreateConnectionName = new StringAtom("CreateConnection");
		public static Compound MappingGroup56 = null;
		public static StringAtom GetFactoryName = new StringAtom("GetFactory");
		public static Compound MappingGroup57 = null;
		public static StringAtom AdoFactoryManagerName = new StringAtom("AdoFactoryManager");
		public static Compound MappingGroup58 = null;
		/// <summary>
		/// The text is all upper case, like TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC at the end
		/// of the class. An ordinal comparison against any of them matches only text in the same
		/// case.
		/// </summary>
		public static StringAtom SpecialConstructorName = new StringAtom("SPECIALCONSTRUCTOR");
		public static Compound MappingGroup59 = null;
		public static StringAtom DbConnectionTypeName = new StringAtom("System.Data.Common.DbConnection");
		public static Compound MappingGroup60 = null;
		/// <summary>
		/// adCmdUnknown, adCmdFile and adCmdUnspecified are bare ADODB CommandTypeEnum member
		/// names. The CommandType value atoms between them carry the full System.Data.CommandType
		/// prefix, so the two sets differ in form as well as in library.
		/// </summary>
		public static StringAtom CmdUnknownName = new StringAtom("adCmdUnknown");
		public static Compound MappingGroup61 = null;
		public static StringAtom CommandTypeTextValue = new StringAtom("System.Data.CommandType.Text");
		public static Compound MappingGroup62 = null;
		public static StringAtom CommandTypeTableDirectValue = new StringAtom("System.Data.CommandType.TableDirect");
		public static Compound MappingGroup63 = null;
		public static StringAtom CommandTypeStoredProcedureValue = new StringAtom("System.Data.CommandType.StoredProcedure");
		public static Compound MappingGroup64 = null;
		public static StringAtom CmdFileName = new StringAtom("adCmdFile");
		public static Compound MappingGroup65 = null;
		public static StringAtom CmdUnspecifiedName = new StringAtom("adCmdUnspecified");
		public static Compound MappingGroup66 = null;
		/// <summary>
		/// Like DbTypeEnumTypeName, this holds only the enum type name, with no member suffix, so
		/// it is a prefix of the three CommandType value atoms above.
		/// </summary>
		public static StringAtom CommandTypeEnumTypeName = new StringAtom("System.Data.CommandType");
		public static Compound MappingGroup67 = null;
		/// <summary>
		/// The event atoms come in pairs, a handler name followed by its args name. The pairs cover
		/// MoveComplete, Move, RecordSetChangeComplete, RecordSetChange, RecordChangeComplete,
		/// RecordChange, FieldChangeComplete, FieldChange and EndOfRecordset. In each pair the
		/// handler text ends in EventHandler and the args text ends in EventArgs.
		/// </summary>
		public static StringAtom MoveCompleteEventHandlerName = new StringAtom("MoveCompleteEventHandler");
		public static Compound MappingGroup68 = null;
		public static StringAtom MoveCompleteEventArgsName = new StringAtom("MoveCompleteEventArgs");
		public static Compound MappingGroup69 = null;
		public static StringAtom MoveEventHandlerName = new StringAtom("MoveEventHandler");
		public static Compound MappingGroup70 = null;
		public static StringAtom MoveEventArgsName = new StringAtom("MoveEventArgs");
		public static Compound MappingGroup71 = null;
		/// <summary>
		/// These names spell RecordSet with an upper-case S, as do NextRecordSet and
		/// ADORecordSetHelper. The EndOfRecordset pair and RecordsetName use a lower-case s. The
		/// texts keep both spellings as written, so they are different strings.
		/// </summary>
		public static StringAtom RecordSetChangeCompleteHandlerName = new StringAtom("RecordSetChangeCompleteEventHandler");
		public static Compound MappingGroup72 = null;
		public static StringAtom RecordSetChangeCompleteArgsName = new StringAtom("RecordSetChangeCompleteEventArgs");
		public static Compound MappingGroup73 = null;
		public static StringAtom RecordSetChangeHandlerName = new StringAtom("RecordSetChangeEventHandler");
		public static Compound MappingGroup74 = null;
		public static StringAtom RecordSetChangeArgsName = new StringAtom("RecordSetChangeEventArgs");
		public static Compound MappingGroup75 = null;
		public static StringAtom RecordChangeCompleteHandlerName = new StringAtom("RecordChangeCompleteEventHandler");
		public static Compound MappingGroup76 = null;
		public static StringAtom RecordChangeCompleteArgsName = new StringAtom("RecordChangeCompleteEventArgs");
		public static Compound MappingGroup77 = null;
		public static StringAtom RecordChangeHandlerName = new StringAtom("RecordChangeEventHandler");
		public static Compound MappingGroup78 = null;
		public static StringAtom RecordChangeArgsName = new StringAtom("RecordChangeEventArgs");
		public static Compound MappingGroup79 = null;
		public static StringAtom FieldChangeCompleteHandlerName = new StringAtom("FieldChangeCompleteEventHandler");
		public static Compound MappingGroup80 = null;
		public static StringAtom FieldChangeCompleteArgsName = new StringAtom("FieldChangeCompleteEventArgs");
		public static Compound MappingGroup81 = null;
		public static StringAtom FieldChangeHandlerName = new StringAtom("FieldChangeEventHandler");
		public static Compound MappingGroup82 = null;
		public static StringAtom FieldChangeArgsName = new StringAtom("FieldChangeEventArgs");
		public static Compound MappingGroup83 = null;
		public static StringAtom EndOfRecordsetHandlerName = new StringAtom("EndOfRecordsetEventHandler");
		public static Compound MappingGroup84 = null;
		public static StringAtom EndOfRecordsetArgsName = new StringAtom("EndOfRecordsetEventArgs");
		public static Compound MappingGroup85 = null;
		public static StringAtom StringParameterTypeName = new StringAtom("StringParameterType");
		public static Compound MappingGroup86 = null;
		/// <summary>
		/// From Open onward, most atoms are recordset methods and properties as bare names. The
		/// order is not alphabetical, so an entry's position says nothing about its text.
		/// </summary>
		public static StringAtom OpenName = new StringAtom("Open");
		public static Compound MappingGroup87 = null;
		public static StringAtom RequeryName = new StringAtom("Requery");
		public static Compound MappingGroup88 = null;
		public static StringAtom NextRecordSetName = new StringAtom("NextRecordSet");
		public static Compound MappingGroup89 = null;
		public static StringAtom UpdateName = new StringAtom("Update");
		public static Compound MappingGroup90 = null;
		public static StringAtom UpdateBatchName = new StringAtom("UpdateBatch");
		public static Compound MappingGroup91 = null;
		public static StringAtom CancelUpdateName = new StringAtom("CancelUpdate");
		public static Compound MappingGroup92 = null;
		public static StringAtom CancelBatchName = new StringAtom("CancelBatch");
		public static Compound MappingGroup93 = null;
		public static StringAtom AddNewName = new StringAtom("AddNew");
		public static Compound MappingGroup94 = null;
		public static StringAtom MoveNextName = new StringAtom("MoveNext");
		public static Compound MappingGroup95 = null;
		public static StringAtom MovePreviousName = new StringAtom("MovePrevious");
		public static Compound MappingGroup96 = null;
		public static StringAtom MoveLastName = new StringAtom("MoveLast");
		public static Compound MappingGroup97 = null;
		public static StringAtom MoveFirstName = new StringAtom("MoveFirst");
		public static Compound MappingGroup98 = null;
		public static StringAtom SupportsName = new StringAtom("Supports");
		public static Compound MappingGroup99 = null;
		public static StringAtom StayInSyncName = new StringAtom("StayInSync");
		public static Compound MappingGroup100 = null;
		public static StringAtom StatusName = new StringAtom("Status");
		public static Compound MappingGroup101 = null;
		public static StringAtom SeekName = new StringAtom("Seek");
		public static Compound MappingGroup102 = null;
		public static StringAtom SaveName = new StringAtom("Save");
		public static Compound MappingGroup103 = null;
		/// <summary>
		/// Unlike its neighbours, this atom holds a qualified ADODB enum member, with the ADODB and
		/// PersistFormatEnum prefixes written out.
		/// </summary>
		public static StringAtom PersistXmlFormatName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		public static Compound MappingGroup104 = null;
		public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
		public static Compound MappingGroup105 = null;
		public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
		public static Compound MappingGroup106 = null;
		public static StringAtom SortName = new StringAtom("Sort");
		public static Compound MappingGroup107 = null;
		public static StringAtom PropertiesName = new StringAtom("Properties");
		public static Compound MappingGroup108 = null;
		public static StringAtom StateName = new StringAtom("State");
		public static Compound MappingGroup109 = null;
		public static StringAtom SourceName = new StringAtom("Source");
		public static Compound MappingGroup110 = null;
		public static StringAtom RecordCountName = new StringAtom("RecordCount");
		public static Compound MappingGroup111 = null;
		public static StringAtom MaxRecordsName = new StringAtom("MaxRecords");
		public static Compound MappingGroup112 = null;
		public static StringAtom MarshalOptionsName = new StringAtom("MarshalOptions");
		public static Compound MappingGroup113 = null;
		public static StringAtom LockTypeEnumName = new StringAtom("LockTypeEnum");
		public static Compound MappingGroup114 = null;
		public static StringAtom LockTypeName = new StringAtom("LockType");
		public static Compound MappingGroup115 = null;
		public static StringAtom GetStringName = new StringAtom("GetString");
		public static Compound MappingGroup116 = null;
		public static StringAtom GetRowsName = new StringAtom("GetRows");
		public static Compound MappingGroup117 = null;
		/// <summary>
		/// Holds an ADODB enum type name with its namespace prefix but no member, in the same form
		/// as the System.Data enum type atoms above.
		/// </summary>
		public static StringAtom GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum");
		public static Compound MappingGroup118 = null;
		/// <summary>
		/// This is an integer atom, not a string atom, so it carries a number rather than text. It
		/// and ZeroValue are the only IntegerAtom fields in the class.
		/// </summary>
		public static IntegerAtom MinusOneValue = new IntegerAtom(-1);
		public static Compound MappingGroup119 = null;
		public static StringAtom FindName = new StringAtom("Find");
		public static Compound MappingGroup120 = null;
		public static StringAtom PageSizeName = new StringAtom("PageSize");
		public static Compound MappingGroup121 = null;
		public static StringAtom PageCountName = new StringAtom("PageCount");
		public static Compound MappingGroup122 = null;
		public static StringAtom IndexName = new StringAtom("Index");
		public static Compound MappingGroup123 = null;
		public static StringAtom FilterName = new StringAtom("Filter");
		public static Compound MappingGroup124 = null;
		/// <summary>
		/// Every reference to ZeroValue reaches the same IntegerAtom object, created once during
		/// type initialization.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0);
		public static Compound MappingGroup125 = null;
		public static StringAtom FieldsName = new StringAtom("Fields");
		public static Compound MappingGroup126 = null;
		public static StringAtom EofName = new StringAtom("EOF");
		public static Compound MappingGroup127 = null;
		public static StringAtom EditModeName = new StringAtom("EditMode");
		public static Compound MappingGroup128 = null;
		public static StringAtom DataMemberName = new StringAtom("DataMember");
		public static Compound MappingGroup129 = null;
		public static StringAtom DataSourceName = new StringAtom("DataSource");
		public static Compound MappingGroup130 = null;
		public static StringAtom CursorTypeName = new StringAtom("CursorType");
		public static Compound MappingGroup131 = null;
		public static StringAtom CursorLocationEnumName = new StringAtom("CursorLocationEnum");
		public static Compound MappingGroup132 = null;
		public static StringAtom CursorLocationName = new StringAtom("CursorLocation");
		public static Compound MappingGroup133 = null;
		public static StringAtom ResyncName = new StringAtom("Resync");
		public static Compound MappingGroup134 = null;
		public static StringAtom DeleteName = new StringAtom("Delete");
		public static Compound MappingGroup135 = null;
		public static StringAtom CloseName = new StringAtom("Close");
		public static Compound MappingGroup136 = null;
		public static StringAtom CompareBookmarksName = new StringAtom("CompareBookmarks");
		public static Compound MappingGroup137 = null;
		public static StringAtom CacheSizeName = new StringAtom("CacheSize");
		public static Compound MappingGroup138 = null;
		public static StringAtom RecordsetName = new StringAtom("Recordset");
		public static Compound MappingGroup139 = null;
		public static StringAtom CloneName = new StringAtom("Clone");
		public static Compound MappingGroup140 = null;
		/// <summary>
		/// The text is lower case with a hyphen and a trailing exclamation mark, unlike every other
		/// atom here. It therefore cannot be a C# identifier.
		/// </summary>
		public static StringAtom MatchCaseName = new StringAtom("match-case!");
		public static Compound MappingGroup141 = null;
		/// <summary>
		/// Holds the System.Data.DataRow type name, one of the few fully qualified .NET type names
		/// among the recordset member atoms.
		/// </summary>
		public static StringAtom DataRowTypeName = new StringAtom("System.Data.DataRow");
		public static Compound MappingGroup142 = null;
		public static StringAtom BookmarkName = new StringAtom("Bookmark");
		public static Compound MappingGroup143 = null;
		public static StringAtom BofName = new StringAtom("BOF");
		public static Compound MappingGroup144 = null;
		public static StringAtom ConnectionStringName = new StringAtom("ConnectionString");
		public static Compound MappingGroup145 = null;
		public static StringAtom ActiveConnectionName = new StringAtom("ActiveConnection");
		public static Compound MappingGroup146 = null;
		public static StringAtom MoveName = new StringAtom("Move");
		public static Compound MappingGroup147 = null;
		public static StringAtom CancelName = new StringAtom("Cancel");
		public static Compound MappingGroup148 = null;
		public static StringAtom ActiveCommandName = new StringAtom("ActiveCommand");
		public static Compound MappingGroup149 = null;
		public static StringAtom AbsolutePositionName = new StringAtom("AbsolutePosition");
		public static Compound MappingGroup150 = null;
		public static StringAtom PositionEnumName = new StringAtom("PositionEnum");
		public static Compound MappingGroup151 = null;
		/// <summary>
		/// Group 151 is the last Compound field, so this atom and every atom after it stand without
		/// a group before them. The text is the bare ADODB library name, with no type or member.
		/// </summary>
		public static StringAtom AdoNamespaceName = new StringAtom("ADODB");
		public static StringAtom AbsolutePageName = new StringAtom("AbsolutePage");
		public static StringAtom AdoRecordSetHelperName = new StringAtom("ADORecordSetHelper");
		/// <summary>
		/// adFlatBevel and ad3DBevel are bare enum-style member names kept side by side. The class
		/// records no enum type for them.
		/// </summary>
		public static StringAtom AdFlatBevelName = new StringAtom("adFlatBevel");
		public static StringAtom Ad3DBevelName = new StringAtom("ad3DBevel");
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom NoMapName = new StringAtom("nomap");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom PlaceholderText = new StringAtom("");
	}
}
