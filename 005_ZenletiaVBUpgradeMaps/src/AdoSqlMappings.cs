/*
 * Holds a fixed table of s-expression atoms, nearly all StringAtom, that spell ADO object, member
 * and enum names next to System.Data, SqlClient, System.IO and XML names. It also holds a few
 * IntegerAtom values and four Compound slots. Every value is a public static field built by its
 * initializer when the class is first touched, so all code in the process shares the same atom
 * instances. The fields are not readonly: any code can replace one, and every later reader sees
 * the change. Apart from an empty constructor the class has no methods, so the fields are read
 * from outside.
 */
namespace Zenletia.VBUpgrade.Maps {
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	/// <summary>
	/// An instance has no fields, and static fields are not part of serialized object state.
	/// Serializing an instance therefore carries none of the atoms below.
	/// </summary>
	[System.Serializable()]
	public class AdoSqlMappings {
		/// <summary>
		/// Does nothing. The static initializers run on first use of the class whether or not an
		/// instance is made, so callers can read the fields without constructing one.
		/// </summary>
		public AdoSqlMappings() {
		}

		/// <summary>
		/// This group and SqlErrorTypeName below hold plain member names with no leading dot, next
		/// to the fully qualified SqlClient error type name. Each atom is created once, here, and
		/// is then shared by every reader.
		/// </summary>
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
		/// Three fixed identifier texts. Each is a single shared atom, so every reader gets the
		/// same text, not a fresh or numbered name.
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
		/// Names whose text starts with a dot, such as this one, are kept apart from their plain
		/// twins. OpenSchemaCall holds ".OpenSchema" while OpenSchemaMethodName holds "OpenSchema".
		/// Any code comparing against one form will not see the other as the same text.
		/// </summary>
		public static StringAtom OpenSchemaCall = new StringAtom(".OpenSchema");
		public static StringAtom ForeignKeysSchemaName = new StringAtom("ForeignKeys");
		/// <summary>
		/// These IntegerAtom values sit beside schema name atoms only by naming and position.
		/// Nothing in this class links an id to its name, and the order of each pair varies:
		/// Procedures and Indexes list the id first. TablesSchemaId has no TablesSchemaName partner
		/// here; the only "Tables" text is TablesMemberName further down.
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
		/// Holds ".Open" with its leading dot. OpenMemberName further down holds the plain "Open".
		/// </summary>
		public static StringAtom OpenCall = new StringAtom(".Open");
		public static StringAtom StateMemberName = new StringAtom("State");
		public static StringAtom ProviderMemberName = new StringAtom("Provider");
		public static StringAtom ConnectionTimeoutMemberName = new StringAtom("ConnectionTimeout");
		public static StringAtom ConnectionStringMemberName = new StringAtom("ConnectionString");
		public static StringAtom BeginTransactionCall = new StringAtom("BeginTransaction");
		public static StringAtom SqlConnectionTypeName = new StringAtom("System.Data.SqlClient.SqlConnection");
		/// <summary>
		/// Command-kind names appear twice: as the bare ADO enum member texts on these lines, and
		/// as fully qualified System.Data.CommandType texts just after. Both forms are plain
		/// strings here; any mapping from one to the other lives in the code that reads them.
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
		/// Unlike the others, RecordsetsToDataReadersLabel contains spaces. It is human-readable
		/// label text rather than an identifier.
		/// </summary>
		public static StringAtom IsConvertedToDataReaderName = new StringAtom("IsConvertedToDataReader");
		public static StringAtom RecordsetsToDataReadersLabel = new StringAtom("Recordsets to DataReaders");
		/// <summary>
		/// Short lower-case atoms such as "sub", "adap", "sqlCommand", "swtemp" and "block" are
		/// spread through the table. They are key-style texts, distinct from the capitalised member
		/// names.
		/// </summary>
		public static StringAtom SubKey = new StringAtom("sub");
		public static StringAtom LocalReaderDidReadName = new StringAtom("localReaderDidRead");
		public static StringAtom DidReadName = new StringAtom("DidRead");
		public static StringAtom AdapterKey = new StringAtom("adap");
		public static StringAtom SqlCommandKey = new StringAtom("sqlCommand");
		/// <summary>
		/// NextRecordsetCall, MoveFirstCall and MoveCall keep the leading dot. MoveNextMemberName
		/// has none.
		/// </summary>
		public static StringAtom NextRecordsetCall = new StringAtom(".NextRecordset");
		public static StringAtom MoveNextMemberName = new StringAtom("MoveNext");
		public static StringAtom MoveFirstCall = new StringAtom(".MoveFirst");
		public static StringAtom MoveCall = new StringAtom(".Move");
		public static StringAtom SaveMemberName = new StringAtom("Save");
		public static StringAtom StringWriterTypeName = new StringAtom("System.IO.StringWriter");
		public static StringAtom WriteSchemaModeName = new StringAtom("System.Data.XmlWriteMode.WriteSchema");
		public static StringAtom WriteXmlCall = new StringAtom("WriteXml");
		public static StringAtom ToStringCall = new StringAtom("ToString");
		public static StringAtom LoadXmlCall = new StringAtom("LoadXml");
		public static StringAtom TempWriterKey = new StringAtom("swtemp");
		/// <summary>
		/// Holds the full dotted path of the ADO persist-format enum member as one string, not
		/// split into type and member.
		/// </summary>
		public static StringAtom AdoPersistXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
		public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
		public static StringAtom StateCall = new StringAtom(".State");
		public static StringAtom DataSetNameMemberName = new StringAtom("DataSetName");
		/// <summary>
		/// One atom holds a dotted path through the ADODB type to RecordCount. It is one string and
		/// is not split into parts.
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
		/// A single shared IntegerAtom with value 0. Because the field is mutable, reassigning it
		/// changes the zero that every reader gets.
		/// </summary>
		public static IntegerAtom ZeroInteger = new IntegerAtom(0L);
		public static StringAtom TablesMemberName = new StringAtom("Tables");
		public static StringAtom EditModeMemberName = new StringAtom("EditMode");
		public static StringAtom DataMemberMemberName = new StringAtom("DataMember");
		public static StringAtom DataSourceMemberName = new StringAtom("DataSource");
		public static StringAtom CursorTypeMemberName = new StringAtom("CursorType");
		/// <summary>
		/// Three casings of one word exist: ".cursorLocation" here, "cursorLocation" on the next
		/// line and "CursorLocation" on CursorLocationMemberName. They are distinct texts and must
		/// not be swapped for one another.
		/// </summary>
		public static StringAtom CursorLocationCall = new StringAtom(".cursorLocation");
		public static StringAtom CursorLocationMemberKey = new StringAtom("cursorLocation");
		public static StringAtom CloseMemberName = new StringAtom("Close");
		public static StringAtom CacheSizeMemberName = new StringAtom("CacheSize");
		public static StringAtom BookmarkMemberName = new StringAtom("Bookmark");
		/// <summary>
		/// Holds ".BOF" with the dot and in upper case; no plain-name twin is declared.
		/// </summary>
		public static StringAtom BofCall = new StringAtom(".BOF");
		public static StringAtom AddNewMemberName = new StringAtom("AddNew");
		/// <summary>
		/// Dotted and plain pairs follow here for ActiveConnection and AbsolutePosition.
		/// AbsolutePageMemberName has only the plain form.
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
		/// adParamUnknown is the one bare ADO parameter-direction name. The four
		/// System.Data.ParameterDirection texts after it are fully qualified, and the enum type
		/// name follows them separately.
		/// </summary>
		public static StringAtom AdoParamUnknownName = new StringAtom("adParamUnknown");
		public static StringAtom ReturnValueDirectionName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static StringAtom OutputDirectionName = new StringAtom("System.Data.ParameterDirection.Output");
		public static StringAtom InputOutputDirectionName = new StringAtom("System.Data.ParameterDirection.InputOutput");
		public static StringAtom InputDirectionName = new StringAtom("System.Data.ParameterDirection.Input");
		public static StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// Each atom in this run holds the full text of one System.Data.DbType member. The enum
		/// type name and the plain "DbType" member name follow the run as separate atoms.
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
		public static StringAtom ItemMemberName = new StringAtom("Item");
		public static StringAtom RemoveAtCall = new StringAtom("RemoveAt");
		public static StringAtom AddCall = new StringAtom("Add");
		/// <summary>
		/// The upper-case atoms TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC match by name the
		/// TypeMapsArgs, InheritanceArgs and ActiveXToIntrinsicArgs compounds at the end. No code
		/// in this class ties them together.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom SqlParameterCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlParameterCollection");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// All four Compound fields start as null and nothing in this class sets them. Code that
		/// reads one before some other code assigns it gets null. Because they are static and
		/// writable, one assignment is seen by every user of the class in the process. MessageArgs
		/// pairs with MessageMemberName only by name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXToIntrinsicArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound InheritanceArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeMapsArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageArgs = null;
	}
}
