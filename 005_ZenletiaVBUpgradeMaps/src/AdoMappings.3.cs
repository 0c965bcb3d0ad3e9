/*
 * Holds the shared vocabulary of a VB upgrade mapping as static atoms: names of ADO members and
 * constants, fully qualified ADO.NET and other .NET type and enum-member names, a set of schema
 * ids, and a few short keys. Each value is built by wrapping a literal in a StringAtom, or a long
 * in an IntegerAtom, and is ready before first use. Every reader of a field shares that one
 * instance. The fields are public and not readonly, so assigning one anywhere changes the value
 * every reader sees. No logic runs here; the exact text of each literal is the whole contract.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Serialization covers only instance state, and all data here is static, so a serialized
    /// instance carries none of these atoms.
    /// </summary>
    [System.Serializable]
    public class AdoMappings {
        /// <summary>
        /// The empty public constructor allows instances, though every member is static and is
        /// reached through the type name.
        /// </summary>
        public AdoMappings(){}
        /// <summary>
        /// Atoms named with a Call suffix and no leading dot, such as this one and CreateCommand,
        /// hold bare method names; several atoms below keep the member-access dot inside the
        /// literal instead.
        /// </summary>
        public static StringAtom ExecuteNonQueryCall = new StringAtom("ExecuteNonQuery");
        public static StringAtom CreateCommandCall = new StringAtom("CreateCommand");
        public static StringAtom CommandTextMemberName = new StringAtom("CommandText");
        public static StringAtom CommandTypeMemberName = new StringAtom("CommandType");
        public static StringAtom SelectCommandMemberName = new StringAtom("SelectCommand");
        /// <summary>
        /// TempDataset, TempAdapter and TempCommand are plain identifiers with no namespace, unlike
        /// the fully qualified type names further down.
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
        /// The literal keeps its leading dot, while OpenSchemaMethodName further down holds the
        /// same name without it; the two strings differ and are not interchangeable.
        /// </summary>
        public static StringAtom OpenSchemaCall = new StringAtom(".OpenSchema");
        public static StringAtom ForeignKeysSchemaName = new StringAtom("ForeignKeys");
        /// <summary>
        /// Each schema id is paired with the schema name next to it, and the two must change
        /// together. The ids here are 27 for ForeignKeys, 23 for Views, 16 for Procedures, 12 for
        /// Indexes, 4 for Columns and 20 for Tables.
        /// </summary>
        public static IntegerAtom ForeignKeysSchemaId = new IntegerAtom(27L);
        public static StringAtom ViewsSchemaName = new StringAtom("Views");
        public static IntegerAtom ViewsSchemaId = new IntegerAtom(23L);
        /// <summary>
        /// Here the id comes before its name, the reverse of the Views pair above, so pairing goes
        /// by name and not by position in the list.
        /// </summary>
        public static IntegerAtom ProceduresSchemaId = new IntegerAtom(16L);
        public static StringAtom ProceduresSchemaName = new StringAtom("Procedures");
        public static IntegerAtom IndexesSchemaId = new IntegerAtom(12L);
        public static StringAtom IndexesSchemaName = new StringAtom("Indexes");
        public static IntegerAtom ColumnsSchemaId = new IntegerAtom(4L);
        public static StringAtom ColumnsSchemaName = new StringAtom("Columns");
        /// <summary>
        /// TablesSchemaId has no schema-name atom beside it; the only "Tables" literal in the class
        /// is TablesMemberName further down.
        /// </summary>
        public static IntegerAtom TablesSchemaId = new IntegerAtom(20L);
        public static StringAtom GetSchemaCall = new StringAtom("GetSchema");
        public static StringAtom OpenSchemaMethodName = new StringAtom("OpenSchema");
        public static StringAtom ConnectionMemberName = new StringAtom("Connection");
        /// <summary>
        /// Dotted form of the same name that OpenMemberName holds without the dot.
        /// </summary>
        public static StringAtom OpenCall = new StringAtom(".Open");
        public static StringAtom StateMemberName = new StringAtom("State");
        public static StringAtom ProviderMemberName = new StringAtom("Provider");
        public static StringAtom ConnectionTimeoutMemberName = new StringAtom("ConnectionTimeout");
        public static StringAtom ConnectionStringMemberName = new StringAtom("ConnectionString");
        public static StringAtom BeginTransactionCall = new StringAtom("BeginTransaction");
        /// <summary>
        /// Written out in full, this System.Data.SqlClient type name resolves without any namespace
        /// import, as do the SqlDataAdapter, SqlCommand, SqlParameter and SqlParameterCollection
        /// names below.
        /// </summary>
        public static StringAtom SqlConnectionTypeName = new StringAtom("System.Data.SqlClient.SqlConnection");
        /// <summary>
        /// These four literals are ADO CommandTypeEnum constant names as they appear in VB source,
        /// bare with no enum prefix, whereas the targets after them are fully qualified
        /// System.Data.CommandType members.
        /// </summary>
        public static StringAtom AdoCmdTableDirectName = new StringAtom("adCmdTableDirect");
        public static StringAtom AdoCmdFileName = new StringAtom("adCmdFile");
        public static StringAtom AdoCmdUnknownName = new StringAtom("adCmdUnknown");
        public static StringAtom AdoCmdTableName = new StringAtom("adCmdTable");
        public static StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
        public static StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
        /// <summary>
        /// The enum type name on its own, next to its two member paths above.
        /// </summary>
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
        /// IsConvertedToDataReader is a single identifier, but the label after it contains spaces
        /// and is text, not an identifier.
        /// </summary>
        public static StringAtom IsConvertedToDataReaderName = new StringAtom("IsConvertedToDataReader");
        public static StringAtom RecordsetsToDataReadersLabel = new StringAtom("Recordsets to DataReaders");
        /// <summary>
        /// sub, adap, sqlCommand, swtemp and block are short fixed keys, not ADO or .NET names, and
        /// are kept exactly in the case shown.
        /// </summary>
        public static StringAtom SubKey = new StringAtom("sub");
        /// <summary>
        /// Two related names: localReaderDidRead carries a local prefix that DidRead lacks.
        /// </summary>
        public static StringAtom LocalReaderDidReadName = new StringAtom("localReaderDidRead");
        public static StringAtom DidReadName = new StringAtom("DidRead");
        public static StringAtom AdapterKey = new StringAtom("adap");
        public static StringAtom SqlCommandKey = new StringAtom("sqlCommand");
        /// <summary>
        /// .NextRecordset, .MoveFirst and .Move keep their leading dot; note that any text
        /// containing .MoveFirst also contains .Move.
        /// </summary>
        public static StringAtom NextRecordsetCall = new StringAtom(".NextRecordset");
        public static StringAtom MoveNextMemberName = new StringAtom("MoveNext");
        public static StringAtom MoveFirstCall = new StringAtom(".MoveFirst");
        public static StringAtom MoveCall = new StringAtom(".Move");
        public static StringAtom SaveMemberName = new StringAtom("Save");
        public static StringAtom StringWriterTypeName = new StringAtom("System.IO.StringWriter");
        /// <summary>
        /// With DataSet.WriteXml, XmlWriteMode.WriteSchema writes the XML schema inline with the
        /// data; it is given with its full enum path.
        /// </summary>
        public static StringAtom WriteSchemaModeName = new StringAtom("System.Data.XmlWriteMode.WriteSchema");
        public static StringAtom WriteXmlCall = new StringAtom("WriteXml");
        public static StringAtom ToStringCall = new StringAtom("ToString");
        /// <summary>
        /// LoadXml is the load method name of the DOMDocument class named below.
        /// </summary>
        public static StringAtom LoadXmlCall = new StringAtom("LoadXml");
        public static StringAtom TempWriterKey = new StringAtom("swtemp");
        /// <summary>
        /// The ADO persist-format constant with its full enum path; DOMDocument and IXMLDOMDocument
        /// after it are the MSXML document class and interface names.
        /// </summary>
        public static StringAtom AdoPersistXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
        public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
        /// <summary>
        /// Dotted form of the name that StateMemberName holds without the dot.
        /// </summary>
        public static StringAtom StateCall = new StringAtom(".State");
        public static StringAtom DataSetNameMemberName = new StringAtom("DataSetName");
        /// <summary>
        /// Unlike the bare member names around it, RecordCount is given with its full
        /// ADODB.Recordset path.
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
        /// The only integer atom outside the schema ids, holding 0 as a long.
        /// </summary>
        public static IntegerAtom ZeroInteger = new IntegerAtom(0L);
        public static StringAtom TablesMemberName = new StringAtom("Tables");
        public static StringAtom EditModeMemberName = new StringAtom("EditMode");
        public static StringAtom DataMemberMemberName = new StringAtom("DataMember");
        public static StringAtom DataSourceMemberName = new StringAtom("DataSource");
        public static StringAtom CursorTypeMemberName = new StringAtom("CursorType");
        /// <summary>
        /// Both cursorLocation literals start with a lowercase c, unlike CursorLocationMemberName
        /// near the top, so the strings differ in case as well as in the dot.
        /// </summary>
        public static StringAtom CursorLocationCall = new StringAtom(".cursorLocation");
        public static StringAtom CursorLocationMemberKey = new StringAtom("cursorLocation");
        public static StringAtom CloseMemberName = new StringAtom("Close");
        public static StringAtom CacheSizeMemberName = new StringAtom("CacheSize");
        public static StringAtom BookmarkMemberName = new StringAtom("Bookmark");
        /// <summary>
        /// .BOF keeps its leading dot and, like the other dotted atoms, has no undotted twin here.
        /// </summary>
        public static StringAtom BofCall = new StringAtom(".BOF");
        public static StringAtom AddNewMemberName = new StringAtom("AddNew");
        /// <summary>
        /// ActiveConnection and AbsolutePosition each come in a dotted and an undotted atom; the
        /// dotted one includes the member-access dot in its text.
        /// </summary>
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
        /// ADO ParameterDirectionEnum constant name, bare like the adCmd names above.
        /// </summary>
        public static StringAtom AdoParamUnknownName = new StringAtom("adParamUnknown");
        /// <summary>
        /// The four System.Data.ParameterDirection members with full paths, followed by the enum
        /// type name on its own.
        /// </summary>
        public static StringAtom ReturnValueDirectionName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static StringAtom OutputDirectionName = new StringAtom("System.Data.ParameterDirection.Output");
        public static StringAtom InputOutputDirectionName = new StringAtom("System.Data.ParameterDirection.InputOutput");
        public static StringAtom InputDirectionName = new StringAtom("System.Data.ParameterDirection.Input");
        public static StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
        /// <summary>
        /// One fully qualified System.Data.DbType member per literal, followed by the bare enum
        /// type name and then DbType as a plain member name.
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
        /// Item, RemoveAt and Add are bare collection member names, as used on a parameter
        /// collection such as the SqlParameterCollection type named below.
        /// </summary>
        public static StringAtom ItemMemberName = new StringAtom("Item");
        public static StringAtom RemoveAtCall = new StringAtom("RemoveAt");
        public static StringAtom AddCall = new StringAtom("Add");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all-uppercase keys, and the literal
        /// after this one keeps its leading underscore; each stays spelled exactly as shown.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        public static StringAtom SqlParameterCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlParameterCollection");
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyString = new StringAtom("");
    }
}
