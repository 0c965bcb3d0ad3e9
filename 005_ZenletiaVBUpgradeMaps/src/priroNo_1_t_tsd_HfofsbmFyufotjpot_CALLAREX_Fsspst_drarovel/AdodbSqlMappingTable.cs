/*
 * Holds a fixed table of shared parser atoms: string atoms spelling .NET and ADO type names,
 * member names, call names and lookup keys, a few integer atoms, and a long run of Compound slots.
 * Every member is a public static field set when the class is first used, so every reader of a
 * field gets the same atom object. The string atoms fall into families, such as DbType and
 * ParameterDirection names built from an enum type name plus one member, and pairs of a member
 * name spelled with and without a leading dot. The Compound fields start as null and nothing in
 * this class assigns them. The class has no methods beyond an empty constructor, so it holds
 * values and does no work of its own.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Fsspst_drarovel
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser;

	using System.Runtime.InteropServices;
	
    /// <summary>
    /// Marked serializable, but binary serialization covers only instance fields, and this class
    /// declares none. Serializing an instance therefore writes none of the static atoms below, and
    /// deserializing one restores none of them.
    /// </summary>
    [Serializable()]
    public class AdodbSqlMappingTable
    {
		/// <summary>
		/// Static field initializers run in text order when the type is first touched. No
		/// initializer here reads another field, so reordering lines is harmless. If one is ever
		/// changed to refer to a field declared further down, it would see null at that moment.
		/// </summary>
		public static StringAtom @EmptyString = new StringAtom("");
		/// <summary>
		/// This key, like the INHERITANCE and TYPEMAPS keys below, is spelled all upper-case.
		/// Member-name atoms are mixed case, so a caller comparing exact strings must use the atom
		/// as spelled.
		/// </summary>
		public static StringAtom @ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Holds a full namespace-qualified type name rather than a bare member name. The same form
		/// is used for SqlParameter, SqlCommand, SqlConnection and the other SqlClient names
		/// further down.
		/// </summary>
		public static StringAtom @SqlParameterCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlParameterCollection");
		public static StringAtom @InheritanceKey = new StringAtom("INHERITANCE");
		/// <summary>
		/// The leading underscore is part of the stored text. Any comparison against this atom has
		/// to include it.
		/// </summary>
		public static StringAtom @VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom @TypeMapsKey = new StringAtom("TYPEMAPS");
		/// <summary>
		/// Add, RemoveAt and Item are bare member names with no leading dot. They differ in form
		/// from the dotted call atoms such as .Move further down.
		/// </summary>
		public static StringAtom @AddCall = new StringAtom("Add");
		public static StringAtom @RemoveAtCall = new StringAtom("RemoveAt");
		public static StringAtom @ItemMemberName = new StringAtom("Item");
		/// <summary>
		/// Holds only the member name DbType. The full enum type name is the separate atom on the
		/// next line, so the two are not interchangeable.
		/// </summary>
		public static StringAtom @DbTypeMemberName = new StringAtom("DbType");
		/// <summary>
		/// The DbType atoms that follow are this type name plus one member. For example,
		/// "System.Data.DbType" joined with ".Int32" gives the Int32 entry. A new enum member added
		/// here should keep that exact prefix so it lines up with its siblings.
		/// </summary>
		public static StringAtom @DbTypeTypeName = new StringAtom("System.Data.DbType");
		public static StringAtom @DbTypeObjectName = new StringAtom("System.Data.DbType.Object");
		public static StringAtom @DbTypeDecimalName = new StringAtom("System.Data.DbType.Decimal");
		public static StringAtom @DbTypeBinaryName = new StringAtom("System.Data.DbType.Binary");
		public static StringAtom @DbTypeBooleanName = new StringAtom("System.Data.DbType.Boolean");
		public static StringAtom @DbTypeStringName = new StringAtom("System.Data.DbType.String");
		public static StringAtom @DbTypeCurrencyName = new StringAtom("System.Data.DbType.Currency");
		public static StringAtom @DbTypeDateTimeName = new StringAtom("System.Data.DbType.DateTime");
		public static StringAtom @DbTypeDateName = new StringAtom("System.Data.DbType.Date");
		public static StringAtom @DbTypeTimeName = new StringAtom("System.Data.DbType.Time");
		public static StringAtom @DbTypeDoubleName = new StringAtom("System.Data.DbType.Double");
		public static StringAtom @DbTypeInt32Name = new StringAtom("System.Data.DbType.Int32");
		public static StringAtom @DbTypeGuidName = new StringAtom("System.Data.DbType.Guid");
		public static StringAtom @DbTypeSingleName = new StringAtom("System.Data.DbType.Single");
		public static StringAtom @DbTypeInt16Name = new StringAtom("System.Data.DbType.Int16");
		public static StringAtom @DbTypeSByteName = new StringAtom("System.Data.DbType.SByte");
		public static StringAtom @DbTypeUInt64Name = new StringAtom("System.Data.DbType.UInt64");
		public static StringAtom @DbTypeUInt32Name = new StringAtom("System.Data.DbType.UInt32");
		public static StringAtom @DbTypeUInt16Name = new StringAtom("System.Data.DbType.UInt16");
		public static StringAtom @DbTypeByteName = new StringAtom("System.Data.DbType.Byte");
		/// <summary>
		/// Same pattern as the DbType family: the four direction atoms that follow are this enum
		/// name with .Input, .InputOutput, .Output or .ReturnValue appended.
		/// </summary>
		public static StringAtom @ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
		public static StringAtom @InputDirectionName = new StringAtom("System.Data.ParameterDirection.Input");
		public static StringAtom @InputOutputDirectionName = new StringAtom("System.Data.ParameterDirection.InputOutput");
		public static StringAtom @OutputDirectionName = new StringAtom("System.Data.ParameterDirection.Output");
		public static StringAtom @ReturnValueDirectionName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
		/// <summary>
		/// Unlike its neighbours, this is an ADO-style short name with no namespace. It sits beside
		/// the .NET direction names without being formed from them.
		/// </summary>
		public static StringAtom @AdoParamUnknownName = new StringAtom("adParamUnknown");
		public static StringAtom @SqlParameterTypeName = new StringAtom("System.Data.SqlClient.SqlParameter");
		public static StringAtom @ParameterNameMemberName = new StringAtom("ParameterName");
		public static StringAtom @AppendChunkCall = new StringAtom("AppendChunk");
		public static StringAtom @DirectionMemberName = new StringAtom("Direction");
		public static StringAtom @ValueMemberName = new StringAtom("Value");
		public static StringAtom @DataSetTypeName = new StringAtom("System.Data.DataSet");
		public static StringAtom @AbsolutePageMemberName = new StringAtom("AbsolutePage");
		/// <summary>
		/// Two atoms carry the same member. This one has no dot, and the next one is
		/// ".AbsolutePosition" with a leading dot. The same split repeats for ActiveConnection,
		/// State, Open and OpenSchema, so a match against text that includes the dot needs the
		/// dotted atom.
		/// </summary>
		public static StringAtom @AbsolutePositionMemberName = new StringAtom("AbsolutePosition");
		public static StringAtom @AbsolutePositionCall = new StringAtom(".AbsolutePosition");
		public static StringAtom @ActiveConnectionMemberName = new StringAtom("ActiveConnection");
		public static StringAtom @ActiveConnectionCall = new StringAtom(".ActiveConnection");
		public static StringAtom @AddNewMemberName = new StringAtom("AddNew");
		public static StringAtom @BofCall = new StringAtom(".BOF");
		public static StringAtom @BookmarkMemberName = new StringAtom("Bookmark");
		public static StringAtom @CacheSizeMemberName = new StringAtom("CacheSize");
		public static StringAtom @CloseMemberName = new StringAtom("Close");
		/// <summary>
		/// Spelled "cursorLocation" with a lower-case first letter. CursorLocationMemberName
		/// further down holds "CursorLocation", so these are two distinct atoms, and an exact
		/// comparison treats them as different strings.
		/// </summary>
		public static StringAtom @CursorLocationMemberKey = new StringAtom("cursorLocation");
		public static StringAtom @CursorLocationCall = new StringAtom(".cursorLocation");
		public static StringAtom @CursorTypeMemberName = new StringAtom("CursorType");
		public static StringAtom @DataSourceMemberName = new StringAtom("DataSource");
		public static StringAtom @DataMemberMemberName = new StringAtom("DataMember");
		public static StringAtom @EditModeMemberName = new StringAtom("EditMode");
		public static StringAtom @TablesMemberName = new StringAtom("Tables");
		/// <summary>
		/// The only integer atom outside the schema group. It is built from a long literal (0L),
		/// matching how the schema ids below are built.
		/// </summary>
		public static IntegerAtom @ZeroInteger = new IntegerAtom(0L);
		public static StringAtom @RowsMemberName = new StringAtom("Rows");
		public static StringAtom @CountMemberName = new StringAtom("Count");
		public static StringAtom @FindMemberName = new StringAtom("Find");
		public static StringAtom @IndexMemberName = new StringAtom("Index");
		public static StringAtom @DefaultViewMemberName = new StringAtom("DefaultView");
		public static StringAtom @RowFilterMemberName = new StringAtom("RowFilter");
		public static StringAtom @LockTypeMemberName = new StringAtom("LockType");
		public static StringAtom @MaxRecordsMemberName = new StringAtom("MaxRecords");
		/// <summary>
		/// A lower-case key, like "sub", "swtemp", "sqlCommand" and "adap" below. These spell short
		/// identifiers rather than type or member names, and callers match them exactly as written.
		/// </summary>
		public static StringAtom @BlockKey = new StringAtom("block");
		/// <summary>
		/// Holds a fully qualified ADO path (library, class, member). That is longer than the bare
		/// member names around it.
		/// </summary>
		public static StringAtom @RecordCountName = new StringAtom("ADODB.Recordset.RecordCount");
		public static StringAtom @DataSetNameMemberName = new StringAtom("DataSetName");
		public static StringAtom @StateCall = new StringAtom(".State");
		public static StringAtom @IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
		public static StringAtom @DomDocumentName = new StringAtom("DOMDocument");
		/// <summary>
		/// Also a fully qualified ADO enum member name. It is grouped with the XML-related atoms
		/// that follow: LoadXml, WriteXml, the WriteSchema mode name and the StringWriter type.
		/// </summary>
		public static StringAtom @AdoPersistXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		public static StringAtom @TempWriterKey = new StringAtom("swtemp");
		public static StringAtom @LoadXmlCall = new StringAtom("LoadXml");
		public static StringAtom @ToStringCall = new StringAtom("ToString");
		public static StringAtom @WriteXmlCall = new StringAtom("WriteXml");
		/// <summary>
		/// Like the DbType and direction atoms, this is an enum type name with one member appended.
		/// </summary>
		public static StringAtom @WriteSchemaModeName = new StringAtom("System.Data.XmlWriteMode.WriteSchema");
		public static StringAtom @StringWriterTypeName = new StringAtom("System.IO.StringWriter");
		public static StringAtom @SaveMemberName = new StringAtom("Save");
		/// <summary>
		/// Four dotted call atoms: .Move, .MoveFirst and .NextRecordset on either side of the
		/// undotted MoveNext. The dot is part of each stored string, so MoveNext and .MoveFirst
		/// differ in form as well as in name.
		/// </summary>
		public static StringAtom @MoveCall = new StringAtom(".Move");
		public static StringAtom @MoveFirstCall = new StringAtom(".MoveFirst");
		public static StringAtom @MoveNextMemberName = new StringAtom("MoveNext");
		public static StringAtom @NextRecordsetCall = new StringAtom(".NextRecordset");
		public static StringAtom @SqlCommandKey = new StringAtom("sqlCommand");
		public static StringAtom @AdapterKey = new StringAtom("adap");
		/// <summary>
		/// DidRead and localReaderDidRead are two separate spellings. One has a lower-case prefix
		/// in front of the same suffix, so they are not aliases of each other.
		/// </summary>
		public static StringAtom @DidReadName = new StringAtom("DidRead");
		public static StringAtom @LocalReaderDidReadName = new StringAtom("localReaderDidRead");
		public static StringAtom @SubKey = new StringAtom("sub");
		/// <summary>
		/// The only atom whose text contains spaces. It is a readable phrase rather than an
		/// identifier.
		/// </summary>
		public static StringAtom @RecordsetsToDataReadersLabel = new StringAtom("Recordsets to DataReaders");
		public static StringAtom @IsConvertedToDataReaderName = new StringAtom("IsConvertedToDataReader");
		public static StringAtom @SqlCommandTypeName = new StringAtom("System.Data.SqlClient.SqlCommand");
		public static StringAtom @ExecuteReaderCall = new StringAtom("ExecuteReader");
		public static StringAtom @ReadCall = new StringAtom("Read");
		public static StringAtom @SqlDataAdapterTypeName = new StringAtom("System.Data.SqlClient.SqlDataAdapter");
		public static StringAtom @ClearCall = new StringAtom("Clear");
		public static StringAtom @FillCall = new StringAtom("Fill");
		public static StringAtom @OpenMemberName = new StringAtom("Open");
		public static StringAtom @PageSizeMemberName = new StringAtom("PageSize");
		public static StringAtom @PropertiesMemberName = new StringAtom("Properties");
		public static StringAtom @SeekCall = new StringAtom("Seek");
		public static StringAtom @SortMemberName = new StringAtom("Sort");
		public static StringAtom @UpdateBatchMethodName = new StringAtom("UpdateBatch");
		/// <summary>
		/// CommandType family: the two atoms that follow are this enum name with .StoredProcedure
		/// or .Text appended. The four ad-prefixed atoms after them are bare ADO names with no
		/// namespace.
		/// </summary>
		public static StringAtom @CommandTypeTypeName = new StringAtom("System.Data.CommandType");
		public static StringAtom @CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
		public static StringAtom @CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
		public static StringAtom @AdoCmdTableName = new StringAtom("adCmdTable");
		public static StringAtom @AdoCmdUnknownName = new StringAtom("adCmdUnknown");
		public static StringAtom @AdoCmdFileName = new StringAtom("adCmdFile");
		public static StringAtom @AdoCmdTableDirectName = new StringAtom("adCmdTableDirect");
		public static StringAtom @SqlConnectionTypeName = new StringAtom("System.Data.SqlClient.SqlConnection");
		public static StringAtom @BeginTransactionCall = new StringAtom("BeginTransaction");
		public static StringAtom @ConnectionStringMemberName = new StringAtom("ConnectionString");
		public static StringAtom @ConnectionTimeoutMemberName = new StringAtom("ConnectionTimeout");
		public static StringAtom @ProviderMemberName = new StringAtom("Provider");
		public static StringAtom @StateMemberName = new StringAtom("State");
		public static StringAtom @OpenCall = new StringAtom(".Open");
		public static StringAtom @ConnectionMemberName = new StringAtom("Connection");
		public static StringAtom @OpenSchemaMethodName = new StringAtom("OpenSchema");
		public static StringAtom @GetSchemaCall = new StringAtom("GetSchema");
		/// <summary>
		/// Schema pairs: each integer id below is declared next to a name atom, such as 4 with
		/// "Columns" and 12 with "Indexes". This id has no name atom beside it. TablesMemberName
		/// further up holds the same "Tables" text.
		/// </summary>
		public static IntegerAtom @TablesSchemaId = new IntegerAtom(20L);
		public static StringAtom @ColumnsSchemaName = new StringAtom("Columns");
		public static IntegerAtom @ColumnsSchemaId = new IntegerAtom(4L);
		public static StringAtom @IndexesSchemaName = new StringAtom("Indexes");
		public static IntegerAtom @IndexesSchemaId = new IntegerAtom(12L);
		public static StringAtom @ProceduresSchemaName = new StringAtom("Procedures");
		public static IntegerAtom @ProceduresSchemaId = new IntegerAtom(16L);
		/// <summary>
		/// Here the id is declared before its name atom, unlike the pairs above. Since neither
		/// initializer reads the other, the order has no effect. The same holds for ForeignKeys
		/// below.
		/// </summary>
		public static IntegerAtom @ViewsSchemaId = new IntegerAtom(23L);
		public static StringAtom @ViewsSchemaName = new StringAtom("Views");
		public static IntegerAtom @ForeignKeysSchemaId = new IntegerAtom(27L);
		public static StringAtom @ForeignKeysSchemaName = new StringAtom("ForeignKeys");
		/// <summary>
		/// Dotted form of the OpenSchema method name declared above. It follows the same with-dot
		/// and without-dot split as the other call atoms.
		/// </summary>
		public static StringAtom @OpenSchemaCall = new StringAtom(".OpenSchema");
		public static StringAtom @AttributesMemberName = new StringAtom("Attributes");
		public static StringAtom @CommandTimeoutMemberName = new StringAtom("CommandTimeout");
		/// <summary>
		/// Capitalised "CursorLocation". It sits alongside the lower-case "cursorLocation" key
		/// declared earlier, and the two strings do not compare equal exactly.
		/// </summary>
		public static StringAtom @CursorLocationMemberName = new StringAtom("CursorLocation");
		public static StringAtom @ErrorsMemberName = new StringAtom("Errors");
		public static StringAtom @IsolationLevelMemberName = new StringAtom("IsolationLevel");
		public static StringAtom @ModeMemberName = new StringAtom("Mode");
		public static StringAtom @VersionMemberName = new StringAtom("Version");
		public static StringAtom @DatabaseMemberName = new StringAtom("Database");
		public static StringAtom @DefaultDatabaseMemberName = new StringAtom("DefaultDatabase");
		/// <summary>
		/// The three Temp names share one prefix and differ in their last word: Command, Adapter
		/// and Dataset.
		/// </summary>
		public static StringAtom @TempCommandName = new StringAtom("TempCommand");
		public static StringAtom @TempAdapterName = new StringAtom("TempAdapter");
		public static StringAtom @TempDatasetName = new StringAtom("TempDataset");
		public static StringAtom @SelectCommandMemberName = new StringAtom("SelectCommand");
		public static StringAtom @CommandTypeMemberName = new StringAtom("CommandType");
		public static StringAtom @CommandTextMemberName = new StringAtom("CommandText");
		public static StringAtom @CreateCommandCall = new StringAtom("CreateCommand");
		public static StringAtom @ExecuteNonQueryCall = new StringAtom("ExecuteNonQuery");
		/// <summary>
		/// Error family: the SqlError type name, five member names (Message, NativeError, Source,
		/// SQLState, Number), then the SqlErrorCollection type name. SQLState keeps its upper-case
		/// letters as stored.
		/// </summary>
		public static StringAtom @SqlErrorTypeName = new StringAtom("System.Data.SqlClient.SqlError");
		public static StringAtom @MessageMemberName = new StringAtom("Message");
		public static StringAtom @NativeErrorMemberName = new StringAtom("NativeError");
		public static StringAtom @SourceMemberName = new StringAtom("Source");
		public static StringAtom @SqlStateMemberName = new StringAtom("SQLState");
		public static StringAtom @NumberMemberName = new StringAtom("Number");
		public static StringAtom @SqlErrorCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlErrorCollection");
		public static StringAtom @RefreshCall = new StringAtom("Refresh");
		/// <summary>
		/// Each Compound field below is initialized to null and nothing in this class assigns it.
		/// Code reading one gets null until some other assignment replaces it. Because the fields
		/// are static and writable, such an assignment is seen by every reader.
		/// </summary>
		public static Compound @Compound43 = null;
		public static Compound @Compound47 = null;
		public static Compound @Compound50 = null;
		public static Compound @Compound57 = null;
		public static Compound @Compound63 = null;
		public static Compound @Compound88 = null;
		public static Compound @Compound95 = null;
		public static Compound @Compound134 = null;
		public static Compound @Compound136 = null;
		public static Compound @Compound138 = null;
		public static Compound @Compound146 = null;
		public static Compound @Compound151 = null;
		public static Compound @Compound156 = null;
		public static Compound @Compound161 = null;
		public static Compound @Compound166 = null;
		public static Compound @Compound177 = null;
		public static Compound @Compound182 = null;
		public static Compound @Compound187 = null;
		public static Compound @Compound192 = null;
		public static Compound @Compound206 = null;
		public static Compound @Compound214 = null;
		public static Compound @Compound222 = null;
		/// <summary>
		/// The numeric suffixes are not consecutive, and they are not always in ascending order,
		/// for example 1200 before 1195 further down. Position in the text has no effect, since
		/// every initializer is the same constant null.
		/// </summary>
		public static Compound @Compound248 = null;
		public static Compound @Compound253 = null;
		public static Compound @Compound258 = null;
		public static Compound @Compound263 = null;
		public static Compound @Compound268 = null;
		public static Compound @Compound273 = null;
		public static Compound @Compound278 = null;
		public static Compound @Compound338 = null;
		public static Compound @Compound340 = null;
		public static Compound @Compound342 = null;
		public static Compound @Compound348 = null;
		public static Compound @Compound353 = null;
		public static Compound @Compound358 = null;
		public static Compound @Compound363 = null;
		public static Compound @Compound370 = null;
		public static Compound @Compound409 = null;
		public static Compound @Compound411 = null;
		public static Compound @Compound413 = null;
		public static Compound @Compound420 = null;
		public static Compound @Compound426 = null;
		public static Compound @Compound431 = null;
		public static Compound @Compound436 = null;
		public static Compound @Compound475 = null;
		public static Compound @Compound477 = null;
		public static Compound @Compound479 = null;
		public static Compound @Compound486 = null;
		public static Compound @Compound510 = null;
		public static Compound @Compound521 = null;
		public static Compound @Compound539 = null;
		public static Compound @Compound548 = null;
		public static Compound @Compound554 = null;
		public static Compound @Compound559 = null;
		public static Compound @Compound564 = null;
		public static Compound @Compound578 = null;
		public static Compound @Compound612 = null;
		public static Compound @Compound628 = null;
		public static Compound @Compound637 = null;
		public static Compound @Compound652 = null;
		public static Compound @Compound665 = null;
		public static Compound @Compound670 = null;
		public static Compound @Compound675 = null;
		public static Compound @Compound686 = null;
		public static Compound @Compound689 = null;
		public static Compound @Compound691 = null;
		public static Compound @Compound712 = null;
		public static Compound @Compound736 = null;
		public static Compound @Compound752 = null;
		public static Compound @Compound754 = null;
		public static Compound @Compound768 = null;
		public static Compound @Compound790 = null;
		public static Compound @Compound809 = null;
		public static Compound @Compound818 = null;
		public static Compound @Compound823 = null;
		public static Compound @Compound840 = null;
		public static Compound @Compound842 = null;
		public static Compound @Compound864 = null;
		public static Compound @Compound866 = null;
		public static Compound @Compound868 = null;
		public static Compound @Compound870 = null;
		public static Compound @Compound872 = null;
		public static Compound @Compound875 = null;
		public static Compound @Compound881 = null;
		public static Compound @Compound886 = null;
		public static Compound @Compound891 = null;
		public static Compound @Compound896 = null;
		public static Compound @Compound901 = null;
		public static Compound @Compound930 = null;
		public static Compound @Compound934 = null;
		public static Compound @Compound953 = null;
		public static Compound @Compound956 = null;
		public static Compound @Compound958 = null;
		public static Compound @Compound961 = null;
		public static Compound @Compound963 = null;
		public static Compound @Compound965 = null;
		public static Compound @Compound967 = null;
		public static Compound @Compound970 = null;
		public static Compound @Compound975 = null;
		public static Compound @Compound980 = null;
		public static Compound @Compound985 = null;
		public static Compound @Compound990 = null;
		public static Compound @Compound995 = null;
		public static Compound @Compound1034 = null;
		public static Compound @Compound1036 = null;
		public static Compound @Compound1038 = null;
		public static Compound @Compound1044 = null;
		public static Compound @Compound1049 = null;
		public static Compound @Compound1056 = null;
		public static Compound @Compound1061 = null;
		public static Compound @Compound1066 = null;
		public static Compound @Compound1071 = null;
		public static Compound @Compound1110 = null;
		public static Compound @Compound1112 = null;
		public static Compound @Compound1114 = null;
		public static Compound @Compound1121 = null;
		public static Compound @Compound1127 = null;
		public static Compound @Compound1132 = null;
		public static Compound @Compound1137 = null;
		public static Compound @Compound1142 = null;
		public static Compound @Compound1146 = null;
		public static Compound @Compound1200 = null;
		public static Compound @Compound1195 = null;
		public static Compound @Compound1235 = null;
		public static Compound @Compound1263 = null;
		public static Compound @Compound1268 = null;
		public static Compound @Compound1273 = null;
		public static Compound @Compound1278 = null;
		public static Compound @Compound1283 = null;
		public static Compound @Compound1288 = null;
		public static Compound @Compound1293 = null;
		public static Compound @Compound1297 = null;
		public static Compound @Compound1302 = null;
		public static Compound @Compound1311 = null;
		public static Compound @Compound1323 = null;
		/// <summary>
		/// Another out-of-order pair, 1350 before 1347. The same happens with 1388 before 1383
		/// below. Sorting or moving these lines changes nothing at run time.
		/// </summary>
		public static Compound @Compound1350 = null;
		public static Compound @Compound1347 = null;
		public static Compound @Compound1353 = null;
		public static Compound @Compound1363 = null;
		public static Compound @Compound1388 = null;
		public static Compound @Compound1383 = null;
		public static Compound @Compound1387 = null;
		public static Compound @Compound1404 = null;
		public static Compound @Compound1413 = null;
		public static Compound @Compound1417 = null;
		public static Compound @Compound1419 = null;
		public static Compound @Compound1426 = null;
		public static Compound @Compound1480 = null;
		public static Compound @Compound1482 = null;
		public static Compound @Compound1484 = null;
		public static Compound @Compound1491 = null;
		public static Compound @Compound1497 = null;
		public static Compound @Compound1502 = null;
		public static Compound @Compound1507 = null;
		public static Compound @Compound1512 = null;
		public static Compound @Compound1551 = null;
		public static Compound @Compound1553 = null;
		public static Compound @Compound1555 = null;
		public static Compound @Compound1561 = null;
		/// <summary>
		/// The last Compound slot. Like the others it holds null, so the table's non-null content
		/// is the string and integer atoms declared above.
		/// </summary>
		public static Compound @Compound1588 = null;

        /// <summary>
        /// An empty public constructor. Every field is static, so an instance holds no data and
        /// constructing one does not trigger any extra initialization.
        /// </summary>
        public AdodbSqlMappingTable() { }
    }
}
