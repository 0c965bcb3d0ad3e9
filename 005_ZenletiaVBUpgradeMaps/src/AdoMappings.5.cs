/*
 * Holds a flat table of shared, preallocated atoms from the Kablok s-expression runtime:
 * StringAtom values spelling ADO, ADODB and ADOR names next to System.Data, System.Data.SqlClient
 * and System.IO names, plus a few IntegerAtom values. Nothing here computes. Every member is a
 * public static field set once by its field initializer, so all code that reads
 * AdoMappings.SomeField gets the same atom instance. The strings come in forms that must not be
 * confused: dotted member-access tails such as ".Update", bare member names such as "MoveNext",
 * fully qualified enum members such as "System.Data.IsolationLevel.Chaos", and short keys or
 * labels.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// Marking the class serializable carries no data, because static fields are not part of an
    /// instance's serialized form and the class declares no instance fields.
    /// </summary>
    [System.Serializable]
    public class AdoMappings {
        /// <summary>
        /// The constructor does nothing and an instance holds no state, so every atom is read
        /// through the type name, never through an object.
        /// </summary>
        public AdoMappings() {
        }
        /// <summary>
        /// None of these fields is readonly, so an assignment anywhere replaces the atom for every
        /// reader after that point. Property and Properties here are two separate ProgID-style
        /// strings in Library.Class form.
        /// </summary>
        public static StringAtom AdoPropertyProgId = new StringAtom("ADODB.Property");
        public static StringAtom AdoPropertiesProgId = new StringAtom("ADODB.Properties");
        /// <summary>
        /// Two marker values with no dot and no namespace: "CLASSNOTSUPPORTED" is all capitals and
        /// "mapped" is all lowercase, so any comparison sees exactly those spellings.
        /// </summary>
        public static StringAtom ClassNotSupportedMarker = new StringAtom("CLASSNOTSUPPORTED");
        public static StringAtom MappedMarker = new StringAtom("mapped");
        /// <summary>
        /// From here on, atoms with a leading dot hold a member-access tail. ".UpdateBatch" starts
        /// with ".Update" but does not end with it, so a prefix test for ".Update" accepts it while
        /// an equality or suffix test rejects it.
        /// </summary>
        public static StringAtom UpdateBatchCall = new StringAtom(".UpdateBatch");
        public static StringAtom UpdateCall = new StringAtom(".Update");
        public static StringAtom SupportsCall = new StringAtom(".Supports");
        public static StringAtom SaveCall = new StringAtom(".Save");
        /// <summary>
        /// Bare names without a dot. WriteSchema and XmlWriteMode appear here on their own and
        /// again, further down, joined into the qualified enum member held by WriteSchemaModeName.
        /// </summary>
        public static StringAtom WriteSchemaMemberName = new StringAtom("WriteSchema");
        public static StringAtom XmlWriteModeMemberName = new StringAtom("XmlWriteMode");
        public static StringAtom DataMemberName = new StringAtom("Data");
        public static StringAtom SystemNamespaceName = new StringAtom("System");
        /// <summary>
        /// Qualified with ADOR. AdoPersistXmlName further down holds the same member path qualified
        /// with ADODB, so these are two distinct strings and matching one never matches the other.
        /// </summary>
        public static StringAtom AdoPersistXmlFormatName = new StringAtom("ADOR.PersistFormatEnum.adPersistXML");
        public static StringAtom ResyncCall = new StringAtom(".Resync");
        public static StringAtom RequeryCall = new StringAtom(".Requery");
        public static StringAtom MovePreviousCall = new StringAtom(".MovePrevious");
        /// <summary>
        /// ".MovePrevious", ".MoveNext" and ".MoveLast" all start with ".Move", the value of
        /// MoveCall further down, so a prefix test for ".Move" accepts each of them.
        /// </summary>
        public static StringAtom MoveNextCall = new StringAtom(".MoveNext");
        public static StringAtom MoveLastCall = new StringAtom(".MoveLast");
        public static StringAtom GetStringCall = new StringAtom(".GetString");
        public static StringAtom GetRowsCall = new StringAtom(".GetRows");
        public static StringAtom FindCall = new StringAtom(".Find");
        public static StringAtom DeleteCall = new StringAtom(".Delete");
        public static StringAtom CompareBookmarksCall = new StringAtom(".CompareBookmarks");
        public static StringAtom CloseCall = new StringAtom(".Close");
        /// <summary>
        /// Spelled "RecordSet" with a capital S, while RecordCountName further down spells the
        /// class "Recordset". The two differ in case.
        /// </summary>
        public static StringAtom RecordSetTypeName = new StringAtom("RecordSet");
        /// <summary>
        /// The library prefix alone, with no trailing dot. It is therefore also a prefix of the
        /// ADOR-qualified path held by AdoPersistXmlFormatName.
        /// </summary>
        public static StringAtom AdorPrefix = new StringAtom("ADOR");
        public static StringAtom CloneMemberName = new StringAtom("Clone");
        public static StringAtom CancelUpdateCall = new StringAtom(".CancelUpdate");
        public static StringAtom CancelBatchCall = new StringAtom(".CancelBatch");
        /// <summary>
        /// ".Cancel" is a prefix of ".CancelUpdate" and ".CancelBatch" on the two lines above. Code
        /// that must tell them apart has to check the longer values before this one.
        /// </summary>
        public static StringAtom CancelCall = new StringAtom(".Cancel");
        public static StringAtom AddNewCall = new StringAtom(".AddNew");
        /// <summary>
        /// Despite the MemberName suffix, these two values carry a leading dot like the Call atoms
        /// around them. Choose atoms by their value, not by their field name.
        /// </summary>
        public static StringAtom StayInSyncMemberName = new StringAtom(".StayInSync");
        public static StringAtom StatusMemberName = new StringAtom(".Status");
        public static StringAtom PropertiesCall = new StringAtom(".Properties");
        public static StringAtom PageSizeCall = new StringAtom(".PageSize");
        public static StringAtom PageCountCall = new StringAtom(".PageCount");
        public static StringAtom MarshalOptionsCall = new StringAtom(".MarshalOptions");
        public static StringAtom IndexCall = new StringAtom(".Index");
        public static StringAtom EditModeCall = new StringAtom(".EditMode");
        public static StringAtom DataSourceCall = new StringAtom(".DataSource");
        public static StringAtom DataMemberCall = new StringAtom(".DataMember");
        public static StringAtom CursorTypeCall = new StringAtom(".CursorType");
        public static StringAtom CacheSizeCall = new StringAtom(".CacheSize");
        public static StringAtom ActiveCommandCall = new StringAtom(".ActiveCommand");
        public static StringAtom AbsolutePageCall = new StringAtom(".AbsolutePage");
        /// <summary>
        /// A bare name, stored without an owner or dot.
        /// </summary>
        public static StringAtom IsNullMemberName = new StringAtom("IsNull");
        /// <summary>
        /// Full System.Data.IsolationLevel member paths, each stored whole. The bare type name is
        /// held separately by IsolationLevelTypeName a few lines below.
        /// </summary>
        public static StringAtom UnspecifiedIsolationLevelName = new StringAtom("System.Data.IsolationLevel.Unspecified");
        public static StringAtom SerializableIsolationLevelName = new StringAtom("System.Data.IsolationLevel.Serializable");
        public static StringAtom RepeatableReadIsolationLevelName = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
        public static StringAtom ReadUncommittedIsolationLevelName = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
        public static StringAtom ReadCommittedIsolationLevelName = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
        public static StringAtom ChaosIsolationLevelName = new StringAtom("System.Data.IsolationLevel.Chaos");
        /// <summary>
        /// ADO transaction isolation names stored bare, with no enum type or library prefix, unlike
        /// the qualified System.Data names just above. Nothing in this class ties any of them to a
        /// particular System.Data member.
        /// </summary>
        public static StringAtom AdoXactIsolatedName = new StringAtom("adXactIsolated");
        public static StringAtom AdoXactCursorStabilityName = new StringAtom("adXactCursorStability");
        public static StringAtom AdoXactBrowseName = new StringAtom("adXactBrowse");
        public static StringAtom IsolationLevelTypeName = new StringAtom("System.Data.IsolationLevel");
        /// <summary>
        /// Full System.Data.ConnectionState member paths, followed by the type name alone on its
        /// own line.
        /// </summary>
        public static StringAtom ConnectionStateOpenName = new StringAtom("System.Data.ConnectionState.Open");
        public static StringAtom ConnectionStateFetchingName = new StringAtom("System.Data.ConnectionState.Fetching");
        public static StringAtom ConnectionStateExecutingName = new StringAtom("System.Data.ConnectionState.Executing");
        public static StringAtom ConnectionStateConnectingName = new StringAtom("System.Data.ConnectionState.Connecting");
        public static StringAtom ConnectionStateClosedName = new StringAtom("System.Data.ConnectionState.Closed");
        public static StringAtom ConnectionStateTypeName = new StringAtom("System.Data.ConnectionState");
        /// <summary>
        /// Despite the Call suffix, the value has no leading dot, unlike OpenCall or CloseCall. The
        /// same holds for ExecuteNonQueryCall, CreateCommandCall and the other SqlClient-style call
        /// names below.
        /// </summary>
        public static StringAtom RefreshCall = new StringAtom("Refresh");
        /// <summary>
        /// Fully qualified SqlClient type names are spread through the table: this one, SqlError,
        /// SqlConnection, SqlDataAdapter, SqlCommand, SqlParameter and SqlParameterCollection.
        /// </summary>
        public static StringAtom SqlErrorCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlErrorCollection");
        public static StringAtom NumberMemberName = new StringAtom("Number");
        /// <summary>
        /// Spelled with an all-capital SQL prefix, so it does not equal "SqlState".
        /// </summary>
        public static StringAtom SqlStateMemberName = new StringAtom("SQLState");
        public static StringAtom SourceMemberName = new StringAtom("Source");
        public static StringAtom NativeErrorMemberName = new StringAtom("NativeError");
        public static StringAtom MessageMemberName = new StringAtom("Message");
        public static StringAtom SqlErrorTypeName = new StringAtom("System.Data.SqlClient.SqlError");
        public static StringAtom ExecuteNonQueryCall = new StringAtom("ExecuteNonQuery");
        public static StringAtom CreateCommandCall = new StringAtom("CreateCommand");
        public static StringAtom CommandTextMemberName = new StringAtom("CommandText");
        public static StringAtom CommandTypeMemberName = new StringAtom("CommandType");
        public static StringAtom SelectCommandMemberName = new StringAtom("SelectCommand");
        /// <summary>
        /// Three plain identifiers beginning with Temp, with no namespace or dot.
        /// </summary>
        public static StringAtom TempDatasetName = new StringAtom("TempDataset");
        public static StringAtom TempAdapterName = new StringAtom("TempAdapter");
        public static StringAtom TempCommandName = new StringAtom("TempCommand");
        public static StringAtom DefaultDatabaseMemberName = new StringAtom("DefaultDatabase");
        public static StringAtom DatabaseMemberName = new StringAtom("Database");
        public static StringAtom VersionMemberName = new StringAtom("Version");
        public static StringAtom ModeMemberName = new StringAtom("Mode");
        public static StringAtom IsolationLevelMemberName = new StringAtom("IsolationLevel");
        public static StringAtom ErrorsMemberName = new StringAtom("Errors");
        public static StringAtom CursorLocationMemberName = new StringAtom("CursorLocation");
        public static StringAtom CommandTimeoutMemberName = new StringAtom("CommandTimeout");
        public static StringAtom AttributesMemberName = new StringAtom("Attributes");
        /// <summary>
        /// The dotted form of OpenSchema. OpenSchemaMethodName below holds the bare form, and
        /// GetSchemaCall holds GetSchema, also bare.
        /// </summary>
        public static StringAtom OpenSchemaCall = new StringAtom(".OpenSchema");
        public static StringAtom ForeignKeysSchemaName = new StringAtom("ForeignKeys");
        /// <summary>
        /// Schema ids are IntegerAtom values built from long literals and set beside string atoms
        /// of matching name: ForeignKeys with 27, Views with 23, Procedures with 16, Indexes with
        /// 12 and Columns with 4. TablesSchemaId below holds 20.
        /// </summary>
        public static IntegerAtom ForeignKeysSchemaId = new IntegerAtom(27L);
        public static StringAtom ViewsSchemaName = new StringAtom("Views");
        public static IntegerAtom ViewsSchemaId = new IntegerAtom(23L);
        public static IntegerAtom ProceduresSchemaId = new IntegerAtom(16L);
        public static StringAtom ProceduresSchemaName = new StringAtom("Procedures");
        public static IntegerAtom IndexesSchemaId = new IntegerAtom(12L);
        public static StringAtom IndexesSchemaName = new StringAtom("Indexes");
        public static IntegerAtom ColumnsSchemaId = new IntegerAtom(4L);
        public static StringAtom ColumnsSchemaName = new StringAtom("Columns");
        public static IntegerAtom TablesSchemaId = new IntegerAtom(20L);
        public static StringAtom GetSchemaCall = new StringAtom("GetSchema");
        public static StringAtom OpenSchemaMethodName = new StringAtom("OpenSchema");
        public static StringAtom ConnectionMemberName = new StringAtom("Connection");
        /// <summary>
        /// ".Open" is also a prefix of ".OpenSchema" above, so a prefix test for ".Open" accepts
        /// that value as well.
        /// </summary>
        public static StringAtom OpenCall = new StringAtom(".Open");
        public static StringAtom StateMemberName = new StringAtom("State");
        public static StringAtom ProviderMemberName = new StringAtom("Provider");
        public static StringAtom ConnectionTimeoutMemberName = new StringAtom("ConnectionTimeout");
        public static StringAtom ConnectionStringMemberName = new StringAtom("ConnectionString");
        public static StringAtom BeginTransactionCall = new StringAtom("BeginTransaction");
        public static StringAtom SqlConnectionTypeName = new StringAtom("System.Data.SqlClient.SqlConnection");
        /// <summary>
        /// ADO command type names stored bare, followed by full System.Data.CommandType member
        /// paths and then the type name. There are four ADO names and two System.Data members, so
        /// no pairing can be read from their position.
        /// </summary>
        public static StringAtom AdoCmdTableDirectName = new StringAtom("adCmdTableDirect");
        public static StringAtom AdoCmdFileName = new StringAtom("adCmdFile");
        public static StringAtom AdoCmdUnknownName = new StringAtom("adCmdUnknown");
        public static StringAtom AdoCmdTableName = new StringAtom("adCmdTable");
        public static StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
        public static StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
        public static StringAtom CommandTypeTypeName = new StringAtom("System.Data.CommandType");
        public static StringAtom UpdateBatchMethodName = new StringAtom("UpdateBatch");
        public static StringAtom SortMemberName = new StringAtom("Sort");
        public static StringAtom SeekCall = new StringAtom("Seek");
        public static StringAtom PropertiesMemberName = new StringAtom("Properties");
        public static StringAtom PageSizeMemberName = new StringAtom("PageSize");
        public static StringAtom OpenMemberName = new StringAtom("Open");
        public static StringAtom FillCall = new StringAtom("Fill");
        public static StringAtom ClearCall = new StringAtom("Clear");
        public static StringAtom SqlDataAdapterTypeName = new StringAtom("System.Data.SqlClient.SqlDataAdapter");
        public static StringAtom ReadCall = new StringAtom("Read");
        public static StringAtom ExecuteReaderCall = new StringAtom("ExecuteReader");
        public static StringAtom SqlCommandTypeName = new StringAtom("System.Data.SqlClient.SqlCommand");
        /// <summary>
        /// A single identifier, unlike the label on the next line. That label contains spaces, so
        /// it can only serve as display text, not as a name in code.
        /// </summary>
        public static StringAtom IsConvertedToDataReaderName = new StringAtom("IsConvertedToDataReader");
        public static StringAtom RecordsetsToDataReadersLabel = new StringAtom("Recordsets to DataReaders");
        /// <summary>
        /// Short keys stored exactly as they stand: "sub", "adap" and "sqlCommand" here, and
        /// "swtemp" and "block" further down. They carry no namespace and no dot.
        /// </summary>
        public static StringAtom SubKey = new StringAtom("sub");
        /// <summary>
        /// These two differ only by the leading "local" and the case of the first letter of
        /// "DidRead".
        /// </summary>
        public static StringAtom LocalReaderDidReadName = new StringAtom("localReaderDidRead");
        public static StringAtom DidReadName = new StringAtom("DidRead");
        public static StringAtom AdapterKey = new StringAtom("adap");
        public static StringAtom SqlCommandKey = new StringAtom("sqlCommand");
        public static StringAtom NextRecordsetCall = new StringAtom(".NextRecordset");
        /// <summary>
        /// The bare MoveNext, a different atom from the dotted MoveNextCall near the top of the
        /// class.
        /// </summary>
        public static StringAtom MoveNextMemberName = new StringAtom("MoveNext");
        public static StringAtom MoveFirstCall = new StringAtom(".MoveFirst");
        public static StringAtom MoveCall = new StringAtom(".Move");
        public static StringAtom SaveMemberName = new StringAtom("Save");
        /// <summary>
        /// The full System.IO.StringWriter type name, placed with the XmlWriteMode member path and
        /// the bare WriteXml, ToString and LoadXml names.
        /// </summary>
        public static StringAtom StringWriterTypeName = new StringAtom("System.IO.StringWriter");
        public static StringAtom WriteSchemaModeName = new StringAtom("System.Data.XmlWriteMode.WriteSchema");
        public static StringAtom WriteXmlCall = new StringAtom("WriteXml");
        public static StringAtom ToStringCall = new StringAtom("ToString");
        public static StringAtom LoadXmlCall = new StringAtom("LoadXml");
        public static StringAtom TempWriterKey = new StringAtom("swtemp");
        /// <summary>
        /// The ADODB-qualified twin of the ADOR path in AdoPersistXmlFormatName. Both atoms exist,
        /// and they are not equal.
        /// </summary>
        public static StringAtom AdoPersistXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        /// <summary>
        /// "DOMDocument" is a suffix of "IXMLDOMDocument" on the next line, so a suffix test for
        /// the first also succeeds on the second.
        /// </summary>
        public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
        public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
        public static StringAtom StateCall = new StringAtom(".State");
        public static StringAtom DataSetNameMemberName = new StringAtom("DataSetName");
        /// <summary>
        /// Unlike the other ADO names, this is a full Library.Class.Member path, with the class
        /// spelled "Recordset".
        /// </summary>
        public static StringAtom RecordCountName = new StringAtom("ADODB.Recordset.RecordCount");
        public static StringAtom BlockKey = new StringAtom("block");
        public static StringAtom MaxRecordsMemberName = new StringAtom("MaxRecords");
        public static StringAtom LockTypeMemberName = new StringAtom("LockType");
        public static StringAtom RowFilterMemberName = new StringAtom("RowFilter");
        public static StringAtom DefaultViewMemberName = new StringAtom("DefaultView");
        public static StringAtom IndexMemberName = new StringAtom("Index");
        public static StringAtom FindMemberName = new StringAtom("Find");
        public static StringAtom CountMemberName = new StringAtom("Count");
        public static StringAtom RowsMemberName = new StringAtom("Rows");
        /// <summary>
        /// The only IntegerAtom here apart from the schema ids. It holds zero.
        /// </summary>
        public static IntegerAtom ZeroInteger = new IntegerAtom(0L);
        public static StringAtom TablesMemberName = new StringAtom("Tables");
        public static StringAtom EditModeMemberName = new StringAtom("EditMode");
        public static StringAtom DataMemberMemberName = new StringAtom("DataMember");
        public static StringAtom DataSourceMemberName = new StringAtom("DataSource");
        public static StringAtom CursorTypeMemberName = new StringAtom("CursorType");
        /// <summary>
        /// Lowercase cursorLocation, in dotted and bare forms. CursorLocationMemberName higher up
        /// holds "CursorLocation" with a capital C, so these are different strings.
        /// </summary>
        public static StringAtom CursorLocationCall = new StringAtom(".cursorLocation");
        public static StringAtom CursorLocationMemberKey = new StringAtom("cursorLocation");
        public static StringAtom CloseMemberName = new StringAtom("Close");
        public static StringAtom CacheSizeMemberName = new StringAtom("CacheSize");
        public static StringAtom BookmarkMemberName = new StringAtom("Bookmark");
        /// <summary>
        /// Stored in capitals as ".BOF".
        /// </summary>
        public static StringAtom BofCall = new StringAtom(".BOF");
        public static StringAtom AddNewMemberName = new StringAtom("AddNew");
        public static StringAtom ActiveConnectionCall = new StringAtom(".ActiveConnection");
        public static StringAtom ActiveConnectionMemberName = new StringAtom("ActiveConnection");
        public static StringAtom AbsolutePositionCall = new StringAtom(".AbsolutePosition");
        public static StringAtom AbsolutePositionMemberName = new StringAtom("AbsolutePosition");
        public static StringAtom AbsolutePageMemberName = new StringAtom("AbsolutePage");
        public static StringAtom DataSetTypeName = new StringAtom("System.Data.DataSet");
        public static StringAtom ValueMemberName = new StringAtom("Value");
        public static StringAtom DirectionMemberName = new StringAtom("Direction");
        public static StringAtom AppendChunkCall = new StringAtom("AppendChunk");
        public static StringAtom ParameterNameMemberName = new StringAtom("ParameterName");
        public static StringAtom SqlParameterTypeName = new StringAtom("System.Data.SqlClient.SqlParameter");
        /// <summary>
        /// adParamUnknown is the only ADO parameter direction name in this class. The
        /// System.Data.ParameterDirection members that follow are full paths, and the type name
        /// comes last.
        /// </summary>
        public static StringAtom AdoParamUnknownName = new StringAtom("adParamUnknown");
        public static StringAtom ReturnValueDirectionName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static StringAtom OutputDirectionName = new StringAtom("System.Data.ParameterDirection.Output");
        public static StringAtom InputOutputDirectionName = new StringAtom("System.Data.ParameterDirection.InputOutput");
        public static StringAtom InputDirectionName = new StringAtom("System.Data.ParameterDirection.Input");
        public static StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
        /// <summary>
        /// Full System.Data.DbType member paths, followed by the type name and then the bare member
        /// name DbType. Signed and unsigned integer names such as Int16 and UInt16 are separate
        /// atoms.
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
        public static StringAtom DbTypeTypeName = new StringAtom("System.Data.DbType");
        public static StringAtom DbTypeMemberName = new StringAtom("DbType");
        /// <summary>
        /// Bare collection member names Item, RemoveAt and Add, with no leading dot.
        /// </summary>
        public static StringAtom ItemMemberName = new StringAtom("Item");
        public static StringAtom RemoveAtCall = new StringAtom("RemoveAt");
        public static StringAtom AddCall = new StringAtom("Add");
        /// <summary>
        /// The capitalized keys TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC sit among type names.
        /// "_VbControlExtender_Intrinsic" begins with an underscore and is stored exactly that way.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        public static StringAtom SqlParameterCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlParameterCollection");
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyString = new StringAtom("");
    }
}
