/*
 * Builds a fixed set of shared atoms once, so other code can reuse one instance per name instead
 * of constructing a new StringAtom or IntegerAtom each time. Most strings are ADO.NET member or
 * type names, often fully qualified like System.Data.DbType.Int32. Others are ADO-style names like
 * adCmdFile or MoveNext, plus a few upper-case words. Two integer atoms hold 0 and -1. Every field
 * is public and static and gets its value from its initializer during type initialization. No
 * initializer reads another field, so their order has no effect on the values.
 */
namespace Zenletia.VBUpgrade.Maps.AdoDataMaps {
	
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The class declares only static fields and no instance fields, so serializing an instance
	/// writes none of these atoms. Static fields are not part of the object data that serialization
	/// stores.
	/// </summary>
	[System.Serializable]
	public class AdoUpgradeMaps
	{
		/// <summary>
		/// None of these fields is readonly. Assigning a new atom to any of them replaces it for
		/// every reader in the process from then on. The names from here down to DbParameterAtom
		/// belong to the ADO.NET parameter model. Some are short member names and some are full
		/// type names.
		/// </summary>
		public static StringAtom ValueAtom = new StringAtom("Value");
		public static StringAtom DbTypeAtom = new StringAtom("DbType");
		public static StringAtom SizeAtom = new StringAtom("Size");
		/// <summary>
		/// This string holds the fully qualified interface name. The sibling fields around it hold
		/// bare member names, so match the string exactly, including the namespace.
		/// </summary>
		public static StringAtom IDbDataParameterAtom = new StringAtom("System.Data.IDbDataParameter");
		public static StringAtom ScaleAtom = new StringAtom("Scale");
		public static StringAtom ParameterNameAtom = new StringAtom("ParameterName");
		public static StringAtom DirectionAtom = new StringAtom("Direction");
		public static StringAtom CreateParameterAtom = new StringAtom("CreateParameter");
		public static StringAtom DbParameterAtom = new StringAtom("System.Data.Common.DbParameter");
		/// <summary>
		/// The five ConnectionState members are written in full, with namespace and enum name.
		/// ConnectionStateAtom, a few fields below, carries only the enum type name without any
		/// member.
		/// </summary>
		public static StringAtom ConnectionStateOpenAtom = new StringAtom("System.Data.ConnectionState.Open");
		public static StringAtom ConnectionStateFetchingAtom = new StringAtom("System.Data.ConnectionState.Fetching");
		public static StringAtom ConnectionStateExecutingAtom = new StringAtom("System.Data.ConnectionState.Executing");
		public static StringAtom ConnectionStateConnectingAtom = new StringAtom("System.Data.ConnectionState.Connecting");
		public static StringAtom ConnectionStateClosedAtom = new StringAtom("System.Data.ConnectionState.Closed");
		public static StringAtom ConnectionStateAtom = new StringAtom("System.Data.ConnectionState");
		/// <summary>
		/// Six fully qualified System.Data.IsolationLevel members come first. Three ADO-style names
		/// with the adXact prefix follow them. Last is the bare enum type name in
		/// IsolationLevelTypeAtom. That field is a different field from IsolationLevelAtom further
		/// down, which holds the unqualified word.
		/// </summary>
		public static StringAtom IsolationLevelUnspecifiedAtom = new StringAtom("System.Data.IsolationLevel.Unspecified");
		public static StringAtom IsolationLevelSerializableAtom = new StringAtom("System.Data.IsolationLevel.Serializable");
		public static StringAtom IsolationLevelRepeatableReadAtom = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
		public static StringAtom IsolationLevelReadUncommittedAtom = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
		public static StringAtom IsolationLevelReadCommittedAtom = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
		public static StringAtom IsolationLevelChaosAtom = new StringAtom("System.Data.IsolationLevel.Chaos");
		public static StringAtom AdXactIsolatedAtom = new StringAtom("adXactIsolated");
		public static StringAtom AdXactCursorStabilityAtom = new StringAtom("adXactCursorStability");
		public static StringAtom AdXactBrowseAtom = new StringAtom("adXactBrowse");
		public static StringAtom IsolationLevelTypeAtom = new StringAtom("System.Data.IsolationLevel");
		/// <summary>
		/// The fields from here to AddAtom hold plain collection member names with no type prefix.
		/// </summary>
		public static StringAtom RefreshAtom = new StringAtom("Refresh");
		public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
		public static StringAtom CountAtom = new StringAtom("Count");
		public static StringAtom AddAtom = new StringAtom("Add");
		/// <summary>
		/// The dot is part of the string, so FieldsMetadata.Add is one atom rather than two joined
		/// at run time. Changing FieldsMetadataAtom does not change this one.
		/// </summary>
		public static StringAtom FieldsMetadataAtom = new StringAtom("FieldsMetadata");
		public static StringAtom FieldsMetadataAddAtom = new StringAtom("FieldsMetadata.Add");
		/// <summary>
		/// The names from here through FieldHelperAtom cover field metadata, chunked data access
		/// and helper type names. Some carry a dotted prefix such as FieldMetadata and others are
		/// bare.
		/// </summary>
		public static StringAtom FieldAttributeEnumAtom = new StringAtom("FieldAttributeEnum");
		public static StringAtom AppendAtom = new StringAtom("Append");
		public static StringAtom DataTypeEnumAtom = new StringAtom("DataTypeEnum");
		public static StringAtom FieldsHelperAtom = new StringAtom("FieldsHelper");
		public static StringAtom UnderlyingValueAtom = new StringAtom("UnderlyingValue");
		public static StringAtom GetTypeAtom = new StringAtom("GetType");
		public static StringAtom DBUtilsAtom = new StringAtom("DBUtils");
		/// <summary>
		/// This atom and the other FieldMetadata fields each hold the whole dotted path as a single
		/// string.
		/// </summary>
		public static StringAtom FieldMetadataDataTypeAtom = new StringAtom("FieldMetadata.DataType");
		public static StringAtom GetDBTypeAtom = new StringAtom("GetDBType");
		public static StringAtom PrecisionAtom = new StringAtom("Precision");
		public static StringAtom OriginalValueAtom = new StringAtom("OriginalValue");
		public static StringAtom NumericScaleAtom = new StringAtom("NumericScale");
		public static StringAtom FieldMetadataColumnNameAtom = new StringAtom("FieldMetadata.ColumnName");
		public static StringAtom GetChunkAtom = new StringAtom("GetChunk");
		public static StringAtom FieldMetadataMaxLengthAtom = new StringAtom("FieldMetadata.MaxLength");
		public static StringAtom DataFormatAtom = new StringAtom("DataFormat");
		public static StringAtom AppendChunkAtom = new StringAtom("AppendChunk");
		public static StringAtom ActualSizeAtom = new StringAtom("ActualSize");
		public static StringAtom FieldHelperAtom = new StringAtom("FieldHelper");
		/// <summary>
		/// The nineteen DbType members below are each written in full with the namespace.
		/// SystemDataDbTypeAtom, after them, holds only the enum type name.
		/// </summary>
		public static StringAtom DbTypeByteAtom = new StringAtom("System.Data.DbType.Byte");
		public static StringAtom DbTypeUInt16Atom = new StringAtom("System.Data.DbType.UInt16");
		public static StringAtom DbTypeUInt32Atom = new StringAtom("System.Data.DbType.UInt32");
		public static StringAtom DbTypeUInt64Atom = new StringAtom("System.Data.DbType.UInt64");
		public static StringAtom DbTypeSByteAtom = new StringAtom("System.Data.DbType.SByte");
		public static StringAtom DbTypeInt16Atom = new StringAtom("System.Data.DbType.Int16");
		public static StringAtom DbTypeSingleAtom = new StringAtom("System.Data.DbType.Single");
		public static StringAtom DbTypeGuidAtom = new StringAtom("System.Data.DbType.Guid");
		public static StringAtom DbTypeInt32Atom = new StringAtom("System.Data.DbType.Int32");
		public static StringAtom DbTypeDoubleAtom = new StringAtom("System.Data.DbType.Double");
		public static StringAtom DbTypeTimeAtom = new StringAtom("System.Data.DbType.Time");
		public static StringAtom DbTypeDateAtom = new StringAtom("System.Data.DbType.Date");
		public static StringAtom DbTypeDateTimeAtom = new StringAtom("System.Data.DbType.DateTime");
		public static StringAtom DbTypeCurrencyAtom = new StringAtom("System.Data.DbType.Currency");
		public static StringAtom DbTypeStringAtom = new StringAtom("System.Data.DbType.String");
		public static StringAtom DbTypeBooleanAtom = new StringAtom("System.Data.DbType.Boolean");
		public static StringAtom DbTypeBinaryAtom = new StringAtom("System.Data.DbType.Binary");
		public static StringAtom DbTypeDecimalAtom = new StringAtom("System.Data.DbType.Decimal");
		public static StringAtom DbTypeObjectAtom = new StringAtom("System.Data.DbType.Object");
		public static StringAtom SystemDataDbTypeAtom = new StringAtom("System.Data.DbType");
		/// <summary>
		/// The names from here to CommitAtom cover connection, command and transaction members. All
		/// are bare except the DbCommand type name, which keeps its namespace.
		/// </summary>
		public static StringAtom VersionAtom = new StringAtom("Version");
		public static StringAtom RollbackAtom = new StringAtom("Rollback");
		public static StringAtom ProviderAtom = new StringAtom("Provider");
		public static StringAtom OpenSchemaAtom = new StringAtom("OpenSchema");
		public static StringAtom ModeAtom = new StringAtom("Mode");
		public static StringAtom IsolationLevelAtom = new StringAtom("IsolationLevel");
		public static StringAtom ExecuteNonQueryAtom = new StringAtom("ExecuteNonQuery");
		public static StringAtom DbCommandAtom = new StringAtom("System.Data.Common.DbCommand");
		/// <summary>
		/// ResetCommandTimeOutAtom holds a bare method name. SetCommandTimeOutAtom and
		/// GetCommandTimeOutAtom, a few fields below, carry a long dotted prefix even though their
		/// field names do not show it.
		/// </summary>
		public static StringAtom ResetCommandTimeOutAtom = new StringAtom("ResetCommandTimeOut");
		public static StringAtom DbConnectionHelperAtom = new StringAtom("DbConnectionHelper");
		public static StringAtom CreateCommandAtom = new StringAtom("CreateCommand");
		public static StringAtom CommandTextAtom = new StringAtom("CommandText");
		public static StringAtom CommandTypeEnumAtom = new StringAtom("CommandTypeEnum");
		public static StringAtom CommandTypeAtom = new StringAtom("CommandType");
		public static StringAtom SetCommandTransactionAtom = new StringAtom("SetCommandTransaction");
		public static StringAtom TempCommandAtom = new StringAtom("TempCommand");
		public static StringAtom ErrorsAtom = new StringAtom("Errors");
		public static StringAtom ChangeDatabaseAtom = new StringAtom("ChangeDatabase");
		public static StringAtom DatabaseAtom = new StringAtom("Database");
		public static StringAtom ConnectionTimeoutAtom = new StringAtom("ConnectionTimeout");
		public static StringAtom CommitAtom = new StringAtom("Commit");
		/// <summary>
		/// The whole qualified path is one string. Renaming DbConnectionHelperAtom has no effect on
		/// the text stored here.
		/// </summary>
		public static StringAtom SetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static StringAtom GetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		public static StringAtom DeEnlistAtom = new StringAtom("DeEnlist");
		public static StringAtom BeginTransactionAtom = new StringAtom("BeginTransaction");
		public static StringAtom EnlistAtom = new StringAtom("Enlist");
		public static StringAtom TransactionManagerAtom = new StringAtom("TransactionManager");
		public static StringAtom AttributesAtom = new StringAtom("Attributes");
		public static StringAtom CreateConnectionAtom = new StringAtom("CreateConnection");
		public static StringAtom GetFactoryAtom = new StringAtom("GetFactory");
		public static StringAtom AdoFactoryManagerAtom = new StringAtom("AdoFactoryManager");
		/// <summary>
		/// This upper-case word sits alongside TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC near
		/// the end. Its spelling differs from its field name, so look it up by content.
		/// </summary>
		public static StringAtom SpecialConstructorAtom = new StringAtom("SPECIALCONSTRUCTOR");
		public static StringAtom DbConnectionAtom = new StringAtom("System.Data.Common.DbConnection");
		/// <summary>
		/// The CommandType group mixes ADO-style names like adCmdUnknown with fully qualified
		/// System.Data.CommandType members. The group ends with the enum type name alone.
		/// </summary>
		public static StringAtom AdCmdUnknownAtom = new StringAtom("adCmdUnknown");
		public static StringAtom CommandTypeTextAtom = new StringAtom("System.Data.CommandType.Text");
		public static StringAtom CommandTypeTableDirectAtom = new StringAtom("System.Data.CommandType.TableDirect");
		public static StringAtom CommandTypeStoredProcedureAtom = new StringAtom("System.Data.CommandType.StoredProcedure");
		public static StringAtom AdCmdFileAtom = new StringAtom("adCmdFile");
		public static StringAtom AdCmdUnspecifiedAtom = new StringAtom("adCmdUnspecified");
		public static StringAtom SystemDataCommandTypeAtom = new StringAtom("System.Data.CommandType");
		/// <summary>
		/// Nine pairs follow, and each pair is an event handler name immediately followed by its
		/// event args name. Keep each pair's spellings matched when changing one side.
		/// </summary>
		public static StringAtom MoveCompleteEventHandlerAtom = new StringAtom("MoveCompleteEventHandler");
		public static StringAtom MoveCompleteEventArgsAtom = new StringAtom("MoveCompleteEventArgs");
		public static StringAtom MoveEventHandlerAtom = new StringAtom("MoveEventHandler");
		public static StringAtom MoveEventArgsAtom = new StringAtom("MoveEventArgs");
		public static StringAtom RecordSetChangeCompleteEventHandlerAtom = new StringAtom("RecordSetChangeCompleteEventHandler");
		public static StringAtom RecordSetChangeCompleteEventArgsAtom = new StringAtom("RecordSetChangeCompleteEventArgs");
		public static StringAtom RecordSetChangeEventHandlerAtom = new StringAtom("RecordSetChangeEventHandler");
		public static StringAtom RecordSetChangeEventArgsAtom = new StringAtom("RecordSetChangeEventArgs");
		public static StringAtom RecordChangeCompleteEventHandlerAtom = new StringAtom("RecordChangeCompleteEventHandler");
		public static StringAtom RecordChangeCompleteEventArgsAtom = new StringAtom("RecordChangeCompleteEventArgs");
		public static StringAtom RecordChangeEventHandlerAtom = new StringAtom("RecordChangeEventHandler");
		public static StringAtom RecordChangeEventArgsAtom = new StringAtom("RecordChangeEventArgs");
		public static StringAtom FieldChangeCompleteEventHandlerAtom = new StringAtom("FieldChangeCompleteEventHandler");
		public static StringAtom FieldChangeCompleteEventArgsAtom = new StringAtom("FieldChangeCompleteEventArgs");
		public static StringAtom FieldChangeEventHandlerAtom = new StringAtom("FieldChangeEventHandler");
		public static StringAtom FieldChangeEventArgsAtom = new StringAtom("FieldChangeEventArgs");
		public static StringAtom EndOfRecordsetEventHandlerAtom = new StringAtom("EndOfRecordsetEventHandler");
		public static StringAtom EndOfRecordsetEventArgsAtom = new StringAtom("EndOfRecordsetEventArgs");
		/// <summary>
		/// The names from here to GetRowsAtom are recordset operations and properties. Each is
		/// stored as the bare member name.
		/// </summary>
		public static StringAtom StringParameterTypeAtom = new StringAtom("StringParameterType");
		public static StringAtom OpenAtom = new StringAtom("Open");
		public static StringAtom RequeryAtom = new StringAtom("Requery");
		public static StringAtom NextRecordSetAtom = new StringAtom("NextRecordSet");
		public static StringAtom UpdateAtom = new StringAtom("Update");
		public static StringAtom UpdateBatchAtom = new StringAtom("UpdateBatch");
		public static StringAtom CancelUpdateAtom = new StringAtom("CancelUpdate");
		public static StringAtom CancelBatchAtom = new StringAtom("CancelBatch");
		public static StringAtom AddNewAtom = new StringAtom("AddNew");
		public static StringAtom MoveNextAtom = new StringAtom("MoveNext");
		public static StringAtom MovePreviousAtom = new StringAtom("MovePrevious");
		public static StringAtom MoveLastAtom = new StringAtom("MoveLast");
		public static StringAtom MoveFirstAtom = new StringAtom("MoveFirst");
		public static StringAtom SupportsAtom = new StringAtom("Supports");
		public static StringAtom StayInSyncAtom = new StringAtom("StayInSync");
		public static StringAtom StatusAtom = new StringAtom("Status");
		public static StringAtom SeekAtom = new StringAtom("Seek");
		public static StringAtom SaveAtom = new StringAtom("Save");
		/// <summary>
		/// This string is a fully qualified ADODB enum member. It is separate from AdodbAtom, so
		/// changing either leaves the other untouched.
		/// </summary>
		public static StringAtom AdPersistXmlAtom = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		public static StringAtom DomDocumentAtom = new StringAtom("DOMDocument");
		public static StringAtom IXmlDomDocumentAtom = new StringAtom("IXMLDOMDocument");
		public static StringAtom SortAtom = new StringAtom("Sort");
		public static StringAtom PropertiesAtom = new StringAtom("Properties");
		public static StringAtom StateAtom = new StringAtom("State");
		public static StringAtom SourceAtom = new StringAtom("Source");
		public static StringAtom RecordCountAtom = new StringAtom("RecordCount");
		public static StringAtom MaxRecordsAtom = new StringAtom("MaxRecords");
		public static StringAtom MarshalOptionsAtom = new StringAtom("MarshalOptions");
		public static StringAtom LockTypeEnumAtom = new StringAtom("LockTypeEnum");
		public static StringAtom LockTypeAtom = new StringAtom("LockType");
		public static StringAtom GetStringAtom = new StringAtom("GetString");
		public static StringAtom GetRowsAtom = new StringAtom("GetRows");
		/// <summary>
		/// This string holds the enum type name with the ADODB prefix and no member.
		/// </summary>
		public static StringAtom GetRowsOptionEnumAtom = new StringAtom("ADODB.GetRowsOptionEnum");
		/// <summary>
		/// This is one of only two IntegerAtom fields; ZeroAtom is the other. Both are built from
		/// long literals, so the constructor receives a 64-bit value, here -1.
		/// </summary>
		public static IntegerAtom MinusOneAtom = new IntegerAtom(-1L);
		public static StringAtom FindAtom = new StringAtom("Find");
		public static StringAtom PageSizeAtom = new StringAtom("PageSize");
		public static StringAtom PageCountAtom = new StringAtom("PageCount");
		public static StringAtom IndexAtom = new StringAtom("Index");
		public static StringAtom FilterAtom = new StringAtom("Filter");
		/// <summary>
		/// This IntegerAtom is built from the long literal 0. It is a different object from any
		/// StringAtom whose text is a digit.
		/// </summary>
		public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
		/// <summary>
		/// The recordset property and method names resume here as bare strings through
		/// AbsolutePageAtom.
		/// </summary>
		public static StringAtom FieldsAtom = new StringAtom("Fields");
		public static StringAtom EofAtom = new StringAtom("EOF");
		public static StringAtom EditModeAtom = new StringAtom("EditMode");
		public static StringAtom DataMemberAtom = new StringAtom("DataMember");
		public static StringAtom DataSourceAtom = new StringAtom("DataSource");
		public static StringAtom CursorTypeAtom = new StringAtom("CursorType");
		public static StringAtom CursorLocationEnumAtom = new StringAtom("CursorLocationEnum");
		public static StringAtom CursorLocationAtom = new StringAtom("CursorLocation");
		public static StringAtom ResyncAtom = new StringAtom("Resync");
		public static StringAtom DeleteAtom = new StringAtom("Delete");
		public static StringAtom CloseAtom = new StringAtom("Close");
		public static StringAtom CompareBookmarksAtom = new StringAtom("CompareBookmarks");
		public static StringAtom CacheSizeAtom = new StringAtom("CacheSize");
		public static StringAtom RecordsetAtom = new StringAtom("Recordset");
		public static StringAtom CloneAtom = new StringAtom("Clone");
		/// <summary>
		/// The stored text is match-case! with a hyphen and an exclamation mark, not the field
		/// name. Any lookup by content must use that exact spelling.
		/// </summary>
		public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
		/// <summary>
		/// DataRowAtom keeps the System.Data namespace, unlike the bare recordset names on either
		/// side of it.
		/// </summary>
		public static StringAtom DataRowAtom = new StringAtom("System.Data.DataRow");
		public static StringAtom BookmarkAtom = new StringAtom("Bookmark");
		public static StringAtom BofAtom = new StringAtom("BOF");
		public static StringAtom ConnectionStringAtom = new StringAtom("ConnectionString");
		public static StringAtom ActiveConnectionAtom = new StringAtom("ActiveConnection");
		public static StringAtom MoveAtom = new StringAtom("Move");
		public static StringAtom CancelAtom = new StringAtom("Cancel");
		public static StringAtom ActiveCommandAtom = new StringAtom("ActiveCommand");
		public static StringAtom AbsolutePositionAtom = new StringAtom("AbsolutePosition");
		public static StringAtom PositionEnumAtom = new StringAtom("PositionEnum");
		/// <summary>
		/// AdodbAtom holds the namespace word alone. The prefix inside other strings here, such as
		/// the PersistFormatEnum and GetRowsOptionEnum atoms, is literal text and is not built from
		/// this field.
		/// </summary>
		public static StringAtom AdodbAtom = new StringAtom("ADODB");
		public static StringAtom AbsolutePageAtom = new StringAtom("AbsolutePage");
		/// <summary>
		/// The field name says RecordSet but the stored text capitalizes ADO and writes RecordSet
		/// as shown. Use the string as written.
		/// </summary>
		public static StringAtom AdoRecordSetHelperAtom = new StringAtom("ADORecordSetHelper");
		/// <summary>
		/// These two names carry the ADO-style ad prefix. The second begins with a digit after the
		/// prefix, and its field name keeps that digit.
		/// </summary>
		public static StringAtom AdFlatBevelAtom = new StringAtom("adFlatBevel");
		public static StringAtom Ad3DBevelAtom = new StringAtom("ad3DBevel");
		/// <summary>
		/// From here on, several strings are upper-case words or a lower-case word rather than type
		/// or member names. Their field names follow the content only loosely.
		/// </summary>
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
		/// <summary>
		/// The leading underscore and the inner underscore are part of the stored string.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
		/// <summary>
		/// This string is entirely lower case, unlike its upper-case neighbours.
		/// </summary>
		public static StringAtom NoMapAtom = new StringAtom("nomap");
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This is the last field, holding a zero-length string. Like every other field, it is one
		/// shared instance set during type initialization.
		/// </summary>
		public static StringAtom EmptyAtom = new StringAtom("");
	}
}
