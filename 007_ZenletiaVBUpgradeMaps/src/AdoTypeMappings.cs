/*
 * Holds a fixed catalogue of text and integer atoms as public static fields, each built once, when
 * the class is first initialized, by wrapping a literal in the Kablok runtime's StringAtom or
 * IntegerAtom. The strings spell ADO and VB names (recordset, connection, command, field and
 * parameter members, event argument and handler types) next to .NET System.Data type and enum
 * member paths and a few upper-case keys. Callers read the fields directly, so they never allocate
 * their own copies of these atoms. The class keeps no instance state and has no methods beyond an
 * empty constructor; every field is shared by all code that reads it.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps
{
    namespace AdoMappings3
    {
        /// <summary>
        /// The attribute lets an instance be serialized, but static fields are not part of instance
        /// serialization, so a serialized AdoTypeMappings carries none of these atoms and the
        /// values below come only from the initializers.
        /// </summary>
        [Serializable]
        public class AdoTypeMappings
        {
            public static StringAtom EmptyStringValue = new StringAtom("");
            /// <summary>
            /// The fields are not readonly, so a value assigned to any of them later replaces the
            /// atom for every reader in the process, not just for the code that assigned it. This
            /// also holds for the upper-case keys here and further down, such as INHERITANCE,
            /// TYPEMAPS, ACTIVEXTOINTRINSIC and SPECIALCONSTRUCTOR.
            /// </summary>
            public static StringAtom NoMapName = new StringAtom("nomap");
            public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
            /// <summary>
            /// The leading underscore is part of the literal, so code that compares against this
            /// atom's text must expect the underscore too.
            /// </summary>
            public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
            public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
            public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
            /// <summary>
            /// These two keep the lower-case ad prefix form, as do the adCmd, adXact and
            /// adParamUnknown fields further down; they are bare constant names with no enum or
            /// namespace qualifier.
            /// </summary>
            public static StringAtom AdFlatBevel = new StringAtom("adFlatBevel");
            public static StringAtom Ad3DBevel = new StringAtom("ad3DBevel");
            /// <summary>
            /// From here through the Open field, most strings are bare member names on a
            /// recordset-like type, with a few enum and type names mixed in; the field name usually
            /// repeats the literal with a Name suffix.
            /// </summary>
            public static StringAtom AdoRecordSetHelperName = new StringAtom("ADORecordSetHelper");
            public static StringAtom AbsolutePageName = new StringAtom("AbsolutePage");
            public static StringAtom AdodbName = new StringAtom("ADODB");
            public static StringAtom AbsolutePositionName = new StringAtom("AbsolutePosition");
            public static StringAtom PositionEnumName = new StringAtom("PositionEnum");
            public static StringAtom ActiveCommandName = new StringAtom("ActiveCommand");
            public static StringAtom CancelName = new StringAtom("Cancel");
            public static StringAtom MoveName = new StringAtom("Move");
            public static StringAtom ActiveConnectionName = new StringAtom("ActiveConnection");
            public static StringAtom ConnectionStringName = new StringAtom("ConnectionString");
            public static StringAtom BofName = new StringAtom("BOF");
            public static StringAtom BookmarkName = new StringAtom("Bookmark");
            /// <summary>
            /// Unlike the bare names around it, this literal is a full namespace-qualified type
            /// path, so it is not interchangeable with the short names; swapping them changes the
            /// exact text handed to consumers.
            /// </summary>
            public static StringAtom DataRowTypeName = new StringAtom("System.Data.DataRow");
            /// <summary>
            /// The literal uses a lower-case, hyphenated form ending in an exclamation mark, unlike
            /// the Pascal-case names nearby, so its field name does not spell its text.
            /// </summary>
            public static StringAtom MatchCaseName = new StringAtom("match-case!");
            public static StringAtom CloneName = new StringAtom("Clone");
            public static StringAtom RecordsetName = new StringAtom("Recordset");
            public static StringAtom CacheSizeName = new StringAtom("CacheSize");
            public static StringAtom CloseName = new StringAtom("Close");
            public static StringAtom CompareBookmarksName = new StringAtom("CompareBookmarks");
            public static StringAtom DeleteName = new StringAtom("Delete");
            public static StringAtom ResyncName = new StringAtom("Resync");
            public static StringAtom CursorLocationEnumName = new StringAtom("CursorLocationEnum");
            public static StringAtom CursorLocationName = new StringAtom("CursorLocation");
            public static StringAtom CursorTypeName = new StringAtom("CursorType");
            public static StringAtom DataSourceName = new StringAtom("DataSource");
            public static StringAtom DataMemberName = new StringAtom("DataMember");
            public static StringAtom StringParameterType = new StringAtom("StringParameterType");
            public static StringAtom EofName = new StringAtom("EOF");
            public static StringAtom EditModeName = new StringAtom("EditMode");
            public static StringAtom FieldsName = new StringAtom("Fields");
            /// <summary>
            /// One of only two IntegerAtom fields; it is built from the long literal 0L, so the
            /// atom is constructed from a 64-bit value even though it sits among string atoms.
            /// </summary>
            public static IntegerAtom ZeroValue = new IntegerAtom(0L);
            public static StringAtom IndexName = new StringAtom("Index");
            public static StringAtom PageCountName = new StringAtom("PageCount");
            public static StringAtom PageSizeName = new StringAtom("PageSize");
            public static StringAtom FilterName = new StringAtom("Filter");
            public static StringAtom FindName = new StringAtom("Find");
            /// <summary>
            /// The second IntegerAtom, built from the long literal -1L in the same way as
            /// ZeroValue.
            /// </summary>
            public static IntegerAtom MinusOneValue = new IntegerAtom(-1L);
            /// <summary>
            /// This enum name carries the ADODB prefix inside the literal, while LockTypeEnumName
            /// and CursorLocationEnumName keep only the bare enum name, so the two styles produce
            /// different text.
            /// </summary>
            public static StringAtom GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum");
            public static StringAtom GetRowsName = new StringAtom("GetRows");
            public static StringAtom GetStringName = new StringAtom("GetString");
            public static StringAtom LockTypeName = new StringAtom("LockType");
            public static StringAtom LockTypeEnumName = new StringAtom("LockTypeEnum");
            public static StringAtom MarshalOptionsName = new StringAtom("MarshalOptions");
            public static StringAtom MaxRecordsName = new StringAtom("MaxRecords");
            public static StringAtom RecordCountName = new StringAtom("RecordCount");
            public static StringAtom SourceName = new StringAtom("Source");
            public static StringAtom StateName = new StringAtom("State");
            public static StringAtom PropertiesName = new StringAtom("Properties");
            public static StringAtom SortName = new StringAtom("Sort");
            public static StringAtom IxmlDomDocumentName = new StringAtom("IXMLDOMDocument");
            public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
            /// <summary>
            /// Names a single enum member by its full dotted path (namespace, enum, member) in one
            /// literal rather than composing it from separate atoms.
            /// </summary>
            public static StringAtom PersistFormatXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
            public static StringAtom SaveName = new StringAtom("Save");
            public static StringAtom SeekName = new StringAtom("Seek");
            public static StringAtom StatusName = new StringAtom("Status");
            public static StringAtom StayInSyncName = new StringAtom("StayInSync");
            public static StringAtom SupportsName = new StringAtom("Supports");
            /// <summary>
            /// The four Move* names and AddNew through Open form the navigation and update verbs;
            /// each is a separate atom even where one name is a prefix of another, so MoveName and
            /// MoveFirstName share no object.
            /// </summary>
            public static StringAtom MoveFirstName = new StringAtom("MoveFirst");
            public static StringAtom MoveLastName = new StringAtom("MoveLast");
            public static StringAtom MovePreviousName = new StringAtom("MovePrevious");
            public static StringAtom MoveNextName = new StringAtom("MoveNext");
            public static StringAtom AddNewName = new StringAtom("AddNew");
            public static StringAtom CancelBatchName = new StringAtom("CancelBatch");
            public static StringAtom CancelUpdateName = new StringAtom("CancelUpdate");
            public static StringAtom UpdateBatchName = new StringAtom("UpdateBatch");
            public static StringAtom UpdateName = new StringAtom("Update");
            public static StringAtom NextRecordSetName = new StringAtom("NextRecordSet");
            public static StringAtom RequeryName = new StringAtom("Requery");
            public static StringAtom OpenName = new StringAtom("Open");
            /// <summary>
            /// The next eighteen fields come in nine pairs, each an EventArgs name followed by the
            /// matching EventHandler name with the same stem, for example FieldChangeEventArgs and
            /// FieldChangeEventHandler; keep a new pair in that order with identical stems.
            /// </summary>
            public static StringAtom EndOfRecordsetArgsName = new StringAtom("EndOfRecordsetEventArgs");
            public static StringAtom EndOfRecordsetHandlerName = new StringAtom("EndOfRecordsetEventHandler");
            public static StringAtom FieldChangeArgsName = new StringAtom("FieldChangeEventArgs");
            public static StringAtom FieldChangeHandlerName = new StringAtom("FieldChangeEventHandler");
            public static StringAtom FieldChangeCompleteArgsName = new StringAtom("FieldChangeCompleteEventArgs");
            public static StringAtom FieldChangeCompleteHandlerName = new StringAtom("FieldChangeCompleteEventHandler");
            public static StringAtom RecordChangeArgsName = new StringAtom("RecordChangeEventArgs");
            public static StringAtom RecordChangeHandlerName = new StringAtom("RecordChangeEventHandler");
            public static StringAtom RecordChangeCompleteArgsName = new StringAtom("RecordChangeCompleteEventArgs");
            public static StringAtom RecordChangeCompleteHandlerName = new StringAtom("RecordChangeCompleteEventHandler");
            public static StringAtom RecordSetChangeArgsName = new StringAtom("RecordSetChangeEventArgs");
            public static StringAtom RecordSetChangeHandlerName = new StringAtom("RecordSetChangeEventHandler");
            public static StringAtom RecordSetChangeCompleteArgsName = new StringAtom("RecordSetChangeCompleteEventArgs");
            public static StringAtom RecordSetChangeCompleteHandlerName = new StringAtom("RecordSetChangeCompleteEventHandler");
            public static StringAtom MoveArgsName = new StringAtom("MoveEventArgs");
            public static StringAtom MoveHandlerName = new StringAtom("MoveEventHandler");
            public static StringAtom MoveCompleteArgsName = new StringAtom("MoveCompleteEventArgs");
            public static StringAtom MoveCompleteHandlerName = new StringAtom("MoveCompleteEventHandler");
            /// <summary>
            /// The enum path here and the three members TableDirect, Text and StoredProcedure are
            /// full dotted paths, while adCmdFile, adCmdUnspecified and adCmdUnknown are bare
            /// ad-prefixed constants, so these mix the two naming styles.
            /// </summary>
            public static StringAtom CommandTypeSystemName = new StringAtom("System.Data.CommandType");
            public static StringAtom AdCmdFile = new StringAtom("adCmdFile");
            public static StringAtom AdCmdUnspecified = new StringAtom("adCmdUnspecified");
            public static StringAtom CommandTypeTableDirect = new StringAtom("System.Data.CommandType.TableDirect");
            public static StringAtom CommandTypeText = new StringAtom("System.Data.CommandType.Text");
            public static StringAtom CommandTypeStoredProcedure = new StringAtom("System.Data.CommandType.StoredProcedure");
            public static StringAtom AdCmdUnknown = new StringAtom("adCmdUnknown");
            /// <summary>
            /// A full System.Data.Common type path, followed by bare names for a factory manager
            /// and the methods GetFactory and CreateConnection.
            /// </summary>
            public static StringAtom DbConnectionTypeName = new StringAtom("System.Data.Common.DbConnection");
            public static StringAtom AdoFactoryManagerName = new StringAtom("AdoFactoryManager");
            /// <summary>
            /// This upper-case key follows the same style as INHERITANCE, TYPEMAPS and
            /// ACTIVEXTOINTRINSIC above rather than the Pascal-case member names around it.
            /// </summary>
            public static StringAtom SpecialConstructorName = new StringAtom("SPECIALCONSTRUCTOR");
            public static StringAtom GetFactoryName = new StringAtom("GetFactory");
            public static StringAtom CreateConnectionName = new StringAtom("CreateConnection");
            public static StringAtom AttributesName = new StringAtom("Attributes");
            public static StringAtom TransactionManagerName = new StringAtom("TransactionManager");
            public static StringAtom EnlistName = new StringAtom("Enlist");
            public static StringAtom BeginTransactionName = new StringAtom("BeginTransaction");
            public static StringAtom DeEnlistName = new StringAtom("DeEnlist");
            /// <summary>
            /// This and the next field are full dotted method paths that differ only in their Get
            /// or Set prefix, so each names a single method by its complete path in one atom.
            /// </summary>
            public static StringAtom GetCommandTimeOutPath = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
            public static StringAtom SetCommandTimeOutPath = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
            public static StringAtom CommitName = new StringAtom("Commit");
            public static StringAtom ConnectionTimeoutName = new StringAtom("ConnectionTimeout");
            public static StringAtom ChangeDatabaseName = new StringAtom("ChangeDatabase");
            public static StringAtom DatabaseName = new StringAtom("Database");
            public static StringAtom ErrorsName = new StringAtom("Errors");
            public static StringAtom TempCommandName = new StringAtom("TempCommand");
            public static StringAtom SetCommandTransactionName = new StringAtom("SetCommandTransaction");
            public static StringAtom CommandTypeName = new StringAtom("CommandType");
            public static StringAtom CommandTypeEnumName = new StringAtom("CommandTypeEnum");
            public static StringAtom CommandTextName = new StringAtom("CommandText");
            public static StringAtom DbConnectionHelperName = new StringAtom("DbConnectionHelper");
            public static StringAtom CreateCommandName = new StringAtom("CreateCommand");
            public static StringAtom ResetCommandTimeOutName = new StringAtom("ResetCommandTimeOut");
            /// <summary>
            /// The DbCommand type path sits among bare command member names such as CreateCommand,
            /// ExecuteNonQuery and ResetCommandTimeOut.
            /// </summary>
            public static StringAtom DbCommandTypeName = new StringAtom("System.Data.Common.DbCommand");
            public static StringAtom ExecuteNonQueryName = new StringAtom("ExecuteNonQuery");
            public static StringAtom IsolationLevelName = new StringAtom("IsolationLevel");
            public static StringAtom ModeName = new StringAtom("Mode");
            public static StringAtom ProviderName = new StringAtom("Provider");
            public static StringAtom OpenSchemaName = new StringAtom("OpenSchema");
            public static StringAtom RollbackName = new StringAtom("Rollback");
            public static StringAtom VersionName = new StringAtom("Version");
            /// <summary>
            /// The enum path followed by nineteen member paths, from Object through Byte, each
            /// written as System.Data.DbType plus the member name in one literal; the field name
            /// drops the namespace, for example DbTypeInt32 holds System.Data.DbType.Int32.
            /// </summary>
            public static StringAtom DbTypeEnum = new StringAtom("System.Data.DbType");
            public static StringAtom DbTypeObject = new StringAtom("System.Data.DbType.Object");
            public static StringAtom DbTypeDecimal = new StringAtom("System.Data.DbType.Decimal");
            public static StringAtom DbTypeBinary = new StringAtom("System.Data.DbType.Binary");
            public static StringAtom DbTypeBoolean = new StringAtom("System.Data.DbType.Boolean");
            public static StringAtom DbTypeString = new StringAtom("System.Data.DbType.String");
            public static StringAtom DbTypeCurrency = new StringAtom("System.Data.DbType.Currency");
            public static StringAtom DbTypeDateTime = new StringAtom("System.Data.DbType.DateTime");
            public static StringAtom DbTypeDate = new StringAtom("System.Data.DbType.Date");
            public static StringAtom DbTypeTime = new StringAtom("System.Data.DbType.Time");
            public static StringAtom DbTypeDouble = new StringAtom("System.Data.DbType.Double");
            public static StringAtom DbTypeInt32 = new StringAtom("System.Data.DbType.Int32");
            public static StringAtom DbTypeGuid = new StringAtom("System.Data.DbType.Guid");
            public static StringAtom DbTypeSingle = new StringAtom("System.Data.DbType.Single");
            public static StringAtom DbTypeInt16 = new StringAtom("System.Data.DbType.Int16");
            public static StringAtom DbTypeSByte = new StringAtom("System.Data.DbType.SByte");
            public static StringAtom DbTypeUInt64 = new StringAtom("System.Data.DbType.UInt64");
            public static StringAtom DbTypeUInt32 = new StringAtom("System.Data.DbType.UInt32");
            public static StringAtom DbTypeUInt16 = new StringAtom("System.Data.DbType.UInt16");
            public static StringAtom DbTypeByte = new StringAtom("System.Data.DbType.Byte");
            /// <summary>
            /// Field helper and field member names; the three FieldMetadata literals carry a dotted
            /// prefix in their text while their field names do not, for example
            /// FieldMetadataMaxLength holds FieldMetadata.MaxLength.
            /// </summary>
            public static StringAtom FieldHelperName = new StringAtom("FieldHelper");
            public static StringAtom ActualSizeName = new StringAtom("ActualSize");
            public static StringAtom AppendChunkName = new StringAtom("AppendChunk");
            public static StringAtom DataFormatName = new StringAtom("DataFormat");
            public static StringAtom FieldMetadataMaxLength = new StringAtom("FieldMetadata.MaxLength");
            public static StringAtom GetChunkName = new StringAtom("GetChunk");
            public static StringAtom FieldMetadataColumnName = new StringAtom("FieldMetadata.ColumnName");
            public static StringAtom NumericScaleName = new StringAtom("NumericScale");
            public static StringAtom OriginalValueName = new StringAtom("OriginalValue");
            public static StringAtom PrecisionName = new StringAtom("Precision");
            public static StringAtom GetDbTypeName = new StringAtom("GetDBType");
            public static StringAtom FieldMetadataDataType = new StringAtom("FieldMetadata.DataType");
            public static StringAtom DbUtilsName = new StringAtom("DBUtils");
            public static StringAtom GetTypeMethodName = new StringAtom("GetType");
            public static StringAtom UnderlyingValueName = new StringAtom("UnderlyingValue");
            public static StringAtom FieldsHelperName = new StringAtom("FieldsHelper");
            public static StringAtom DataTypeEnumName = new StringAtom("DataTypeEnum");
            public static StringAtom AppendName = new StringAtom("Append");
            public static StringAtom FieldAttributeEnumName = new StringAtom("FieldAttributeEnum");
            /// <summary>
            /// Its text is FieldsMetadataName and AddName joined by a dot, but it is built from its
            /// own literal, so a change to either of those fields does not reach it.
            /// </summary>
            public static StringAtom FieldsMetadataAddName = new StringAtom("FieldsMetadata.Add");
            public static StringAtom FieldsMetadataName = new StringAtom("FieldsMetadata");
            public static StringAtom AddName = new StringAtom("Add");
            public static StringAtom CountName = new StringAtom("Count");
            public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
            public static StringAtom RefreshName = new StringAtom("Refresh");
            /// <summary>
            /// The IsolationLevel enum path and six member paths, from Chaos to Unspecified,
            /// written in full, with three bare adXact constants placed between the enum and its
            /// members.
            /// </summary>
            public static StringAtom IsolationLevelEnum = new StringAtom("System.Data.IsolationLevel");
            public static StringAtom AdXactBrowse = new StringAtom("adXactBrowse");
            public static StringAtom AdXactCursorStability = new StringAtom("adXactCursorStability");
            public static StringAtom AdXactIsolated = new StringAtom("adXactIsolated");
            public static StringAtom IsolationLevelChaos = new StringAtom("System.Data.IsolationLevel.Chaos");
            public static StringAtom IsolationLevelReadCommitted = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
            public static StringAtom IsolationLevelReadUncommitted = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
            public static StringAtom IsolationLevelRepeatableRead = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
            public static StringAtom IsolationLevelSerializable = new StringAtom("System.Data.IsolationLevel.Serializable");
            public static StringAtom IsolationLevelUnspecified = new StringAtom("System.Data.IsolationLevel.Unspecified");
            /// <summary>
            /// The ConnectionState enum path followed by its five member paths Closed, Connecting,
            /// Executing, Fetching and Open, each a complete dotted literal.
            /// </summary>
            public static StringAtom ConnectionStateEnum = new StringAtom("System.Data.ConnectionState");
            public static StringAtom ConnectionStateClosed = new StringAtom("System.Data.ConnectionState.Closed");
            public static StringAtom ConnectionStateConnecting = new StringAtom("System.Data.ConnectionState.Connecting");
            public static StringAtom ConnectionStateExecuting = new StringAtom("System.Data.ConnectionState.Executing");
            public static StringAtom ConnectionStateFetching = new StringAtom("System.Data.ConnectionState.Fetching");
            public static StringAtom ConnectionStateOpen = new StringAtom("System.Data.ConnectionState.Open");
            /// <summary>
            /// Parameter-related names: the DbParameter type path, CreateParameter, and member
            /// names such as Direction, Scale, Size, DbType and Value.
            /// </summary>
            public static StringAtom DbParameterTypeName = new StringAtom("System.Data.Common.DbParameter");
            public static StringAtom CreateParameterName = new StringAtom("CreateParameter");
            public static StringAtom DirectionName = new StringAtom("Direction");
            /// <summary>
            /// Despite the Value suffix in the field name, this holds the member name
            /// ParameterName, not a parameter value.
            /// </summary>
            public static StringAtom ParameterNameValue = new StringAtom("ParameterName");
            public static StringAtom ScaleName = new StringAtom("Scale");
            public static StringAtom DbDataParameterInterfaceName = new StringAtom("System.Data.IDbDataParameter");
            public static StringAtom SizeName = new StringAtom("Size");
            public static StringAtom DbTypeName = new StringAtom("DbType");
            public static StringAtom ValueName = new StringAtom("Value");
            /// <summary>
            /// The ParameterDirection enum path and its four member paths Input, InputOutput,
            /// Output and ReturnValue, followed by one bare ad-prefixed constant.
            /// </summary>
            public static StringAtom ParameterDirectionEnum = new StringAtom("System.Data.ParameterDirection");
            public static StringAtom ParameterDirectionInput = new StringAtom("System.Data.ParameterDirection.Input");
            public static StringAtom ParameterDirectionInputOutput = new StringAtom("System.Data.ParameterDirection.InputOutput");
            public static StringAtom ParameterDirectionOutput = new StringAtom("System.Data.ParameterDirection.Output");
            public static StringAtom ParameterDirectionReturnValue = new StringAtom("System.Data.ParameterDirection.ReturnValue");
            public static StringAtom AdParamUnknownName = new StringAtom("adParamUnknown");
            /// <summary>
            /// Collection-level names: the DbParameterCollection type path, the Item and Parameters
            /// members, a helper name and DeriveParameters.
            /// </summary>
            public static StringAtom DbParameterCollectionTypeName = new StringAtom("System.Data.Common.DbParameterCollection");
            public static StringAtom ItemName = new StringAtom("Item");
            public static StringAtom ParametersName = new StringAtom("Parameters");
            public static StringAtom ParametersHelperName = new StringAtom("ParametersHelper");
            public static StringAtom DeriveParametersName = new StringAtom("DeriveParameters");

            /// <summary>
            /// Does nothing; the atoms are static and set by their initializers, so creating an
            /// instance neither builds nor resets them.
            /// </summary>
            public AdoTypeMappings()
            {

            }
        }
    }
}
