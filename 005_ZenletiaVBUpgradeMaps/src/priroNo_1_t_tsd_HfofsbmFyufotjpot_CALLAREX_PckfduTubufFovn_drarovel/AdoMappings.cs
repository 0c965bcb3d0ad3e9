/*
 * Declares one class of public static fields holding pre-built atom objects from the imported
 * runtime's s-expression namespaces. Some are Compound fields with no initializer; the rest are
 * StringAtom or IntegerAtom fields built from literal text or numbers. The texts gather names from
 * two sides: ADO-style constants and members (ad-prefixed constants, ADODB-qualified names,
 * members such as MoveNext, AddNew and BOF) and fully qualified System.Data, System.Data.SqlClient
 * and System.IO names. No method is declared, so the class never reads, compares or joins these
 * values itself; callers reach each one by field name and all share the same object. The fields
 * are not readonly, so any assignment replaces the value for every reader in the process.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_PckfduTubufFovn_drarovel{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
/// <summary>
/// Static fields take no part in serialization, so this attribute affects only instances of the
/// class. The class declares no instance fields, and an instance made with the implicit
/// parameterless constructor carries no data.
/// </summary>
[Serializable]
public class AdoMappings{
/// <summary>
/// Every Compound field in this run is declared without an initializer, so each holds null, the
/// default for a reference field, until some code assigns it. Calling a member on one before then
/// throws NullReferenceException. Nothing in this class sets them, so what they contain is decided
/// wholly by the assigning code.
/// </summary>
public static Compound Compound1748;
public static Compound Compound11743;
public static Compound Compound1738;
public static Compound Compound11733;
public static Compound Compound1728;
public static Compound Compound11723;
public static Compound Compound11717;
public static Compound Compound1712;
public static Compound Compound11707;
public static Compound Compound1700;
public static Compound Compound1698;
public static Compound Compound1696;
public static Compound Compound11657;
public static Compound Compound1652;
public static Compound Compound11647;
public static Compound Compound1642;
public static Compound Compound11637;
public static Compound Compound11631;
public static Compound Compound11629;
public static Compound Compound11627;
public static Compound Compound1588;
public static Compound Compound11561;
public static Compound Compound11555;
public static Compound Compound11553;
public static Compound Compound11551;
public static Compound Compound1512;
public static Compound Compound11507;
public static Compound Compound1502;
public static Compound Compound11497;
public static Compound Compound11491;
public static Compound Compound1484;
public static Compound Compound1482;
public static Compound Compound1480;
public static Compound Compound1426;
public static Compound Compound11419;
public static Compound Compound11417;
public static Compound Compound11413;
public static Compound Compound1404;
public static Compound Compound1388;
public static Compound Compound11387;
public static Compound Compound11383;
public static Compound Compound11363;
public static Compound Compound11353;
public static Compound Compound1350;
public static Compound Compound11347;
public static Compound Compound11323;
public static Compound Compound11311;
public static Compound Compound1302;
public static Compound Compound11297;
public static Compound Compound11293;
public static Compound Compound1288;
public static Compound Compound11283;
public static Compound Compound1278;
public static Compound Compound11273;
public static Compound Compound1268;
public static Compound Compound11263;
public static Compound Compound11235;
public static Compound Compound1200;
public static Compound Compound11195;
public static Compound Compound1146;
public static Compound Compound1142;
public static Compound Compound11137;
public static Compound Compound1132;
public static Compound Compound11127;
public static Compound Compound11121;
public static Compound Compound1114;
public static Compound Compound1112;
public static Compound Compound1110;
public static Compound Compound11071;
public static Compound Compound1066;
public static Compound Compound11061;
public static Compound Compound1056;
public static Compound Compound11049;
public static Compound Compound1044;
public static Compound Compound1038;
public static Compound Compound1036;
public static Compound Compound1034;
/// <summary>
/// The numeric suffixes on these names are not in order. Static fields without initializers have no
/// order dependence, so reordering these declarations changes nothing at run time; renaming one
/// breaks every reference that uses its name.
/// </summary>
public static Compound Compound1995;
public static Compound Compound990;
public static Compound Compound1985;
public static Compound Compound980;
public static Compound Compound1975;
public static Compound Compound970;
public static Compound Compound1967;
public static Compound Compound1965;
public static Compound Compound1963;
public static Compound Compound1961;
public static Compound Compound958;
public static Compound Compound956;
public static Compound Compound1953;
public static Compound Compound934;
public static Compound Compound930;
public static Compound Compound1901;
public static Compound Compound896;
public static Compound Compound1891;
public static Compound Compound886;
public static Compound Compound1881;
public static Compound Compound1875;
public static Compound Compound872;
public static Compound Compound870;
public static Compound Compound868;
public static Compound Compound866;
public static Compound Compound864;
public static Compound Compound842;
public static Compound Compound840;
public static Compound Compound1823;
public static Compound Compound818;
public static Compound Compound1809;
public static Compound Compound790;
public static Compound Compound768;
public static Compound Compound754;
public static Compound Compound752;
public static Compound Compound736;
public static Compound Compound712;
public static Compound Compound1691;
public static Compound Compound1689;
public static Compound Compound686;
public static Compound Compound1675;
public static Compound Compound670;
public static Compound Compound1665;
public static Compound Compound652;
public static Compound Compound1637;
public static Compound Compound628;
public static Compound Compound612;
public static Compound Compound578;
public static Compound Compound564;
public static Compound Compound1559;
public static Compound Compound554;
public static Compound Compound548;
public static Compound Compound1539;
public static Compound Compound1521;
public static Compound Compound510;
public static Compound Compound486;
public static Compound Compound1479;
public static Compound Compound1477;
public static Compound Compound1475;
public static Compound Compound436;
public static Compound Compound1431;
public static Compound Compound426;
public static Compound Compound420;
public static Compound Compound1413;
public static Compound Compound1411;
public static Compound Compound1409;
public static Compound Compound370;
public static Compound Compound1363;
public static Compound Compound358;
public static Compound Compound1353;
public static Compound Compound348;
public static Compound Compound342;
public static Compound Compound340;
public static Compound Compound338;
public static Compound Compound278;
public static Compound Compound1273;
public static Compound Compound268;
public static Compound Compound1263;
public static Compound Compound258;
public static Compound Compound1253;
public static Compound Compound248;
public static Compound Compound222;
public static Compound Compound214;
public static Compound Compound206;
public static Compound Compound192;
public static Compound Compound1187;
public static Compound Compound182;
public static Compound Compound1177;
public static Compound Compound166;
public static Compound Compound1161;
public static Compound Compound156;
public static Compound Compound1151;
public static Compound Compound146;
public static Compound Compound138;
public static Compound Compound136;
public static Compound Compound134;
/// <summary>
/// The last seven Compound fields have shorter suffixes but are declared and defaulted exactly like
/// the ones above.
/// </summary>
public static Compound Compound195;
public static Compound Compound88;
public static Compound Compound163;
public static Compound Compound157;
public static Compound Compound50;
public static Compound Compound147;
public static Compound Compound143;
/// <summary>
/// The atoms from here on are built by field initializers, which run together in the type
/// initializer, in textual order, at or before the first access to a static field of this class. No
/// initializer reads another field, so their order affects no value. Each new runs once per
/// application domain, so every reader of, say, IsolationLevelChaos gets the same StringAtom
/// object.
/// </summary>
public static StringAtom IsolationLevelUnspecified = new StringAtom(@"System.Data.IsolationLevel.Unspecified");
public static StringAtom IsolationLevelSerializable = new StringAtom(@"System.Data.IsolationLevel.Serializable");
public static StringAtom IsolationLevelRepeatableRead = new StringAtom(@"System.Data.IsolationLevel.RepeatableRead");
public static StringAtom IsolationLevelReadUncommitted = new StringAtom(@"System.Data.IsolationLevel.ReadUncommitted");
public static StringAtom IsolationLevelReadCommitted = new StringAtom(@"System.Data.IsolationLevel.ReadCommitted");
public static StringAtom IsolationLevelChaos = new StringAtom(@"System.Data.IsolationLevel.Chaos");
/// <summary>
/// These three ADO-style isolation constant names are kept as bare text with no enumeration prefix,
/// while the six above carry the full System.Data.IsolationLevel path. The class stores both forms
/// side by side but keeps no link from one to the other.
/// </summary>
public static StringAtom AdoXactIsolated = new StringAtom(@"adXactIsolated");
public static StringAtom AdoXactCursorStability = new StringAtom(@"adXactCursorStability");
public static StringAtom AdoXactBrowse = new StringAtom(@"adXactBrowse");
/// <summary>
/// This is the bare type name with no member part. It equals the six member texts above cut at
/// their last dot; for example, System.Data.IsolationLevel.Chaos minus .Chaos gives this text.
/// </summary>
public static StringAtom IsolationLevelTypeName = new StringAtom(@"System.Data.IsolationLevel");
/// <summary>
/// Five System.Data.ConnectionState member texts follow, then the bare type name. As with the
/// isolation names, each member text is that type name, a dot and the member.
/// </summary>
public static StringAtom ConnectionStateOpen = new StringAtom(@"System.Data.ConnectionState.Open");
public static StringAtom ConnectionStateFetching = new StringAtom(@"System.Data.ConnectionState.Fetching");
public static StringAtom ConnectionStateExecuting = new StringAtom(@"System.Data.ConnectionState.Executing");
public static StringAtom ConnectionStateConnecting = new StringAtom(@"System.Data.ConnectionState.Connecting");
public static StringAtom ConnectionStateClosed = new StringAtom(@"System.Data.ConnectionState.Closed");
public static StringAtom ConnectionStateTypeName = new StringAtom(@"System.Data.ConnectionState");
/// <summary>
/// From here most texts are plain member names with no type part, such as Refresh or CommandText.
/// The field names carry suffixes like MethodName or Property, but the atoms hold only the bare
/// text, so the suffix is the only hint of how a name is meant to be used.
/// </summary>
public static StringAtom RefreshMethodName = new StringAtom(@"Refresh");
/// <summary>
/// The SqlClient error-collection and error type names surround five plain property texts for an
/// error object. SQLState and NativeError are stored with their capitals exactly as written.
/// </summary>
public static StringAtom SqlErrorCollectionTypeName = new StringAtom(@"System.Data.SqlClient.SqlErrorCollection");
public static StringAtom SqlErrorNumberProperty = new StringAtom(@"Number");
public static StringAtom SqlErrorSqlStateProperty = new StringAtom(@"SQLState");
public static StringAtom SqlErrorSourceProperty = new StringAtom(@"Source");
public static StringAtom SqlErrorNativeErrorProperty = new StringAtom(@"NativeError");
public static StringAtom SqlErrorMessageProperty = new StringAtom(@"Message");
public static StringAtom SqlErrorTypeName = new StringAtom(@"System.Data.SqlClient.SqlError");
/// <summary>
/// CommandTypeProperty holds the plain text CommandType, while CommandTypeTypeName further down
/// holds System.Data.CommandType. The two strings differ even though one ends with the other, so
/// the atoms are not interchangeable.
/// </summary>
public static StringAtom ExecuteNonQueryMethodName = new StringAtom(@"ExecuteNonQuery");
public static StringAtom CreateCommandMethodName = new StringAtom(@"CreateCommand");
public static StringAtom CommandTextProperty = new StringAtom(@"CommandText");
public static StringAtom CommandTypeProperty = new StringAtom(@"CommandType");
public static StringAtom SelectCommandProperty = new StringAtom(@"SelectCommand");
/// <summary>
/// These three, together with sqlCommand, adap, swtemp, sub, block, DidRead and localReaderDidRead
/// further down, are identifier-shaped texts with no namespace or type part, unlike the qualified
/// type names around them.
/// </summary>
public static StringAtom TempDatasetName = new StringAtom(@"TempDataset");
public static StringAtom TempAdapterName = new StringAtom(@"TempAdapter");
public static StringAtom TempCommandName = new StringAtom(@"TempCommand");
/// <summary>
/// DefaultDatabase and Database are separate atoms whose texts differ only by the Default prefix.
/// Nothing in this class treats them as aliases.
/// </summary>
public static StringAtom DefaultDatabaseProperty = new StringAtom(@"DefaultDatabase");
public static StringAtom DatabaseProperty = new StringAtom(@"Database");
public static StringAtom VersionProperty = new StringAtom(@"Version");
public static StringAtom ModeProperty = new StringAtom(@"Mode");
public static StringAtom IsolationLevelProperty = new StringAtom(@"IsolationLevel");
public static StringAtom ErrorsProperty = new StringAtom(@"Errors");
public static StringAtom CursorLocationProperty = new StringAtom(@"CursorLocation");
public static StringAtom CommandTimeoutProperty = new StringAtom(@"CommandTimeout");
public static StringAtom AttributesProperty = new StringAtom(@"Attributes");
/// <summary>
/// This text begins with a dot, while OpenSchemaMethodName further down holds OpenSchema without
/// one. The two atoms hold different strings and are not interchangeable where the exact text
/// matters. The same split recurs for Open and .Open and for State and .State, and also for the
/// cursorLocation, ActiveConnection and AbsolutePosition pairs.
/// </summary>
public static StringAtom OpenSchemaCallName = new StringAtom(@".OpenSchema");
public static StringAtom ForeignKeysSchemaName = new StringAtom(@"ForeignKeys");
/// <summary>
/// Each schema IntegerAtom sits next to the StringAtom of the same stem: ForeignKeys with 27, Views
/// with 23, Procedures with 16, Indexes with 12 and Columns with 4. The pairing exists only in the
/// field names, since the class keeps no table joining them. TablesSchemaId, holding 20, has no
/// TablesSchemaName beside it.
/// </summary>
public static IntegerAtom ForeignKeysSchemaId = new IntegerAtom(27);
public static StringAtom ViewsSchemaName = new StringAtom(@"Views");
public static IntegerAtom ViewsSchemaId = new IntegerAtom(23);
public static IntegerAtom TablesSchemaId = new IntegerAtom(20);
public static StringAtom ProceduresSchemaName = new StringAtom(@"Procedures");
public static IntegerAtom ProceduresSchemaId = new IntegerAtom(16);
public static StringAtom IndexesSchemaName = new StringAtom(@"Indexes");
public static IntegerAtom IndexesSchemaId = new IntegerAtom(12);
public static StringAtom ColumnsSchemaName = new StringAtom(@"Columns");
public static IntegerAtom ColumnsSchemaId = new IntegerAtom(4);
public static StringAtom GetSchemaMethodName = new StringAtom(@"GetSchema");
public static StringAtom OpenSchemaMethodName = new StringAtom(@"OpenSchema");
public static StringAtom ConnectionProperty = new StringAtom(@"Connection");
public static StringAtom OpenCallName = new StringAtom(@".Open");
public static StringAtom StateProperty = new StringAtom(@"State");
public static StringAtom ProviderProperty = new StringAtom(@"Provider");
public static StringAtom ConnectionTimeoutProperty = new StringAtom(@"ConnectionTimeout");
public static StringAtom ConnectionStringProperty = new StringAtom(@"ConnectionString");
public static StringAtom BeginTransactionMethodName = new StringAtom(@"BeginTransaction");
/// <summary>
/// This is the first fully qualified SqlClient type name in this part. SqlDataAdapter, SqlCommand,
/// SqlParameter and SqlParameterCollection appear further down with the same System.Data.SqlClient
/// prefix.
/// </summary>
public static StringAtom SqlConnectionTypeName = new StringAtom(@"System.Data.SqlClient.SqlConnection");
/// <summary>
/// Four ad-prefixed command-type constant texts are declared here, but only two
/// System.Data.CommandType member texts follow: Text and StoredProcedure, plus the bare type name.
/// Because the counts differ, there is no one-to-one pairing inside this class.
/// </summary>
public static StringAtom CmdTableDirectConstant = new StringAtom(@"adCmdTableDirect");
public static StringAtom CmdFileConstant = new StringAtom(@"adCmdFile");
public static StringAtom CmdUnknownConstant = new StringAtom(@"adCmdUnknown");
public static StringAtom CmdTableConstant = new StringAtom(@"adCmdTable");
public static StringAtom CommandTypeTextName = new StringAtom(@"System.Data.CommandType.Text");
public static StringAtom CommandTypeStoredProcedureName = new StringAtom(@"System.Data.CommandType.StoredProcedure");
public static StringAtom CommandTypeTypeName = new StringAtom(@"System.Data.CommandType");
public static StringAtom UpdateBatchMethodName = new StringAtom(@"UpdateBatch");
public static StringAtom SortProperty = new StringAtom(@"Sort");
public static StringAtom SeekMethodName = new StringAtom(@"Seek");
public static StringAtom PropertiesProperty = new StringAtom(@"Properties");
public static StringAtom PageSizeProperty = new StringAtom(@"PageSize");
/// <summary>
/// Open appears here without a dot, while OpenCallName above holds .Open. A caller must take the
/// field whose spelling matches the form it needs.
/// </summary>
public static StringAtom OpenMethodName = new StringAtom(@"Open");
public static StringAtom FillMethodName = new StringAtom(@"Fill");
public static StringAtom ClearMethodName = new StringAtom(@"Clear");
public static StringAtom SqlDataAdapterTypeName = new StringAtom(@"System.Data.SqlClient.SqlDataAdapter");
public static StringAtom ReadMethodName = new StringAtom(@"Read");
public static StringAtom ExecuteReaderMethodName = new StringAtom(@"ExecuteReader");
public static StringAtom SqlCommandTypeName = new StringAtom(@"System.Data.SqlClient.SqlCommand");
/// <summary>
/// IsConvertedToDataReader is identifier-shaped, but the next text, Recordsets to DataReaders,
/// contains spaces. It therefore cannot be an identifier in C# or Visual Basic and reads as a
/// phrase rather than a member name.
/// </summary>
public static StringAtom IsConvertedToDataReaderFlag = new StringAtom(@"IsConvertedToDataReader");
public static StringAtom RecordsetsToDataReadersOption = new StringAtom(@"Recordsets to DataReaders");
public static StringAtom SubName = new StringAtom(@"sub");
public static StringAtom LocalReaderDidReadName = new StringAtom(@"localReaderDidRead");
public static StringAtom DidReadName = new StringAtom(@"DidRead");
public static StringAtom AdapName = new StringAtom(@"adap");
public static StringAtom SqlCommandName = new StringAtom(@"sqlCommand");
/// <summary>
/// NextRecordset, MoveFirst and Move carry a leading dot, while MoveNext between them does not.
/// Dotted and undotted forms are mixed even within this one group of movement names.
/// </summary>
public static StringAtom NextRecordsetMethodName = new StringAtom(@".NextRecordset");
public static StringAtom MoveNextMethodName = new StringAtom(@"MoveNext");
public static StringAtom MoveFirstMethodName = new StringAtom(@".MoveFirst");
public static StringAtom MoveMethodName = new StringAtom(@".Move");
public static StringAtom SaveMethodName = new StringAtom(@"Save");
/// <summary>
/// Apart from swtemp, the next texts combine .NET writing and XML names (StringWriter,
/// XmlWriteMode.WriteSchema, WriteXml, ToString, LoadXml) with the ADODB persist-format name and
/// the DOMDocument and IXMLDOMDocument names.
/// </summary>
public static StringAtom StringWriterTypeName = new StringAtom(@"System.IO.StringWriter");
public static StringAtom XmlWriteModeWriteSchemaName = new StringAtom(@"System.Data.XmlWriteMode.WriteSchema");
public static StringAtom WriteXmlMethodName = new StringAtom(@"WriteXml");
public static StringAtom ToStringMethodName = new StringAtom(@"ToString");
public static StringAtom LoadXmlMethodName = new StringAtom(@"LoadXml");
public static StringAtom SwTempName = new StringAtom(@"swtemp");
public static StringAtom PersistFormatXmlName = new StringAtom(@"ADODB.PersistFormatEnum.adPersistXML");
public static StringAtom DomDocumentName = new StringAtom(@"DOMDocument");
public static StringAtom IXmlDomDocumentName = new StringAtom(@"IXMLDOMDocument");
public static StringAtom StateMemberName = new StringAtom(@".State");
public static StringAtom DataSetNameProperty = new StringAtom(@"DataSetName");
/// <summary>
/// This member name is qualified with its ADODB type. It and PersistFormatXmlName above are the
/// only ADODB-prefixed atoms in the class.
/// </summary>
public static StringAtom RecordsetRecordCountName = new StringAtom(@"ADODB.Recordset.RecordCount");
public static StringAtom BlockName = new StringAtom(@"block");
public static StringAtom MaxRecordsProperty = new StringAtom(@"MaxRecords");
public static StringAtom LockTypeProperty = new StringAtom(@"LockType");
public static StringAtom RowFilterProperty = new StringAtom(@"RowFilter");
public static StringAtom DefaultViewProperty = new StringAtom(@"DefaultView");
public static StringAtom IndexProperty = new StringAtom(@"Index");
public static StringAtom FindMethodName = new StringAtom(@"Find");
public static StringAtom CountProperty = new StringAtom(@"Count");
public static StringAtom RowsProperty = new StringAtom(@"Rows");
/// <summary>
/// This is the only integer atom outside the schema group. It holds 0 and, like every field here,
/// is shared, so every reader gets the same IntegerAtom object unless the field is reassigned.
/// </summary>
public static IntegerAtom ZeroIntegerValue = new IntegerAtom(0);
public static StringAtom TablesProperty = new StringAtom(@"Tables");
public static StringAtom EditModeProperty = new StringAtom(@"EditMode");
public static StringAtom DataMemberProperty = new StringAtom(@"DataMember");
public static StringAtom DataSourceProperty = new StringAtom(@"DataSource");
public static StringAtom CursorTypeProperty = new StringAtom(@"CursorType");
/// <summary>
/// cursorLocation appears twice, once with a leading dot and once without, and both start with a
/// lower-case c. CursorLocationProperty higher up holds CursorLocation with a capital, so these are
/// three atoms with three different strings.
/// </summary>
public static StringAtom CursorLocationMemberName = new StringAtom(@".cursorLocation");
public static StringAtom CursorLocationName = new StringAtom(@"cursorLocation");
public static StringAtom CloseMethodName = new StringAtom(@"Close");
public static StringAtom CacheSizeProperty = new StringAtom(@"CacheSize");
public static StringAtom BookmarkProperty = new StringAtom(@"Bookmark");
public static StringAtom BofMemberName = new StringAtom(@".BOF");
public static StringAtom AddNewMethodName = new StringAtom(@"AddNew");
/// <summary>
/// ActiveConnection and AbsolutePosition each have a dotted and an undotted atom side by side, so
/// the field chosen decides which of the two spellings a caller receives.
/// </summary>
public static StringAtom ActiveConnectionMemberName = new StringAtom(@".ActiveConnection");
public static StringAtom ActiveConnectionProperty = new StringAtom(@"ActiveConnection");
public static StringAtom AbsolutePositionMemberName = new StringAtom(@".AbsolutePosition");
public static StringAtom AbsolutePositionProperty = new StringAtom(@"AbsolutePosition");
public static StringAtom AbsolutePageProperty = new StringAtom(@"AbsolutePage");
/// <summary>
/// This DataSet type name is fully qualified, while DataSetNameProperty above holds only the plain
/// text DataSetName.
/// </summary>
public static StringAtom DataSetTypeName = new StringAtom(@"System.Data.DataSet");
public static StringAtom ValueProperty = new StringAtom(@"Value");
public static StringAtom DirectionProperty = new StringAtom(@"Direction");
public static StringAtom AppendChunkMethodName = new StringAtom(@"AppendChunk");
public static StringAtom ParameterNameProperty = new StringAtom(@"ParameterName");
/// <summary>
/// The parameter group is the SqlParameter type name, one ad-prefixed direction constant, and all
/// four System.Data.ParameterDirection member texts followed by the bare enumeration type name.
/// Each member text is that type name, a dot and the member.
/// </summary>
public static StringAtom SqlParameterTypeName = new StringAtom(@"System.Data.SqlClient.SqlParameter");
public static StringAtom AdParamUnknownConstant = new StringAtom(@"adParamUnknown");
public static StringAtom ReturnValueDirectionName = new StringAtom(@"System.Data.ParameterDirection.ReturnValue");
public static StringAtom OutputDirectionName = new StringAtom(@"System.Data.ParameterDirection.Output");
public static StringAtom InputOutputDirectionName = new StringAtom(@"System.Data.ParameterDirection.InputOutput");
public static StringAtom InputDirectionName = new StringAtom(@"System.Data.ParameterDirection.Input");
public static StringAtom ParameterDirectionTypeName = new StringAtom(@"System.Data.ParameterDirection");
/// <summary>
/// Nineteen System.Data.DbType member texts follow, in no alphabetical order, then the bare type
/// name and the plain DbType property text. System.Data.DbType declares further members, such as
/// Int64 and AnsiString, that have no atom in this class.
/// </summary>
public static StringAtom DbTypeByteName = new StringAtom(@"System.Data.DbType.Byte");
public static StringAtom DbTypeUInt16Name = new StringAtom(@"System.Data.DbType.UInt16");
public static StringAtom DbTypeUInt32Name = new StringAtom(@"System.Data.DbType.UInt32");
public static StringAtom DbTypeUInt64Name = new StringAtom(@"System.Data.DbType.UInt64");
public static StringAtom DbTypeSByteName = new StringAtom(@"System.Data.DbType.SByte");
public static StringAtom DbTypeInt16Name = new StringAtom(@"System.Data.DbType.Int16");
public static StringAtom DbTypeSingleName = new StringAtom(@"System.Data.DbType.Single");
public static StringAtom DbTypeGuidName = new StringAtom(@"System.Data.DbType.Guid");
public static StringAtom DbTypeInt32Name = new StringAtom(@"System.Data.DbType.Int32");
public static StringAtom DbTypeDoubleName = new StringAtom(@"System.Data.DbType.Double");
public static StringAtom DbTypeTimeName = new StringAtom(@"System.Data.DbType.Time");
public static StringAtom DbTypeDateName = new StringAtom(@"System.Data.DbType.Date");
public static StringAtom DbTypeDateTimeName = new StringAtom(@"System.Data.DbType.DateTime");
public static StringAtom DbTypeCurrencyName = new StringAtom(@"System.Data.DbType.Currency");
public static StringAtom DbTypeStringName = new StringAtom(@"System.Data.DbType.String");
public static StringAtom DbTypeBooleanName = new StringAtom(@"System.Data.DbType.Boolean");
public static StringAtom DbTypeBinaryName = new StringAtom(@"System.Data.DbType.Binary");
public static StringAtom DbTypeDecimalName = new StringAtom(@"System.Data.DbType.Decimal");
public static StringAtom DbTypeObjectName = new StringAtom(@"System.Data.DbType.Object");
public static StringAtom DbTypeTypeName = new StringAtom(@"System.Data.DbType");
public static StringAtom DbTypeProperty = new StringAtom(@"DbType");
/// <summary>
/// Item, RemoveAt and Add are plain collection member names. Along with
/// SqlParameterCollectionTypeName they sit beside three upper-case texts, TYPEMAPS, INHERITANCE and
/// ACTIVEXTOINTRINSIC, and the _VbControlExtender_Intrinsic name, all stored with case and
/// underscores as written.
/// </summary>
public static StringAtom ItemProperty = new StringAtom(@"Item");
public static StringAtom RemoveAtMethodName = new StringAtom(@"RemoveAt");
public static StringAtom AddMethodName = new StringAtom(@"Add");
public static StringAtom TypeMapsName = new StringAtom(@"TYPEMAPS");
public static StringAtom VbControlExtenderIntrinsicName = new StringAtom(@"_VbControlExtender_Intrinsic");
public static StringAtom InheritanceName = new StringAtom(@"INHERITANCE");
public static StringAtom SqlParameterCollectionTypeName = new StringAtom(@"System.Data.SqlClient.SqlParameterCollection");
public static StringAtom ActiveXToIntrinsicName = new StringAtom(@"ACTIVEXTOINTRINSIC");
public static StringAtom EmptyStringValue = new StringAtom(@"");
}
}
