/*
 * Holds a fixed vocabulary of s-expression atoms as public static fields of one class with no
 * instance state and no methods. Almost all are StringAtom values; three are IntegerAtom values.
 * Each atom is built once by the static field initializers when the type is first initialized, and
 * then every reader of that field shares it. The texts fall into groups: ADO enum members and
 * flags, member names with and without a leading dot, fully qualified System.Data, System.IO and
 * System.Text names, helper class names, paired event handler and event argument type names, and a
 * few keywords. Nothing in the class links one atom to another, so readers select them only by
 * field name.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.AdoSexpressionMaps
{
	/// <summary>
	/// Serialization writes instance fields only, and the class declares none. A serialized
	/// instance therefore carries no atoms, and every value here lives in the static fields whether
	/// or not an instance exists.
	/// </summary>
	[System.Serializable]
	public class AdoSexpressionMaps2
	{
		/// <summary>
		/// The constructor does nothing. Every member is static, so no instance is needed to reach
		/// the atoms, and creating one leaves them unchanged.
		/// </summary>
		public AdoSexpressionMaps2()
		{
		}
		/// <summary>
		/// Each field is public, static and not readonly, so assigning a new atom to one replaces
		/// it for every later reader in the process. Editing a literal instead changes the text
		/// that all readers get. Initializers run in textual order, but none of them reads another
		/// field, so reordering the declarations changes no value.
		/// </summary>
		public static StringAtom MappedMarker = new StringAtom("mapped");
		/// <summary>
		/// The names from adFldIsNullable down to adArray are stored bare, with no leading dot and
		/// no enum qualifier. Many later members are dotted instead, for example ".adBookmarkLast".
		/// Code that compares against one form must use the field holding that exact spelling.
		/// </summary>
		public static StringAtom FldIsNullableFlag = new StringAtom("adFldIsNullable");
		public static StringAtom UserDefinedFlag = new StringAtom("adUserDefined");
		public static StringAtom UnsignedSmallIntFlag = new StringAtom("adUnsignedSmallInt");
		public static StringAtom UnsignedBigIntFlag = new StringAtom("adUnsignedBigInt");
		public static StringAtom PropVariantFlag = new StringAtom("adPropVariant");
		public static StringAtom IUnknownFlag = new StringAtom("adIUnknown");
		public static StringAtom FileTimeFlag = new StringAtom("adFileTime");
		public static StringAtom ErrorFlag = new StringAtom("adError");
		public static StringAtom EmptyFlag = new StringAtom("adEmpty");
		public static StringAtom DispatchFlag = new StringAtom("adDispatch");
		public static StringAtom DbTimeFlag = new StringAtom("adDBTime");
		public static StringAtom ChapterFlag = new StringAtom("adChapter");
		public static StringAtom ArrayFlag = new StringAtom("adArray");
		/// <summary>
		/// The five adOpen names are bare like the flags above. The CursorTypeEnum atom that
		/// follows is a separate value and is not joined to them as a prefix.
		/// </summary>
		public static StringAtom OpenUnspecifiedKind = new StringAtom("adOpenUnspecified");
		public static StringAtom OpenStaticKind = new StringAtom("adOpenStatic");
		public static StringAtom OpenKeysetKind = new StringAtom("adOpenKeyset");
		public static StringAtom OpenForwardOnlyKind = new StringAtom("adOpenForwardOnly");
		public static StringAtom OpenDynamicKind = new StringAtom("adOpenDynamic");
		public static StringAtom CursorTypeEnum = new StringAtom("CursorTypeEnum");
		/// <summary>
		/// The text starts with a dot and ends in "Recordset" with a lower-case s.
		/// NextRecordSetMethodName holds "NextRecordSet" with no dot and a capital S, so the two
		/// atoms differ in two places.
		/// </summary>
		public static StringAtom NextRecordsetMethodName = new StringAtom(".NextRecordset");
		public static StringAtom SaveMethodName = new StringAtom(".Save");
		/// <summary>
		/// The full member path starts with "ADOR.". AdodbPersistFormatXmlValue holds the same path
		/// under "ADODB.", so the two differ only in the first segment.
		/// </summary>
		public static StringAtom PersistFormatXmlValue = new StringAtom("ADOR.PersistFormatEnum.adPersistXML");
		/// <summary>
		/// The dotted form ".State" is stored apart from StateProperty2, which holds plain "State".
		/// </summary>
		public static StringAtom StateProperty = new StringAtom(".State");
		public static StringAtom GetSourceMethodName = new StringAtom("getSource");
		public static StringAtom AdorName = new StringAtom("ADOR");
		/// <summary>
		/// The bookmark values keep the "ad" prefix after the dot. Their enum name, BookmarkEnum,
		/// is a separate bare atom with no dot.
		/// </summary>
		public static StringAtom BookmarkLastValue = new StringAtom(".adBookmarkLast");
		public static StringAtom BookmarkFirstValue = new StringAtom(".adBookmarkFirst");
		public static StringAtom BookmarkCurrentValue = new StringAtom(".adBookmarkCurrent");
		public static StringAtom BookmarkEnumName = new StringAtom("BookmarkEnum");
		/// <summary>
		/// These dotted edit-mode values have no "ad" prefix: the text is ".EditNone", not
		/// ".adEditNone". This differs from the bookmark, position and reason groups around them.
		/// </summary>
		public static StringAtom EditDeleteValue = new StringAtom(".EditDelete");
		public static StringAtom EditAddValue = new StringAtom(".EditAdd");
		public static StringAtom EditInProgressValue = new StringAtom(".EditInProgress");
		public static StringAtom EditNoneValue = new StringAtom(".EditNone");
		public static StringAtom EditModeEnumName = new StringAtom("EditModeEnum");
		/// <summary>
		/// Each DataRowState value is the full type name plus a member, for example
		/// "System.Data.DataRowState" followed by ".Deleted". The bare type name is also kept as
		/// its own atom, DataRowStateTypeName. Two bare adRec flags sit among these declarations
		/// but share no text with them.
		/// </summary>
		public static StringAtom DataRowStateDetached = new StringAtom("System.Data.DataRowState.Detached");
		public static StringAtom DataRowStateModified = new StringAtom("System.Data.DataRowState.Modified");
		public static StringAtom DataRowStateDeleted = new StringAtom("System.Data.DataRowState.Deleted");
		public static StringAtom RecConcurrencyViolationFlag = new StringAtom("adRecConcurrencyViolation");
		public static StringAtom RecCantReleaseFlag = new StringAtom("adRecCantRelease");
		public static StringAtom DataRowStateUnchanged = new StringAtom("System.Data.DataRowState.Unchanged");
		public static StringAtom DataRowStateTypeName = new StringAtom("System.Data.DataRowState");
		/// <summary>
		/// The dotted ".EOF", ".MoveLast", ".Add", ".BOF" and ".MoveFirst" each have an undotted
		/// counterpart further down: EofFlag, MoveLastMethodNameAlt, AddMethodNameCollection,
		/// BofFlag and MoveFirstMethodNameAlt. Each pair holds two distinct texts.
		/// </summary>
		public static StringAtom EofProperty = new StringAtom(".EOF");
		public static StringAtom MoveLastMethodName = new StringAtom(".MoveLast");
		public static StringAtom AddMethodName = new StringAtom(".Add");
		public static StringAtom BofProperty = new StringAtom(".BOF");
		public static StringAtom MoveFirstMethodName = new StringAtom(".MoveFirst");
		/// <summary>
		/// From here the property names are bare identifiers with no dot and no owner type, for
		/// example "UserName" and "QueryTimeout".
		/// </summary>
		public static StringAtom UserNameProperty = new StringAtom("UserName");
		public static StringAtom RecordSourceProperty = new StringAtom("RecordSource");
		public static StringAtom PasswordProperty = new StringAtom("Password");
		public static StringAtom FactoryNameProperty = new StringAtom("FactoryName");
		public static StringAtom OrientationProperty = new StringAtom("Orientation");
		public static StringAtom QueryTypeProperty = new StringAtom("QueryType");
		public static StringAtom QueryTimeoutProperty = new StringAtom("QueryTimeout");
		/// <summary>
		/// EOFAction and BOFAction each appear twice, once as a property name and once with an
		/// "Enum" suffix as an enum name. The four atoms are independent of each other.
		/// </summary>
		public static StringAtom EofActionEnumName = new StringAtom("EOFActionEnum");
		public static StringAtom EofActionProperty = new StringAtom("EOFAction");
		public static StringAtom BofActionEnumName = new StringAtom("BOFActionEnum");
		/// <summary>
		/// The library name and the helper class name are plain identifiers with no namespace path.
		/// </summary>
		public static StringAtom MsAdodcLibName = new StringAtom("MSAdodcLib");
		public static StringAtom BofActionProperty = new StringAtom("BOFAction");
		public static StringAtom AdoDataControlHelperName = new StringAtom("ADODataControlHelper");
		/// <summary>
		/// The three position values are dotted and keep the "ad" prefix, for example ".adPosEOF".
		/// Their enum name is stored further down as PositionEnum.
		/// </summary>
		public static StringAtom PosUnknownValue = new StringAtom(".adPosUnknown");
		public static StringAtom PosEofValue = new StringAtom(".adPosEOF");
		public static StringAtom PosBofValue = new StringAtom(".adPosBOF");
		/// <summary>
		/// Fifteen dotted reason values run from ".adRsnMoveLast" to ".adRsnAddNew".
		/// EventReasonEnumName closes the group as a bare name.
		/// </summary>
		public static StringAtom RsnMoveLastValue = new StringAtom(".adRsnMoveLast");
		public static StringAtom RsnMovePreviousValue = new StringAtom(".adRsnMovePrevious");
		public static StringAtom RsnMoveNextValue = new StringAtom(".adRsnMoveNext");
		public static StringAtom RsnMoveFirstValue = new StringAtom(".adRsnMoveFirst");
		public static StringAtom RsnFirstChangeValue = new StringAtom(".adRsnFirstChange");
		public static StringAtom RsnMoveValue = new StringAtom(".adRsnMove");
		public static StringAtom RsnCloseValue = new StringAtom(".adRsnClose");
		public static StringAtom RsnResynchValue = new StringAtom(".adRsnResynch");
		public static StringAtom RsnRequeryValue = new StringAtom(".adRsnRequery");
		public static StringAtom RsnUndoDeleteValue = new StringAtom(".adRsnUndoDelete");
		public static StringAtom RsnUndoAddNewValue = new StringAtom(".adRsnUndoAddNew");
		public static StringAtom RsnUndoUpdateValue = new StringAtom(".adRsnUndoUpdate");
		public static StringAtom RsnUpdateValue = new StringAtom(".adRsnUpdate");
		public static StringAtom RsnDeleteValue = new StringAtom(".adRsnDelete");
		public static StringAtom RsnAddNewValue = new StringAtom(".adRsnAddNew");
		public static StringAtom EventReasonEnumName = new StringAtom("EventReasonEnum");
		/// <summary>
		/// Five dotted status values are followed by their bare enum name. ".adStatusOK" ends in
		/// capital "OK".
		/// </summary>
		public static StringAtom StatusUnwantedEventValue = new StringAtom(".adStatusUnwantedEvent");
		public static StringAtom StatusCancelValue = new StringAtom(".adStatusCancel");
		public static StringAtom StatusCantDenyValue = new StringAtom(".adStatusCantDeny");
		public static StringAtom StatusErrorsOccurredValue = new StringAtom(".adStatusErrorsOccurred");
		public static StringAtom StatusOkValue = new StringAtom(".adStatusOK");
		public static StringAtom EventStatusEnumName = new StringAtom("EventStatusEnum");
		/// <summary>
		/// The eight adMode names are bare flags, stored like those at the top of the class rather
		/// than in the dotted form.
		/// </summary>
		public static StringAtom ModeWriteFlag = new StringAtom("adModeWrite");
		public static StringAtom ModeUnknownFlag = new StringAtom("adModeUnknown");
		public static StringAtom ModeShareExclusiveFlag = new StringAtom("adModeShareExclusive");
		public static StringAtom ModeShareDenyWriteFlag = new StringAtom("adModeShareDenyWrite");
		public static StringAtom ModeShareDenyReadFlag = new StringAtom("adModeShareDenyRead");
		public static StringAtom ModeShareDenyNoneFlag = new StringAtom("adModeShareDenyNone");
		public static StringAtom ModeRecursiveFlag = new StringAtom("adModeRecursive");
		public static StringAtom ModeReadFlag = new StringAtom("adModeRead");
		/// <summary>
		/// The three affect values are dotted, and the bare AffectEnum atom follows them.
		/// </summary>
		public static StringAtom AffectAllValue = new StringAtom(".adAffectAll");
		public static StringAtom AffectGroupValue = new StringAtom(".adAffectGroup");
		public static StringAtom AffectCurrentValue = new StringAtom(".adAffectCurrent");
		public static StringAtom AffectEnumName = new StringAtom("AffectEnum");
		/// <summary>
		/// The cursor location values are dotted with the "ad" prefix. CursorLocationEnum is
		/// declared much further down as a separate bare atom.
		/// </summary>
		public static StringAtom UseNoneValue = new StringAtom(".adUseNone");
		public static StringAtom UseServerValue = new StringAtom(".adUseServer");
		public static StringAtom UseClientValue = new StringAtom(".adUseClient");
		/// <summary>
		/// The five lock values are dotted without an "ad" prefix, for example ".LockReadOnly".
		/// LockTypeEnumName is declared further down.
		/// </summary>
		public static StringAtom LockUnspecifiedValue = new StringAtom(".LockUnspecified");
		public static StringAtom LockBatchOptimisticValue = new StringAtom(".LockBatchOptimistic");
		public static StringAtom LockOptimisticValue = new StringAtom(".LockOptimistic");
		public static StringAtom LockPessimisticValue = new StringAtom(".LockPessimistic");
		public static StringAtom LockReadOnlyValue = new StringAtom(".LockReadOnly");
		/// <summary>
		/// "WriteLine" and "adWriteLine" are separate atoms that differ only by the "ad" prefix.
		/// </summary>
		public static StringAtom WriteLineMethodName = new StringAtom("WriteLine");
		public static StringAtom AdWriteLineValue = new StringAtom("adWriteLine");
		public static StringAtom WriteMethodName = new StringAtom("Write");
		public static StringAtom TypeProperty = new StringAtom("Type");
		public static StringAtom SkipLineMethodName = new StringAtom("SkipLine");
		/// <summary>
		/// The text contains an inner dot, so it is a two-part member path rather than a single
		/// name. BaseStreamPositionProperty has the same shape.
		/// </summary>
		public static StringAtom BaseStreamLengthProperty = new StringAtom("BaseStream.Length");
		public static StringAtom SetEosMethodName = new StringAtom("SetEOS");
		public static StringAtom SaveToFileMethodName = new StringAtom("SaveToFile");
		public static StringAtom TempBufName = new StringAtom("TempBuf");
		public static StringAtom ReadLineMethodName = new StringAtom("ReadLine");
		/// <summary>
		/// This is one of three IntegerAtom fields, along with MinusOneValue and ZeroValue. They
		/// hold -2, -1 and 0, each given as a long literal that matches the IntegerAtom argument
		/// used here.
		/// </summary>
		public static IntegerAtom MinusTwoValue = new IntegerAtom(-2L);
		public static StringAtom ReadToEndMethodName = new StringAtom("ReadToEnd");
		public static StringAtom ReadMethodName = new StringAtom("Read");
		public static StringAtom BaseStreamPositionProperty = new StringAtom("BaseStream.Position");
		public static StringAtom NewLineProperty = new StringAtom("NewLine");
		public static StringAtom LoadFromFileMethodName = new StringAtom("LoadFromFile");
		public static StringAtom FlushMethodName = new StringAtom("Flush");
		public static StringAtom EosProperty = new StringAtom("EOS");
		/// <summary>
		/// Four encodings appear as pairs: a System.Text.Encoding member path followed by a short
		/// charset text, such as "System.Text.Encoding.UTF8" with "UTF-8". Unicode is the
		/// exception, where the short text is the word "Unicode".
		/// </summary>
		public static StringAtom EncodingUtf7TypeName = new StringAtom("System.Text.Encoding.UTF7");
		public static StringAtom Utf7CharsetName = new StringAtom("UTF-7");
		public static StringAtom EncodingAsciiTypeName = new StringAtom("System.Text.Encoding.ASCII");
		public static StringAtom AsciiCharsetName = new StringAtom("ASCII");
		public static StringAtom EncodingUtf8TypeName = new StringAtom("System.Text.Encoding.UTF8");
		public static StringAtom Utf8CharsetName = new StringAtom("UTF-8");
		public static StringAtom EncodingUnicodeTypeName = new StringAtom("System.Text.Encoding.Unicode");
		public static StringAtom UnicodeCharsetName = new StringAtom("Unicode");
		public static StringAtom EncodingProperty = new StringAtom("Encoding");
		/// <summary>
		/// This fully qualified stream writer type name stands beside the bare method and property
		/// names of the same group, such as "Flush" and "NewLine".
		/// </summary>
		public static StringAtom StreamWriterTypeName = new StringAtom("System.IO.StreamWriter");
		public static StringAtom DeriveParametersName = new StringAtom("DeriveParameters");
		public static StringAtom ParametersHelperName = new StringAtom("ParametersHelper");
		public static StringAtom ParametersProperty = new StringAtom("Parameters");
		/// <summary>
		/// Holds the bare text "Item" with no brackets or owner.
		/// </summary>
		public static StringAtom ItemIndexer = new StringAtom("Item");
		public static StringAtom DbParameterCollectionTypeName = new StringAtom("System.Data.Common.DbParameterCollection");
		/// <summary>
		/// The bare adParamUnknown flag comes before the four fully qualified ParameterDirection
		/// values. The bare type name closes that group.
		/// </summary>
		public static StringAtom ParamUnknownFlag = new StringAtom("adParamUnknown");
		public static StringAtom ParameterDirectionReturnValue = new StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static StringAtom ParameterDirectionOutput = new StringAtom("System.Data.ParameterDirection.Output");
		public static StringAtom ParameterDirectionInputOutput = new StringAtom("System.Data.ParameterDirection.InputOutput");
		public static StringAtom ParameterDirectionInput = new StringAtom("System.Data.ParameterDirection.Input");
		public static StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// These parameter property names are bare. The interface and the DbParameter type are kept
		/// as fully qualified names.
		/// </summary>
		public static StringAtom ValueProperty = new StringAtom("Value");
		public static StringAtom DbTypeProperty = new StringAtom("DbType");
		public static StringAtom SizeProperty = new StringAtom("Size");
		public static StringAtom IDbDataParameterTypeName = new StringAtom("System.Data.IDbDataParameter");
		public static StringAtom ScaleProperty = new StringAtom("Scale");
		public static StringAtom ParameterNameProperty = new StringAtom("ParameterName");
		public static StringAtom DirectionProperty = new StringAtom("Direction");
		public static StringAtom CreateParameterMethodName = new StringAtom("CreateParameter");
		public static StringAtom DbParameterTypeName = new StringAtom("System.Data.Common.DbParameter");
		/// <summary>
		/// The five ConnectionState values each repeat the full type path, which is also stored
		/// alone as ConnectionStateTypeName.
		/// </summary>
		public static StringAtom ConnectionStateOpen = new StringAtom("System.Data.ConnectionState.Open");
		public static StringAtom ConnectionStateFetching = new StringAtom("System.Data.ConnectionState.Fetching");
		public static StringAtom ConnectionStateExecuting = new StringAtom("System.Data.ConnectionState.Executing");
		public static StringAtom ConnectionStateConnecting = new StringAtom("System.Data.ConnectionState.Connecting");
		public static StringAtom ConnectionStateClosed = new StringAtom("System.Data.ConnectionState.Closed");
		public static StringAtom ConnectionStateTypeName = new StringAtom("System.Data.ConnectionState");
		/// <summary>
		/// Six fully qualified IsolationLevel values are followed by three bare adXact flags and
		/// then the bare type name. Only the System.Data atoms share the common prefix.
		/// </summary>
		public static StringAtom IsolationLevelUnspecified = new StringAtom("System.Data.IsolationLevel.Unspecified");
		public static StringAtom IsolationLevelSerializable = new StringAtom("System.Data.IsolationLevel.Serializable");
		public static StringAtom IsolationLevelRepeatableRead = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
		public static StringAtom IsolationLevelReadUncommitted = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
		public static StringAtom IsolationLevelReadCommitted = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
		public static StringAtom IsolationLevelChaos = new StringAtom("System.Data.IsolationLevel.Chaos");
		public static StringAtom XactIsolatedFlag = new StringAtom("adXactIsolated");
		public static StringAtom XactCursorStabilityFlag = new StringAtom("adXactCursorStability");
		public static StringAtom XactBrowseFlag = new StringAtom("adXactBrowse");
		public static StringAtom IsolationLevelTypeName = new StringAtom("System.Data.IsolationLevel");
		public static StringAtom RefreshMethodName = new StringAtom("Refresh");
		public static StringAtom RemoveAtMethodName = new StringAtom("RemoveAt");
		public static StringAtom CountProperty = new StringAtom("Count");
		/// <summary>
		/// Holds plain "Add", which is distinct from ".Add" (AddMethodName) and from the two-part
		/// "FieldsMetadata.Add".
		/// </summary>
		public static StringAtom AddMethodNameCollection = new StringAtom("Add");
		public static StringAtom FieldsMetadataProperty = new StringAtom("FieldsMetadata");
		public static StringAtom FieldsMetadataAddMethodName = new StringAtom("FieldsMetadata.Add");
		public static StringAtom FieldAttributeEnumName = new StringAtom("FieldAttributeEnum");
		public static StringAtom AppendMethodName = new StringAtom("Append");
		public static StringAtom DataTypeEnumName = new StringAtom("DataTypeEnum");
		public static StringAtom FieldsHelperName = new StringAtom("FieldsHelper");
		public static StringAtom UnderlyingValueProperty = new StringAtom("UnderlyingValue");
		public static StringAtom GetTypeMethodName = new StringAtom("GetType");
		public static StringAtom DbUtilsName = new StringAtom("DBUtils");
		/// <summary>
		/// These paths begin with singular "FieldMetadata". The nearby FieldsMetadataProperty and
		/// FieldsMetadataAddMethodName begin with plural "FieldsMetadata", so the texts differ by
		/// one letter.
		/// </summary>
		public static StringAtom FieldMetadataDataType = new StringAtom("FieldMetadata.DataType");
		public static StringAtom GetDbTypeMethodName = new StringAtom("GetDBType");
		public static StringAtom PrecisionProperty = new StringAtom("Precision");
		public static StringAtom OriginalValueProperty = new StringAtom("OriginalValue");
		public static StringAtom NumericScaleProperty = new StringAtom("NumericScale");
		public static StringAtom FieldMetadataColumnName = new StringAtom("FieldMetadata.ColumnName");
		public static StringAtom GetChunkMethodName = new StringAtom("GetChunk");
		public static StringAtom FieldMetadataMaxLength = new StringAtom("FieldMetadata.MaxLength");
		public static StringAtom DataFormatProperty = new StringAtom("DataFormat");
		public static StringAtom AppendChunkMethodName = new StringAtom("AppendChunk");
		public static StringAtom ActualSizeProperty = new StringAtom("ActualSize");
		public static StringAtom FieldHelperName = new StringAtom("FieldHelper");
		/// <summary>
		/// Nineteen fully qualified DbType members run from Byte to Object, and the bare type path
		/// DbTypeTypeName closes the group. DbTypeProperty, declared earlier, holds only "DbType".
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
		public static StringAtom VersionProperty = new StringAtom("Version");
		public static StringAtom RollbackMethodName = new StringAtom("Rollback");
		public static StringAtom ProviderProperty = new StringAtom("Provider");
		public static StringAtom OpenSchemaMethodName = new StringAtom("OpenSchema");
		public static StringAtom ModeProperty = new StringAtom("Mode");
		public static StringAtom IsolationLevelProperty = new StringAtom("IsolationLevel");
		public static StringAtom ExecuteNonQueryMethodName = new StringAtom("ExecuteNonQuery");
		public static StringAtom DbCommandTypeName = new StringAtom("System.Data.Common.DbCommand");
		public static StringAtom ResetCommandTimeOutMethodName = new StringAtom("ResetCommandTimeOut");
		public static StringAtom DbConnectionHelperName = new StringAtom("DbConnectionHelper");
		public static StringAtom CreateCommandMethodName = new StringAtom("CreateCommand");
		public static StringAtom CommandTextProperty = new StringAtom("CommandText");
		/// <summary>
		/// Field names do not follow the text here. AdoCommandTypeEnumName holds "CommandTypeEnum",
		/// while CommandTypeEnumName holds "System.Data.CommandType".
		/// </summary>
		public static StringAtom AdoCommandTypeEnumName = new StringAtom("CommandTypeEnum");
		public static StringAtom CommandTypeProperty = new StringAtom("CommandType");
		public static StringAtom SetCommandTransactionMethodName = new StringAtom("SetCommandTransaction");
		public static StringAtom TempCommandName = new StringAtom("TempCommand");
		public static StringAtom ErrorsProperty = new StringAtom("Errors");
		public static StringAtom ChangeDatabaseMethodName = new StringAtom("ChangeDatabase");
		public static StringAtom DatabaseProperty = new StringAtom("Database");
		public static StringAtom ConnectionTimeoutProperty = new StringAtom("ConnectionTimeout");
		public static StringAtom CommitMethodName = new StringAtom("Commit");
		/// <summary>
		/// Both timeout names are full three-segment paths ending in a method.
		/// DbConnectionHelperName holds only the bare class name, and ResetCommandTimeOutMethodName
		/// holds only a method name. All of them keep the capital O in "TimeOut".
		/// </summary>
		public static StringAtom SetCommandTimeOutName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static StringAtom GetCommandTimeOutName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		public static StringAtom DeEnlistMethodName = new StringAtom("DeEnlist");
		public static StringAtom BeginTransactionMethodName = new StringAtom("BeginTransaction");
		public static StringAtom EnlistMethodName = new StringAtom("Enlist");
		public static StringAtom TransactionManagerProperty = new StringAtom("TransactionManager");
		public static StringAtom AttributesProperty = new StringAtom("Attributes");
		public static StringAtom CreateConnectionMethodName = new StringAtom("CreateConnection");
		public static StringAtom GetFactoryMethodName = new StringAtom("GetFactory");
		public static StringAtom AdoFactoryManagerName = new StringAtom("AdoFactoryManager");
		/// <summary>
		/// The text is stored in capitals exactly as shown, unlike the mixed-case identifiers
		/// around it.
		/// </summary>
		public static StringAtom SpecialConstructorName = new StringAtom("SPECIALCONSTRUCTOR");
		public static StringAtom DbConnectionTypeName = new StringAtom("System.Data.Common.DbConnection");
		/// <summary>
		/// The three bare adCmd flags are interleaved with fully qualified CommandType values. The
		/// enum type path is stored last as CommandTypeEnumName.
		/// </summary>
		public static StringAtom CmdUnknownFlag = new StringAtom("adCmdUnknown");
		public static StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
		public static StringAtom CommandTypeTableDirectName = new StringAtom("System.Data.CommandType.TableDirect");
		public static StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
		public static StringAtom CmdFileFlag = new StringAtom("adCmdFile");
		public static StringAtom CmdUnspecifiedFlag = new StringAtom("adCmdUnspecified");
		public static StringAtom CommandTypeEnumName = new StringAtom("System.Data.CommandType");
		/// <summary>
		/// Nine handler names come in pairs, each followed by its matching EventArgs name.
		/// "RecordSet" uses a capital S in the change event names, while "EndOfRecordset" uses a
		/// lower-case s.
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
		/// This block of recordset method names is bare. Several of them repeat dotted atoms
		/// declared above, but with different text because the dot is missing.
		/// </summary>
		public static StringAtom OpenMethodName = new StringAtom("Open");
		public static StringAtom RequeryMethodName = new StringAtom("Requery");
		public static StringAtom NextRecordSetMethodName = new StringAtom("NextRecordSet");
		public static StringAtom UpdateMethodName = new StringAtom("Update");
		public static StringAtom UpdateBatchMethodName = new StringAtom("UpdateBatch");
		public static StringAtom CancelUpdateMethodName = new StringAtom("CancelUpdate");
		public static StringAtom CancelBatchMethodName = new StringAtom("CancelBatch");
		public static StringAtom AddNewMethodName = new StringAtom("AddNew");
		public static StringAtom MoveNextMethodName = new StringAtom("MoveNext");
		public static StringAtom MovePreviousMethodName = new StringAtom("MovePrevious");
		public static StringAtom MoveLastMethodNameAlt = new StringAtom("MoveLast");
		public static StringAtom MoveFirstMethodNameAlt = new StringAtom("MoveFirst");
		public static StringAtom SupportsMethodName = new StringAtom("Supports");
		public static StringAtom StayInSyncProperty = new StringAtom("StayInSync");
		public static StringAtom StatusProperty = new StringAtom("Status");
		public static StringAtom SeekMethodName = new StringAtom("Seek");
		public static StringAtom SaveMethodNameAlt = new StringAtom("Save");
		/// <summary>
		/// This is the same member path as PersistFormatXmlValue, under "ADODB." instead of
		/// "ADOR.".
		/// </summary>
		public static StringAtom AdodbPersistFormatXmlValue = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		/// <summary>
		/// The two document type names are bare and differ by the "IXML" prefix.
		/// </summary>
		public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
		public static StringAtom IxmlDomDocumentName = new StringAtom("IXMLDOMDocument");
		public static StringAtom SortMethodName = new StringAtom("Sort");
		public static StringAtom PropertiesProperty = new StringAtom("Properties");
		/// <summary>
		/// Holds plain "State", which is distinct from the dotted ".State" in StateProperty.
		/// </summary>
		public static StringAtom StateProperty2 = new StringAtom("State");
		public static StringAtom SourceProperty = new StringAtom("Source");
		public static StringAtom RecordCountProperty = new StringAtom("RecordCount");
		public static StringAtom MaxRecordsProperty = new StringAtom("MaxRecords");
		public static StringAtom MarshalOptionsProperty = new StringAtom("MarshalOptions");
		public static StringAtom LockTypeEnumName = new StringAtom("LockTypeEnum");
		public static StringAtom LockTypeProperty = new StringAtom("LockType");
		public static StringAtom GetStringMethodName = new StringAtom("GetString");
		public static StringAtom GetRowsMethodName = new StringAtom("GetRows");
		/// <summary>
		/// Unlike most enum names here, which are bare, this one is qualified with "ADODB.".
		/// </summary>
		public static StringAtom GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum");
		/// <summary>
		/// Holds -1 as a long literal.
		/// </summary>
		public static IntegerAtom MinusOneValue = new IntegerAtom(-1L);
		public static StringAtom FindMethodName = new StringAtom("Find");
		public static StringAtom PageSizeProperty = new StringAtom("PageSize");
		public static StringAtom PageCountProperty = new StringAtom("PageCount");
		public static StringAtom IndexProperty = new StringAtom("Index");
		public static StringAtom FilterProperty = new StringAtom("Filter");
		/// <summary>
		/// Holds 0 as a long literal.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static StringAtom FieldsProperty = new StringAtom("Fields");
		/// <summary>
		/// Holds bare "EOF", which is distinct from the dotted ".EOF" in EofProperty. BofFlag below
		/// does the same for "BOF".
		/// </summary>
		public static StringAtom EofFlag = new StringAtom("EOF");
		public static StringAtom EditModeProperty = new StringAtom("EditMode");
		public static StringAtom DataMemberProperty = new StringAtom("DataMember");
		public static StringAtom DataSourceProperty = new StringAtom("DataSource");
		public static StringAtom CursorTypeProperty = new StringAtom("CursorType");
		public static StringAtom CursorLocationEnum = new StringAtom("CursorLocationEnum");
		public static StringAtom CursorLocationProperty = new StringAtom("CursorLocation");
		public static StringAtom ResyncMethodName = new StringAtom("Resync");
		public static StringAtom DeleteMethodName = new StringAtom("Delete");
		public static StringAtom CloseMethodName = new StringAtom("Close");
		public static StringAtom CompareBookmarksMethodName = new StringAtom("CompareBookmarks");
		public static StringAtom CacheSizeProperty = new StringAtom("CacheSize");
		public static StringAtom RecordsetProperty = new StringAtom("Recordset");
		public static StringAtom CloneMethodName = new StringAtom("Clone");
		/// <summary>
		/// Unlike its neighbours, this text is not an identifier: it contains a hyphen and ends in
		/// an exclamation mark. It must be reproduced character for character.
		/// </summary>
		public static StringAtom MatchCaseKeyword = new StringAtom("match-case!");
		public static StringAtom DataRowTypeName = new StringAtom("System.Data.DataRow");
		public static StringAtom BookmarkProperty = new StringAtom("Bookmark");
		public static StringAtom BofFlag = new StringAtom("BOF");
		public static StringAtom ConnectionStringProperty = new StringAtom("ConnectionString");
		public static StringAtom ActiveConnectionProperty = new StringAtom("ActiveConnection");
		public static StringAtom MoveMethodName = new StringAtom("Move");
		public static StringAtom CancelMethodName = new StringAtom("Cancel");
		public static StringAtom ActiveCommandProperty = new StringAtom("ActiveCommand");
		public static StringAtom AbsolutePositionProperty = new StringAtom("AbsolutePosition");
		public static StringAtom PositionEnum = new StringAtom("PositionEnum");
		/// <summary>
		/// Holds the bare library name "ADODB", apart from the earlier "ADOR" atom and from paths
		/// that carry either one as a prefix.
		/// </summary>
		public static StringAtom AdodbName = new StringAtom("ADODB");
		public static StringAtom AbsolutePageProperty = new StringAtom("AbsolutePage");
		public static StringAtom AdoRecordSetHelperName = new StringAtom("ADORecordSetHelper");
		/// <summary>
		/// The two bevel style names are bare flags. The 3D form begins with "ad3D", so a digit
		/// follows the prefix.
		/// </summary>
		public static StringAtom FlatBevelStyle = new StringAtom("adFlatBevel");
		public static StringAtom Bevel3DStyle = new StringAtom("ad3DBevel");
		/// <summary>
		/// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" are all capitals, while "nomap" is
		/// all lower case. The case is part of each atom's text.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		/// <summary>
		/// The text begins and separates its parts with underscores, as shown.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom NoMapName = new StringAtom("nomap");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyStringValue = new StringAtom("");
	}
}
