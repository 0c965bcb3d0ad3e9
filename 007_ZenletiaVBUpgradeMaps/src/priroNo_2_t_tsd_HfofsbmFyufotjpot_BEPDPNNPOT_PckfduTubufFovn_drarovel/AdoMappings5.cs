/*
 * Holds a fixed set of shared parse-tree atoms for mapping ADO code onto .NET data types and
 * helper members. Each value is built once, as a static field initializer, when the class is first
 * used, and every reader of a field gets that same atom object. The atoms carry several kinds of
 * text: fully qualified System.Data enum members, bare member names, ADO constant names, event
 * handler and argument type names, and upper-case keywords. None of the initializers reads another
 * field, so their order changes no value. There are no methods.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_PckfduTubufFovn_drarovel
{
	/// <summary>
	/// Serializable marks instances for runtime serialization. The class declares only static
	/// fields, which instance serialization does not carry, so a serialized AdoMappings5 holds no
	/// data. The fields are public and not readonly, so any code can reassign one, and every later
	/// reader would then see the replacement.
	/// </summary>
	[Serializable()]
	public class AdoMappings5

	{
	/// <summary>
	/// These five atoms spell out System.Data.ConnectionState members in full, including the
	/// namespace. A bare name such as "Open" is a separate atom (OpenName, further down), so the
	/// two forms are never the same text.
	/// </summary>
	public static StringAtom ConnectionStateOpen = new StringAtom("System.Data.ConnectionState.Open");
	public static StringAtom ConnectionStateFetching = new StringAtom("System.Data.ConnectionState.Fetching");
	public static StringAtom ConnectionStateExecuting = new StringAtom("System.Data.ConnectionState.Executing");
	public static StringAtom ConnectionStateConnecting = new StringAtom("System.Data.ConnectionState.Connecting");
	public static StringAtom ConnectionStateClosed = new StringAtom("System.Data.ConnectionState.Closed");
	/// <summary>
	/// The enum type name itself, without a member suffix. The member atoms above are this text
	/// plus a dot and the member name.
	/// </summary>
	public static StringAtom ConnectionStateName = new StringAtom("System.Data.ConnectionState");
	/// <summary>
	/// Fully qualified System.Data.IsolationLevel members, Unspecified through Chaos, in the same
	/// form as the ConnectionState group.
	/// </summary>
	public static StringAtom IsolationLevelUnspecified = new StringAtom("System.Data.IsolationLevel.Unspecified");
	public static StringAtom IsolationLevelSerializable = new StringAtom("System.Data.IsolationLevel.Serializable");
	public static StringAtom IsolationLevelRepeatableRead = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
	public static StringAtom IsolationLevelReadUncommitted = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
	public static StringAtom IsolationLevelReadCommitted = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
	public static StringAtom IsolationLevelChaos = new StringAtom("System.Data.IsolationLevel.Chaos");
	/// <summary>
	/// ADO transaction constant names kept as written in ADO code with the "ad" prefix. They have
	/// no namespace, unlike the IsolationLevel atoms beside them.
	/// </summary>
	public static StringAtom AdoXactIsolated = new StringAtom("adXactIsolated");
	public static StringAtom AdoXactCursorStability = new StringAtom("adXactCursorStability");
	public static StringAtom AdoXactBrowse = new StringAtom("adXactBrowse");
	/// <summary>
	/// IsolationLevelName carries the qualified enum type. IsolationLevelPropertyName, further
	/// down, carries the bare word "IsolationLevel". Keep the two apart when choosing which to use.
	/// </summary>
	public static StringAtom IsolationLevelName = new StringAtom("System.Data.IsolationLevel");
	/// <summary>
	/// From here the atoms hold single member names with no qualifier, such as "Refresh",
	/// "RemoveAt" and "Count".
	/// </summary>
	public static StringAtom RefreshName = new StringAtom("Refresh");
	public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
	public static StringAtom CountName = new StringAtom("Count");
	public static StringAtom AddName = new StringAtom("Add");
	/// <summary>
	/// FieldsMetadataName is the bare word. FieldsMetadataAddName holds the dotted text
	/// "FieldsMetadata.Add" as one atom rather than two joined parts.
	/// </summary>
	public static StringAtom FieldsMetadataName = new StringAtom("FieldsMetadata");
	public static StringAtom FieldsMetadataAddName = new StringAtom("FieldsMetadata.Add");
	public static StringAtom FieldAttributeEnumName = new StringAtom("FieldAttributeEnum");
	public static StringAtom AppendName = new StringAtom("Append");
	public static StringAtom DataTypeEnumName = new StringAtom("DataTypeEnum");
	public static StringAtom FieldsHelperName = new StringAtom("FieldsHelper");
	public static StringAtom UnderlyingValueName = new StringAtom("UnderlyingValue");
	public static StringAtom GetTypeName = new StringAtom("GetType");
	public static StringAtom DbUtilsName = new StringAtom("DBUtils");
	/// <summary>
	/// The three FieldMetadata.* atoms each store a dotted member path as a single string. Editing
	/// one does not touch FieldsMetadataName, which holds a different word ("Fields" plural, no
	/// dot).
	/// </summary>
	public static StringAtom FieldMetadataDataTypeName = new StringAtom("FieldMetadata.DataType");
	public static StringAtom GetDbTypeName = new StringAtom("GetDBType");
	public static StringAtom PrecisionName = new StringAtom("Precision");
	public static StringAtom OriginalValueName = new StringAtom("OriginalValue");
	public static StringAtom NumericScaleName = new StringAtom("NumericScale");
	public static StringAtom FieldMetadataColumnNameName = new StringAtom("FieldMetadata.ColumnName");
	public static StringAtom GetChunkName = new StringAtom("GetChunk");
	public static StringAtom FieldMetadataMaxLengthName = new StringAtom("FieldMetadata.MaxLength");
	public static StringAtom DataFormatName = new StringAtom("DataFormat");
	public static StringAtom AppendChunkName = new StringAtom("AppendChunk");
	public static StringAtom ActualSizeName = new StringAtom("ActualSize");
	/// <summary>
	/// FieldHelperName ("FieldHelper") differs from FieldsHelperName ("FieldsHelper", above) by one
	/// letter. They are distinct atoms with distinct text.
	/// </summary>
	public static StringAtom FieldHelperName = new StringAtom("FieldHelper");
	/// <summary>
	/// Fully qualified System.Data.DbType members, Byte through Object. They follow the same
	/// "namespace.Enum.Member" pattern as the ConnectionState and IsolationLevel groups.
	/// </summary>
	public static StringAtom DbTypeByteName = new StringAtom("System.Data.DbType.Byte");
	public static StringAtom DbTypeUInt16Name = new StringAtom("System.Data.DbType.UInt16");
	public static StringAtom DbTypeUInt32Name = new StringAtom("System.Data.DbType.UInt32");
	public static StringAtom DbTypeUInt64Name = new StringAtom("System.Data.DbType.UInt64");
	public static StringAtom DbTypeSByteName = new StringAtom("System.Data.DbType.SByte");
	public static StringAtom DbTypeInt16Name = new StringAtom("System.Data.DbType.Int16");
	public static StringAtom DbTypeSingleName = new StringAtom("System.Data.DbType.Single");
	public static StringAtom DbTypeGuidName = new StringAtom("System.Data.DbType.Guid");
	public static StringAtom DbTypeInt32Name = new StringAtom("System.Data.DbType.Int32");
	public static StringAtom DbTypeDoubleName = new StringAtom("System.Data.DbType.Double");
	public static StringAtom DbTypeTimeName = new StringAtom("System.Data.DbType.Time");
	public static StringAtom DbTypeDateName = new StringAtom("System.Data.DbType.Date");
	public static StringAtom DbTypeDateTimeName = new StringAtom("System.Data.DbType.DateTime");
	public static StringAtom DbTypeCurrencyName = new StringAtom("System.Data.DbType.Currency");
	public static StringAtom DbTypeStringName = new StringAtom("System.Data.DbType.String");
	public static StringAtom DbTypeBooleanName = new StringAtom("System.Data.DbType.Boolean");
	public static StringAtom DbTypeBinaryName = new StringAtom("System.Data.DbType.Binary");
	public static StringAtom DbTypeDecimalName = new StringAtom("System.Data.DbType.Decimal");
	public static StringAtom DbTypeObjectName = new StringAtom("System.Data.DbType.Object");
	/// <summary>
	/// The DbType enum type name on its own. Each member atom above is this text with ".Member"
	/// appended.
	/// </summary>
	public static StringAtom DbTypeName = new StringAtom("System.Data.DbType");
	public static StringAtom VersionName = new StringAtom("Version");
	public static StringAtom RollbackName = new StringAtom("Rollback");
	public static StringAtom ProviderName = new StringAtom("Provider");
	public static StringAtom OpenSchemaName = new StringAtom("OpenSchema");
	public static StringAtom ModeName = new StringAtom("Mode");
	public static StringAtom IsolationLevelPropertyName = new StringAtom("IsolationLevel");
	public static StringAtom ExecuteNonQueryName = new StringAtom("ExecuteNonQuery");
	/// <summary>
	/// The two System.Data.Common type names, DbCommand here and DbConnection further down, are
	/// fully qualified. The helper names around them, such as "DbConnectionHelper", are bare.
	/// </summary>
	public static StringAtom DbCommandTypeName = new StringAtom("System.Data.Common.DbCommand");
	/// <summary>
	/// The text spells "TimeOut" with a capital O. ConnectionTimeoutName below uses "Timeout", so
	/// changing either spelling changes that atom's text.
	/// </summary>
	public static StringAtom ResetCommandTimeOutName = new StringAtom("ResetCommandTimeOut");
	public static StringAtom DbConnectionHelperName = new StringAtom("DbConnectionHelper");
	public static StringAtom CreateCommandName = new StringAtom("CreateCommand");
	public static StringAtom CommandTextName = new StringAtom("CommandText");
	public static StringAtom CommandTypeEnumName = new StringAtom("CommandTypeEnum");
	public static StringAtom CommandTypeName = new StringAtom("CommandType");
	public static StringAtom SetCommandTransactionName = new StringAtom("SetCommandTransaction");
	public static StringAtom TempCommandName = new StringAtom("TempCommand");
	public static StringAtom ErrorsName = new StringAtom("Errors");
	public static StringAtom ChangeDatabaseName = new StringAtom("ChangeDatabase");
	public static StringAtom DatabaseName = new StringAtom("Database");
	public static StringAtom ConnectionTimeoutName = new StringAtom("ConnectionTimeout");
	public static StringAtom CommitName = new StringAtom("Commit");
	/// <summary>
	/// Unlike ResetCommandTimeOutName, the set and get atoms carry the full
	/// UpgradeHelpers.DB.DbConnectionHelper path. DbConnectionHelperName holds only the last
	/// segment of that path.
	/// </summary>
	public static StringAtom SetCommandTimeOutName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
	public static StringAtom GetCommandTimeOutName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
	public static StringAtom DeEnlistName = new StringAtom("DeEnlist");
	public static StringAtom BeginTransactionName = new StringAtom("BeginTransaction");
	public static StringAtom EnlistName = new StringAtom("Enlist");
	public static StringAtom TransactionManagerName = new StringAtom("TransactionManager");
	public static StringAtom AttributesName = new StringAtom("Attributes");
	public static StringAtom CreateConnectionName = new StringAtom("CreateConnection");
	public static StringAtom GetFactoryName = new StringAtom("GetFactory");
	public static StringAtom AdoFactoryManagerName = new StringAtom("AdoFactoryManager");
	/// <summary>
	/// An all-capitals keyword, unlike the member-name atoms around it. It belongs with the other
	/// capitalised words further down (TYPEMAPS, INHERITANCE, ACTIVEXTOINTRINSIC).
	/// </summary>
	public static StringAtom SpecialConstructorName = new StringAtom("SPECIALCONSTRUCTOR");
	public static StringAtom DbConnectionTypeName = new StringAtom("System.Data.Common.DbConnection");
	/// <summary>
	/// ADO command-type constant names kept with their "ad" prefix. They sit between fully
	/// qualified System.Data.CommandType members.
	/// </summary>
	public static StringAtom AdCmdUnknownName = new StringAtom("adCmdUnknown");
	public static StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
	public static StringAtom CommandTypeTableDirectName = new StringAtom("System.Data.CommandType.TableDirect");
	public static StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
	public static StringAtom AdCmdFileName = new StringAtom("adCmdFile");
	public static StringAtom AdCmdUnspecifiedName = new StringAtom("adCmdUnspecified");
	/// <summary>
	/// The same word appears in three forms. CommandTypeTypeName is the qualified enum type,
	/// CommandTypeName is the bare "CommandType", and CommandTypeEnumName is "CommandTypeEnum".
	/// </summary>
	public static StringAtom CommandTypeTypeName = new StringAtom("System.Data.CommandType");
	/// <summary>
	/// Recordset event handler and argument type names, in pairs: each ...HandlerName atom is
	/// followed by its ...ArgsName partner, from MoveComplete through EndOfRecordset.
	/// </summary>
	public static StringAtom MoveCompleteHandlerName = new StringAtom("MoveCompleteEventHandler");
	public static StringAtom MoveCompleteArgsName = new StringAtom("MoveCompleteEventArgs");
	public static StringAtom MoveHandlerName = new StringAtom("MoveEventHandler");
	public static StringAtom MoveArgsName = new StringAtom("MoveEventArgs");
	public static StringAtom RecordSetChangeCompleteHandlerName = new StringAtom("RecordSetChangeCompleteEventHandler");
	public static StringAtom RecordSetChangeCompleteArgsName = new StringAtom("RecordSetChangeCompleteEventArgs");
	public static StringAtom RecordSetChangeHandlerName = new StringAtom("RecordSetChangeEventHandler");
	public static StringAtom RecordSetChangeArgsName = new StringAtom("RecordSetChangeEventArgs");
	public static StringAtom RecordChangeCompleteHandlerName = new StringAtom("RecordChangeCompleteEventHandler");
	public static StringAtom RecordChangeCompleteArgsName = new StringAtom("RecordChangeCompleteEventArgs");
	public static StringAtom RecordChangeHandlerName = new StringAtom("RecordChangeEventHandler");
	public static StringAtom RecordChangeArgsName = new StringAtom("RecordChangeEventArgs");
	public static StringAtom FieldChangeCompleteHandlerName = new StringAtom("FieldChangeCompleteEventHandler");
	public static StringAtom FieldChangeCompleteArgsName = new StringAtom("FieldChangeCompleteEventArgs");
	public static StringAtom FieldChangeHandlerName = new StringAtom("FieldChangeEventHandler");
	public static StringAtom FieldChangeArgsName = new StringAtom("FieldChangeEventArgs");
	public static StringAtom EndOfRecordsetHandlerName = new StringAtom("EndOfRecordsetEventHandler");
	public static StringAtom EndOfRecordsetArgsName = new StringAtom("EndOfRecordsetEventArgs");
	/// <summary>
	/// Recordset member names follow (Open, Requery, Move*, Update*, and so on), all bare and
	/// without a type or namespace prefix.
	/// </summary>
	public static StringAtom StringParameterTypeName = new StringAtom("StringParameterType");
	public static StringAtom OpenName = new StringAtom("Open");
	public static StringAtom RequeryName = new StringAtom("Requery");
	public static StringAtom NextRecordSetName = new StringAtom("NextRecordSet");
	public static StringAtom UpdateName = new StringAtom("Update");
	public static StringAtom UpdateBatchName = new StringAtom("UpdateBatch");
	public static StringAtom CancelUpdateName = new StringAtom("CancelUpdate");
	public static StringAtom CancelBatchName = new StringAtom("CancelBatch");
	public static StringAtom AddNewName = new StringAtom("AddNew");
	public static StringAtom MoveNextName = new StringAtom("MoveNext");
	public static StringAtom MovePreviousName = new StringAtom("MovePrevious");
	public static StringAtom MoveLastName = new StringAtom("MoveLast");
	public static StringAtom MoveFirstName = new StringAtom("MoveFirst");
	public static StringAtom SupportsName = new StringAtom("Supports");
	public static StringAtom StayInSyncName = new StringAtom("StayInSync");
	public static StringAtom StatusName = new StringAtom("Status");
	public static StringAtom SeekName = new StringAtom("Seek");
	public static StringAtom SaveName = new StringAtom("Save");
	/// <summary>
	/// This atom and GetRowsOptionEnumName are the only ones prefixed with "ADODB.";
	/// AdoNamespaceName holds that namespace on its own.
	/// </summary>
	public static StringAtom PersistFormatXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
	public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
	public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
	public static StringAtom SortName = new StringAtom("Sort");
	public static StringAtom PropertiesName = new StringAtom("Properties");
	public static StringAtom StateName = new StringAtom("State");
	public static StringAtom SourceName = new StringAtom("Source");
	public static StringAtom RecordCountName = new StringAtom("RecordCount");
	public static StringAtom MaxRecordsName = new StringAtom("MaxRecords");
	public static StringAtom MarshalOptionsName = new StringAtom("MarshalOptions");
	public static StringAtom LockTypeEnumName = new StringAtom("LockTypeEnum");
	public static StringAtom LockTypeName = new StringAtom("LockType");
	public static StringAtom GetStringName = new StringAtom("GetString");
	public static StringAtom GetRowsName = new StringAtom("GetRows");
	public static StringAtom GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum");
	/// <summary>
	/// One of only two integer atoms in the class, holding -1. It is an IntegerAtom, so its value
	/// is a number, not the text "-1".
	/// </summary>
	public static IntegerAtom MinusOneValue = new IntegerAtom(-1);
	public static StringAtom FindName = new StringAtom("Find");
	public static StringAtom PageSizeName = new StringAtom("PageSize");
	public static StringAtom PageCountName = new StringAtom("PageCount");
	public static StringAtom IndexName = new StringAtom("Index");
	public static StringAtom FilterName = new StringAtom("Filter");
	/// <summary>
	/// The second integer atom, holding 0. Like MinusOneValue it is shared, so every user gets the
	/// same object.
	/// </summary>
	public static IntegerAtom ZeroValue = new IntegerAtom(0);
	public static StringAtom FieldsName = new StringAtom("Fields");
	/// <summary>
	/// EOF and BOF (further down) are stored in upper case, unlike the mixed-case member names
	/// around them.
	/// </summary>
	public static StringAtom EofName = new StringAtom("EOF");
	public static StringAtom EditModeName = new StringAtom("EditMode");
	public static StringAtom DataMemberName = new StringAtom("DataMember");
	public static StringAtom DataSourceName = new StringAtom("DataSource");
	public static StringAtom CursorTypeName = new StringAtom("CursorType");
	public static StringAtom CursorLocationEnumName = new StringAtom("CursorLocationEnum");
	public static StringAtom CursorLocationName = new StringAtom("CursorLocation");
	public static StringAtom ResyncName = new StringAtom("Resync");
	public static StringAtom DeleteName = new StringAtom("Delete");
	public static StringAtom CloseName = new StringAtom("Close");
	public static StringAtom CompareBookmarksName = new StringAtom("CompareBookmarks");
	public static StringAtom CacheSizeName = new StringAtom("CacheSize");
	public static StringAtom RecordsetName = new StringAtom("Recordset");
	public static StringAtom CloneName = new StringAtom("Clone");
	/// <summary>
	/// The text is lower case with a hyphen and a trailing exclamation mark. It follows a different
	/// form from the member-name atoms around it.
	/// </summary>
	public static StringAtom MatchCaseName = new StringAtom("match-case!");
	public static StringAtom DataRowTypeName = new StringAtom("System.Data.DataRow");
	public static StringAtom BookmarkName = new StringAtom("Bookmark");
	public static StringAtom BofName = new StringAtom("BOF");
	public static StringAtom ConnectionStringName = new StringAtom("ConnectionString");
	public static StringAtom ActiveConnectionName = new StringAtom("ActiveConnection");
	public static StringAtom MoveName = new StringAtom("Move");
	public static StringAtom CancelName = new StringAtom("Cancel");
	public static StringAtom ActiveCommandName = new StringAtom("ActiveCommand");
	public static StringAtom AbsolutePositionName = new StringAtom("AbsolutePosition");
	public static StringAtom PositionEnumName = new StringAtom("PositionEnum");
	/// <summary>
	/// The bare namespace name that the two "ADODB."-prefixed atoms above begin with.
	/// </summary>
	public static StringAtom AdoNamespaceName = new StringAtom("ADODB");
	public static StringAtom AbsolutePageName = new StringAtom("AbsolutePage");
	/// <summary>
	/// Helper type name, stored bare like DbConnectionHelperName and FieldsHelperName.
	/// </summary>
	public static StringAtom AdoRecordSetHelperName = new StringAtom("ADORecordSetHelper");
	public static StringAtom AdFlatBevelName = new StringAtom("adFlatBevel");
	public static StringAtom Ad3DBevelName = new StringAtom("ad3DBevel");
	/// <summary>
	/// Upper-case keywords grouped with VbControlExtenderIntrinsicName and the lower-case "nomap".
	/// Their casing is part of the stored text.
	/// </summary>
	public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
	public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
	public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
	/// <summary>
	/// Lower case, unlike the upper-case keywords beside it.
	/// </summary>
	public static StringAtom NoMapName = new StringAtom("nomap");
	public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
	/// <summary>
	/// An atom built from a zero-length string, shared like every other field here.
	/// </summary>
	public static StringAtom EmptyName = new StringAtom("");
	}
}
