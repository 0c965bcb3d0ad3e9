/*
 * Holds a fixed set of shared atoms whose texts name ADO recordset, connection, command and
 * parameter members, alongside the names of System.Data, SqlClient and System.IO types and enum
 * members. Every member is public and static, so all code in the process shares one copy of each
 * field, set up by the type's static initialization before it is first read. Each StringAtom and
 * IntegerAtom field is built from the literal beside it. Each Compound field starts as null, and
 * nothing here assigns it. With no methods, the class imposes no call order; when and how the
 * Compound slots get filled is left to the code that reads them.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Mjcsbsz_drarovel
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	#pragma warning disable 162
	#pragma warning disable 219
	#pragma warning disable 414
	
	/// <summary>
	/// The attribute lets instances be serialized, but static fields are not part of an instance's
	/// serialized state. Because every field here is static, a serialized MappingTable carries none
	/// of these atoms; each process builds its own copies when the type initializes.
	/// </summary>
	[System.Serializable()]
	public class MappingTable
	{
		
		/// <summary>
		/// The Compound slots, ExpressionA through ExpressionIU, are interleaved with the atoms and
		/// are all initialized to null. Code that reads one must handle null until something
		/// assigns it, because no initializer or method in this class gives any of them a value.
		/// </summary>
		public static Compound ExpressionA=null;
		/// <summary>
		/// Holds the lower-case word "mapped". Unlike most atoms here, it names neither an ADO
		/// member nor a .NET type.
		/// </summary>
		public static StringAtom MappedMarker=new StringAtom("mapped");
		public static Compound ExpressionB=null;
		/// <summary>
		/// Atoms whose text starts with a dot, such as ".UpdateBatch" here and ".Update" two fields
		/// down, hold a member written as it follows an object reference. Other atoms in the file
		/// hold the bare member name, such as UpdateBatchName ("UpdateBatch"). Both forms exist for
		/// several members, so the dotted and undotted atoms are separate objects with different
		/// texts.
		/// </summary>
		public static StringAtom UpdateBatchCall=new StringAtom(".UpdateBatch");
		public static Compound ExpressionC=null;
		public static StringAtom UpdateCall=new StringAtom(".Update");
		public static Compound ExpressionD=null;
		public static StringAtom SupportsCall=new StringAtom(".Supports");
		public static StringAtom SaveCall=new StringAtom(".Save");
		public static Compound ExpressionE=null;
		public static Compound ExpressionF=null;
		/// <summary>
		/// WriteSchemaName, XmlWriteModeName, DataName and SystemName hold single name segments.
		/// WriteSchemaXmlWriteMode, further down, holds the whole dotted path
		/// "System.Data.XmlWriteMode.WriteSchema" as one atom, so both the split and the joined
		/// spelling of that name are available.
		/// </summary>
		public static StringAtom WriteSchemaName=new StringAtom("WriteSchema");
		public static Compound ExpressionG=null;
		public static StringAtom XmlWriteModeName=new StringAtom("XmlWriteMode");
		public static Compound ExpressionH=null;
		public static StringAtom DataName=new StringAtom("Data");
		public static Compound ExpressionI=null;
		public static StringAtom SystemName=new StringAtom("System");
		public static Compound ExpressionJ=null;
		public static Compound ExpressionK=null;
		public static Compound ExpressionL=null;
		public static Compound ExpressionM=null;
		/// <summary>
		/// Holds the ADOR-qualified name of the XML persist format. AdodbPersistXmlFormat, further
		/// down, holds the same member under the ADODB qualifier. The two texts differ only in the
		/// first segment, so code that checks for either qualifier needs both atoms.
		/// </summary>
		public static StringAtom AdorPersistXmlFormat=new StringAtom("ADOR.PersistFormatEnum.adPersistXML");
		public static Compound ExpressionN=null;
		public static Compound ExpressionO=null;
		public static Compound ExpressionP=null;
		public static Compound ExpressionQ=null;
		public static Compound ExpressionR=null;
		public static Compound ExpressionS=null;
		public static Compound ExpressionT=null;
		/// <summary>
		/// The dotted Recordset member atoms from here on cover re-fetching (".Resync",
		/// ".Requery"), navigation (".MovePrevious", ".MoveNext", ".MoveLast"), reading
		/// (".GetString", ".GetRows"), and ".Find", ".Delete", ".CompareBookmarks" and ".Close".
		/// Each holds exactly the text shown, with its ADO capitalization.
		/// </summary>
		public static StringAtom ResyncCall=new StringAtom(".Resync");
		public static Compound ExpressionU=null;
		public static StringAtom RequeryCall=new StringAtom(".Requery");
		public static Compound ExpressionV=null;
		public static Compound ExpressionW=null;
		public static StringAtom MovePreviousCall=new StringAtom(".MovePrevious");
		public static Compound ExpressionX=null;
		public static StringAtom MoveNextCall=new StringAtom(".MoveNext");
		public static Compound ExpressionY=null;
		public static StringAtom MoveLastCall=new StringAtom(".MoveLast");
		public static Compound ExpressionZ=null;
		public static Compound ExpressionAA=null;
		public static Compound ExpressionAB=null;
		public static Compound ExpressionAC=null;
		public static StringAtom GetStringCall=new StringAtom(".GetString");
		public static Compound ExpressionAD=null;
		public static Compound ExpressionAE=null;
		public static StringAtom GetRowsCall=new StringAtom(".GetRows");
		public static Compound ExpressionAF=null;
		public static StringAtom FindCall=new StringAtom(".Find");
		public static StringAtom DeleteCall=new StringAtom(".Delete");
		public static Compound ExpressionAG=null;
		public static Compound ExpressionAH=null;
		public static StringAtom CompareBookmarksCall=new StringAtom(".CompareBookmarks");
		public static StringAtom CloseCall=new StringAtom(".Close");
		/// <summary>
		/// "RecordSet" is spelled with a capital S in the middle. Any case-sensitive comparison
		/// against this atom matches only that spelling. AdorPrefix on the next line holds the bare
		/// "ADOR" segment.
		/// </summary>
		public static StringAtom RecordSetName=new StringAtom("RecordSet");
		public static StringAtom AdorPrefix=new StringAtom("ADOR");
		public static Compound ExpressionAI=null;
		public static Compound ExpressionAJ=null;
		public static StringAtom CloneName=new StringAtom("Clone");
		public static Compound ExpressionAK=null;
		public static Compound ExpressionAL=null;
		/// <summary>
		/// The cancel-family atoms ".CancelUpdate", ".CancelBatch" and ".Cancel" are separate
		/// fields. ".Cancel" is the leading text of the other two, so a test by whole-string
		/// equality tells them apart, while a test by leading text would not.
		/// </summary>
		public static StringAtom CancelUpdateCall=new StringAtom(".CancelUpdate");
		public static Compound ExpressionAM=null;
		public static StringAtom CancelBatchCall=new StringAtom(".CancelBatch");
		public static Compound ExpressionAN=null;
		public static StringAtom CancelCall=new StringAtom(".Cancel");
		public static Compound ExpressionAO=null;
		public static StringAtom AddNewCall=new StringAtom(".AddNew");
		public static Compound ExpressionAP=null;
		/// <summary>
		/// From ".StayInSync" through ".AbsolutePage", the dotted atoms name Recordset properties
		/// rather than methods: status, paging, marshalling, index, edit mode, data binding, cursor
		/// type, cache size and active command. Most of them have a matching undotted atom later in
		/// the file.
		/// </summary>
		public static StringAtom StayInSyncCall=new StringAtom(".StayInSync");
		public static Compound ExpressionAQ=null;
		public static StringAtom StatusCall=new StringAtom(".Status");
		public static Compound ExpressionAR=null;
		public static Compound ExpressionAS=null;
		public static StringAtom PropertiesCall=new StringAtom(".Properties");
		public static StringAtom PageSizeCall=new StringAtom(".PageSize");
		public static Compound ExpressionAT=null;
		public static StringAtom PageCountCall=new StringAtom(".PageCount");
		public static Compound ExpressionAU=null;
		public static Compound ExpressionAV=null;
		public static StringAtom MarshalOptionsCall=new StringAtom(".MarshalOptions");
		public static Compound ExpressionAW=null;
		public static Compound ExpressionAX=null;
		public static Compound ExpressionAY=null;
		public static StringAtom IndexCall=new StringAtom(".Index");
		public static Compound ExpressionAZ=null;
		public static Compound ExpressionBA=null;
		public static Compound ExpressionBB=null;
		public static Compound ExpressionBC=null;
		public static Compound ExpressionBD=null;
		public static StringAtom EditModeCall=new StringAtom(".EditMode");
		public static Compound ExpressionBE=null;
		public static Compound ExpressionBF=null;
		public static StringAtom DataSourceCall=new StringAtom(".DataSource");
		public static Compound ExpressionBG=null;
		public static StringAtom DataMemberCall=new StringAtom(".DataMember");
		public static Compound ExpressionBH=null;
		public static Compound ExpressionBI=null;
		public static Compound ExpressionBJ=null;
		public static StringAtom CursorTypeCall=new StringAtom(".CursorType");
		public static Compound ExpressionBK=null;
		public static Compound ExpressionBL=null;
		public static StringAtom CacheSizeCall=new StringAtom(".CacheSize");
		public static Compound ExpressionBM=null;
		public static Compound ExpressionBN=null;
		public static Compound ExpressionBO=null;
		public static StringAtom ActiveCommandCall=new StringAtom(".ActiveCommand");
		public static Compound ExpressionBP=null;
		public static Compound ExpressionBQ=null;
		public static Compound ExpressionBR=null;
		public static StringAtom AbsolutePageCall=new StringAtom(".AbsolutePage");
		public static Compound ExpressionBS=null;
		public static Compound ExpressionBT=null;
		public static Compound ExpressionBU=null;
		public static Compound ExpressionBV=null;
		public static Compound ExpressionBW=null;
		/// <summary>
		/// Holds the bare function name "IsNull", with no dot and no qualifier. This is the same
		/// bare form used for the connection and command member names further down.
		/// </summary>
		public static StringAtom IsNullName=new StringAtom("IsNull");
		public static Compound ExpressionBX=null;
		/// <summary>
		/// The six atoms from here through ChaosIsolationLevel hold fully qualified
		/// System.Data.IsolationLevel members: Unspecified, Serializable, RepeatableRead,
		/// ReadUncommitted, ReadCommitted and Chaos. Interleaved with them are the ADO-style names
		/// adXactIsolated, adXactCursorStability and adXactBrowse. The shown code does not pair any
		/// of them up.
		/// </summary>
		public static StringAtom UnspecifiedIsolationLevel=new StringAtom("System.Data.IsolationLevel.Unspecified");
		public static Compound ExpressionBY=null;
		public static Compound ExpressionBZ=null;
		public static StringAtom SerializableIsolationLevel=new StringAtom("System.Data.IsolationLevel.Serializable");
		public static Compound ExpressionCA=null;
		public static Compound ExpressionCB=null;
		public static StringAtom RepeatableReadIsolationLevel=new StringAtom("System.Data.IsolationLevel.RepeatableRead");
		public static Compound ExpressionCC=null;
		public static StringAtom ReadUncommittedIsolationLevel=new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
		public static Compound ExpressionCD=null;
		public static Compound ExpressionCE=null;
		public static StringAtom ReadCommittedIsolationLevel=new StringAtom("System.Data.IsolationLevel.ReadCommitted");
		public static Compound ExpressionCF=null;
		public static Compound ExpressionCG=null;
		public static StringAtom ChaosIsolationLevel=new StringAtom("System.Data.IsolationLevel.Chaos");
		public static Compound ExpressionCH=null;
		public static StringAtom AdXactIsolatedName=new StringAtom("adXactIsolated");
		public static Compound ExpressionCI=null;
		public static StringAtom AdXactCursorStabilityName=new StringAtom("adXactCursorStability");
		public static Compound ExpressionCJ=null;
		public static StringAtom AdXactBrowseName=new StringAtom("adXactBrowse");
		public static Compound ExpressionCK=null;
		public static Compound ExpressionCL=null;
		public static Compound ExpressionCM=null;
		/// <summary>
		/// Holds the enum type name alone, with no member segment. Code can use it where only the
		/// type is written, while the atoms above hold the type-plus-member paths.
		/// </summary>
		public static StringAtom IsolationLevelTypeName=new StringAtom("System.Data.IsolationLevel");
		public static Compound ExpressionCN=null;
		public static Compound ExpressionCO=null;
		/// <summary>
		/// Five fully qualified System.Data.ConnectionState members follow: Open, Fetching,
		/// Executing, Connecting and Closed. ConnectionStateTypeName holds the type on its own, in
		/// the same way IsolationLevelTypeName does for isolation levels.
		/// </summary>
		public static StringAtom OpenConnectionState=new StringAtom("System.Data.ConnectionState.Open");
		public static Compound ExpressionCP=null;
		public static StringAtom FetchingConnectionState=new StringAtom("System.Data.ConnectionState.Fetching");
		public static Compound ExpressionCQ=null;
		public static StringAtom ExecutingConnectionState=new StringAtom("System.Data.ConnectionState.Executing");
		public static Compound ExpressionCR=null;
		public static StringAtom ConnectingConnectionState=new StringAtom("System.Data.ConnectionState.Connecting");
		public static Compound ExpressionCS=null;
		public static StringAtom ClosedConnectionState=new StringAtom("System.Data.ConnectionState.Closed");
		public static Compound ExpressionCT=null;
		public static StringAtom ConnectionStateTypeName=new StringAtom("System.Data.ConnectionState");
		public static Compound ExpressionCU=null;
		public static StringAtom RefreshName=new StringAtom("Refresh");
		public static Compound ExpressionCV=null;
		public static Compound ExpressionCW=null;
		public static Compound ExpressionCX=null;
		/// <summary>
		/// SqlErrorCollectionTypeName and SqlErrorTypeName hold SqlClient type names. Between them
		/// are the property names "Number", "SQLState", "Source", "NativeError" and "Message".
		/// "SQLState" keeps its mixed capitals, which matters under any case-sensitive comparison.
		/// </summary>
		public static StringAtom SqlErrorCollectionTypeName=new StringAtom("System.Data.SqlClient.SqlErrorCollection");
		public static Compound ExpressionCY=null;
		public static StringAtom NumberName=new StringAtom("Number");
		public static Compound ExpressionCZ=null;
		public static StringAtom SqlStateName=new StringAtom("SQLState");
		public static Compound ExpressionDA=null;
		public static StringAtom SourceName=new StringAtom("Source");
		public static Compound ExpressionDB=null;
		public static StringAtom NativeErrorName=new StringAtom("NativeError");
		public static Compound ExpressionDC=null;
		public static StringAtom MessageName=new StringAtom("Message");
		public static Compound ExpressionDD=null;
		public static StringAtom SqlErrorTypeName=new StringAtom("System.Data.SqlClient.SqlError");
		public static Compound ExpressionDE=null;
		public static Compound ExpressionDF=null;
		/// <summary>
		/// The command-related names start here: "ExecuteNonQuery", "CreateCommand", "CommandText",
		/// "CommandType" and "SelectCommand". They are stored bare, without a leading dot, unlike
		/// the Recordset atoms above.
		/// </summary>
		public static StringAtom ExecuteNonQueryName=new StringAtom("ExecuteNonQuery");
		public static Compound ExpressionDG=null;
		public static StringAtom CreateCommandName=new StringAtom("CreateCommand");
		public static Compound ExpressionDH=null;
		public static StringAtom CommandTextName=new StringAtom("CommandText");
		public static Compound ExpressionDI=null;
		public static StringAtom CommandTypeName=new StringAtom("CommandType");
		public static Compound ExpressionDJ=null;
		public static StringAtom SelectCommandName=new StringAtom("SelectCommand");
		public static Compound ExpressionDK=null;
		public static Compound ExpressionDL=null;
		public static Compound ExpressionDM=null;
		public static Compound ExpressionDN=null;
		public static Compound ExpressionDO=null;
		/// <summary>
		/// Holds the identifier text "TempAdapter". TempCommandName and TempDatasetName follow with
		/// "TempCommand" and "TempDataset"; each is a single identifier with no dots.
		/// </summary>
		public static StringAtom TempAdapterName=new StringAtom("TempAdapter");
		public static Compound ExpressionDP=null;
		public static StringAtom TempCommandName=new StringAtom("TempCommand");
		public static Compound ExpressionDQ=null;
		public static Compound ExpressionDR=null;
		public static Compound ExpressionDS=null;
		public static StringAtom TempDatasetName=new StringAtom("TempDataset");
		public static Compound ExpressionDT=null;
		public static Compound ExpressionDU=null;
		public static Compound ExpressionDV=null;
		/// <summary>
		/// The connection property names run from "DefaultDatabase" through "Attributes", all as
		/// bare names. IsolationLevelName ("IsolationLevel") differs from IsolationLevelTypeName
		/// above, which holds the qualified path "System.Data.IsolationLevel".
		/// </summary>
		public static StringAtom DefaultDatabaseName=new StringAtom("DefaultDatabase");
		public static Compound ExpressionDW=null;
		public static StringAtom DatabaseName=new StringAtom("Database");
		public static Compound ExpressionDX=null;
		public static StringAtom VersionName=new StringAtom("Version");
		public static Compound ExpressionDY=null;
		public static Compound ExpressionDZ=null;
		public static StringAtom ModeName=new StringAtom("Mode");
		public static Compound ExpressionEA=null;
		public static StringAtom IsolationLevelName=new StringAtom("IsolationLevel");
		public static Compound ExpressionEB=null;
		public static StringAtom ErrorsName=new StringAtom("Errors");
		public static Compound ExpressionEC=null;
		public static StringAtom CursorLocationName=new StringAtom("CursorLocation");
		public static Compound ExpressionED=null;
		public static StringAtom CommandTimeoutName=new StringAtom("CommandTimeout");
		public static Compound ExpressionEE=null;
		public static Compound ExpressionEF=null;
		public static StringAtom AttributesName=new StringAtom("Attributes");
		public static Compound ExpressionEG=null;
		public static StringAtom OpenSchemaCall=new StringAtom(".OpenSchema");
		public static StringAtom ForeignKeysName=new StringAtom("ForeignKeys");
		/// <summary>
		/// Each IntegerAtom in this run sits next to the schema name it accompanies: ForeignKeys
		/// with 27, Views with 23, Procedures with 16, Indexes with 12 and Columns with 4. The
		/// order of name and number alternates from pair to pair, so match them by field name, not
		/// by position.
		/// </summary>
		public static IntegerAtom ForeignKeysSchemaCode=new IntegerAtom(27);
		public static Compound ExpressionEH=null;
		public static StringAtom ViewsName=new StringAtom("Views");
		public static IntegerAtom ViewsSchemaCode=new IntegerAtom(23);
		public static Compound ExpressionEI=null;
		public static IntegerAtom ProceduresSchemaCode=new IntegerAtom(16);
		public static Compound ExpressionEJ=null;
		public static StringAtom ProceduresName=new StringAtom("Procedures");
		public static Compound ExpressionEK=null;
		public static IntegerAtom IndexesSchemaCode=new IntegerAtom(12);
		public static Compound ExpressionEL=null;
		public static StringAtom IndexesName=new StringAtom("Indexes");
		public static Compound ExpressionEM=null;
		public static IntegerAtom ColumnsSchemaCode=new IntegerAtom(4);
		public static StringAtom ColumnsName=new StringAtom("Columns");
		public static Compound ExpressionEN=null;
		public static Compound ExpressionEO=null;
		/// <summary>
		/// Built from the long literal 4L, while ColumnsSchemaCode above is built from the int
		/// literal 4. Both hold the value 4, but the construction goes through whichever
		/// IntegerAtom constructor accepts each literal type.
		/// </summary>
		public static IntegerAtom GetSchemaCode=new IntegerAtom(4L);
		public static Compound ExpressionEP=null;
		/// <summary>
		/// Holds "GetSchema" with no leading dot, while "OpenSchema" appears twice: dotted as
		/// OpenSchemaCall and bare as OpenSchemaName.
		/// </summary>
		public static StringAtom GetSchemaCall=new StringAtom("GetSchema");
		public static Compound ExpressionEQ=null;
		public static StringAtom OpenSchemaName=new StringAtom("OpenSchema");
		public static Compound ExpressionER=null;
		public static StringAtom ConnectionName=new StringAtom("Connection");
		public static Compound ExpressionES=null;
		/// <summary>
		/// From ".Open" through SqlConnectionTypeName, the atoms name connection state, provider,
		/// timeout, connection string and transaction start. They end with the fully qualified
		/// SqlConnection type name.
		/// </summary>
		public static StringAtom OpenCall=new StringAtom(".Open");
		public static Compound ExpressionET=null;
		public static StringAtom StateName=new StringAtom("State");
		public static Compound ExpressionEU=null;
		public static StringAtom ProviderName=new StringAtom("Provider");
		public static Compound ExpressionEV=null;
		public static StringAtom ConnectionTimeoutName=new StringAtom("ConnectionTimeout");
		public static Compound ExpressionEW=null;
		public static StringAtom ConnectionStringName=new StringAtom("ConnectionString");
		public static Compound ExpressionEX=null;
		public static StringAtom BeginTransactionName=new StringAtom("BeginTransaction");
		public static Compound ExpressionEY=null;
		public static StringAtom SqlConnectionTypeName=new StringAtom("System.Data.SqlClient.SqlConnection");
		public static Compound ExpressionEZ=null;
		/// <summary>
		/// The four ADO-style command names adCmdTableDirect, adCmdFile, adCmdUnknown and
		/// adCmdTable sit beside the qualified System.Data.CommandType.Text,
		/// System.Data.CommandType.StoredProcedure and the bare CommandType type name. The shown
		/// code does not pair them up.
		/// </summary>
		public static StringAtom AdCmdTableDirectName=new StringAtom("adCmdTableDirect");
		public static Compound ExpressionFA=null;
		public static StringAtom AdCmdFileName=new StringAtom("adCmdFile");
		public static Compound ExpressionFB=null;
		public static StringAtom AdCmdUnknownName=new StringAtom("adCmdUnknown");
		public static Compound ExpressionFC=null;
		public static StringAtom AdCmdTableName=new StringAtom("adCmdTable");
		public static Compound ExpressionFD=null;
		public static StringAtom CommandTypeTextName=new StringAtom("System.Data.CommandType.Text");
		public static Compound ExpressionFE=null;
		public static StringAtom CommandTypeStoredProcedure=new StringAtom("System.Data.CommandType.StoredProcedure");
		public static Compound ExpressionFF=null;
		public static StringAtom CommandTypeTypeName=new StringAtom("System.Data.CommandType");
		public static Compound ExpressionFG=null;
		/// <summary>
		/// The bare names "UpdateBatch", "Sort", "Seek", "Properties", "PageSize", "Open", "Fill"
		/// and "Clear" follow. Several of them repeat a dotted atom above without its dot, for
		/// example "PageSize" and ".PageSize".
		/// </summary>
		public static StringAtom UpdateBatchName=new StringAtom("UpdateBatch");
		public static Compound ExpressionFH=null;
		public static Compound ExpressionFI=null;
		public static Compound ExpressionFJ=null;
		public static StringAtom SortName=new StringAtom("Sort");
		public static Compound ExpressionFK=null;
		public static Compound ExpressionFL=null;
		public static StringAtom SeekName=new StringAtom("Seek");
		public static Compound ExpressionFM=null;
		public static Compound ExpressionFN=null;
		public static StringAtom PropertiesName=new StringAtom("Properties");
		public static Compound ExpressionFO=null;
		public static Compound ExpressionFP=null;
		public static StringAtom PageSizeName=new StringAtom("PageSize");
		public static Compound ExpressionFQ=null;
		public static StringAtom OpenName=new StringAtom("Open");
		public static Compound ExpressionFR=null;
		public static StringAtom FillName=new StringAtom("Fill");
		public static Compound ExpressionFS=null;
		public static StringAtom ClearName=new StringAtom("Clear");
		public static Compound ExpressionFT=null;
		/// <summary>
		/// Holds the qualified SqlDataAdapter type name. It is followed by "Read", "ExecuteReader"
		/// and the qualified SqlCommand type name.
		/// </summary>
		public static StringAtom SqlDataAdapterTypeName=new StringAtom("System.Data.SqlClient.SqlDataAdapter");
		public static Compound ExpressionFU=null;
		public static Compound ExpressionFV=null;
		public static StringAtom ReadName=new StringAtom("Read");
		public static Compound ExpressionFW=null;
		public static Compound ExpressionFX=null;
		public static Compound ExpressionFY=null;
		public static StringAtom ExecuteReaderName=new StringAtom("ExecuteReader");
		public static Compound ExpressionFZ=null;
		public static StringAtom SqlCommandTypeName=new StringAtom("System.Data.SqlClient.SqlCommand");
		public static Compound ExpressionGA=null;
		/// <summary>
		/// "IsConvertedToDataReader" is a single identifier. The next atom holds the phrase
		/// "Recordsets to DataReaders", which contains spaces and so is not an identifier.
		/// </summary>
		public static StringAtom IsConvertedToDataReaderName=new StringAtom("IsConvertedToDataReader");
		public static Compound ExpressionGB=null;
		public static StringAtom RecordsetsToDataReadersLabel=new StringAtom("Recordsets to DataReaders");
		public static Compound ExpressionGC=null;
		/// <summary>
		/// Holds the lower-case keyword text "sub". The identifier texts "localReaderDidRead",
		/// "DidRead", "adap" and "sqlCommand" follow; each is stored in exactly the case shown.
		/// </summary>
		public static StringAtom SubName=new StringAtom("sub");
		public static Compound ExpressionGD=null;
		public static StringAtom LocalReaderDidReadName=new StringAtom("localReaderDidRead");
		public static Compound ExpressionGE=null;
		public static StringAtom DidReadName=new StringAtom("DidRead");
		public static Compound ExpressionGF=null;
		public static Compound ExpressionGG=null;
		public static StringAtom AdapterVariableName=new StringAtom("adap");
		public static Compound ExpressionGH=null;
		public static StringAtom SqlCommandVariableName=new StringAtom("sqlCommand");
		public static Compound ExpressionGI=null;
		public static Compound ExpressionGJ=null;
		/// <summary>
		/// From ".NextRecordset" through "Save", the atoms mix dotted calls with the bare
		/// "MoveNext" and "Save". MoveNextName has no dot, unlike MoveNextCall above.
		/// </summary>
		public static StringAtom NextRecordsetCall=new StringAtom(".NextRecordset");
		public static Compound ExpressionGK=null;
		public static Compound ExpressionGL=null;
		public static StringAtom MoveNextName=new StringAtom("MoveNext");
		public static Compound ExpressionGM=null;
		public static StringAtom MoveFirstCall=new StringAtom(".MoveFirst");
		public static Compound ExpressionGN=null;
		public static StringAtom MoveCall=new StringAtom(".Move");
		public static Compound ExpressionGO=null;
		public static StringAtom SaveName=new StringAtom("Save");
		public static Compound ExpressionGP=null;
		public static Compound ExpressionGQ=null;
		/// <summary>
		/// Holds the System.IO.StringWriter type name. With WriteXml, ToString, LoadXml and the
		/// identifier "swtemp", it supplies the name texts for a string-writer round trip.
		/// </summary>
		public static StringAtom StringWriterTypeName=new StringAtom("System.IO.StringWriter");
		public static Compound ExpressionGR=null;
		public static Compound ExpressionGS=null;
		public static Compound ExpressionGT=null;
		public static StringAtom WriteSchemaXmlWriteMode=new StringAtom("System.Data.XmlWriteMode.WriteSchema");
		public static StringAtom WriteXmlName=new StringAtom("WriteXml");
		public static StringAtom ToStringName=new StringAtom("ToString");
		public static Compound ExpressionGU=null;
		public static Compound ExpressionGV=null;
		public static StringAtom LoadXmlName=new StringAtom("LoadXml");
		public static Compound ExpressionGW=null;
		public static Compound ExpressionGX=null;
		public static StringAtom TempWriterName=new StringAtom("swtemp");
		public static StringAtom AdodbPersistXmlFormat=new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		public static Compound ExpressionGY=null;
		public static Compound ExpressionGZ=null;
		/// <summary>
		/// "DOMDocument" and "IXMLDOMDocument" are two separate atoms. The second differs by its
		/// leading "IX" and its upper-case "XML", so each must be checked on its own.
		/// </summary>
		public static StringAtom DomDocumentName=new StringAtom("DOMDocument");
		public static StringAtom IXmlDomDocumentName=new StringAtom("IXMLDOMDocument");
		public static Compound ExpressionHA=null;
		public static StringAtom StateCall=new StringAtom(".State");
		public static Compound ExpressionHB=null;
		public static Compound ExpressionHC=null;
		public static StringAtom DataSetNameProperty=new StringAtom("DataSetName");
		public static Compound ExpressionHD=null;
		public static Compound ExpressionHE=null;
		/// <summary>
		/// Holds the fully qualified "ADODB.Recordset.RecordCount" path as one atom, unlike most
		/// names here, which are single segments. BlockName on the next line holds the lower-case
		/// word "block".
		/// </summary>
		public static StringAtom RecordCountPath=new StringAtom("ADODB.Recordset.RecordCount");
		public static StringAtom BlockName=new StringAtom("block");
		public static Compound ExpressionHF=null;
		public static Compound ExpressionHG=null;
		public static Compound ExpressionHH=null;
		public static Compound ExpressionHI=null;
		public static Compound ExpressionHJ=null;
		public static Compound ExpressionHK=null;
		public static Compound ExpressionHL=null;
		/// <summary>
		/// From "MaxRecords" through "Tables", the atoms hold bare names such as "RowFilter",
		/// "DefaultView", "Rows" and "Count". ZeroCount holds the integer 0 next to them.
		/// </summary>
		public static StringAtom MaxRecordsName=new StringAtom("MaxRecords");
		public static Compound ExpressionHM=null;
		public static StringAtom LockTypeName=new StringAtom("LockType");
		public static Compound ExpressionHN=null;
		public static StringAtom RowFilterName=new StringAtom("RowFilter");
		public static Compound ExpressionHO=null;
		public static StringAtom DefaultViewName=new StringAtom("DefaultView");
		public static Compound ExpressionHP=null;
		public static Compound ExpressionHQ=null;
		public static Compound ExpressionHR=null;
		public static StringAtom IndexName=new StringAtom("Index");
		public static Compound ExpressionHS=null;
		public static Compound ExpressionHT=null;
		public static Compound ExpressionHU=null;
		public static Compound ExpressionHV=null;
		public static Compound ExpressionHW=null;
		public static Compound ExpressionHX=null;
		public static StringAtom FindName=new StringAtom("Find");
		public static Compound ExpressionHY=null;
		public static StringAtom CountName=new StringAtom("Count");
		public static Compound ExpressionHZ=null;
		public static StringAtom RowsName=new StringAtom("Rows");
		public static Compound ExpressionIA=null;
		public static IntegerAtom ZeroCount=new IntegerAtom(0);
		public static Compound ExpressionIB=null;
		public static StringAtom TablesName=new StringAtom("Tables");
		public static Compound ExpressionIC=null;
		public static StringAtom EditModeName=new StringAtom("EditMode");
		public static Compound ExpressionID=null;
		public static StringAtom DataMemberName=new StringAtom("DataMember");
		public static Compound ExpressionIE=null;
		public static StringAtom DataSourceName=new StringAtom("DataSource");
		public static Compound ExpressionIF=null;
		public static StringAtom CursorTypeName=new StringAtom("CursorType");
		public static Compound ExpressionIG=null;
		/// <summary>
		/// Holds ".cursorLocation" with a lower-case c, while CursorLocationName above holds
		/// "CursorLocation". Under case-sensitive comparison the two do not match;
		/// CursorLocationVariable holds the same lower-case text without the dot.
		/// </summary>
		public static StringAtom CursorLocationCall=new StringAtom(".cursorLocation");
		public static Compound ExpressionIH=null;
		public static StringAtom CursorLocationVariable=new StringAtom("cursorLocation");
		public static Compound ExpressionII=null;
		public static StringAtom CloseName=new StringAtom("Close");
		public static Compound ExpressionIJ=null;
		public static StringAtom CacheSizeName=new StringAtom("CacheSize");
		public static Compound ExpressionIK=null;
		public static StringAtom BookmarkName=new StringAtom("Bookmark");
		public static Compound ExpressionIL=null;
		public static StringAtom BofCall=new StringAtom(".BOF");
		public static Compound ExpressionIM=null;
		public static StringAtom AddNewName=new StringAtom("AddNew");
		public static Compound ExpressionIN=null;
		/// <summary>
		/// ActiveConnection, AbsolutePosition and AbsolutePage each have a dotted atom and a bare
		/// atom. Each pair consists of two separate objects.
		/// </summary>
		public static StringAtom ActiveConnectionCall=new StringAtom(".ActiveConnection");
		public static Compound ExpressionIO=null;
		public static StringAtom ActiveConnectionName=new StringAtom("ActiveConnection");
		public static Compound ExpressionIP=null;
		public static StringAtom AbsolutePositionCall=new StringAtom(".AbsolutePosition");
		public static Compound ExpressionIQ=null;
		public static StringAtom AbsolutePositionName=new StringAtom("AbsolutePosition");
		public static Compound ExpressionIR=null;
		public static StringAtom AbsolutePageName=new StringAtom("AbsolutePage");
		public static Compound ExpressionIS=null;
		public static StringAtom DataSetTypeName=new StringAtom("System.Data.DataSet");
		public static Compound ExpressionIT=null;
		public static Compound ExpressionIU=null;
		/// <summary>
		/// The parameter-related names follow: "Value", "Direction", "AppendChunk", "ParameterName"
		/// and the qualified SqlParameter type name. They are followed by the ADO-style name
		/// adParamUnknown and the four qualified System.Data.ParameterDirection members.
		/// </summary>
		public static StringAtom ValueName=new StringAtom("Value");
		public static StringAtom DirectionName=new StringAtom("Direction");
		public static StringAtom AppendChunkName=new StringAtom("AppendChunk");
		public static StringAtom ParameterNameProperty=new StringAtom("ParameterName");
		public static StringAtom SqlParameterTypeName=new StringAtom("System.Data.SqlClient.SqlParameter");
		public static StringAtom AdParamUnknownName=new StringAtom("adParamUnknown");
		public static StringAtom ReturnValueDirection=new StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static StringAtom OutputDirection=new StringAtom("System.Data.ParameterDirection.Output");
		public static StringAtom InputOutputDirection=new StringAtom("System.Data.ParameterDirection.InputOutput");
		public static StringAtom InputDirection=new StringAtom("System.Data.ParameterDirection.Input");
		public static StringAtom ParameterDirectionTypeName=new StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// The nineteen atoms from Byte through Object each hold one fully qualified
		/// System.Data.DbType member. DbTypeTypeName holds the enum type and DbTypeName the bare
		/// property name "DbType".
		/// </summary>
		public static StringAtom ByteDbType=new StringAtom("System.Data.DbType.Byte");
		public static StringAtom UInt16DbType=new StringAtom("System.Data.DbType.UInt16");
		public static StringAtom UInt32DbType=new StringAtom("System.Data.DbType.UInt32");
		public static StringAtom UInt64DbType=new StringAtom("System.Data.DbType.UInt64");
		public static StringAtom SByteDbType=new StringAtom("System.Data.DbType.SByte");
		public static StringAtom Int16DbType=new StringAtom("System.Data.DbType.Int16");
		public static StringAtom SingleDbType=new StringAtom("System.Data.DbType.Single");
		public static StringAtom GuidDbType=new StringAtom("System.Data.DbType.Guid");
		public static StringAtom Int32DbType=new StringAtom("System.Data.DbType.Int32");
		public static StringAtom DoubleDbType=new StringAtom("System.Data.DbType.Double");
		public static StringAtom TimeDbType=new StringAtom("System.Data.DbType.Time");
		public static StringAtom DateDbType=new StringAtom("System.Data.DbType.Date");
		public static StringAtom DateTimeDbType=new StringAtom("System.Data.DbType.DateTime");
		public static StringAtom CurrencyDbType=new StringAtom("System.Data.DbType.Currency");
		public static StringAtom StringDbType=new StringAtom("System.Data.DbType.String");
		public static StringAtom BooleanDbType=new StringAtom("System.Data.DbType.Boolean");
		public static StringAtom BinaryDbType=new StringAtom("System.Data.DbType.Binary");
		public static StringAtom DecimalDbType=new StringAtom("System.Data.DbType.Decimal");
		public static StringAtom ObjectDbType=new StringAtom("System.Data.DbType.Object");
		public static StringAtom DbTypeTypeName=new StringAtom("System.Data.DbType");
		public static StringAtom DbTypeName=new StringAtom("DbType");
		public static StringAtom ItemName=new StringAtom("Item");
		public static StringAtom RemoveAtName=new StringAtom("RemoveAt");
		public static StringAtom AddName=new StringAtom("Add");
		/// <summary>
		/// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" are all-capital marker words.
		/// "_VbControlExtender_Intrinsic" begins with an underscore. The qualified
		/// SqlParameterCollection type name sits among them.
		/// </summary>
		public static StringAtom TypeMapsMarker=new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderMarker=new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceMarker=new StringAtom("INHERITANCE");
		public static StringAtom SqlParameterCollectionTypeName=new StringAtom("System.Data.SqlClient.SqlParameterCollection");
		public static StringAtom ActiveXToIntrinsicMarker=new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom PlaceholderAtom=new StringAtom("");
	}
}
