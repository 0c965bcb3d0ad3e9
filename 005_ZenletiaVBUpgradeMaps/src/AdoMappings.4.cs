/*
 * Builds a fixed table of parser atoms: StringAtom values holding fully qualified .NET type and
 * enum names, bare member and method names, dot-prefixed member names, ADO constant names and
 * short keys, plus a few IntegerAtom numbers. Every value is a public static field set by a field
 * initializer, so the whole table is built before any field is first read and is then shared by
 * every reader in the process. No method here reads or combines the fields. The class has no
 * instance state, so callers reach the values through the type name rather than through an object.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Serialization covers instance fields only, and this class declares none, so a serialized
	/// AdoMappings carries no data; the static atoms are never written out and come from the
	/// initializers in whichever process reads them.
	/// </summary>
	[System.Serializable]    
	public class AdoMappings
	{
  /// <summary>
  /// The constructor does nothing and there are no instance fields, so every instance is
  /// interchangeable and gives access to nothing the type name does not already give.
  /// </summary>
  public AdoMappings()
        {
        }
/// <summary>
/// The ConnectionState member atoms hold the full path, namespace and enum type followed by a dot
/// and the member, while the type alone sits in ConnectionStateTypeName.
/// </summary>
public static StringAtom ConnectionStateOpenName = new StringAtom("System.Data.ConnectionState.Open");
public static StringAtom ConnectionStateFetchingName = new StringAtom("System.Data.ConnectionState.Fetching");
public static StringAtom ConnectionStateExecutingName = new StringAtom("System.Data.ConnectionState.Executing");
public static StringAtom ConnectionStateConnectingName = new StringAtom("System.Data.ConnectionState.Connecting");
public static StringAtom ConnectionStateClosedName = new StringAtom("System.Data.ConnectionState.Closed");
public static StringAtom ConnectionStateTypeName = new StringAtom("System.Data.ConnectionState");
/// <summary>
/// None of these fields is readonly, so assigning a new atom to one replaces it for every later
/// reader on every thread.
/// </summary>
public static StringAtom RefreshCall = new StringAtom("Refresh");
/// <summary>
/// The member names that follow are bare words with no owner and no leading dot, unlike
/// dot-prefixed atoms such as OpenSchemaCall.
/// </summary>
public static StringAtom SqlErrorCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlErrorCollection");
public static StringAtom NumberMemberName = new StringAtom("Number");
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
/// TempDataset, TempAdapter and TempCommand are plain identifiers rather than type or member names;
/// their text holds no namespace, dot or space.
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
/// This holds ".OpenSchema" with a leading dot, while OpenSchemaMethodName further down holds the
/// same word without it, so the two atoms carry different strings and are not interchangeable;
/// OpenCall and OpenMemberName differ the same way.
/// </summary>
public static StringAtom OpenSchemaCall = new StringAtom(".OpenSchema");
public static StringAtom ForeignKeysSchemaName = new StringAtom("ForeignKeys");
/// <summary>
/// Each schema number sits beside the name with the same prefix: ForeignKeys with 27, Views with
/// 23, Procedures with 16, Indexes with 12 and Columns with 4. Which of the pair comes first
/// changes from pair to pair, so find partners by prefix, not by position.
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
/// <summary>
/// TablesSchemaId, holding 20, has no TablesSchemaName partner; the only atom holding Tables is
/// TablesMemberName, which sits among unrelated member names further down.
/// </summary>
public static IntegerAtom TablesSchemaId = new IntegerAtom(20L);
/// <summary>
/// The Call suffix does not fix the form: GetSchemaCall, FillCall and ReadCall hold bare words,
/// while OpenCall, MoveCall and BofCall start with a dot, so check the string itself before joining
/// or comparing it.
/// </summary>
public static StringAtom GetSchemaCall = new StringAtom("GetSchema");
public static StringAtom OpenSchemaMethodName = new StringAtom("OpenSchema");
public static StringAtom ConnectionMemberName = new StringAtom("Connection");
public static StringAtom OpenCall = new StringAtom(".Open");
public static StringAtom StateMemberName = new StringAtom("State");
public static StringAtom ProviderMemberName = new StringAtom("Provider");
public static StringAtom ConnectionTimeoutMemberName = new StringAtom("ConnectionTimeout");
public static StringAtom ConnectionStringMemberName = new StringAtom("ConnectionString");
public static StringAtom BeginTransactionCall = new StringAtom("BeginTransaction");
public static StringAtom SqlConnectionTypeName = new StringAtom("System.Data.SqlClient.SqlConnection");
/// <summary>
/// These hold ADO constant spellings with their lower-case ad prefix. Only Text and StoredProcedure
/// appear on the System.Data.CommandType side below, so none of the four adCmd names has a
/// CommandType atom with a matching member name.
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
/// IsConvertedToDataReaderName is a single identifier, but RecordsetsToDataReadersLabel is a phrase
/// with spaces, so it cannot stand in where a C# or VB identifier is needed.
/// </summary>
public static StringAtom IsConvertedToDataReaderName = new StringAtom("IsConvertedToDataReader");
public static StringAtom RecordsetsToDataReadersLabel = new StringAtom("Recordsets to DataReaders");
/// <summary>
/// SubKey, AdapterKey, SqlCommandKey, TempWriterKey and BlockKey hold short lower- or camel-case
/// words, unlike the all-capital keys near the end of the class.
/// </summary>
public static StringAtom SubKey = new StringAtom("sub");
/// <summary>
/// localReaderDidRead and DidRead are separate texts that differ in both prefix and case, so one
/// cannot be used for the other.
/// </summary>
public static StringAtom LocalReaderDidReadName = new StringAtom("localReaderDidRead");
public static StringAtom DidReadName = new StringAtom("DidRead");
public static StringAtom AdapterKey = new StringAtom("adap");
public static StringAtom SqlCommandKey = new StringAtom("sqlCommand");
/// <summary>
/// NextRecordset, MoveFirst and Move carry a leading dot, but MoveNextMemberName does not, even
/// though all four name record navigation members.
/// </summary>
public static StringAtom NextRecordsetCall = new StringAtom(".NextRecordset");
public static StringAtom MoveNextMemberName = new StringAtom("MoveNext");
public static StringAtom MoveFirstCall = new StringAtom(".MoveFirst");
public static StringAtom MoveCall = new StringAtom(".Move");
public static StringAtom SaveMemberName = new StringAtom("Save");
/// <summary>
/// WriteSchemaModeName is the fully qualified XmlWriteMode member, while WriteXmlCall, ToStringCall
/// and LoadXmlCall are bare method names with no owner.
/// </summary>
public static StringAtom StringWriterTypeName = new StringAtom("System.IO.StringWriter");
public static StringAtom WriteSchemaModeName = new StringAtom("System.Data.XmlWriteMode.WriteSchema");
public static StringAtom WriteXmlCall = new StringAtom("WriteXml");
public static StringAtom ToStringCall = new StringAtom("ToString");
public static StringAtom LoadXmlCall = new StringAtom("LoadXml");
public static StringAtom TempWriterKey = new StringAtom("swtemp");
/// <summary>
/// AdoPersistXmlName spells the ADODB enum path in full, whereas the adCmd and adParam atoms hold
/// only the constant.
/// </summary>
public static StringAtom AdoPersistXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
public static StringAtom StateCall = new StringAtom(".State");
public static StringAtom DataSetNameMemberName = new StringAtom("DataSetName");
/// <summary>
/// RecordCountName is qualified by its ADODB type, unlike the bare member names around it such as
/// MaxRecordsMemberName.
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
/// ZeroInteger is the only IntegerAtom that is not paired with a schema name; like the others it is
/// built from a long literal.
/// </summary>
public static IntegerAtom ZeroInteger = new IntegerAtom(0L);
public static StringAtom TablesMemberName = new StringAtom("Tables");
public static StringAtom EditModeMemberName = new StringAtom("EditMode");
public static StringAtom DataMemberMemberName = new StringAtom("DataMember");
public static StringAtom DataSourceMemberName = new StringAtom("DataSource");
public static StringAtom CursorTypeMemberName = new StringAtom("CursorType");
/// <summary>
/// ".cursorLocation" starts lower-case, while CursorLocationMemberName holds "CursorLocation" and
/// CursorLocationMemberKey holds "cursorLocation" without the dot. Whether any of these match each
/// other depends on how atoms compare text, which this class does not set.
/// </summary>
public static StringAtom CursorLocationCall = new StringAtom(".cursorLocation");
public static StringAtom CursorLocationMemberKey = new StringAtom("cursorLocation");
public static StringAtom CloseMemberName = new StringAtom("Close");
public static StringAtom CacheSizeMemberName = new StringAtom("CacheSize");
public static StringAtom BookmarkMemberName = new StringAtom("Bookmark");
public static StringAtom BofCall = new StringAtom(".BOF");
public static StringAtom AddNewMemberName = new StringAtom("AddNew");
public static StringAtom ActiveConnectionCall = new StringAtom(".ActiveConnection");
/// <summary>
/// ActiveConnection and AbsolutePosition each appear in a dotted and a bare form in adjacent
/// fields; pick the form by the string it holds, not by the field name alone.
/// </summary>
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
/// adParamUnknown has no ParameterDirection partner among the four fully qualified directions that
/// follow: ReturnValue, Output, InputOutput and Input.
/// </summary>
public static StringAtom AdoParamUnknownName = new StringAtom("adParamUnknown");
public static StringAtom ReturnValueDirectionName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
public static StringAtom OutputDirectionName = new StringAtom("System.Data.ParameterDirection.Output");
public static StringAtom InputOutputDirectionName = new StringAtom("System.Data.ParameterDirection.InputOutput");
public static StringAtom InputDirectionName = new StringAtom("System.Data.ParameterDirection.Input");
public static StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
/// <summary>
/// Each DbType atom holds the fully qualified enum member, and the run keeps no alphabetical or
/// numeric order, so search all of it before adding a name to avoid a second field with the same
/// text.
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
/// DbTypeTypeName holds the qualified enum type, while DbTypeMemberName holds the bare word DbType.
/// </summary>
public static StringAtom DbTypeTypeName = new StringAtom("System.Data.DbType");
public static StringAtom DbTypeMemberName = new StringAtom("DbType");
public static StringAtom ItemMemberName = new StringAtom("Item");
public static StringAtom RemoveAtCall = new StringAtom("RemoveAt");
public static StringAtom AddCall = new StringAtom("Add");
/// <summary>
/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all capitals, and
/// VbControlExtenderIntrinsicName begins with an underscore, so none of them reads like the .NET
/// names elsewhere in the class.
/// </summary>
public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
public static StringAtom SqlParameterCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlParameterCollection");
public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
/// <summary>
/// EmptyString wraps a zero-length string, so unlike every other field here its text names nothing.
/// </summary>
public static StringAtom EmptyString = new StringAtom("");
	}
}
