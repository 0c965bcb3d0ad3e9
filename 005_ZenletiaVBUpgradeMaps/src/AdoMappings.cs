/*
 * Holds a shared table of parser atoms for the source text the VB upgrade maps work with. The
 * atoms cover ADO call and member names, ProgIDs, ADO constant names, the ADO.NET type and enum
 * member names that appear beside them, integer schema ids, and several keys and temporary
 * variable names. Every field is public, static and writable, so all readers share one atom per
 * field, and any reassignment is seen everywhere. There are no methods and no instance state, so
 * serializing an instance carries none of these values. Atoms are created when the type
 * initializes, and the Compound fields at the end start as null.
 */
namespace Zenletia.VBUpgrade.Maps {
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <description>
	/// Type mapping descriptions for static analysis and transformations
	/// </description>
	[Serializable]
	public class AdoMappings {
		/// <summary>
		/// The leading space makes this string differ from SqlParameterTypeName further down, which
		/// holds the same type name without it. A lookup that uses one atom will not match text
		/// built from the other.
		/// </summary>
		public static StringAtom SqlParameterTypeWithSpace = new StringAtom(" System.Data.SqlClient.SqlParameter");
		/// <summary>
		/// Whether a string carries a leading dot depends on its value, not on the field's suffix.
		/// Most fields ending in Call hold a dotted form such as ".Close", and most ending in
		/// MemberName or MethodName hold the bare name. Exceptions are RefreshCall,
		/// ExecuteNonQueryCall and SeekCall, which have no dot, and StayInSyncMemberName and
		/// StatusMemberName, which have one. Check the literal before using a field.
		/// </summary>
		public static StringAtom ExecuteMethodName = new StringAtom("Execute");
		public static StringAtom NadaPlaceholder = new StringAtom("nada");
		/// <summary>
		/// A short lowercase key, like SubKey, AdapterKey, SqlCommandKey, BlockKey and
		/// TempWriterKey further down. It is unlike the uppercase keys near the end of the class.
		/// </summary>
		public static StringAtom DslKey = new StringAtom("dsl");
		public static StringAtom CreateParameterMethodName = new StringAtom("CreateParameter");
		public static StringAtom SizeMemberName = new StringAtom("Size");
		/// <summary>
		/// The ADO constant name and the .NET type name are declared next to each other. This class
		/// only holds the two strings; nothing here links one to the other.
		/// </summary>
		public static StringAtom AdoGuidTypeName = new StringAtom("adGUID");
		public static StringAtom GuidTypeName = new StringAtom("System.Guid");
		/// <summary>
		/// Shares its stem with TempParameterNameList at the end of the class, though that list is
		/// not built from this atom here.
		/// </summary>
		public static StringAtom TempParameterName = new StringAtom("TempParameter");
		public static StringAtom ParametersMemberName = new StringAtom("Parameters");
		public static StringAtom NameMemberName = new StringAtom("Name");
		/// <summary>
		/// These three values are full ADODB ProgID strings with the library prefix and a dot. They
		/// differ from the bare member names used elsewhere.
		/// </summary>
		public static StringAtom AdoConnectionProgId = new StringAtom("ADODB.Connection");
		public static StringAtom AdoPropertyProgId = new StringAtom("ADODB.Property");
		public static StringAtom AdoPropertiesProgId = new StringAtom("ADODB.Properties");
		/// <summary>
		/// An all-uppercase marker string, distinct in case from MappedMarker on the next line.
		/// </summary>
		public static StringAtom ClassNotSupportedMarker = new StringAtom("CLASSNOTSUPPORTED");
		public static StringAtom MappedMarker = new StringAtom("mapped");
		/// <summary>
		/// From here through AbsolutePageCall, every value starts with a dot. This holds even where
		/// the field name ends in MemberName, as with StayInSync and Status.
		/// </summary>
		public static StringAtom UpdateBatchCall = new StringAtom(".UpdateBatch");
		public static StringAtom UpdateCall = new StringAtom(".Update");
		public static StringAtom SupportsCall = new StringAtom(".Supports");
		public static StringAtom SaveCall = new StringAtom(".Save");
		public static StringAtom WriteSchemaMemberName = new StringAtom("WriteSchema");
		public static StringAtom XmlWriteModeMemberName = new StringAtom("XmlWriteMode");
		public static StringAtom DataMemberName = new StringAtom("Data");
		public static StringAtom SystemNamespaceName = new StringAtom("System");
		/// <summary>
		/// Uses the ADOR prefix. AdoPersistXmlName further down holds the same enum path under
		/// ADODB, so the two strings never compare equal.
		/// </summary>
		public static StringAtom AdoPersistXmlFormatName = new StringAtom("ADOR.PersistFormatEnum.adPersistXML");
		public static StringAtom ResyncCall = new StringAtom(".Resync");
		public static StringAtom RequeryCall = new StringAtom(".Requery");
		public static StringAtom MovePreviousCall = new StringAtom(".MovePrevious");
		public static StringAtom MoveNextCall = new StringAtom(".MoveNext");
		public static StringAtom MoveLastCall = new StringAtom(".MoveLast");
		public static StringAtom GetStringCall = new StringAtom(".GetString");
		public static StringAtom GetRowsCall = new StringAtom(".GetRows");
		public static StringAtom FindCall = new StringAtom(".Find");
		public static StringAtom DeleteCall = new StringAtom(".Delete");
		public static StringAtom CompareBookmarksCall = new StringAtom(".CompareBookmarks");
		public static StringAtom CloseCall = new StringAtom(".Close");
		public static StringAtom RecordSetTypeName = new StringAtom("RecordSet");
		/// <summary>
		/// The bare prefix without a trailing dot, unlike the dotted ProgID strings above.
		/// </summary>
		public static StringAtom AdorPrefix = new StringAtom("ADOR");
		public static StringAtom CloneMemberName = new StringAtom("Clone");
		public static StringAtom CancelUpdateCall = new StringAtom(".CancelUpdate");
		public static StringAtom CancelBatchCall = new StringAtom(".CancelBatch");
		public static StringAtom CancelCall = new StringAtom(".Cancel");
		public static StringAtom AddNewCall = new StringAtom(".AddNew");
		/// <summary>
		/// Named as a member but stored with a leading dot, the same as the Call fields around it.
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
		public static StringAtom IsNullMemberName = new StringAtom("IsNull");
		/// <summary>
		/// Six full System.Data.IsolationLevel member paths follow. Only three ADO transaction
		/// constant names come after them, and this class pairs none of them with a member.
		/// </summary>
		public static StringAtom UnspecifiedIsolationLevelName = new StringAtom("System.Data.IsolationLevel.Unspecified");
		public static StringAtom SerializableIsolationLevelName = new StringAtom("System.Data.IsolationLevel.Serializable");
		public static StringAtom RepeatableReadIsolationLevelName = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
		public static StringAtom ReadUncommittedIsolationLevelName = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
		public static StringAtom ReadCommittedIsolationLevelName = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
		public static StringAtom ChaosIsolationLevelName = new StringAtom("System.Data.IsolationLevel.Chaos");
		public static StringAtom AdoXactIsolatedName = new StringAtom("adXactIsolated");
		public static StringAtom AdoXactCursorStabilityName = new StringAtom("adXactCursorStability");
		public static StringAtom AdoXactBrowseName = new StringAtom("adXactBrowse");
		/// <summary>
		/// The enum type name is kept apart from its member paths above, so code can refer to the
		/// type without spelling out a member.
		/// </summary>
		public static StringAtom IsolationLevelTypeName = new StringAtom("System.Data.IsolationLevel");
		/// <summary>
		/// Five full System.Data.ConnectionState member paths, followed by the bare enum type name
		/// on its own.
		/// </summary>
		public static StringAtom ConnectionStateOpenName = new StringAtom("System.Data.ConnectionState.Open");
		public static StringAtom ConnectionStateFetchingName = new StringAtom("System.Data.ConnectionState.Fetching");
		public static StringAtom ConnectionStateExecutingName = new StringAtom("System.Data.ConnectionState.Executing");
		public static StringAtom ConnectionStateConnectingName = new StringAtom("System.Data.ConnectionState.Connecting");
		public static StringAtom ConnectionStateClosedName = new StringAtom("System.Data.ConnectionState.Closed");
		public static StringAtom ConnectionStateTypeName = new StringAtom("System.Data.ConnectionState");
		/// <summary>
		/// Bare name with no leading dot, although the suffix is Call.
		/// </summary>
		public static StringAtom RefreshCall = new StringAtom("Refresh");
		public static StringAtom SqlErrorCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlErrorCollection");
		public static StringAtom NumberMemberName = new StringAtom("Number");
		public static StringAtom SqlStateMemberName = new StringAtom("SQLState");
		public static StringAtom SourceMemberName = new StringAtom("Source");
		public static StringAtom NativeErrorMemberName = new StringAtom("NativeError");
		public static StringAtom MessageMemberName = new StringAtom("Message");
		public static StringAtom SqlErrorTypeName = new StringAtom("System.Data.SqlClient.SqlError");
		/// <summary>
		/// The ADO.NET command member names from here to CommandTypeMemberName are stored bare,
		/// without dots.
		/// </summary>
		public static StringAtom ExecuteNonQueryCall = new StringAtom("ExecuteNonQuery");
		public static StringAtom CreateCommandCall = new StringAtom("CreateCommand");
		public static StringAtom CommandTextMemberName = new StringAtom("CommandText");
		public static StringAtom CommandTypeMemberName = new StringAtom("CommandType");
		public static StringAtom SelectCommandMemberName = new StringAtom("SelectCommand");
		/// <summary>
		/// Three temporary variable names that share the Temp prefix with TempParameterName near
		/// the top.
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
		/// The dotted form of OpenSchemaMethodName below. The two are separate strings.
		/// </summary>
		public static StringAtom OpenSchemaCall = new StringAtom(".OpenSchema");
		/// <summary>
		/// Each schema has a name atom and an IntegerAtom id, paired only by field name. The
		/// declaration order of name and id varies from pair to pair. Tables has an id but no name
		/// atom in this class.
		/// </summary>
		public static StringAtom ForeignKeysSchemaName = new StringAtom("ForeignKeys");
		/// <summary>
		/// The integer is stored exactly as written. Nothing in this class derives or checks it.
		/// </summary>
		public static IntegerAtom ForeignKeysSchemaId = new IntegerAtom(27);
		public static StringAtom ViewsSchemaName = new StringAtom("Views");
		public static IntegerAtom ViewsSchemaId = new IntegerAtom(23);
		public static IntegerAtom ProceduresSchemaId = new IntegerAtom(16);
		public static StringAtom ProceduresSchemaName = new StringAtom("Procedures");
		public static IntegerAtom IndexesSchemaId = new IntegerAtom(12);
		public static StringAtom IndexesSchemaName = new StringAtom("Indexes");
		public static IntegerAtom ColumnsSchemaId = new IntegerAtom(4);
		public static StringAtom ColumnsSchemaName = new StringAtom("Columns");
		/// <summary>
		/// The only schema id here without a matching name atom, so code that looks up names by id
		/// finds none for this entry in this class.
		/// </summary>
		public static IntegerAtom TablesSchemaId = new IntegerAtom(20);
		/// <summary>
		/// Bare method name, declared next to the schema ids.
		/// </summary>
		public static StringAtom GetSchemaCall = new StringAtom("GetSchema");
		public static StringAtom OpenSchemaMethodName = new StringAtom("OpenSchema");
		public static StringAtom ConnectionMemberName = new StringAtom("Connection");
		/// <summary>
		/// Dotted form, paired by name with OpenMemberName further down, which holds "Open" with no
		/// dot.
		/// </summary>
		public static StringAtom OpenCall = new StringAtom(".Open");
		public static StringAtom StateMemberName = new StringAtom("State");
		public static StringAtom ProviderMemberName = new StringAtom("Provider");
		public static StringAtom ConnectionTimeoutMemberName = new StringAtom("ConnectionTimeout");
		public static StringAtom ConnectionStringMemberName = new StringAtom("ConnectionString");
		public static StringAtom BeginTransactionCall = new StringAtom("BeginTransaction");
		public static StringAtom SqlConnectionTypeName = new StringAtom("System.Data.SqlClient.SqlConnection");
		/// <summary>
		/// Four ADO command type constant names, followed by two System.Data.CommandType member
		/// paths and the bare enum type name. No mapping between the two groups is stored here.
		/// </summary>
		public static StringAtom AdoCmdTableDirectName = new StringAtom("adCmdTableDirect");
		public static StringAtom AdoCmdFileName = new StringAtom("adCmdFile");
		public static StringAtom AdoCmdUnknownName = new StringAtom("adCmdUnknown");
		public static StringAtom AdoCmdTableName = new StringAtom("adCmdTable");
		public static StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
		public static StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
		public static StringAtom CommandTypeTypeName = new StringAtom("System.Data.CommandType");
		/// <summary>
		/// Bare form of UpdateBatchCall, which holds the same text with a leading dot.
		/// </summary>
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
		/// A name string that reads as an identifier, unlike RecordsetsToDataReadersLabel on the
		/// next line, which contains spaces.
		/// </summary>
		public static StringAtom IsConvertedToDataReaderName = new StringAtom("IsConvertedToDataReader");
		/// <summary>
		/// Contains spaces, so it cannot stand as an identifier the way most other entries can.
		/// </summary>
		public static StringAtom RecordsetsToDataReadersLabel = new StringAtom("Recordsets to DataReaders");
		public static StringAtom SubKey = new StringAtom("sub");
		/// <summary>
		/// Differs from DidReadName on the next line by the lowercase localReader prefix. These are
		/// two separate strings, and one is not built from the other.
		/// </summary>
		public static StringAtom LocalReaderDidReadName = new StringAtom("localReaderDidRead");
		public static StringAtom DidReadName = new StringAtom("DidRead");
		public static StringAtom AdapterKey = new StringAtom("adap");
		public static StringAtom SqlCommandKey = new StringAtom("sqlCommand");
		/// <summary>
		/// The dotted navigation calls here and the bare MoveNextMemberName coexist. MoveNext
		/// exists both as ".MoveNext" earlier and as "MoveNext" here.
		/// </summary>
		public static StringAtom NextRecordsetCall = new StringAtom(".NextRecordset");
		public static StringAtom MoveNextMemberName = new StringAtom("MoveNext");
		public static StringAtom MoveFirstCall = new StringAtom(".MoveFirst");
		public static StringAtom MoveCall = new StringAtom(".Move");
		public static StringAtom SaveMemberName = new StringAtom("Save");
		/// <summary>
		/// The .NET writer type name, the XmlWriteMode member path, and the WriteXml, ToString and
		/// LoadXml method names are grouped together and stored as separate atoms.
		/// </summary>
		public static StringAtom StringWriterTypeName = new StringAtom("System.IO.StringWriter");
		public static StringAtom WriteSchemaModeName = new StringAtom("System.Data.XmlWriteMode.WriteSchema");
		public static StringAtom WriteXmlCall = new StringAtom("WriteXml");
		public static StringAtom ToStringCall = new StringAtom("ToString");
		public static StringAtom LoadXmlCall = new StringAtom("LoadXml");
		public static StringAtom TempWriterKey = new StringAtom("swtemp");
		/// <summary>
		/// The ADODB counterpart of AdoPersistXmlFormatName above, which uses the ADOR prefix.
		/// </summary>
		public static StringAtom AdoPersistXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
		public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
		/// <summary>
		/// The dotted form of StateMemberName, which holds "State".
		/// </summary>
		public static StringAtom StateCall = new StringAtom(".State");
		public static StringAtom DataSetNameMemberName = new StringAtom("DataSetName");
		/// <summary>
		/// A fully qualified member path with the library, type and member, unlike the short member
		/// names around it.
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
		/// The only IntegerAtom that is not a schema id.
		/// </summary>
		public static IntegerAtom ZeroInteger = new IntegerAtom(0);
		public static StringAtom TablesMemberName = new StringAtom("Tables");
		public static StringAtom EditModeMemberName = new StringAtom("EditMode");
		public static StringAtom DataMemberMemberName = new StringAtom("DataMember");
		public static StringAtom DataSourceMemberName = new StringAtom("DataSource");
		public static StringAtom CursorTypeMemberName = new StringAtom("CursorType");
		/// <summary>
		/// Lowercase "cursorLocation", both dotted here and bare on the next line.
		/// CursorLocationMemberName holds "CursorLocation" with a capital C. Whether these match
		/// each other depends on how StringAtom compares text.
		/// </summary>
		public static StringAtom CursorLocationCall = new StringAtom(".cursorLocation");
		public static StringAtom CursorLocationMemberKey = new StringAtom("cursorLocation");
		public static StringAtom CloseMemberName = new StringAtom("Close");
		public static StringAtom CacheSizeMemberName = new StringAtom("CacheSize");
		public static StringAtom BookmarkMemberName = new StringAtom("Bookmark");
		public static StringAtom BofCall = new StringAtom(".BOF");
		public static StringAtom AddNewMemberName = new StringAtom("AddNew");
		/// <summary>
		/// ActiveConnection and AbsolutePosition each appear twice, once dotted and once bare, as
		/// separate atoms.
		/// </summary>
		public static StringAtom ActiveConnectionCall = new StringAtom(".ActiveConnection");
		public static StringAtom ActiveConnectionMemberName = new StringAtom("ActiveConnection");
		public static StringAtom AbsolutePositionCall = new StringAtom(".AbsolutePosition");
		public static StringAtom AbsolutePositionMemberName = new StringAtom("AbsolutePosition");
		public static StringAtom AbsolutePageMemberName = new StringAtom("AbsolutePage");
		/// <summary>
		/// Full ADO.NET type name, in the same style as the SqlClient type names elsewhere.
		/// </summary>
		public static StringAtom DataSetTypeName = new StringAtom("System.Data.DataSet");
		public static StringAtom ValueMemberName = new StringAtom("Value");
		public static StringAtom DirectionMemberName = new StringAtom("Direction");
		public static StringAtom AppendChunkCall = new StringAtom("AppendChunk");
		public static StringAtom ParameterNameMemberName = new StringAtom("ParameterName");
		/// <summary>
		/// Holds the type name without the leading space that SqlParameterTypeWithSpace has.
		/// </summary>
		public static StringAtom SqlParameterTypeName = new StringAtom("System.Data.SqlClient.SqlParameter");
		/// <summary>
		/// One ADO direction constant name, then four System.Data.ParameterDirection member paths
		/// and the bare enum type name.
		/// </summary>
		public static StringAtom AdoParamUnknownName = new StringAtom("adParamUnknown");
		public static StringAtom ReturnValueDirectionName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static StringAtom OutputDirectionName = new StringAtom("System.Data.ParameterDirection.Output");
		public static StringAtom InputOutputDirectionName = new StringAtom("System.Data.ParameterDirection.InputOutput");
		public static StringAtom InputDirectionName = new StringAtom("System.Data.ParameterDirection.Input");
		public static StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// Nineteen System.Data.DbType member paths follow, then the bare enum type name and the
		/// short "DbType" member name. No ADO type constant names sit next to them, apart from
		/// adGUID near the top.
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
		/// The enum type name. It differs from DbTypeMemberName on the next line, which is only the
		/// member name.
		/// </summary>
		public static StringAtom DbTypeTypeName = new StringAtom("System.Data.DbType");
		public static StringAtom DbTypeMemberName = new StringAtom("DbType");
		/// <summary>
		/// Bare collection member names used with parameter collections, such as the
		/// SqlParameterCollection type name below.
		/// </summary>
		public static StringAtom ItemMemberName = new StringAtom("Item");
		public static StringAtom RemoveAtCall = new StringAtom("RemoveAt");
		public static StringAtom AddCall = new StringAtom("Add");
		/// <summary>
		/// One of three all-uppercase keys, along with INHERITANCE and ACTIVEXTOINTRINSIC below.
		/// They stand apart from the lowercase keys earlier in the class.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		/// <summary>
		/// The underscores at both ends are part of the stored string.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom SqlParameterCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlParameterCollection");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// Nine Compound fields start as null, and nothing in this class assigns them. Reading one
		/// before it is assigned yields null, and dereferencing that null throws a
		/// NullReferenceException. Each name echoes an atom above, but the atoms are not used to
		/// build them here. The Compound type is written out in full because the file only imports
		/// the atoms namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TempParameterNameList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParameterNameMemberNameList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DbTypeMemberNameList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DirectionMemberNameList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SizeMemberNameList = null;
		/// <summary>
		/// Like the other Compound fields, it is writable by any code, so each assignment replaces
		/// the value for every reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ValueMemberNameList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GuidTypeNameList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CreateParameterMethodNameList = null;
		/// <summary>
		/// Echoes SqlParameterTypeName, the form without the leading space, not
		/// SqlParameterTypeWithSpace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SqlParameterTypeNameList = null;
	}
}
