/*
 * Builds a fixed catalogue of string and integer atoms, each created once from a literal and
 * exposed as a public static field of one class. The values fall into families: bare member names,
 * names with a leading dot, fully qualified System.Data, System.IO and System.Text paths, enum
 * type names, a few upper-case marker words and three integer constants. No method here reads,
 * compares or combines the atoms; the class only creates them. All initializers run during type
 * initialization, before the first field is read. None refers to another, so their order carries
 * no meaning, but if any one threw, every later access to any field of the class would fail with a
 * TypeInitializationException.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_BEPS_PckfduTubufFovn_drarovel {

		/// <summary>
		/// The serializable mark applies to instances only, and instances carry no fields. .NET
		/// serialization never writes static fields, so a serialized instance holds none of the
		/// atoms below.
		/// </summary>
		[Serializable]
		public class AdodbCommonMaps {
				/// <summary>
				/// Does nothing and sets up no state; the atoms are all static, so reaching them
				/// needs no instance.
				/// </summary>
				public AdodbCommonMaps() {
				}

				/// <summary>
				/// First of three dotted bookmark names. The enum type name that follows has no
				/// dot, so the dotted and undotted strings cannot stand in for each other.
				/// </summary>
				public static StringAtom BookmarkLastName = new StringAtom(".adBookmarkLast");
				public static StringAtom BookmarkFirstName = new StringAtom(".adBookmarkFirst");
				public static StringAtom BookmarkCurrentName = new StringAtom(".adBookmarkCurrent");
				/// <summary>
				/// If this undotted name were joined to a dotted member name by plain
				/// concatenation, BookmarkEnum plus .adBookmarkFirst would give
				/// BookmarkEnum.adBookmarkFirst, with no separator to add.
				/// </summary>
				public static StringAtom BookmarkEnumName = new StringAtom("BookmarkEnum");
				/// <summary>
				/// Four dotted edit-mode names, followed by their undotted enum type name.
				/// </summary>
				public static StringAtom EditDeleteName = new StringAtom(".EditDelete");
				public static StringAtom EditAddName = new StringAtom(".EditAdd");
				public static StringAtom EditInProgressName = new StringAtom(".EditInProgress");
				public static StringAtom EditNoneName = new StringAtom(".EditNone");
				public static StringAtom EditModeEnumName = new StringAtom("EditModeEnum");
				/// <summary>
				/// Starts a group of four fully qualified DataRowState members. Their common prefix
				/// is DataRowStateEnumName.
				/// </summary>
				public static StringAtom DataRowStateDetachedName = new StringAtom("System.Data.DataRowState.Detached");
				public static StringAtom DataRowStateModifiedName = new StringAtom("System.Data.DataRowState.Modified");
				public static StringAtom DataRowStateDeletedName = new StringAtom("System.Data.DataRowState.Deleted");
				/// <summary>
				/// These two bare adRec names sit inside the DataRowState group but carry neither
				/// the System.Data prefix nor a dot, so they do not share the qualified members'
				/// form.
				/// </summary>
				public static StringAtom ConcurrencyViolationName = new StringAtom("adRecConcurrencyViolation");
				public static StringAtom CantReleaseName = new StringAtom("adRecCantRelease");
				public static StringAtom DataRowStateUnchangedName = new StringAtom("System.Data.DataRowState.Unchanged");
				/// <summary>
				/// Common prefix of the four DataRowState member strings: this value plus .Deleted
				/// gives exactly the text of DataRowStateDeletedName. It also begins with the text
				/// of DataRowTypeName, so a prefix test on that shorter name matches this one too.
				/// </summary>
				public static StringAtom DataRowStateEnumName = new StringAtom("System.Data.DataRowState");
				/// <summary>
				/// Dotted form of EOF. EofPropertyName holds the same word without the dot, and
				/// BofName, MoveLastName, MoveFirstName and AddName likewise have undotted partners
				/// in BofPropertyName, MoveLastMethodName, MoveFirstMethodName and AddMethodName.
				/// Choose the field by whether the leading dot is wanted.
				/// </summary>
				public static StringAtom EofName = new StringAtom(".EOF");
				public static StringAtom MoveLastName = new StringAtom(".MoveLast");
				public static StringAtom AddName = new StringAtom(".Add");
				public static StringAtom BofName = new StringAtom(".BOF");
				public static StringAtom MoveFirstName = new StringAtom(".MoveFirst");
				/// <summary>
				/// Property names in this run are bare words with no dot and no namespace.
				/// PasswordProperty holds only the word Password, not a credential.
				/// </summary>
				public static StringAtom UserNameProperty = new StringAtom("UserName");
				public static StringAtom RecordSourceProperty = new StringAtom("RecordSource");
				public static StringAtom PasswordProperty = new StringAtom("Password");
				public static StringAtom FactoryNameProperty = new StringAtom("FactoryName");
				public static StringAtom OrientationProperty = new StringAtom("Orientation");
				public static StringAtom QueryTypeProperty = new StringAtom("QueryType");
				public static StringAtom QueryTimeoutProperty = new StringAtom("QueryTimeout");
				/// <summary>
				/// EOF and BOF action names come in two forms: the enum names end in Enum and the
				/// property names do not. MsAdodcLibName sits between them, and nothing in this
				/// class ties it to either.
				/// </summary>
				public static StringAtom EofActionEnumName = new StringAtom("EOFActionEnum");
				public static StringAtom EofActionName = new StringAtom("EOFAction");
				public static StringAtom BofActionEnumName = new StringAtom("BOFActionEnum");
				public static StringAtom MsAdodcLibName = new StringAtom("MSAdodcLib");
				public static StringAtom BofActionName = new StringAtom("BOFAction");
				/// <summary>
				/// Holds a short class name with no namespace, as do the other helper names here.
				/// FieldsHelperName and FieldHelperName differ by a single letter, so they are easy
				/// to confuse.
				/// </summary>
				public static StringAtom AdoDataControlHelperName = new StringAtom("ADODataControlHelper");
				/// <summary>
				/// Three dotted position names. Their enum type name, PositionEnumName, is declared
				/// near the end of the class rather than next to them.
				/// </summary>
				public static StringAtom PosUnknownName = new StringAtom(".adPosUnknown");
				public static StringAtom PosEofName = new StringAtom(".adPosEOF");
				public static StringAtom PosBofName = new StringAtom(".adPosBOF");
				/// <summary>
				/// Starts fifteen dotted event-reason names, which run down to EventReasonEnumName.
				/// </summary>
				public static StringAtom RsnMoveLastName = new StringAtom(".adRsnMoveLast");
				public static StringAtom RsnMovePreviousName = new StringAtom(".adRsnMovePrevious");
				public static StringAtom RsnMoveNextName = new StringAtom(".adRsnMoveNext");
				public static StringAtom RsnMoveFirstName = new StringAtom(".adRsnMoveFirst");
				public static StringAtom RsnFirstChangeName = new StringAtom(".adRsnFirstChange");
				/// <summary>
				/// This value is a prefix of the four longer dotted Move reasons: .adRsnMoveLast
				/// starts with .adRsnMove. A StartsWith or Contains test against this atom's text
				/// would therefore match five fields, not one.
				/// </summary>
				public static StringAtom RsnMoveName = new StringAtom(".adRsnMove");
				public static StringAtom RsnCloseName = new StringAtom(".adRsnClose");
				public static StringAtom RsnResynchName = new StringAtom(".adRsnResynch");
				public static StringAtom RsnRequeryName = new StringAtom(".adRsnRequery");
				public static StringAtom RsnUndoDeleteName = new StringAtom(".adRsnUndoDelete");
				public static StringAtom RsnUndoAddNewName = new StringAtom(".adRsnUndoAddNew");
				public static StringAtom RsnUndoUpdateName = new StringAtom(".adRsnUndoUpdate");
				public static StringAtom RsnUpdateName = new StringAtom(".adRsnUpdate");
				public static StringAtom RsnDeleteName = new StringAtom(".adRsnDelete");
				public static StringAtom RsnAddNewName = new StringAtom(".adRsnAddNew");
				public static StringAtom EventReasonEnumName = new StringAtom("EventReasonEnum");
				/// <summary>
				/// Five dotted event-status names, closed by their undotted enum type name.
				/// </summary>
				public static StringAtom StatusUnwantedEventName = new StringAtom(".adStatusUnwantedEvent");
				public static StringAtom StatusCancelName = new StringAtom(".adStatusCancel");
				public static StringAtom StatusCantDenyName = new StringAtom(".adStatusCantDeny");
				public static StringAtom StatusErrorsOccurredName = new StringAtom(".adStatusErrorsOccurred");
				public static StringAtom StatusOkName = new StringAtom(".adStatusOK");
				public static StringAtom EventStatusEnumName = new StringAtom("EventStatusEnum");
				/// <summary>
				/// Eight access-mode names. Unlike the neighbouring groups, they have no leading
				/// dot and keep the ad prefix directly.
				/// </summary>
				public static StringAtom ModeWriteName = new StringAtom("adModeWrite");
				public static StringAtom ModeUnknownName = new StringAtom("adModeUnknown");
				public static StringAtom ModeShareExclusiveName = new StringAtom("adModeShareExclusive");
				public static StringAtom ModeShareDenyWriteName = new StringAtom("adModeShareDenyWrite");
				public static StringAtom ModeShareDenyReadName = new StringAtom("adModeShareDenyRead");
				public static StringAtom ModeShareDenyNoneName = new StringAtom("adModeShareDenyNone");
				public static StringAtom ModeRecursiveName = new StringAtom("adModeRecursive");
				public static StringAtom ModeReadName = new StringAtom("adModeRead");
				/// <summary>
				/// Three dotted affect names, followed by their enum type name.
				/// </summary>
				public static StringAtom AffectAllName = new StringAtom(".adAffectAll");
				public static StringAtom AffectGroupName = new StringAtom(".adAffectGroup");
				public static StringAtom AffectCurrentName = new StringAtom(".adAffectCurrent");
				public static StringAtom AffectEnumName = new StringAtom("AffectEnum");
				/// <summary>
				/// Three dotted cursor-location names. CursorLocationEnumName is declared further
				/// down.
				/// </summary>
				public static StringAtom UseNoneName = new StringAtom(".adUseNone");
				public static StringAtom UseServerName = new StringAtom(".adUseServer");
				public static StringAtom UseClientName = new StringAtom(".adUseClient");
				/// <summary>
				/// Five dotted lock names. LockTypeEnumName is declared further down.
				/// </summary>
				public static StringAtom LockUnspecifiedName = new StringAtom(".LockUnspecified");
				public static StringAtom LockBatchOptimisticName = new StringAtom(".LockBatchOptimistic");
				public static StringAtom LockOptimisticName = new StringAtom(".LockOptimistic");
				public static StringAtom LockPessimisticName = new StringAtom(".LockPessimistic");
				public static StringAtom LockReadOnlyName = new StringAtom(".LockReadOnly");
				/// <summary>
				/// WriteLineName and AdoWriteLineName differ in both prefix and the case of W. Any
				/// case-sensitive comparison treats WriteLine and adWriteLine as unrelated words.
				/// </summary>
				public static StringAtom WriteLineName = new StringAtom("WriteLine");
				public static StringAtom AdoWriteLineName = new StringAtom("adWriteLine");
				public static StringAtom WriteName = new StringAtom("Write");
				public static StringAtom TypeProperty = new StringAtom("Type");
				public static StringAtom SkipLineName = new StringAtom("SkipLine");
				/// <summary>
				/// Holds a two-part member path rather than a single name. In .NET, StreamWriter
				/// and StreamReader expose BaseStream, and BaseStream.Position further down has the
				/// same shape.
				/// </summary>
				public static StringAtom BaseStreamLengthName = new StringAtom("BaseStream.Length");
				public static StringAtom SetEosName = new StringAtom("SetEOS");
				public static StringAtom SaveToFileName = new StringAtom("SaveToFile");
				public static StringAtom TempBufName = new StringAtom("TempBuf");
				public static StringAtom ReadLineName = new StringAtom("ReadLine");
				/// <summary>
				/// Integer atom built from the long literal -2L. MinusOneValue and ZeroValue are
				/// the only other integer atoms here, and all three take a 64-bit long.
				/// </summary>
				public static IntegerAtom MinusTwoValue = new IntegerAtom(-2L);
				public static StringAtom ReadToEndName = new StringAtom("ReadToEnd");
				public static StringAtom ReadName = new StringAtom("Read");
				public static StringAtom BaseStreamPositionName = new StringAtom("BaseStream.Position");
				public static StringAtom NewLineName = new StringAtom("NewLine");
				public static StringAtom LoadFromFileName = new StringAtom("LoadFromFile");
				public static StringAtom FlushName = new StringAtom("Flush");
				public static StringAtom EosName = new StringAtom("EOS");
				/// <summary>
				/// Four encodings each appear twice: once as a System.Text.Encoding static property
				/// path and once as a charset label. For example, the UTF8 pair holds
				/// System.Text.Encoding.UTF8 and UTF-8, whose hyphen the property path lacks. The
				/// Unicode pair's label is simply the word Unicode.
				/// </summary>
				public static StringAtom Utf7EncodingName = new StringAtom("System.Text.Encoding.UTF7");
				public static StringAtom Utf7CharsetName = new StringAtom("UTF-7");
				public static StringAtom AsciiEncodingName = new StringAtom("System.Text.Encoding.ASCII");
				public static StringAtom AsciiCharsetName = new StringAtom("ASCII");
				public static StringAtom Utf8EncodingName = new StringAtom("System.Text.Encoding.UTF8");
				public static StringAtom Utf8CharsetName = new StringAtom("UTF-8");
				public static StringAtom UnicodeEncodingName = new StringAtom("System.Text.Encoding.Unicode");
				public static StringAtom UnicodeName = new StringAtom("Unicode");
				public static StringAtom EncodingProperty = new StringAtom("Encoding");
				/// <summary>
				/// Full System.IO type name, unlike the bare stream member names above it.
				/// </summary>
				public static StringAtom StreamWriterTypeName = new StringAtom("System.IO.StreamWriter");
				public static StringAtom DeriveParametersName = new StringAtom("DeriveParameters");
				public static StringAtom ParametersHelperName = new StringAtom("ParametersHelper");
				public static StringAtom ParametersName = new StringAtom("Parameters");
				public static StringAtom ItemName = new StringAtom("Item");
				/// <summary>
				/// Full type path. ParametersName and ItemName nearby are bare member words.
				/// </summary>
				public static StringAtom DbParameterCollectionName = new StringAtom("System.Data.Common.DbParameterCollection");
				/// <summary>
				/// Bare adParamUnknown stands beside four fully qualified ParameterDirection
				/// members. ParameterDirectionEnumName is a prefix of those four but not of this
				/// one.
				/// </summary>
				public static StringAtom ParamUnknownName = new StringAtom("adParamUnknown");
				public static StringAtom ParamReturnValueName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
				public static StringAtom ParamOutputName = new StringAtom("System.Data.ParameterDirection.Output");
				public static StringAtom ParamInputOutputName = new StringAtom("System.Data.ParameterDirection.InputOutput");
				public static StringAtom ParamInputName = new StringAtom("System.Data.ParameterDirection.Input");
				public static StringAtom ParameterDirectionEnumName = new StringAtom("System.Data.ParameterDirection");
				public static StringAtom ValueName = new StringAtom("Value");
				public static StringAtom DbTypeName = new StringAtom("DbType");
				public static StringAtom SizeName = new StringAtom("Size");
				/// <summary>
				/// IDbDataParameterName and DbParameterName are both full System.Data paths, one
				/// for the interface and one for the common base class.
				/// </summary>
				public static StringAtom IDbDataParameterName = new StringAtom("System.Data.IDbDataParameter");
				public static StringAtom ScaleName = new StringAtom("Scale");
				public static StringAtom ParameterNameName = new StringAtom("ParameterName");
				public static StringAtom DirectionName = new StringAtom("Direction");
				public static StringAtom CreateParameterName = new StringAtom("CreateParameter");
				public static StringAtom DbParameterName = new StringAtom("System.Data.Common.DbParameter");
				/// <summary>
				/// Five fully qualified ConnectionState members, closed by the enum path that
				/// prefixes each of them.
				/// </summary>
				public static StringAtom ConnectionOpenName = new StringAtom("System.Data.ConnectionState.Open");
				public static StringAtom ConnectionFetchingName = new StringAtom("System.Data.ConnectionState.Fetching");
				public static StringAtom ConnectionExecutingName = new StringAtom("System.Data.ConnectionState.Executing");
				public static StringAtom ConnectionConnectingName = new StringAtom("System.Data.ConnectionState.Connecting");
				public static StringAtom ConnectionClosedName = new StringAtom("System.Data.ConnectionState.Closed");
				public static StringAtom ConnectionStateEnumName = new StringAtom("System.Data.ConnectionState");
				/// <summary>
				/// Six fully qualified IsolationLevel members. Three bare adXact names then come
				/// before the enum path, and that path prefixes only the six qualified ones.
				/// </summary>
				public static StringAtom IsolationUnspecifiedName = new StringAtom("System.Data.IsolationLevel.Unspecified");
				public static StringAtom IsolationSerializableName = new StringAtom("System.Data.IsolationLevel.Serializable");
				public static StringAtom IsolationRepeatableReadName = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
				public static StringAtom IsolationReadUncommittedName = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
				public static StringAtom IsolationReadCommittedName = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
				public static StringAtom IsolationChaosName = new StringAtom("System.Data.IsolationLevel.Chaos");
				public static StringAtom XactIsolatedName = new StringAtom("adXactIsolated");
				public static StringAtom XactCursorStabilityName = new StringAtom("adXactCursorStability");
				public static StringAtom XactBrowseName = new StringAtom("adXactBrowse");
				public static StringAtom IsolationLevelEnumName = new StringAtom("System.Data.IsolationLevel");
				/// <summary>
				/// Bare collection member names. AddMethodName is the undotted partner of AddName.
				/// </summary>
				public static StringAtom RefreshName = new StringAtom("Refresh");
				public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
				public static StringAtom CountName = new StringAtom("Count");
				public static StringAtom AddMethodName = new StringAtom("Add");
				/// <summary>
				/// Uses the plural FieldsMetadata, while the DataType, ColumnName and MaxLength
				/// paths below start with the singular FieldMetadata. So FieldMetadata.DataType
				/// does not begin with FieldsMetadata, and a prefix test on this value will not
				/// match those three.
				/// </summary>
				public static StringAtom FieldsMetadataName = new StringAtom("FieldsMetadata");
				public static StringAtom FieldsMetadataAddName = new StringAtom("FieldsMetadata.Add");
				public static StringAtom FieldAttributeEnumName = new StringAtom("FieldAttributeEnum");
				public static StringAtom AppendName = new StringAtom("Append");
				public static StringAtom DataTypeEnumName = new StringAtom("DataTypeEnum");
				public static StringAtom FieldsHelperName = new StringAtom("FieldsHelper");
				public static StringAtom UnderlyingValueName = new StringAtom("UnderlyingValue");
				/// <summary>
				/// Holds the bare word GetType, with no receiver or parentheses.
				/// </summary>
				public static StringAtom GetTypeName = new StringAtom("GetType");
				public static StringAtom DbUtilsName = new StringAtom("DBUtils");
				public static StringAtom FieldMetadataDataTypeName = new StringAtom("FieldMetadata.DataType");
				public static StringAtom GetDbTypeName = new StringAtom("GetDBType");
				public static StringAtom PrecisionName = new StringAtom("Precision");
				public static StringAtom OriginalValueName = new StringAtom("OriginalValue");
				public static StringAtom NumericScaleName = new StringAtom("NumericScale");
				public static StringAtom FieldMetadataColumnNameName = new StringAtom("FieldMetadata.ColumnName");
				public static StringAtom GetChunkName = new StringAtom("GetChunk");
				public static StringAtom FieldMetadataMaxLengthName = new StringAtom("FieldMetadata.MaxLength");
				public static StringAtom DataFormatName = new StringAtom("DataFormat");
				public static StringAtom AppendChunkName = new StringAtom("AppendChunk");
				public static StringAtom ActualSizeName = new StringAtom("ActualSize");
				public static StringAtom FieldHelperName = new StringAtom("FieldHelper");
				/// <summary>
				/// Nineteen fully qualified DbType members, closed by their common enum path,
				/// System.Data.DbType.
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
				public static StringAtom DbTypeEnumName = new StringAtom("System.Data.DbType");
				/// <summary>
				/// Connection member names are bare words. IsolationLevelName holds only
				/// IsolationLevel, not the System.Data path kept in IsolationLevelEnumName.
				/// </summary>
				public static StringAtom VersionName = new StringAtom("Version");
				public static StringAtom RollbackName = new StringAtom("Rollback");
				public static StringAtom ProviderName = new StringAtom("Provider");
				public static StringAtom OpenSchemaName = new StringAtom("OpenSchema");
				public static StringAtom ModeName = new StringAtom("Mode");
				public static StringAtom IsolationLevelName = new StringAtom("IsolationLevel");
				public static StringAtom ExecuteNonQueryName = new StringAtom("ExecuteNonQuery");
				/// <summary>
				/// Full path of the common command class. DbConnectionName further down holds the
				/// matching connection class path.
				/// </summary>
				public static StringAtom DbCommandName = new StringAtom("System.Data.Common.DbCommand");
				public static StringAtom ResetCommandTimeOutName = new StringAtom("ResetCommandTimeOut");
				/// <summary>
				/// Short class name only. The set and get timeout fields below hold fully qualified
				/// paths that end in this same class name followed by the method name, while
				/// ResetCommandTimeOutName stays a bare method name.
				/// </summary>
				public static StringAtom DbConnectionHelperName = new StringAtom("DbConnectionHelper");
				public static StringAtom CreateCommandName = new StringAtom("CreateCommand");
				public static StringAtom CommandTextName = new StringAtom("CommandText");
				/// <summary>
				/// The field names here mislead: CommandTypeEnumName holds CommandTypeEnum, while
				/// CommandTypeEnumValueName holds the System.Data.CommandType path. Go by the
				/// values.
				/// </summary>
				public static StringAtom CommandTypeEnumName = new StringAtom("CommandTypeEnum");
				public static StringAtom CommandTypeName = new StringAtom("CommandType");
				public static StringAtom SetCommandTransactionName = new StringAtom("SetCommandTransaction");
				public static StringAtom TempCommandName = new StringAtom("TempCommand");
				public static StringAtom ErrorsName = new StringAtom("Errors");
				public static StringAtom ChangeDatabaseName = new StringAtom("ChangeDatabase");
				public static StringAtom DatabaseName = new StringAtom("Database");
				/// <summary>
				/// Spelled Timeout with a lower-case o, whereas the command timeout names use
				/// TimeOut. The two spellings differ under a case-sensitive match.
				/// </summary>
				public static StringAtom ConnectionTimeoutName = new StringAtom("ConnectionTimeout");
				public static StringAtom CommitName = new StringAtom("Commit");
				/// <summary>
				/// Fully qualified path, unlike the bare method names around it. Comparing it with
				/// a short name such as DbConnectionHelperName needs the full dotted text.
				/// </summary>
				public static StringAtom SetCommandTimeOutName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
				public static StringAtom GetCommandTimeOutName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
				public static StringAtom DeEnlistName = new StringAtom("DeEnlist");
				public static StringAtom BeginTransactionName = new StringAtom("BeginTransaction");
				public static StringAtom EnlistName = new StringAtom("Enlist");
				public static StringAtom TransactionManagerName = new StringAtom("TransactionManager");
				public static StringAtom AttributesName = new StringAtom("Attributes");
				public static StringAtom CreateConnectionName = new StringAtom("CreateConnection");
				public static StringAtom GetFactoryName = new StringAtom("GetFactory");
				public static StringAtom AdoFactoryManagerName = new StringAtom("AdoFactoryManager");
				/// <summary>
				/// Upper-case marker word, like TypeMapsName, InheritanceName and
				/// ActiveXToIntrinsicName. NoMapName is the only one of these markers in lower
				/// case.
				/// </summary>
				public static StringAtom SpecialConstructorName = new StringAtom("SPECIALCONSTRUCTOR");
				public static StringAtom DbConnectionName = new StringAtom("System.Data.Common.DbConnection");
				/// <summary>
				/// Three bare adCmd names are mixed with three fully qualified CommandType members.
				/// CommandTypeEnumValueName prefixes only the qualified three.
				/// </summary>
				public static StringAtom CmdUnknownName = new StringAtom("adCmdUnknown");
				public static StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
				public static StringAtom CommandTypeTableDirectName = new StringAtom("System.Data.CommandType.TableDirect");
				public static StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
				public static StringAtom CmdFileName = new StringAtom("adCmdFile");
				public static StringAtom CmdUnspecifiedName = new StringAtom("adCmdUnspecified");
				public static StringAtom CommandTypeEnumValueName = new StringAtom("System.Data.CommandType");
				/// <summary>
				/// Nine handler and event-args pairs follow, each pair sharing one stem and ending
				/// in EventHandler or EventArgs. The last pair is the end-of-recordset one.
				/// </summary>
				public static StringAtom MoveCompleteEventHandlerName = new StringAtom("MoveCompleteEventHandler");
				public static StringAtom MoveCompleteEventArgsName = new StringAtom("MoveCompleteEventArgs");
				public static StringAtom MoveEventHandlerName = new StringAtom("MoveEventHandler");
				public static StringAtom MoveEventArgsName = new StringAtom("MoveEventArgs");
				public static StringAtom RecordSetChangeCompleteEventHandlerName = new StringAtom("RecordSetChangeCompleteEventHandler");
				public static StringAtom RecordSetChangeCompleteEventArgsName = new StringAtom("RecordSetChangeCompleteEventArgs");
				public static StringAtom RecordSetChangeEventHandlerName = new StringAtom("RecordSetChangeEventHandler");
				public static StringAtom RecordSetChangeEventArgsName = new StringAtom("RecordSetChangeEventArgs");
				public static StringAtom RecordChangeCompleteEventHandlerName = new StringAtom("RecordChangeCompleteEventHandler");
				public static StringAtom RecordChangeCompleteEventArgsName = new StringAtom("RecordChangeCompleteEventArgs");
				public static StringAtom RecordChangeEventHandlerName = new StringAtom("RecordChangeEventHandler");
				public static StringAtom RecordChangeEventArgsName = new StringAtom("RecordChangeEventArgs");
				public static StringAtom FieldChangeCompleteEventHandlerName = new StringAtom("FieldChangeCompleteEventHandler");
				public static StringAtom FieldChangeCompleteEventArgsName = new StringAtom("FieldChangeCompleteEventArgs");
				public static StringAtom FieldChangeEventHandlerName = new StringAtom("FieldChangeEventHandler");
				public static StringAtom FieldChangeEventArgsName = new StringAtom("FieldChangeEventArgs");
				public static StringAtom EndOfRecordsetEventHandlerName = new StringAtom("EndOfRecordsetEventHandler");
				public static StringAtom EndOfRecordsetEventArgsName = new StringAtom("EndOfRecordsetEventArgs");
				public static StringAtom StringParameterTypeName = new StringAtom("StringParameterType");
				/// <summary>
				/// Bare recordset method names with no dot. The undotted MoveLast and MoveFirst
				/// forms here differ from the dotted MoveLastName and MoveFirstName above.
				/// </summary>
				public static StringAtom OpenName = new StringAtom("Open");
				public static StringAtom RequeryName = new StringAtom("Requery");
				public static StringAtom NextRecordSetName = new StringAtom("NextRecordSet");
				public static StringAtom UpdateName = new StringAtom("Update");
				public static StringAtom UpdateBatchName = new StringAtom("UpdateBatch");
				public static StringAtom CancelUpdateName = new StringAtom("CancelUpdate");
				public static StringAtom CancelBatchName = new StringAtom("CancelBatch");
				public static StringAtom AddNewName = new StringAtom("AddNew");
				public static StringAtom MoveNextName = new StringAtom("MoveNext");
				public static StringAtom MovePreviousName = new StringAtom("MovePrevious");
				public static StringAtom MoveLastMethodName = new StringAtom("MoveLast");
				public static StringAtom MoveFirstMethodName = new StringAtom("MoveFirst");
				public static StringAtom SupportsName = new StringAtom("Supports");
				public static StringAtom StayInSyncName = new StringAtom("StayInSync");
				public static StringAtom StatusName = new StringAtom("Status");
				public static StringAtom SeekName = new StringAtom("Seek");
				public static StringAtom SaveName = new StringAtom("Save");
				/// <summary>
				/// Keeps the ADODB. prefix. Only this value, GetRowsOptionEnumName and AdodbName
				/// begin with ADODB; ADODataControlHelper does not, since its fifth letter is a,
				/// not B.
				/// </summary>
				public static StringAtom PersistFormatXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
				/// <summary>
				/// DOMDocument is a substring of IXMLDOMDocument, so a Contains test on this value
				/// would also match IXmlDomDocumentName.
				/// </summary>
				public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
				public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
				public static StringAtom SortName = new StringAtom("Sort");
				public static StringAtom PropertiesName = new StringAtom("Properties");
				public static StringAtom StateName = new StringAtom("State");
				public static StringAtom SourceName = new StringAtom("Source");
				public static StringAtom RecordCountName = new StringAtom("RecordCount");
				public static StringAtom MaxRecordsName = new StringAtom("MaxRecords");
				public static StringAtom MarshalOptionsName = new StringAtom("MarshalOptions");
				/// <summary>
				/// LockType is a prefix of LockTypeEnum, so only an exact comparison tells these
				/// two apart.
				/// </summary>
				public static StringAtom LockTypeEnumName = new StringAtom("LockTypeEnum");
				public static StringAtom LockTypeName = new StringAtom("LockType");
				public static StringAtom GetStringName = new StringAtom("GetString");
				public static StringAtom GetRowsName = new StringAtom("GetRows");
				public static StringAtom GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum");
				/// <summary>
				/// Integer atom from the long literal -1L, declared among the row-retrieval names.
				/// </summary>
				public static IntegerAtom MinusOneValue = new IntegerAtom(-1L);
				public static StringAtom FindName = new StringAtom("Find");
				public static StringAtom PageSizeName = new StringAtom("PageSize");
				public static StringAtom PageCountName = new StringAtom("PageCount");
				public static StringAtom IndexName = new StringAtom("Index");
				public static StringAtom FilterName = new StringAtom("Filter");
				/// <summary>
				/// Integer atom from the long literal 0L.
				/// </summary>
				public static IntegerAtom ZeroValue = new IntegerAtom(0L);
				public static StringAtom FieldsName = new StringAtom("Fields");
				/// <summary>
				/// Undotted partner of EofName. BofPropertyName below pairs with BofName the same
				/// way.
				/// </summary>
				public static StringAtom EofPropertyName = new StringAtom("EOF");
				public static StringAtom EditModeName = new StringAtom("EditMode");
				public static StringAtom DataMemberName = new StringAtom("DataMember");
				public static StringAtom DataSourceName = new StringAtom("DataSource");
				public static StringAtom CursorTypeName = new StringAtom("CursorType");
				/// <summary>
				/// CursorLocation is a prefix of CursorLocationEnum, which makes the same
				/// exact-match point as the lock type pair.
				/// </summary>
				public static StringAtom CursorLocationEnumName = new StringAtom("CursorLocationEnum");
				public static StringAtom CursorLocationName = new StringAtom("CursorLocation");
				public static StringAtom ResyncName = new StringAtom("Resync");
				public static StringAtom DeleteName = new StringAtom("Delete");
				public static StringAtom CloseName = new StringAtom("Close");
				public static StringAtom CompareBookmarksName = new StringAtom("CompareBookmarks");
				public static StringAtom CacheSizeName = new StringAtom("CacheSize");
				public static StringAtom RecordsetName = new StringAtom("Recordset");
				public static StringAtom CloneName = new StringAtom("Clone");
				/// <summary>
				/// The only value here in lower case with a hyphen and an exclamation mark. Its
				/// spelling must stay exact to match anything compared against it.
				/// </summary>
				public static StringAtom MatchCaseName = new StringAtom("match-case!");
				/// <summary>
				/// Full DataRow type path. It is a prefix of the DataRowState enum path and its
				/// four members, so a prefix test on it matches all five of those as well.
				/// </summary>
				public static StringAtom DataRowTypeName = new StringAtom("System.Data.DataRow");
				public static StringAtom BookmarkName = new StringAtom("Bookmark");
				public static StringAtom BofPropertyName = new StringAtom("BOF");
				public static StringAtom ConnectionStringName = new StringAtom("ConnectionString");
				public static StringAtom ActiveConnectionName = new StringAtom("ActiveConnection");
				public static StringAtom MoveName = new StringAtom("Move");
				public static StringAtom CancelName = new StringAtom("Cancel");
				public static StringAtom ActiveCommandName = new StringAtom("ActiveCommand");
				public static StringAtom AbsolutePositionName = new StringAtom("AbsolutePosition");
				/// <summary>
				/// Undotted enum type name for the three dotted position names declared near the
				/// top.
				/// </summary>
				public static StringAtom PositionEnumName = new StringAtom("PositionEnum");
				public static StringAtom AdodbName = new StringAtom("ADODB");
				public static StringAtom AbsolutePageName = new StringAtom("AbsolutePage");
				public static StringAtom AdoRecordSetHelperName = new StringAtom("ADORecordSetHelper");
				/// <summary>
				/// Two bare ad names for bevel styles. No enum type name for them is declared in
				/// this class.
				/// </summary>
				public static StringAtom FlatBevelName = new StringAtom("adFlatBevel");
				public static StringAtom Bevel3DName = new StringAtom("ad3DBevel");
				public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
				/// <summary>
				/// Begins with an underscore. This is the only value here that does, so keep the
				/// underscore when matching against it.
				/// </summary>
				public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
				public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
				public static StringAtom NoMapName = new StringAtom("nomap");
				public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
				public static StringAtom EmptyStringName = new StringAtom("");
		}
}
