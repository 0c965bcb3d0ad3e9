/*
 * Holds a fixed set of public static atoms, mostly StringAtom text and a few IntegerAtom numbers.
 * They name ADO members and constants, ADO.NET types and enum members, and a few local
 * identifiers. Each field is built once by its initializer, in the order written, before any of
 * them is first read, and every reader shares that same object. None of the fields is readonly, so
 * any code can assign a different atom, and every later reader of that field sees the change.
 * Instances carry no state; the only constructor does nothing.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Gjfmet_drarovel {
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	/// <summary>
	/// The attribute marks instances as serializable, but every field here is static, so
	/// serializing an instance writes none of these atoms.
	/// </summary>
	[System.Serializable()]
	public class AdoSexpressionTable {
		/// <summary>
		/// IsNull is a bare name with no type prefix, unlike the System.Data entries that follow,
		/// which spell out namespace, type and member.
		/// </summary>
		static public StringAtom IsNullAtom	=	new StringAtom("IsNull");
		/// <summary>
		/// Each isolation level member is written in full as namespace, enum and member, so each
		/// string is a complete qualified reference; IsolationLevelTypeAtom further down holds just
		/// the enum part the six have in common.
		/// </summary>
		static public StringAtom IsolationLevelUnspecifiedAtom	=	new StringAtom("System.Data.IsolationLevel.Unspecified");
		static public StringAtom IsolationLevelSerializableAtom	=	new StringAtom("System.Data.IsolationLevel.Serializable");
		static public StringAtom IsolationLevelRepeatableReadAtom	=	new StringAtom("System.Data.IsolationLevel.RepeatableRead");
		static public StringAtom IsolationLevelReadUncommittedAtom	=	new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
		static public StringAtom IsolationLevelReadCommittedAtom	=	new StringAtom("System.Data.IsolationLevel.ReadCommitted");
		static public StringAtom IsolationLevelChaosAtom	=	new StringAtom("System.Data.IsolationLevel.Chaos");
		/// <summary>
		/// The three adXact names are bare ADO constant names with no enum prefix; they sit next to
		/// the ADO.NET isolation level names but are separate atoms.
		/// </summary>
		static public StringAtom AdXactIsolatedAtom	=	new StringAtom("adXactIsolated");
		static public StringAtom AdXactCursorStabilityAtom	=	new StringAtom("adXactCursorStability");
		static public StringAtom AdXactBrowseAtom	=	new StringAtom("adXactBrowse");
		static public StringAtom IsolationLevelTypeAtom	=	new StringAtom("System.Data.IsolationLevel");
		/// <summary>
		/// Connection state members follow the same qualified pattern, with ConnectionStateTypeAtom
		/// holding the enum name alone.
		/// </summary>
		static public StringAtom ConnectionStateOpenAtom	=	new StringAtom("System.Data.ConnectionState.Open");
		static public StringAtom ConnectionStateFetchingAtom	=	new StringAtom("System.Data.ConnectionState.Fetching");
		static public StringAtom ConnectionStateExecutingAtom	=	new StringAtom("System.Data.ConnectionState.Executing");
		static public StringAtom ConnectionStateConnectingAtom	=	new StringAtom("System.Data.ConnectionState.Connecting");
		static public StringAtom ConnectionStateClosedAtom	=	new StringAtom("System.Data.ConnectionState.Closed");
		static public StringAtom ConnectionStateTypeAtom	=	new StringAtom("System.Data.ConnectionState");
		static public StringAtom RefreshAtom	=	new StringAtom("Refresh");
		/// <summary>
		/// SQL client types keep the full System.Data.SqlClient namespace, while the member names
		/// that follow are bare; SQLState keeps its upper-case SQL, so its text differs from a name
		/// spelled SqlState.
		/// </summary>
		static public StringAtom SqlErrorCollectionTypeAtom	=	new StringAtom("System.Data.SqlClient.SqlErrorCollection");
		static public StringAtom NumberAtom	=	new StringAtom("Number");
		static public StringAtom SqlStateAtom	=	new StringAtom("SQLState");
		static public StringAtom SourceAtom	=	new StringAtom("Source");
		static public StringAtom NativeErrorAtom	=	new StringAtom("NativeError");
		static public StringAtom MessageAtom	=	new StringAtom("Message");
		static public StringAtom SqlErrorTypeAtom	=	new StringAtom("System.Data.SqlClient.SqlError");
		static public StringAtom ExecuteNonQueryAtom	=	new StringAtom("ExecuteNonQuery");
		static public StringAtom CreateCommandAtom	=	new StringAtom("CreateCommand");
		static public StringAtom CommandTextAtom	=	new StringAtom("CommandText");
		static public StringAtom CommandTypeAtom	=	new StringAtom("CommandType");
		static public StringAtom SelectCommandAtom	=	new StringAtom("SelectCommand");
		/// <summary>
		/// TempDataset, TempAdapter and TempCommand are plain identifiers with no dot and no
		/// namespace.
		/// </summary>
		static public StringAtom TempDatasetAtom	=	new StringAtom("TempDataset");
		static public StringAtom TempAdapterAtom	=	new StringAtom("TempAdapter");
		static public StringAtom TempCommandAtom	=	new StringAtom("TempCommand");
		static public StringAtom DefaultDatabaseAtom	=	new StringAtom("DefaultDatabase");
		static public StringAtom DatabaseAtom	=	new StringAtom("Database");
		static public StringAtom VersionAtom	=	new StringAtom("Version");
		static public StringAtom ModeAtom	=	new StringAtom("Mode");
		static public StringAtom IsolationLevelAtom	=	new StringAtom("IsolationLevel");
		static public StringAtom ErrorsAtom	=	new StringAtom("Errors");
		static public StringAtom CursorLocationAtom	=	new StringAtom("CursorLocation");
		static public StringAtom CommandTimeoutAtom	=	new StringAtom("CommandTimeout");
		static public StringAtom AttributesAtom	=	new StringAtom("Attributes");
		/// <summary>
		/// Atoms whose text starts with a dot, such as this one and later .Open, .State, .BOF and
		/// .ActiveConnection, hold different strings from the undotted atoms of the same name, so
		/// OpenSchemaCallAtom and OpenSchemaAtom cannot stand in for each other.
		/// </summary>
		static public StringAtom OpenSchemaCallAtom	=	new StringAtom(".OpenSchema");
		static public StringAtom ForeignKeysAtom	=	new StringAtom("ForeignKeys");
		/// <summary>
		/// Each schema atom is a name paired with an IntegerAtom id. The ids used here are 27 for
		/// ForeignKeys, 23 for Views, 16 for Procedures, 12 for Indexes, 4 for Columns and 20 for
		/// Tables. A pair's name and number have to be edited together.
		/// </summary>
		static public IntegerAtom ForeignKeysSchemaIdAtom	=	new IntegerAtom((long)27);
		static public StringAtom ViewsAtom	=	new StringAtom("Views");
		static public IntegerAtom ViewsSchemaIdAtom	=	new IntegerAtom((long)23);
		/// <summary>
		/// Here the id field comes before its name field, the reverse of the Views pair above; only
		/// the field names tie a pair together, not the order of declaration.
		/// </summary>
		static public IntegerAtom ProceduresSchemaIdAtom	=	new IntegerAtom((long)16);
		static public StringAtom ProceduresAtom	=	new StringAtom("Procedures");
		static public IntegerAtom IndexesSchemaIdAtom	=	new IntegerAtom((long)12);
		static public StringAtom IndexesAtom	=	new StringAtom("Indexes");
		static public IntegerAtom ColumnsSchemaIdAtom	=	new IntegerAtom((long)4);
		static public StringAtom ColumnsAtom	=	new StringAtom("Columns");
		/// <summary>
		/// TablesSchemaIdAtom has no StringAtom declared beside it; the text Tables is held by
		/// TablesAtom much further down.
		/// </summary>
		static public IntegerAtom TablesSchemaIdAtom	=	new IntegerAtom((long)20);
		/// <summary>
		/// GetSchema and OpenSchema are separate atoms, and OpenSchema also exists in dotted form
		/// as OpenSchemaCallAtom above.
		/// </summary>
		static public StringAtom GetSchemaAtom	=	new StringAtom("GetSchema");
		static public StringAtom OpenSchemaAtom	=	new StringAtom("OpenSchema");
		static public StringAtom ConnectionAtom	=	new StringAtom("Connection");
		static public StringAtom OpenCallAtom	=	new StringAtom(".Open");
		static public StringAtom StateAtom	=	new StringAtom("State");
		static public StringAtom ProviderAtom	=	new StringAtom("Provider");
		static public StringAtom ConnectionTimeoutAtom	=	new StringAtom("ConnectionTimeout");
		static public StringAtom ConnectionStringAtom	=	new StringAtom("ConnectionString");
		static public StringAtom BeginTransactionAtom	=	new StringAtom("BeginTransaction");
		static public StringAtom SqlConnectionTypeAtom	=	new StringAtom("System.Data.SqlClient.SqlConnection");
		/// <summary>
		/// Four bare adCmd names sit before two qualified CommandType members, Text and
		/// StoredProcedure, and CommandTypeTypeAtom, which holds the enum name alone.
		/// </summary>
		static public StringAtom AdCmdTableDirectAtom	=	new StringAtom("adCmdTableDirect");
		static public StringAtom AdCmdFileAtom	=	new StringAtom("adCmdFile");
		static public StringAtom AdCmdUnknownAtom	=	new StringAtom("adCmdUnknown");
		static public StringAtom AdCmdTableAtom	=	new StringAtom("adCmdTable");
		static public StringAtom CommandTypeTextAtom	=	new StringAtom("System.Data.CommandType.Text");
		static public StringAtom CommandTypeStoredProcedureAtom	=	new StringAtom("System.Data.CommandType.StoredProcedure");
		static public StringAtom CommandTypeTypeAtom	=	new StringAtom("System.Data.CommandType");
		static public StringAtom UpdateBatchAtom	=	new StringAtom("UpdateBatch");
		static public StringAtom SortAtom	=	new StringAtom("Sort");
		static public StringAtom SeekAtom	=	new StringAtom("Seek");
		static public StringAtom PropertiesAtom	=	new StringAtom("Properties");
		static public StringAtom PageSizeAtom	=	new StringAtom("PageSize");
		static public StringAtom OpenAtom	=	new StringAtom("Open");
		static public StringAtom FillAtom	=	new StringAtom("Fill");
		static public StringAtom ClearAtom	=	new StringAtom("Clear");
		static public StringAtom SqlDataAdapterTypeAtom	=	new StringAtom("System.Data.SqlClient.SqlDataAdapter");
		static public StringAtom ReadAtom	=	new StringAtom("Read");
		static public StringAtom ExecuteReaderAtom	=	new StringAtom("ExecuteReader");
		static public StringAtom SqlCommandTypeAtom	=	new StringAtom("System.Data.SqlClient.SqlCommand");
		static public StringAtom IsConvertedToDataReaderAtom	=	new StringAtom("IsConvertedToDataReader");
		/// <summary>
		/// Unlike the other text atoms, this one holds several words separated by spaces, so it is
		/// not an identifier.
		/// </summary>
		static public StringAtom RecordsetsToDataReadersAtom	=	new StringAtom("Recordsets to DataReaders");
		/// <summary>
		/// The lower-case atoms sub, adap and sqlCommand, and later swtemp and block, keep their
		/// lower-case first letters; sqlCommand differs from SqlCommandTypeAtom both in case and in
		/// having no namespace.
		/// </summary>
		static public StringAtom SubAtom	=	new StringAtom("sub");
		/// <summary>
		/// localReaderDidRead and DidRead are two independent atoms; the longer text merely
		/// contains the shorter one.
		/// </summary>
		static public StringAtom LocalReaderDidReadAtom	=	new StringAtom("localReaderDidRead");
		static public StringAtom DidReadAtom	=	new StringAtom("DidRead");
		static public StringAtom AdapAtom	=	new StringAtom("adap");
		static public StringAtom SqlCommandVariableAtom	=	new StringAtom("sqlCommand");
		/// <summary>
		/// The navigation atoms mix forms: .NextRecordset, .MoveFirst and .Move carry a leading
		/// dot, while MoveNext does not.
		/// </summary>
		static public StringAtom NextRecordsetCallAtom	=	new StringAtom(".NextRecordset");
		static public StringAtom MoveNextAtom	=	new StringAtom("MoveNext");
		static public StringAtom MoveFirstCallAtom	=	new StringAtom(".MoveFirst");
		static public StringAtom MoveCallAtom	=	new StringAtom(".Move");
		static public StringAtom SaveAtom	=	new StringAtom("Save");
		/// <summary>
		/// StringWriter and the XmlWriteMode member are fully qualified, while WriteXml, ToString
		/// and LoadXml are bare member names.
		/// </summary>
		static public StringAtom StringWriterTypeAtom	=	new StringAtom("System.IO.StringWriter");
		static public StringAtom XmlWriteModeWriteSchemaAtom	=	new StringAtom("System.Data.XmlWriteMode.WriteSchema");
		static public StringAtom WriteXmlAtom	=	new StringAtom("WriteXml");
		static public StringAtom ToStringAtom	=	new StringAtom("ToString");
		static public StringAtom LoadXmlAtom	=	new StringAtom("LoadXml");
		static public StringAtom SwTempAtom	=	new StringAtom("swtemp");
		/// <summary>
		/// This atom and RecordCountAtom below are the two names qualified under ADODB, each
		/// written as namespace, type and member.
		/// </summary>
		static public StringAtom PersistFormatXmlAtom	=	new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		/// <summary>
		/// DOMDocument and IXMLDOMDocument are separate atoms, and the second is not derived from
		/// the first.
		/// </summary>
		static public StringAtom DomDocumentAtom	=	new StringAtom("DOMDocument");
		static public StringAtom IXmlDomDocumentAtom	=	new StringAtom("IXMLDOMDocument");
		static public StringAtom StateCallAtom	=	new StringAtom(".State");
		static public StringAtom DataSetNameAtom	=	new StringAtom("DataSetName");
		static public StringAtom RecordCountAtom	=	new StringAtom("ADODB.Recordset.RecordCount");
		static public StringAtom BlockAtom	=	new StringAtom("block");
		static public StringAtom MaxRecordsAtom	=	new StringAtom("MaxRecords");
		static public StringAtom LockTypeAtom	=	new StringAtom("LockType");
		static public StringAtom RowFilterAtom	=	new StringAtom("RowFilter");
		static public StringAtom DefaultViewAtom	=	new StringAtom("DefaultView");
		static public StringAtom IndexAtom	=	new StringAtom("Index");
		static public StringAtom FindAtom	=	new StringAtom("Find");
		static public StringAtom CountAtom	=	new StringAtom("Count");
		static public StringAtom RowsAtom	=	new StringAtom("Rows");
		/// <summary>
		/// ZeroIntegerAtom is the only IntegerAtom outside the schema id group; like those, its
		/// argument is cast to long before construction.
		/// </summary>
		static public IntegerAtom ZeroIntegerAtom	=	new IntegerAtom((long)0);
		static public StringAtom TablesAtom	=	new StringAtom("Tables");
		static public StringAtom EditModeAtom	=	new StringAtom("EditMode");
		static public StringAtom DataMemberAtom	=	new StringAtom("DataMember");
		static public StringAtom DataSourceAtom	=	new StringAtom("DataSource");
		static public StringAtom CursorTypeAtom	=	new StringAtom("CursorType");
		/// <summary>
		/// Three cursor location atoms exist: CursorLocationAtom with a capital C, this dotted
		/// lower-case form and the undotted lower-case form on the next line. All three strings
		/// differ, so an ordinal match against one will not match the others.
		/// </summary>
		static public StringAtom CursorLocationCallAtom	=	new StringAtom(".cursorLocation");
		static public StringAtom CursorLocationPropertyAtom	=	new StringAtom("cursorLocation");
		static public StringAtom CloseAtom	=	new StringAtom("Close");
		static public StringAtom CacheSizeAtom	=	new StringAtom("CacheSize");
		static public StringAtom BookmarkAtom	=	new StringAtom("Bookmark");
		/// <summary>
		/// .BOF keeps its upper-case letters after the dot, unlike the mixed-case member names
		/// around it.
		/// </summary>
		static public StringAtom BofCallAtom	=	new StringAtom(".BOF");
		static public StringAtom AddNewAtom	=	new StringAtom("AddNew");
		/// <summary>
		/// ActiveConnection and AbsolutePosition each come as a dotted and an undotted pair, while
		/// AbsolutePage has only the undotted form.
		/// </summary>
		static public StringAtom ActiveConnectionCallAtom	=	new StringAtom(".ActiveConnection");
		static public StringAtom ActiveConnectionAtom	=	new StringAtom("ActiveConnection");
		static public StringAtom AbsolutePositionCallAtom	=	new StringAtom(".AbsolutePosition");
		static public StringAtom AbsolutePositionAtom	=	new StringAtom("AbsolutePosition");
		static public StringAtom AbsolutePageAtom	=	new StringAtom("AbsolutePage");
		static public StringAtom DataSetTypeAtom	=	new StringAtom("System.Data.DataSet");
		static public StringAtom ValueAtom	=	new StringAtom("Value");
		static public StringAtom DirectionAtom	=	new StringAtom("Direction");
		static public StringAtom AppendChunkAtom	=	new StringAtom("AppendChunk");
		static public StringAtom ParameterNameAtom	=	new StringAtom("ParameterName");
		static public StringAtom SqlParameterTypeAtom	=	new StringAtom("System.Data.SqlClient.SqlParameter");
		static public StringAtom AdParamUnknownAtom	=	new StringAtom("adParamUnknown");
		/// <summary>
		/// The four ParameterDirection members are qualified, while the single ADO name
		/// adParamUnknown above them is bare.
		/// </summary>
		static public StringAtom ReturnValueDirectionAtom	=	new StringAtom("System.Data.ParameterDirection.ReturnValue");
		static public StringAtom OutputDirectionAtom	=	new StringAtom("System.Data.ParameterDirection.Output");
		static public StringAtom InputOutputDirectionAtom	=	new StringAtom("System.Data.ParameterDirection.InputOutput");
		static public StringAtom InputDirectionAtom	=	new StringAtom("System.Data.ParameterDirection.Input");
		static public StringAtom ParameterDirectionTypeAtom	=	new StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// The DbType block lists nineteen qualified members; DbTypeTypeAtom holds the enum name
		/// alone, and DbTypeNameAtom holds just DbType with no namespace.
		/// </summary>
		static public StringAtom DbTypeByteAtom	=	new StringAtom("System.Data.DbType.Byte");
		static public StringAtom DbTypeUInt16Atom	=	new StringAtom("System.Data.DbType.UInt16");
		static public StringAtom DbTypeUInt32Atom	=	new StringAtom("System.Data.DbType.UInt32");
		static public StringAtom DbTypeUInt64Atom	=	new StringAtom("System.Data.DbType.UInt64");
		static public StringAtom DbTypeSByteAtom	=	new StringAtom("System.Data.DbType.SByte");
		static public StringAtom DbTypeInt16Atom	=	new StringAtom("System.Data.DbType.Int16");
		static public StringAtom DbTypeSingleAtom	=	new StringAtom("System.Data.DbType.Single");
		static public StringAtom DbTypeGuidAtom	=	new StringAtom("System.Data.DbType.Guid");
		static public StringAtom DbTypeInt32Atom	=	new StringAtom("System.Data.DbType.Int32");
		static public StringAtom DbTypeDoubleAtom	=	new StringAtom("System.Data.DbType.Double");
		static public StringAtom DbTypeTimeAtom	=	new StringAtom("System.Data.DbType.Time");
		static public StringAtom DbTypeDateAtom	=	new StringAtom("System.Data.DbType.Date");
		static public StringAtom DbTypeDateTimeAtom	=	new StringAtom("System.Data.DbType.DateTime");
		static public StringAtom DbTypeCurrencyAtom	=	new StringAtom("System.Data.DbType.Currency");
		static public StringAtom DbTypeStringAtom	=	new StringAtom("System.Data.DbType.String");
		static public StringAtom DbTypeBooleanAtom	=	new StringAtom("System.Data.DbType.Boolean");
		static public StringAtom DbTypeBinaryAtom	=	new StringAtom("System.Data.DbType.Binary");
		static public StringAtom DbTypeDecimalAtom	=	new StringAtom("System.Data.DbType.Decimal");
		static public StringAtom DbTypeObjectAtom	=	new StringAtom("System.Data.DbType.Object");
		static public StringAtom DbTypeTypeAtom	=	new StringAtom("System.Data.DbType");
		static public StringAtom DbTypeNameAtom	=	new StringAtom("DbType");
		static public StringAtom ItemAtom	=	new StringAtom("Item");
		static public StringAtom RemoveAtAtom	=	new StringAtom("RemoveAt");
		static public StringAtom AddAtom	=	new StringAtom("Add");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are written wholly in upper case, and
		/// _VbControlExtender_Intrinsic starts with an underscore; each is kept as its exact text.
		/// </summary>
		static public StringAtom TypeMapsAtom	=	new StringAtom("TYPEMAPS");
		static public StringAtom VbControlExtenderIntrinsicAtom	=	new StringAtom("_VbControlExtender_Intrinsic");
		static public StringAtom InheritanceAtom	=	new StringAtom("INHERITANCE");
		static public StringAtom SqlParameterCollectionTypeAtom	=	new StringAtom("System.Data.SqlClient.SqlParameterCollection");
		static public StringAtom ActiveXToIntrinsicAtom	=	new StringAtom("ACTIVEXTOINTRINSIC");
		static public StringAtom EmptyStringAtom	=	new StringAtom("");
		/// <summary>
		/// The constructor sets nothing because the class has no instance fields; the atoms are
		/// reached through the type name, so no instance is needed to read them.
		/// </summary>
		public AdoSexpressionTable() {
		}
	}
}
