/*
 * Holds shared s-expression atoms for ADO-related upgrade maps. Their text names classic ADO
 * constants and members, ADO.NET types and enum values, and helper names. Every member is a public
 * static field, so callers need no instance and all of them see the same objects. The string atoms
 * and the integer atoms are created by static field initializers, which C# runs in declaration
 * order before any static field is first used. The Compound fields get no initializer here and
 * must be assigned before anything reads them.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_BEPS_Gjfmet_drarovel {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// The attribute allows instances to be serialized, but serialization covers instance fields
	/// only. This class declares none, so a serialized instance carries none of the values below.
	/// The static values live once per process, or once per application domain on .NET Framework.
	/// </summary>
	[System.Serializable()]
	public class AdoConstantMaps {
		/// <summary>
		/// None of these Compound fields has an initializer, so each one holds null until some code
		/// assigns it. Dereferencing one before that assignment throws NullReferenceException. The
		/// fields are public, static and not readonly, so one assignment from anywhere replaces the
		/// value for every reader. Any code that writes to them from several threads must
		/// coordinate those writes itself.
		/// </summary>
		public static Compound m5588, m5584, m5580, z15559, z15555, m5536, m5534, z15523, z15517, m5514
			, z15477, z15475, z15435, z15429, z15427, z15425, m5378, z15369, m5360, m5356
			, m5352, m5348, m5344, z15335, z15331, m5262, m5258, z15251, z15249, m5200
			, m5190, z15185, z15181, m5176, z15171, z15167, z15163, z15159, m5142, z15137
			, z15133, z15129, m5124, z15119, m5114, m5110, z15099, m5094, m5090, m5086
			, z15079, m5074, m5070, m5066, m5062, z15057, m5050, m5048, m5046, m5008
			, z15003, m4998, z14993, m4988, z14981, z14979, m4926, m4924, z14869, z14867
			, m4826, m4764, m4752, m4740, m4728, m4716, z14693, m4678, z14663, z14651
			, z14639, m4636, z14619, m4618, m4602, z14597, z14593, m4582, m4552, z14551
			, z14519, m4502, z14481, m4470, m4466, m4458, z14447, m4446, z14441, m4430
			, z14415, m4392, z14373, z14359, z14353, z14339, m4338, z14327, z14315, m4292
			, m4272, m4268, m4228, m4224, m4220, m4216, m4212, z14207, z14205, z14203
			, m4150, m4148, m4088, m4086, m4024, m4016, z13999, m3994, z13989, m3982
			, m3976, m3974, m3972, m3918, m3916, z13865, z13863, z13817, m3816, m3806
			, z13805, z13791, m3790, z13777, m3772, z13767, m3762, m3758, z13753, m3748
			, m3744, m3738, z13737, m3736, z13725, z13695, m3694, z13683, z13679, z13673
			, m3672, m3660, m3654, m3646, m3644, m3630, m3628, z13623, z13601, z13599
			, z13543, z13541, m3438, m3436, m3372, m3370, z13329, m3324, z13319, m3314
			, z13309, m3304, m3296, z13291, m3284, m3282, m3280, m3224, m3222, z13157
			, z13155, m3092, m3090, m3046, m3020, z13003, m2998, m2994, z12989, m2984
			, z12979, m2966, m2960, z12943, m2926, z12921, m2916, m2912, m2908, m2902
			, z12897, m2892, z12867, m2860, m2856, m2852, m2848, m2834, z12819, z12813
			, z12811, z12809, m2756, m2658, z12653, z12647, z12645, z12643, m2604, z12597
			, m2592, z12587, m2582, m2576, m2574, m2572, z12533, m2528, z12523, m2518
			, m2510, z12509, z12489, m2484, z12479, z12473, z12469, z12463, m2460, z12455
			, z12453, z12451, m2412, z12407, m2402, z12397, m2392, m2386, m2384, m2382
			, z12343, m2338, z12333, m2328, z12323, m2318, m2312, z12307, m2302, z12295
			, z12293, z12291, m2252, m2248, m2244, m2222, m2218, m2198, m2186, z12175
			, z12173, m2170, m2166, m2164, m2144, m2142, z12111, z12109, z12053, z12041
			, m2030, m2026, m2022, z12013, z12003, m1998, m1992, m1922, z11917, z11909
			, z11907, z11845, m1840, z11835, m1830, z11825, m1820, z11815, z11789, z11781
			, z11773, z11759, m1754, z11749, m1744, z11733, m1728, z11723, m1718, z11713
			, z11705, z11703, z11701, z11571, m1566, z11547, m1542, m1538, z11525, m1500
			, z11495, z11477, m1470, m1464, m1460, m1448, m1446, z11443, z11427, m1402
			, m1396, z11389, m1380, z11365, m1356, m1334, z11325, z11315, m1296, m1292
			, m1264, z11257, m1254, m1246, m1244, m1242, m1188, z11183, z11175, m1170
			, m1164, z11159, m1152, m1150, m1148, z11087, z11085, m1074, m1072, z11061
			, z11059, m1048, m1046, z11035, z11033, m1022, m1020, z11009, z11007, m996
			, m994, z1979, z1977, z1961, m900, z1887, z1867, m854, z1841, m828, z1775
			, z1759, m746, z1733, m720, z1707, m702, z1697, m692, m686, z1669, z1667
			, z1651, m646, z1641, m634, m622, z1617, m612, z1605, z1603, z1591, m540
			, z1533, z1491, z1471, z1461, z1451, m444, m418, z1413, m404, z1399, m394
			, z1389, z1377, z1375, z1363, m348, z1325, m312, z1299, z1285, z1283, z1253
			, m218, m202, m200, z1185, z1163, m158, m146, z1127, z1125, z1121, m104, m102
			, z161, m56, z149, z147, z143
		;
		/// <summary>
		/// Each field gets its own StringAtom built from a literal, so forms that differ only by a
		/// leading dot are separate atoms. For example, Eof holds "EOF" and EofMember holds ".EOF".
		/// NextRecordSet holds "NextRecordSet" while NextRecordsetMember holds ".NextRecordset",
		/// which differ in letter case as well as the dot. Some atoms carry a bare name such as
		/// "adOpenStatic", and others a fully qualified .NET name such as
		/// "System.Data.DbType.Int32". Choose the field whose exact text matches what the consuming
		/// code expects. These fields are not readonly either, so reassigning one changes it for
		/// every user.
		/// </summary>
		public static StringAtom AdFldIsNullable = new StringAtom("adFldIsNullable")
			, AdUserDefined = new StringAtom("adUserDefined"), AdUnsignedSmallInt = new StringAtom("adUnsignedSmallInt")
			, AdUnsignedBigInt = new StringAtom("adUnsignedBigInt"), AdPropVariant = new StringAtom("adPropVariant")
			, AdIUnknown = new StringAtom("adIUnknown"), AdFileTime = new StringAtom("adFileTime")
			, AdError = new StringAtom("adError"), AdEmpty = new StringAtom("adEmpty"), AdDispatch = new StringAtom("adDispatch")
			, AdDBTime = new StringAtom("adDBTime"), AdChapter = new StringAtom("adChapter")
			, AdArray = new StringAtom("adArray"), AdOpenUnspecified = new StringAtom("adOpenUnspecified")
			, AdOpenStatic = new StringAtom("adOpenStatic"), AdOpenKeyset = new StringAtom("adOpenKeyset")
			, AdOpenForwardOnly = new StringAtom("adOpenForwardOnly"), AdOpenDynamic = new StringAtom("adOpenDynamic")
			, CursorTypeEnumName = new StringAtom("CursorTypeEnum"), NextRecordsetMember = new StringAtom(".NextRecordset")
			, SaveMember = new StringAtom(".Save"), AdorPersistXml = new StringAtom("ADOR.PersistFormatEnum.adPersistXML")
			, StateMember = new StringAtom(".State"), GetSource = new StringAtom("getSource")
			, AdorPrefix = new StringAtom("ADOR"), AdBookmarkLastMember = new StringAtom(".adBookmarkLast")
			, AdBookmarkFirstMember = new StringAtom(".adBookmarkFirst"), AdBookmarkCurrentMember = new StringAtom(".adBookmarkCurrent")
			, BookmarkEnumName = new StringAtom("BookmarkEnum"), EditDeleteMember = new StringAtom(".EditDelete")
			, EditAddMember = new StringAtom(".EditAdd"), EditInProgressMember = new StringAtom(".EditInProgress")
			, EditNoneMember = new StringAtom(".EditNone"), EditModeEnumName = new StringAtom("EditModeEnum")
			, DataRowStateDetached = new StringAtom("System.Data.DataRowState.Detached"), DataRowStateModified = new StringAtom("System.Data.DataRowState.Modified")
			, DataRowStateDeleted = new StringAtom("System.Data.DataRowState.Deleted"), AdRecConcurrencyViolation = new StringAtom("adRecConcurrencyViolation")
			, AdRecCantRelease = new StringAtom("adRecCantRelease"), DataRowStateUnchanged = new StringAtom("System.Data.DataRowState.Unchanged")
			, DataRowStateTypeName = new StringAtom("System.Data.DataRowState"), EofMember = new StringAtom(".EOF")
			, MoveLastMember = new StringAtom(".MoveLast"), AddMember = new StringAtom(".Add")
			, BofMember = new StringAtom(".BOF"), MoveFirstMember = new StringAtom(".MoveFirst")
			, UserName = new StringAtom("UserName"), RecordSource = new StringAtom("RecordSource")
			, Password = new StringAtom("Password"), FactoryName = new StringAtom("FactoryName")
			, Orientation = new StringAtom("Orientation"), QueryType = new StringAtom("QueryType")
			, QueryTimeout = new StringAtom("QueryTimeout"), EofActionEnumName = new StringAtom("EOFActionEnum")
			, EofAction = new StringAtom("EOFAction"), BofActionEnumName = new StringAtom("BOFActionEnum")
			, MSAdodcLib = new StringAtom("MSAdodcLib"), BofAction = new StringAtom("BOFAction")
			, AdoDataControlHelperName = new StringAtom("ADODataControlHelper"), AdPosUnknownMember = new StringAtom(".adPosUnknown")
			, AdPosEofMember = new StringAtom(".adPosEOF"), AdPosBofMember = new StringAtom(".adPosBOF")
			, AdRsnMoveLastMember = new StringAtom(".adRsnMoveLast"), AdRsnMovePreviousMember = new StringAtom(".adRsnMovePrevious")
			, AdRsnMoveNextMember = new StringAtom(".adRsnMoveNext"), AdRsnMoveFirstMember = new StringAtom(".adRsnMoveFirst")
			, AdRsnFirstChangeMember = new StringAtom(".adRsnFirstChange"), AdRsnMoveMember = new StringAtom(".adRsnMove")
			, AdRsnCloseMember = new StringAtom(".adRsnClose"), AdRsnResynchMember = new StringAtom(".adRsnResynch")
			, AdRsnRequeryMember = new StringAtom(".adRsnRequery"), AdRsnUndoDeleteMember = new StringAtom(".adRsnUndoDelete")
			, AdRsnUndoAddNewMember = new StringAtom(".adRsnUndoAddNew"), AdRsnUndoUpdateMember = new StringAtom(".adRsnUndoUpdate")
			, AdRsnUpdateMember = new StringAtom(".adRsnUpdate"), AdRsnDeleteMember = new StringAtom(".adRsnDelete")
			, AdRsnAddNewMember = new StringAtom(".adRsnAddNew"), EventReasonEnumName = new StringAtom("EventReasonEnum")
			, AdStatusUnwantedEventMember = new StringAtom(".adStatusUnwantedEvent"), AdStatusCancelMember = new StringAtom(".adStatusCancel")
			, AdStatusCantDenyMember = new StringAtom(".adStatusCantDeny"), AdStatusErrorsOccurredMember = new StringAtom(".adStatusErrorsOccurred")
			, AdStatusOKMember = new StringAtom(".adStatusOK"), EventStatusEnumName = new StringAtom("EventStatusEnum")
			, AdModeWrite = new StringAtom("adModeWrite"), AdModeUnknown = new StringAtom("adModeUnknown")
			, AdModeShareExclusive = new StringAtom("adModeShareExclusive"), AdModeShareDenyWrite = new StringAtom("adModeShareDenyWrite")
			, AdModeShareDenyRead = new StringAtom("adModeShareDenyRead"), AdModeShareDenyNone = new StringAtom("adModeShareDenyNone")
			, AdModeRecursive = new StringAtom("adModeRecursive"), AdModeRead = new StringAtom("adModeRead")
			, AdAffectAllMember = new StringAtom(".adAffectAll"), AdAffectGroupMember = new StringAtom(".adAffectGroup")
			, AdAffectCurrentMember = new StringAtom(".adAffectCurrent"), AffectEnumName = new StringAtom("AffectEnum")
			, AdUseNoneMember = new StringAtom(".adUseNone"), AdUseServerMember = new StringAtom(".adUseServer")
			, AdUseClientMember = new StringAtom(".adUseClient"), LockUnspecifiedMember = new StringAtom(".LockUnspecified")
			, LockBatchOptimisticMember = new StringAtom(".LockBatchOptimistic"), LockOptimisticMember = new StringAtom(".LockOptimistic")
			, LockPessimisticMember = new StringAtom(".LockPessimistic"), LockReadOnlyMember = new StringAtom(".LockReadOnly")
			, WriteLine = new StringAtom("WriteLine"), AdWriteLine = new StringAtom("adWriteLine")
			, Write = new StringAtom("Write"), TypeProperty = new StringAtom("Type")
			, SkipLine = new StringAtom("SkipLine"), BaseStreamLength = new StringAtom("BaseStream.Length")
			, SetEos = new StringAtom("SetEOS"), SaveToFile = new StringAtom("SaveToFile")
			, TempBuf = new StringAtom("TempBuf"), ReadLine = new StringAtom("ReadLine")
			, ReadToEnd = new StringAtom("ReadToEnd")
			, Read = new StringAtom("Read"), BaseStreamPosition = new StringAtom("BaseStream.Position")
			, NewLine = new StringAtom("NewLine"), LoadFromFile = new StringAtom("LoadFromFile")
			, Flush = new StringAtom("Flush"), Eos = new StringAtom("EOS"), EncodingUtf7 = new StringAtom("System.Text.Encoding.UTF7")
			, Utf7Name = new StringAtom("UTF-7"), EncodingAscii = new StringAtom("System.Text.Encoding.ASCII")
			, AsciiName = new StringAtom("ASCII"), EncodingUtf8 = new StringAtom("System.Text.Encoding.UTF8")
			, Utf8Name = new StringAtom("UTF-8"), EncodingUnicode = new StringAtom("System.Text.Encoding.Unicode")
			, UnicodeName = new StringAtom("Unicode"), Encoding = new StringAtom("Encoding")
			, StreamWriterTypeName = new StringAtom("System.IO.StreamWriter"), DeriveParameters = new StringAtom("DeriveParameters")
			, ParametersHelper = new StringAtom("ParametersHelper"), Parameters = new StringAtom("Parameters")
			, Item = new StringAtom("Item"), DbParameterCollectionTypeName = new StringAtom("System.Data.Common.DbParameterCollection")
			, AdParamUnknown = new StringAtom("adParamUnknown"), ParameterDirectionReturnValue = new StringAtom("System.Data.ParameterDirection.ReturnValue")
			, ParameterDirectionOutput = new StringAtom("System.Data.ParameterDirection.Output"), ParameterDirectionInputOutput = new StringAtom("System.Data.ParameterDirection.InputOutput")
			, ParameterDirectionInput = new StringAtom("System.Data.ParameterDirection.Input"), ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection")
			, Value = new StringAtom("Value"), DbType = new StringAtom("DbType"), Size = new StringAtom("Size")
			, IDbDataParameterTypeName = new StringAtom("System.Data.IDbDataParameter"), Scale = new StringAtom("Scale")
			, ParameterName = new StringAtom("ParameterName"), Direction = new StringAtom("Direction")
			, CreateParameter = new StringAtom("CreateParameter"), DbParameterTypeName = new StringAtom("System.Data.Common.DbParameter")
			, ConnectionStateOpen = new StringAtom("System.Data.ConnectionState.Open"), ConnectionStateFetching = new StringAtom("System.Data.ConnectionState.Fetching")
			, ConnectionStateExecuting = new StringAtom("System.Data.ConnectionState.Executing"), ConnectionStateConnecting = new StringAtom("System.Data.ConnectionState.Connecting")
			, ConnectionStateClosed = new StringAtom("System.Data.ConnectionState.Closed"), ConnectionStateTypeName = new StringAtom("System.Data.ConnectionState")
			, IsolationLevelUnspecified = new StringAtom("System.Data.IsolationLevel.Unspecified"), IsolationLevelSerializable = new StringAtom("System.Data.IsolationLevel.Serializable")
			, IsolationLevelRepeatableRead = new StringAtom("System.Data.IsolationLevel.RepeatableRead"), IsolationLevelReadUncommitted = new StringAtom("System.Data.IsolationLevel.ReadUncommitted")
			, IsolationLevelReadCommitted = new StringAtom("System.Data.IsolationLevel.ReadCommitted"), IsolationLevelChaos = new StringAtom("System.Data.IsolationLevel.Chaos")
			, AdXactIsolated = new StringAtom("adXactIsolated"), AdXactCursorStability = new StringAtom("adXactCursorStability")
			, AdXactBrowse = new StringAtom("adXactBrowse"), IsolationLevelTypeName = new StringAtom("System.Data.IsolationLevel")
			, Refresh = new StringAtom("Refresh"), RemoveAt = new StringAtom("RemoveAt")
			, Count = new StringAtom("Count"), Add = new StringAtom("Add"), FieldsMetadata = new StringAtom("FieldsMetadata")
			, FieldsMetadataAdd = new StringAtom("FieldsMetadata.Add"), FieldAttributeEnumName = new StringAtom("FieldAttributeEnum")
			, Append = new StringAtom("Append"), DataTypeEnumName = new StringAtom("DataTypeEnum")
			, FieldsHelper = new StringAtom("FieldsHelper"), UnderlyingValue = new StringAtom("UnderlyingValue")
			, GetTypeName = new StringAtom("GetType"), DbUtils = new StringAtom("DBUtils")
			, FieldMetadataDataType = new StringAtom("FieldMetadata.DataType"), GetDbType = new StringAtom("GetDBType")
			, Precision = new StringAtom("Precision"), OriginalValue = new StringAtom("OriginalValue")
			, NumericScale = new StringAtom("NumericScale"), FieldMetadataColumnName = new StringAtom("FieldMetadata.ColumnName")
			, GetChunk = new StringAtom("GetChunk"), FieldMetadataMaxLength = new StringAtom("FieldMetadata.MaxLength")
			, DataFormat = new StringAtom("DataFormat"), AppendChunk = new StringAtom("AppendChunk")
			, ActualSize = new StringAtom("ActualSize"), FieldHelper = new StringAtom("FieldHelper")
			, DbTypeByte = new StringAtom("System.Data.DbType.Byte"), DbTypeUInt16 = new StringAtom("System.Data.DbType.UInt16")
			, DbTypeUInt32 = new StringAtom("System.Data.DbType.UInt32"), DbTypeUInt64 = new StringAtom("System.Data.DbType.UInt64")
			, DbTypeSByte = new StringAtom("System.Data.DbType.SByte"), DbTypeInt16 = new StringAtom("System.Data.DbType.Int16")
			, DbTypeSingle = new StringAtom("System.Data.DbType.Single"), DbTypeGuid = new StringAtom("System.Data.DbType.Guid")
			, DbTypeInt32 = new StringAtom("System.Data.DbType.Int32"), DbTypeDouble = new StringAtom("System.Data.DbType.Double")
			, DbTypeTime = new StringAtom("System.Data.DbType.Time"), DbTypeDate = new StringAtom("System.Data.DbType.Date")
			, DbTypeDateTime = new StringAtom("System.Data.DbType.DateTime"), DbTypeCurrency = new StringAtom("System.Data.DbType.Currency")
			, DbTypeString = new StringAtom("System.Data.DbType.String"), DbTypeBoolean = new StringAtom("System.Data.DbType.Boolean")
			, DbTypeBinary = new StringAtom("System.Data.DbType.Binary"), DbTypeDecimal = new StringAtom("System.Data.DbType.Decimal")
			, DbTypeObject = new StringAtom("System.Data.DbType.Object"), DbTypeTypeName = new StringAtom("System.Data.DbType")
			, Version = new StringAtom("Version"), Rollback = new StringAtom("Rollback"), Provider = new StringAtom("Provider")
			, OpenSchema = new StringAtom("OpenSchema"), Mode = new StringAtom("Mode"), IsolationLevel = new StringAtom("IsolationLevel")
			, ExecuteNonQuery = new StringAtom("ExecuteNonQuery"), DbCommandTypeName = new StringAtom("System.Data.Common.DbCommand")
			, ResetCommandTimeOut = new StringAtom("ResetCommandTimeOut"), DbConnectionHelper = new StringAtom("DbConnectionHelper")
			, CreateCommand = new StringAtom("CreateCommand"), CommandText = new StringAtom("CommandText")
			, CommandTypeEnumName = new StringAtom("CommandTypeEnum"), CommandType = new StringAtom("CommandType")
			, SetCommandTransaction = new StringAtom("SetCommandTransaction"), TempCommand = new StringAtom("TempCommand")
			, Errors = new StringAtom("Errors"), ChangeDatabase = new StringAtom("ChangeDatabase")
			, Database = new StringAtom("Database"), ConnectionTimeout = new StringAtom("ConnectionTimeout")
			, Commit = new StringAtom("Commit"), SetCommandTimeOutMethod = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut")
			, GetCommandTimeOutMethod = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut")
			, DeEnlist = new StringAtom("DeEnlist"), BeginTransaction = new StringAtom("BeginTransaction")
			, Enlist = new StringAtom("Enlist"), TransactionManager = new StringAtom("TransactionManager")
			, Attributes = new StringAtom("Attributes"), CreateConnection = new StringAtom("CreateConnection")
			, GetFactory = new StringAtom("GetFactory"), AdoFactoryManager = new StringAtom("AdoFactoryManager")
			, SpecialConstructor = new StringAtom("SPECIALCONSTRUCTOR"), DbConnectionTypeName = new StringAtom("System.Data.Common.DbConnection")
			, AdCmdUnknown = new StringAtom("adCmdUnknown"), CommandTypeText = new StringAtom("System.Data.CommandType.Text")
			, CommandTypeTableDirect = new StringAtom("System.Data.CommandType.TableDirect"), CommandTypeStoredProcedure = new StringAtom("System.Data.CommandType.StoredProcedure")
			, AdCmdFile = new StringAtom("adCmdFile"), AdCmdUnspecified = new StringAtom("adCmdUnspecified")
			, CommandTypeTypeName = new StringAtom("System.Data.CommandType"), MoveCompleteEventHandler = new StringAtom("MoveCompleteEventHandler")
			, MoveCompleteEventArgs = new StringAtom("MoveCompleteEventArgs"), MoveEventHandler = new StringAtom("MoveEventHandler")
			, MoveEventArgs = new StringAtom("MoveEventArgs"), RecordSetChangeCompleteEventHandler = new StringAtom("RecordSetChangeCompleteEventHandler")
			, RecordSetChangeCompleteEventArgs = new StringAtom("RecordSetChangeCompleteEventArgs"), RecordSetChangeEventHandler = new StringAtom("RecordSetChangeEventHandler")
			, RecordSetChangeEventArgs = new StringAtom("RecordSetChangeEventArgs"), RecordChangeCompleteEventHandler = new StringAtom("RecordChangeCompleteEventHandler")
			, RecordChangeCompleteEventArgs = new StringAtom("RecordChangeCompleteEventArgs"), RecordChangeEventHandler = new StringAtom("RecordChangeEventHandler")
			, RecordChangeEventArgs = new StringAtom("RecordChangeEventArgs"), FieldChangeCompleteEventHandler = new StringAtom("FieldChangeCompleteEventHandler")
			, FieldChangeCompleteEventArgs = new StringAtom("FieldChangeCompleteEventArgs"), FieldChangeEventHandler = new StringAtom("FieldChangeEventHandler")
			, FieldChangeEventArgs = new StringAtom("FieldChangeEventArgs"), EndOfRecordsetEventHandler = new StringAtom("EndOfRecordsetEventHandler")
			, EndOfRecordsetEventArgs = new StringAtom("EndOfRecordsetEventArgs"), StringParameterType = new StringAtom("StringParameterType")
			, Open = new StringAtom("Open"), Requery = new StringAtom("Requery"), NextRecordSet = new StringAtom("NextRecordSet")
			, Update = new StringAtom("Update"), UpdateBatch = new StringAtom("UpdateBatch")
			, CancelUpdate = new StringAtom("CancelUpdate"), CancelBatch = new StringAtom("CancelBatch")
			, AddNew = new StringAtom("AddNew"), MoveNext = new StringAtom("MoveNext"), MovePrevious = new StringAtom("MovePrevious")
			, MoveLast = new StringAtom("MoveLast"), MoveFirst = new StringAtom("MoveFirst"), Supports = new StringAtom("Supports")
			, StayInSync = new StringAtom("StayInSync"), Status = new StringAtom("Status"), Seek = new StringAtom("Seek")
			, Save = new StringAtom("Save"), AdodbPersistXml = new StringAtom("ADODB.PersistFormatEnum.adPersistXML")
			, DomDocument = new StringAtom("DOMDocument"), IXmlDomDocument = new StringAtom("IXMLDOMDocument")
			, Sort = new StringAtom("Sort"), Properties = new StringAtom("Properties"), State = new StringAtom("State")
			, Source = new StringAtom("Source"), RecordCount = new StringAtom("RecordCount"), MaxRecords = new StringAtom("MaxRecords")
			, MarshalOptions = new StringAtom("MarshalOptions"), LockTypeEnumName = new StringAtom("LockTypeEnum")
			, LockType = new StringAtom("LockType"), GetString = new StringAtom("GetString"), GetRows = new StringAtom("GetRows")
			, GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum"), Find = new StringAtom("Find")
			, PageSize = new StringAtom("PageSize"), PageCount = new StringAtom("PageCount"), Index = new StringAtom("Index")
			, Filter = new StringAtom("Filter"), Fields = new StringAtom("Fields")
			, Eof = new StringAtom("EOF"), EditMode = new StringAtom("EditMode"), DataMember = new StringAtom("DataMember")
			, DataSource = new StringAtom("DataSource"), CursorType = new StringAtom("CursorType")
			, CursorLocationEnumName = new StringAtom("CursorLocationEnum"), CursorLocation = new StringAtom("CursorLocation")
			, Resync = new StringAtom("Resync"), Delete = new StringAtom("Delete"), Close = new StringAtom("Close")
			, CompareBookmarks = new StringAtom("CompareBookmarks"), CacheSize = new StringAtom("CacheSize")
			, Recordset = new StringAtom("Recordset"), Clone = new StringAtom("Clone"), MatchCase = new StringAtom("match-case!")
			, DataRowTypeName = new StringAtom("System.Data.DataRow"), Bookmark = new StringAtom("Bookmark")
			, Bof = new StringAtom("BOF"), ConnectionString = new StringAtom("ConnectionString")
			, ActiveConnection = new StringAtom("ActiveConnection"), Move = new StringAtom("Move")
			, Cancel = new StringAtom("Cancel"), ActiveCommand = new StringAtom("ActiveCommand")
			, AbsolutePosition = new StringAtom("AbsolutePosition"), PositionEnumName = new StringAtom("PositionEnum")
			, AdodbPrefix = new StringAtom("ADODB"), AbsolutePage = new StringAtom("AbsolutePage"), AdoRecordSetHelper = new StringAtom("ADORecordSetHelper")
			, AdFlatBevel = new StringAtom("adFlatBevel"), Ad3DBevel = new StringAtom("ad3DBevel")
			, TypeMaps = new StringAtom("TYPEMAPS"), VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic")
			, Inheritance = new StringAtom("INHERITANCE"), NoMap = new StringAtom("nomap"), ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC")
			, EmptyString = new StringAtom("")
		;
		// Integer atoms that stood in the StringAtom declaration above; their values are unchanged.
		public static IntegerAtom MinusTwo = new IntegerAtom(-2L), MinusOne = new IntegerAtom(-1L), Zero = new IntegerAtom(0L);
	}
}
