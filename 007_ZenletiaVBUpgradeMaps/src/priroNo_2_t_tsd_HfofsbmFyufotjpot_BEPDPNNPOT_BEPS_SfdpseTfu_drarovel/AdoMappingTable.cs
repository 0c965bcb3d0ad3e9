/*
 * Holds one shared set of atom objects: string atoms for member names, property names, enum names
 * and dotted .NET type paths, plus three integer atoms. Each value is created once, when the class
 * is first initialized, and is reached through the class name rather than through an instance. The
 * class has no methods, so it does no matching or rewriting itself, and no field refers to
 * another. Many strings come in near-duplicate forms, such as ".Save" and "Save", or "ADOR..." and
 * "ADODB...". These are separate objects that do not compare equal as text, so pick the field
 * whose exact spelling is needed.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_BEPS_SfdpseTfu_drarovel
{
    
/// <summary>
/// The attribute lets instances be serialized, but every field below is static, and static fields
/// are not part of an instance's serialized state, so a serialized instance carries no data.
/// </summary>
[Serializable()]
public class AdoMappingTable{
    
    /// <summary>
    /// The public parameterless constructor builds an object with no instance state; reading any
    /// field needs only the class name, never an instance.
    /// </summary>
    public AdoMappingTable() {}

    
    /// <summary>
    /// Static initializers run in the order they appear, on first use of the class. A new field
    /// that reads another field must come after it, or it will see null. Values with a leading dot
    /// sit apart from bare names. NextRecordSetAlias further down is "NextRecordSet", with a
    /// capital S and no dot, so it does not match this text exactly.
    /// </summary>
    public static StringAtom NextRecordsetMember =
    
    new StringAtom(".NextRecordset");

    /// <summary>
    /// Differs from SaveAlias ("Save") only by the leading dot. SaveAlias is also a prefix of
    /// "SaveToFile", so a starts-with test on "Save" would match both.
    /// </summary>
    public static StringAtom SaveMember =
    
    new StringAtom(".Save");

    /// <summary>
    /// Same text as AdodbPersistXmlFormat except for the first segment, "ADOR" versus "ADODB".
    /// AdorNamespace and AdodbNamespace hold those first segments as separate literals, so changing
    /// one does not update this string.
    /// </summary>
    public static StringAtom PersistXmlFormat =
    
    new StringAtom("ADOR.PersistFormatEnum.adPersistXML");

    public static StringAtom StateMember =
    
    new StringAtom(".State");

    public static StringAtom GetSourceMember =
    
    new StringAtom("getSource");

    /// <summary>
    /// Matches the first segment of PersistXmlFormat but is stored as its own literal, not taken
    /// from it.
    /// </summary>
    public static StringAtom AdorNamespace =
    
    new StringAtom("ADOR");

    /// <summary>
    /// The three bookmark members start with a dot and BookmarkEnumName has none. Joining
    /// BookmarkEnumName with this value and no separator gives "BookmarkEnum.adBookmarkLast".
    /// </summary>
    public static StringAtom BookmarkLastMember =
    
    new StringAtom(".adBookmarkLast");

    public static StringAtom BookmarkFirstMember =
    
    new StringAtom(".adBookmarkFirst");

    public static StringAtom BookmarkCurrentMember =
    
    new StringAtom(".adBookmarkCurrent");

    public static StringAtom BookmarkEnumName =
    
    new StringAtom("BookmarkEnum");

    /// <summary>
    /// The four edit-mode members use no "ad" prefix, unlike the bookmark and position members.
    /// Only the leading dot separates them from plain identifiers.
    /// </summary>
    public static StringAtom EditDeleteMember =
    
    new StringAtom(".EditDelete");

    public static StringAtom EditAddMember =
    
    new StringAtom(".EditAdd");

    public static StringAtom EditInProgressMember =
    
    new StringAtom(".EditInProgress");

    public static StringAtom EditNoneMember =
    
    new StringAtom(".EditNone");

    public static StringAtom EditModeEnumName =
    
    new StringAtom("EditModeEnum");

    /// <summary>
    /// Each DataRowState value repeats the text of DataRowStateName as its own literal. Renaming
    /// the type path means editing all five strings: Detached, Modified, Deleted, Unchanged and the
    /// type name.
    /// </summary>
    public static StringAtom RowStateDetached =
    
    new StringAtom("System.Data.DataRowState.Detached");

    public static StringAtom RowStateModified =
    
    new StringAtom("System.Data.DataRowState.Modified");

    public static StringAtom RowStateDeleted =
    
    new StringAtom("System.Data.DataRowState.Deleted");

    /// <summary>
    /// Unlike the dotted members above, these two names start with "ad" but have no leading dot, so
    /// joining them to a prefix needs an explicit separator.
    /// </summary>
    public static StringAtom ConcurrencyViolationName =
    
    new StringAtom("adRecConcurrencyViolation");

    public static StringAtom CantReleaseName =
    
    new StringAtom("adRecCantRelease");

    public static StringAtom RowStateUnchanged =
    
    new StringAtom("System.Data.DataRowState.Unchanged");

    /// <summary>
    /// The bare type path that the four DataRowState values begin with. It has no trailing dot, so
    /// the value names are this text plus ".Detached", ".Modified" and so on.
    /// </summary>
    public static StringAtom DataRowStateName =
    
    new StringAtom("System.Data.DataRowState");

    /// <summary>
    /// EofProperty holds the same letters without the dot. BofMember and BofProperty form the same
    /// kind of pair.
    /// </summary>
    public static StringAtom EofMember =
    
    new StringAtom(".EOF");

    public static StringAtom MoveLastMember =
    
    new StringAtom(".MoveLast");

    /// <summary>
    /// AddAlias is "Add" without the dot. It is also a prefix of "AddNew", held in AddNewMember, so
    /// prefix matching on it would catch both.
    /// </summary>
    public static StringAtom AddMember =
    
    new StringAtom(".Add");

    public static StringAtom BofMember =
    
    new StringAtom(".BOF");

    /// <summary>
    /// Pairs with MoveFirstAlias in the same dotted/undotted way that MoveLastMember pairs with
    /// MoveLastAlias.
    /// </summary>
    public static StringAtom MoveFirstMember =
    
    new StringAtom(".MoveFirst");

    /// <summary>
    /// From here the property names carry no leading dot and no qualifying type.
    /// </summary>
    public static StringAtom UserNameProperty =
    
    new StringAtom("UserName");

    public static StringAtom RecordSourceProperty =
    
    new StringAtom("RecordSource");

    public static StringAtom PasswordProperty =
    
    new StringAtom("Password");

    public static StringAtom FactoryNameProperty =
    
    new StringAtom("FactoryName");

    public static StringAtom OrientationProperty =
    
    new StringAtom("Orientation");

    public static StringAtom QueryTypeProperty =
    
    new StringAtom("QueryType");

    public static StringAtom QueryTimeoutProperty =
    
    new StringAtom("QueryTimeout");

    /// <summary>
    /// The enum name and its property differ only by the "Enum" suffix ("EOFActionEnum" versus
    /// "EOFAction"). BofActionEnumName and BofActionProperty follow the same pattern.
    /// </summary>
    public static StringAtom EofActionEnumName =
    
    new StringAtom("EOFActionEnum");

    public static StringAtom EofActionProperty =
    
    new StringAtom("EOFAction");

    public static StringAtom BofActionEnumName =
    
    new StringAtom("BOFActionEnum");

    /// <summary>
    /// A library-level name with no dot, held apart from the helper name in DataControlHelperName.
    /// </summary>
    public static StringAtom AdodcLibraryName =
    
    new StringAtom("MSAdodcLib");

    public static StringAtom BofActionProperty =
    
    new StringAtom("BOFAction");

    public static StringAtom DataControlHelperName =
    
    new StringAtom("ADODataControlHelper");

    /// <summary>
    /// The three position members share the ".adPos" prefix. PositionEnumName ("PositionEnum") is
    /// declared far below, not beside them.
    /// </summary>
    public static StringAtom PosUnknownMember =
    
    new StringAtom(".adPosUnknown");

    public static StringAtom PosEofMember =
    
    new StringAtom(".adPosEOF");

    public static StringAtom PosBofMember =
    
    new StringAtom(".adPosBOF");

    /// <summary>
    /// Fifteen dotted reason members follow in a row, ending with RsnAddNewMember, and then
    /// EventReasonEnumName.
    /// </summary>
    public static StringAtom RsnMoveLastMember =
    
    new StringAtom(".adRsnMoveLast");

    public static StringAtom RsnMovePreviousMember =
    
    new StringAtom(".adRsnMovePrevious");

    public static StringAtom RsnMoveNextMember =
    
    new StringAtom(".adRsnMoveNext");

    public static StringAtom RsnMoveFirstMember =
    
    new StringAtom(".adRsnMoveFirst");

    public static StringAtom RsnFirstChangeMember =
    
    new StringAtom(".adRsnFirstChange");

    /// <summary>
    /// ".adRsnMove" is a prefix of ".adRsnMoveLast", ".adRsnMovePrevious", ".adRsnMoveNext" and
    /// ".adRsnMoveFirst". An exact comparison tells them apart; a starts-with test on this value
    /// would match all five.
    /// </summary>
    public static StringAtom RsnMoveMember =
    
    new StringAtom(".adRsnMove");

    public static StringAtom RsnCloseMember =
    
    new StringAtom(".adRsnClose");

    public static StringAtom RsnResynchMember =
    
    new StringAtom(".adRsnResynch");

    public static StringAtom RsnRequeryMember =
    
    new StringAtom(".adRsnRequery");

    public static StringAtom RsnUndoDeleteMember =
    
    new StringAtom(".adRsnUndoDelete");

    /// <summary>
    /// ".adRsnUndoAddNew" and RsnAddNewMember (".adRsnAddNew") share the same ending, so an
    /// ends-with test on the shorter one also matches this one.
    /// </summary>
    public static StringAtom RsnUndoAddNewMember =
    
    new StringAtom(".adRsnUndoAddNew");

    public static StringAtom RsnUndoUpdateMember =
    
    new StringAtom(".adRsnUndoUpdate");

    public static StringAtom RsnUpdateMember =
    
    new StringAtom(".adRsnUpdate");

    public static StringAtom RsnDeleteMember =
    
    new StringAtom(".adRsnDelete");

    public static StringAtom RsnAddNewMember =
    
    new StringAtom(".adRsnAddNew");

    public static StringAtom EventReasonEnumName =
    
    new StringAtom("EventReasonEnum");

    /// <summary>
    /// Five dotted status members run through StatusOkMember, followed by EventStatusEnumName. Note
    /// the mixed case of ".adStatusOK".
    /// </summary>
    public static StringAtom StatusUnwantedEventMember =
    
    new StringAtom(".adStatusUnwantedEvent");

    public static StringAtom StatusCancelMember =
    
    new StringAtom(".adStatusCancel");

    public static StringAtom StatusCantDenyMember =
    
    new StringAtom(".adStatusCantDeny");

    public static StringAtom StatusErrorsOccurredMember =
    
    new StringAtom(".adStatusErrorsOccurred");

    public static StringAtom StatusOkMember =
    
    new StringAtom(".adStatusOK");

    public static StringAtom EventStatusEnumName =
    
    new StringAtom("EventStatusEnum");

    /// <summary>
    /// The eight mode names have no leading dot, and no field in this class holds an enum-type name
    /// for them. ModeProperty ("Mode") appears far below.
    /// </summary>
    public static StringAtom ModeWriteName =
    
    new StringAtom("adModeWrite");

    public static StringAtom ModeUnknownName =
    
    new StringAtom("adModeUnknown");

    public static StringAtom ModeShareExclusiveName =
    
    new StringAtom("adModeShareExclusive");

    public static StringAtom ModeShareDenyWriteName =
    
    new StringAtom("adModeShareDenyWrite");

    public static StringAtom ModeShareDenyReadName =
    
    new StringAtom("adModeShareDenyRead");

    public static StringAtom ModeShareDenyNoneName =
    
    new StringAtom("adModeShareDenyNone");

    public static StringAtom ModeRecursiveName =
    
    new StringAtom("adModeRecursive");

    public static StringAtom ModeReadName =
    
    new StringAtom("adModeRead");

    /// <summary>
    /// Three dotted members, then AffectEnumName with no dot. Joining the two gives
    /// "AffectEnum.adAffectAll".
    /// </summary>
    public static StringAtom AffectAllMember =
    
    new StringAtom(".adAffectAll");

    public static StringAtom AffectGroupMember =
    
    new StringAtom(".adAffectGroup");

    public static StringAtom AffectCurrentMember =
    
    new StringAtom(".adAffectCurrent");

    public static StringAtom AffectEnumName =
    
    new StringAtom("AffectEnum");

    /// <summary>
    /// Three dotted cursor-location members. Their enum name, CursorLocationEnumName, is declared
    /// much further down, next to CursorLocationProperty.
    /// </summary>
    public static StringAtom UseNoneMember =
    
    new StringAtom(".adUseNone");

    public static StringAtom UseServerMember =
    
    new StringAtom(".adUseServer");

    public static StringAtom UseClientMember =
    
    new StringAtom(".adUseClient");

    /// <summary>
    /// The five lock members use no "ad" prefix, and LockTypeEnumName ("LockTypeEnum") appears
    /// later near LockTypeProperty.
    /// </summary>
    public static StringAtom LockUnspecifiedMember =
    
    new StringAtom(".LockUnspecified");

    public static StringAtom LockBatchOptimisticMember =
    
    new StringAtom(".LockBatchOptimistic");

    public static StringAtom LockOptimisticMember =
    
    new StringAtom(".LockOptimistic");

    public static StringAtom LockPessimisticMember =
    
    new StringAtom(".LockPessimistic");

    public static StringAtom LockReadOnlyMember =
    
    new StringAtom(".LockReadOnly");

    /// <summary>
    /// "WriteLine" and "adWriteLine" differ only by the "ad" prefix. WriteMember ("Write") is a
    /// prefix of this value.
    /// </summary>
    public static StringAtom WriteLineMember =
    
    new StringAtom("WriteLine");

    public static StringAtom AdWriteLineName =
    
    new StringAtom("adWriteLine");

    public static StringAtom WriteMember =
    
    new StringAtom("Write");

    public static StringAtom TypeProperty =
    
    new StringAtom("Type");

    public static StringAtom SkipLineMember =
    
    new StringAtom("SkipLine");

    /// <summary>
    /// A two-part member path stored as one string; nothing here builds it from a "BaseStream"
    /// atom. BaseStreamPositionProperty has the same form.
    /// </summary>
    public static StringAtom BaseStreamLengthProperty =
    
    new StringAtom("BaseStream.Length");

    public static StringAtom SetEosMember =
    
    new StringAtom("SetEOS");

    public static StringAtom SaveToFileMember =
    
    new StringAtom("SaveToFile");

    public static StringAtom TempBufName =
    
    new StringAtom("TempBuf");

    public static StringAtom ReadLineMember =
    
    new StringAtom("ReadLine");

    /// <summary>
    /// The literal has the L suffix, so the IntegerAtom receives a 64-bit long (-2) rather than an
    /// int. Zero and MinusOne are built the same way.
    /// </summary>
    public static IntegerAtom MinusTwo =
    
    new IntegerAtom(-2L);

    /// <summary>
    /// ReadMember ("Read") is a prefix of both this value and ReadLineMember, so only exact
    /// comparison separates the three.
    /// </summary>
    public static StringAtom ReadToEndMember =
    
    new StringAtom("ReadToEnd");

    public static StringAtom ReadMember =
    
    new StringAtom("Read");

    public static StringAtom BaseStreamPositionProperty =
    
    new StringAtom("BaseStream.Position");

    public static StringAtom NewLineProperty =
    
    new StringAtom("NewLine");

    public static StringAtom LoadFromFileMember =
    
    new StringAtom("LoadFromFile");

    public static StringAtom FlushMember =
    
    new StringAtom("Flush");

    public static StringAtom EosProperty =
    
    new StringAtom("EOS");

    /// <summary>
    /// The encoding fields come in pairs: a System.Text.Encoding property path followed by a plain
    /// name, for UTF7, ASCII, UTF8 and Unicode. The class does not link the members of a pair; they
    /// are only adjacent.
    /// </summary>
    public static StringAtom EncodingUtf7Name =
    
    new StringAtom("System.Text.Encoding.UTF7");

    public static StringAtom Utf7CharsetName =
    
    new StringAtom("UTF-7");

    public static StringAtom EncodingAsciiName =
    
    new StringAtom("System.Text.Encoding.ASCII");

    public static StringAtom AsciiCharsetName =
    
    new StringAtom("ASCII");

    public static StringAtom EncodingUtf8Name =
    
    new StringAtom("System.Text.Encoding.UTF8");

    public static StringAtom Utf8CharsetName =
    
    new StringAtom("UTF-8");

    public static StringAtom EncodingUnicodeName =
    
    new StringAtom("System.Text.Encoding.Unicode");

    public static StringAtom UnicodeCharsetName =
    
    new StringAtom("Unicode");

    /// <summary>
    /// "Encoding" is a bare property name and also the last segment of the namespace in the four
    /// paths above.
    /// </summary>
    public static StringAtom EncodingProperty =
    
    new StringAtom("Encoding");

    /// <summary>
    /// A fully qualified System.IO type path. Other type paths here, such as DbParameterTypeName,
    /// also use the full namespace.
    /// </summary>
    public static StringAtom StreamWriterTypeName =
    
    new StringAtom("System.IO.StreamWriter");

    public static StringAtom DeriveParametersMember =
    
    new StringAtom("DeriveParameters");

    public static StringAtom ParametersHelperName =
    
    new StringAtom("ParametersHelper");

    public static StringAtom ParametersProperty =
    
    new StringAtom("Parameters");

    public static StringAtom ItemProperty =
    
    new StringAtom("Item");

    /// <summary>
    /// Qualified with System.Data.Common, while IDbDataParameterTypeName uses System.Data. Each is
    /// written out in full.
    /// </summary>
    public static StringAtom DbParameterCollectionTypeName =
    
    new StringAtom("System.Data.Common.DbParameterCollection");

    public static StringAtom ParamUnknownName =
    
    new StringAtom("adParamUnknown");

    /// <summary>
    /// The four direction values each repeat the text of ParameterDirectionName plus a member
    /// suffix, from ReturnValue to Input, as separate literals.
    /// </summary>
    public static StringAtom DirectionReturnValue =
    
    new StringAtom("System.Data.ParameterDirection.ReturnValue");

    public static StringAtom DirectionOutput =
    
    new StringAtom("System.Data.ParameterDirection.Output");

    public static StringAtom DirectionInputOutput =
    
    new StringAtom("System.Data.ParameterDirection.InputOutput");

    public static StringAtom DirectionInput =
    
    new StringAtom("System.Data.ParameterDirection.Input");

    public static StringAtom ParameterDirectionName =
    
    new StringAtom("System.Data.ParameterDirection");

    public static StringAtom ValueProperty =
    
    new StringAtom("Value");

    public static StringAtom DbTypeProperty =
    
    new StringAtom("DbType");

    public static StringAtom SizeProperty =
    
    new StringAtom("Size");

    public static StringAtom IDbDataParameterTypeName =
    
    new StringAtom("System.Data.IDbDataParameter");

    public static StringAtom ScaleProperty =
    
    new StringAtom("Scale");

    public static StringAtom ParameterNameProperty =
    
    new StringAtom("ParameterName");

    public static StringAtom DirectionProperty =
    
    new StringAtom("Direction");

    public static StringAtom CreateParameterMember =
    
    new StringAtom("CreateParameter");

    public static StringAtom DbParameterTypeName =
    
    new StringAtom("System.Data.Common.DbParameter");

    /// <summary>
    /// The five ConnectionState values and ConnectionStateName follow the same value-then-type-name
    /// layout as the DataRowState group.
    /// </summary>
    public static StringAtom ConnectionStateOpen =
    
    new StringAtom("System.Data.ConnectionState.Open");

    public static StringAtom ConnectionStateFetching =
    
    new StringAtom("System.Data.ConnectionState.Fetching");

    public static StringAtom ConnectionStateExecuting =
    
    new StringAtom("System.Data.ConnectionState.Executing");

    public static StringAtom ConnectionStateConnecting =
    
    new StringAtom("System.Data.ConnectionState.Connecting");

    public static StringAtom ConnectionStateClosed =
    
    new StringAtom("System.Data.ConnectionState.Closed");

    public static StringAtom ConnectionStateName =
    
    new StringAtom("System.Data.ConnectionState");

    /// <summary>
    /// Six IsolationLevel values precede three "adXact" names and then IsolationLevelTypeName. The
    /// class sets up no correspondence between the two lists.
    /// </summary>
    public static StringAtom IsolationUnspecified =
    
    new StringAtom("System.Data.IsolationLevel.Unspecified");

    public static StringAtom IsolationSerializable =
    
    new StringAtom("System.Data.IsolationLevel.Serializable");

    public static StringAtom IsolationRepeatableRead =
    
    new StringAtom("System.Data.IsolationLevel.RepeatableRead");

    public static StringAtom IsolationReadUncommitted =
    
    new StringAtom("System.Data.IsolationLevel.ReadUncommitted");

    public static StringAtom IsolationReadCommitted =
    
    new StringAtom("System.Data.IsolationLevel.ReadCommitted");

    public static StringAtom IsolationChaos =
    
    new StringAtom("System.Data.IsolationLevel.Chaos");

    public static StringAtom XactIsolatedName =
    
    new StringAtom("adXactIsolated");

    public static StringAtom XactCursorStabilityName =
    
    new StringAtom("adXactCursorStability");

    public static StringAtom XactBrowseName =
    
    new StringAtom("adXactBrowse");

    public static StringAtom IsolationLevelTypeName =
    
    new StringAtom("System.Data.IsolationLevel");

    /// <summary>
    /// The value is 0 as a long, built the same way as MinusTwo and MinusOne.
    /// </summary>
    public static IntegerAtom Zero =
    
    new IntegerAtom(0L);

    public static StringAtom RefreshMember =
    
    new StringAtom("Refresh");

    public static StringAtom RemoveAtMember =
    
    new StringAtom("RemoveAt");

    public static StringAtom CountProperty =
    
    new StringAtom("Count");

    /// <summary>
    /// Same text as AddMember without the dot. It is also a prefix of AppendMember? No, "Append"
    /// differs after "A"; it is only a prefix of "AddNew".
    /// </summary>
    public static StringAtom AddAlias =
    
    new StringAtom("Add");

    public static StringAtom FieldsMetadataProperty =
    
    new StringAtom("FieldsMetadata");

    /// <summary>
    /// One atom holds the dotted pair, independent of FieldsMetadataProperty and AddAlias.
    /// </summary>
    public static StringAtom FieldsMetadataAddMember =
    
    new StringAtom("FieldsMetadata.Add");

    public static StringAtom FieldAttributeEnumName =
    
    new StringAtom("FieldAttributeEnum");

    public static StringAtom AppendMember =
    
    new StringAtom("Append");

    public static StringAtom DataTypeEnumName =
    
    new StringAtom("DataTypeEnum");

    public static StringAtom FieldsHelperName =
    
    new StringAtom("FieldsHelper");

    public static StringAtom UnderlyingValueProperty =
    
    new StringAtom("UnderlyingValue");

    public static StringAtom GetTypeMember =
    
    new StringAtom("GetType");

    public static StringAtom DbUtilsName =
    
    new StringAtom("DBUtils");

    /// <summary>
    /// Uses the singular "FieldMetadata", while the fields above use the plural "FieldsMetadata".
    /// The two prefixes differ by one letter and do not match exactly.
    /// FieldMetadataColumnNameProperty and FieldMetadataMaxLengthProperty use the singular form
    /// too.
    /// </summary>
    public static StringAtom FieldMetadataDataTypeProperty =
    
    new StringAtom("FieldMetadata.DataType");

    public static StringAtom GetDbTypeMember =
    
    new StringAtom("GetDBType");

    public static StringAtom PrecisionProperty =
    
    new StringAtom("Precision");

    public static StringAtom OriginalValueProperty =
    
    new StringAtom("OriginalValue");

    public static StringAtom NumericScaleProperty =
    
    new StringAtom("NumericScale");

    public static StringAtom FieldMetadataColumnNameProperty =
    
    new StringAtom("FieldMetadata.ColumnName");

    public static StringAtom GetChunkMember =
    
    new StringAtom("GetChunk");

    public static StringAtom FieldMetadataMaxLengthProperty =
    
    new StringAtom("FieldMetadata.MaxLength");

    public static StringAtom DataFormatProperty =
    
    new StringAtom("DataFormat");

    public static StringAtom AppendChunkMember =
    
    new StringAtom("AppendChunk");

    public static StringAtom ActualSizeProperty =
    
    new StringAtom("ActualSize");

    public static StringAtom FieldHelperName =
    
    new StringAtom("FieldHelper");

    /// <summary>
    /// Nineteen System.Data.DbType value paths, from Byte to Object, followed by DbTypeName. Every
    /// one is its own literal that starts with that type name plus a dot.
    /// </summary>
    public static StringAtom DbTypeByteName =
    
    new StringAtom("System.Data.DbType.Byte");

    public static StringAtom DbTypeUInt16Name =
    
    new StringAtom("System.Data.DbType.UInt16");

    public static StringAtom DbTypeUInt32Name =
    
    new StringAtom("System.Data.DbType.UInt32");

    public static StringAtom DbTypeUInt64Name =
    
    new StringAtom("System.Data.DbType.UInt64");

    public static StringAtom DbTypeSByteName =
    
    new StringAtom("System.Data.DbType.SByte");

    public static StringAtom DbTypeInt16Name =
    
    new StringAtom("System.Data.DbType.Int16");

    public static StringAtom DbTypeSingleName =
    
    new StringAtom("System.Data.DbType.Single");

    public static StringAtom DbTypeGuidName =
    
    new StringAtom("System.Data.DbType.Guid");

    public static StringAtom DbTypeInt32Name =
    
    new StringAtom("System.Data.DbType.Int32");

    public static StringAtom DbTypeDoubleName =
    
    new StringAtom("System.Data.DbType.Double");

    public static StringAtom DbTypeTimeName =
    
    new StringAtom("System.Data.DbType.Time");

    public static StringAtom DbTypeDateName =
    
    new StringAtom("System.Data.DbType.Date");

    public static StringAtom DbTypeDateTimeName =
    
    new StringAtom("System.Data.DbType.DateTime");

    public static StringAtom DbTypeCurrencyName =
    
    new StringAtom("System.Data.DbType.Currency");

    public static StringAtom DbTypeStringName =
    
    new StringAtom("System.Data.DbType.String");

    public static StringAtom DbTypeBooleanName =
    
    new StringAtom("System.Data.DbType.Boolean");

    public static StringAtom DbTypeBinaryName =
    
    new StringAtom("System.Data.DbType.Binary");

    public static StringAtom DbTypeDecimalName =
    
    new StringAtom("System.Data.DbType.Decimal");

    public static StringAtom DbTypeObjectName =
    
    new StringAtom("System.Data.DbType.Object");

    public static StringAtom DbTypeName =
    
    new StringAtom("System.Data.DbType");

    public static StringAtom VersionProperty =
    
    new StringAtom("Version");

    /// <summary>
    /// From here the list switches to connection, command and transaction member names, all without
    /// dots.
    /// </summary>
    public static StringAtom RollbackMember =
    
    new StringAtom("Rollback");

    public static StringAtom ProviderProperty =
    
    new StringAtom("Provider");

    public static StringAtom OpenSchemaMember =
    
    new StringAtom("OpenSchema");

    public static StringAtom ModeProperty =
    
    new StringAtom("Mode");

    public static StringAtom IsolationLevelProperty =
    
    new StringAtom("IsolationLevel");

    public static StringAtom ExecuteNonQueryMember =
    
    new StringAtom("ExecuteNonQuery");

    public static StringAtom DbCommandTypeName =
    
    new StringAtom("System.Data.Common.DbCommand");

    public static StringAtom ResetCommandTimeOutMember =
    
    new StringAtom("ResetCommandTimeOut");

    /// <summary>
    /// The short helper name. SetCommandTimeOutName and GetCommandTimeOutName below spell out a
    /// fully qualified path that ends in the same class name followed by a method.
    /// </summary>
    public static StringAtom DbConnectionHelperName =
    
    new StringAtom("DbConnectionHelper");

    public static StringAtom CreateCommandMember =
    
    new StringAtom("CreateCommand");

    public static StringAtom CommandTextProperty =
    
    new StringAtom("CommandText");

    public static StringAtom CommandTypeEnumName =
    
    new StringAtom("CommandTypeEnum");

    public static StringAtom CommandTypeProperty =
    
    new StringAtom("CommandType");

    public static StringAtom SetCommandTransactionMember =
    
    new StringAtom("SetCommandTransaction");

    public static StringAtom TempCommandName =
    
    new StringAtom("TempCommand");

    public static StringAtom ErrorsProperty =
    
    new StringAtom("Errors");

    public static StringAtom ChangeDatabaseMember =
    
    new StringAtom("ChangeDatabase");

    public static StringAtom DatabaseProperty =
    
    new StringAtom("Database");

    public static StringAtom ConnectionTimeoutProperty =
    
    new StringAtom("ConnectionTimeout");

    public static StringAtom CommitMember =
    
    new StringAtom("Commit");

    /// <summary>
    /// The method segment is spelled "TimeOut", with a capital O, as is ResetCommandTimeOutMember.
    /// ConnectionTimeoutProperty uses a lowercase "o".
    /// </summary>
    public static StringAtom SetCommandTimeOutName =
    
    new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");

    public static StringAtom GetCommandTimeOutName =
    
    new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");

    public static StringAtom DeEnlistMember =
    
    new StringAtom("DeEnlist");

    public static StringAtom BeginTransactionMember =
    
    new StringAtom("BeginTransaction");

    public static StringAtom EnlistMember =
    
    new StringAtom("Enlist");

    public static StringAtom TransactionManagerName =
    
    new StringAtom("TransactionManager");

    public static StringAtom AttributesProperty =
    
    new StringAtom("Attributes");

    public static StringAtom CreateConnectionMember =
    
    new StringAtom("CreateConnection");

    public static StringAtom GetFactoryMember =
    
    new StringAtom("GetFactory");

    public static StringAtom AdoFactoryManagerName =
    
    new StringAtom("AdoFactoryManager");

    /// <summary>
    /// All upper case with no dots, like TypeMapsName, InheritanceName and ActiveXToIntrinsicName.
    /// </summary>
    public static StringAtom SpecialConstructorName =
    
    new StringAtom("SPECIALCONSTRUCTOR");

    public static StringAtom DbConnectionTypeName =
    
    new StringAtom("System.Data.Common.DbConnection");

    public static StringAtom CmdUnknownName =
    
    new StringAtom("adCmdUnknown");

    /// <summary>
    /// Three CommandType values, then the adCmd names, then CommandTypeName. As with isolation
    /// levels, the class only places them near each other.
    /// </summary>
    public static StringAtom CommandTypeText =
    
    new StringAtom("System.Data.CommandType.Text");

    public static StringAtom CommandTypeTableDirect =
    
    new StringAtom("System.Data.CommandType.TableDirect");

    public static StringAtom CommandTypeStoredProcedure =
    
    new StringAtom("System.Data.CommandType.StoredProcedure");

    public static StringAtom CmdFileName =
    
    new StringAtom("adCmdFile");

    public static StringAtom CmdUnspecifiedName =
    
    new StringAtom("adCmdUnspecified");

    public static StringAtom CommandTypeName =
    
    new StringAtom("System.Data.CommandType");

    /// <summary>
    /// Eighteen fields make nine handler/args pairs. Each pair shares a stem and differs only in
    /// the "EventHandler" or "EventArgs" suffix.
    /// </summary>
    public static StringAtom MoveCompleteEventHandlerName =
    
    new StringAtom("MoveCompleteEventHandler");

    public static StringAtom MoveCompleteEventArgsName =
    
    new StringAtom("MoveCompleteEventArgs");

    public static StringAtom MoveEventHandlerName =
    
    new StringAtom("MoveEventHandler");

    public static StringAtom MoveEventArgsName =
    
    new StringAtom("MoveEventArgs");

    /// <summary>
    /// "RecordSet" here has a capital S, while EndOfRecordsetEventHandlerName uses a lowercase s,
    /// so the stems do not share one casing.
    /// </summary>
    public static StringAtom RecordSetChangeCompleteEventHandlerName =
    
    new StringAtom("RecordSetChangeCompleteEventHandler");

    public static StringAtom RecordSetChangeCompleteEventArgsName =
    
    new StringAtom("RecordSetChangeCompleteEventArgs");

    public static StringAtom RecordSetChangeEventHandlerName =
    
    new StringAtom("RecordSetChangeEventHandler");

    public static StringAtom RecordSetChangeEventArgsName =
    
    new StringAtom("RecordSetChangeEventArgs");

    public static StringAtom RecordChangeCompleteEventHandlerName =
    
    new StringAtom("RecordChangeCompleteEventHandler");

    public static StringAtom RecordChangeCompleteEventArgsName =
    
    new StringAtom("RecordChangeCompleteEventArgs");

    public static StringAtom RecordChangeEventHandlerName =
    
    new StringAtom("RecordChangeEventHandler");

    public static StringAtom RecordChangeEventArgsName =
    
    new StringAtom("RecordChangeEventArgs");

    public static StringAtom FieldChangeCompleteEventHandlerName =
    
    new StringAtom("FieldChangeCompleteEventHandler");

    public static StringAtom FieldChangeCompleteEventArgsName =
    
    new StringAtom("FieldChangeCompleteEventArgs");

    public static StringAtom FieldChangeEventHandlerName =
    
    new StringAtom("FieldChangeEventHandler");

    public static StringAtom FieldChangeEventArgsName =
    
    new StringAtom("FieldChangeEventArgs");

    public static StringAtom EndOfRecordsetEventHandlerName =
    
    new StringAtom("EndOfRecordsetEventHandler");

    public static StringAtom EndOfRecordsetEventArgsName =
    
    new StringAtom("EndOfRecordsetEventArgs");

    public static StringAtom StringParameterTypeName =
    
    new StringAtom("StringParameterType");

    /// <summary>
    /// The undotted recordset operations start here. Several are prefixes of others: "Update" of
    /// "UpdateBatch", and "Cancel" (further down) of "CancelUpdate" and "CancelBatch".
    /// </summary>
    public static StringAtom OpenMember =
    
    new StringAtom("Open");

    public static StringAtom RequeryMember =
    
    new StringAtom("Requery");

    public static StringAtom NextRecordSetAlias =
    
    new StringAtom("NextRecordSet");

    public static StringAtom UpdateMember =
    
    new StringAtom("Update");

    public static StringAtom UpdateBatchMember =
    
    new StringAtom("UpdateBatch");

    public static StringAtom CancelUpdateMember =
    
    new StringAtom("CancelUpdate");

    public static StringAtom CancelBatchMember =
    
    new StringAtom("CancelBatch");

    public static StringAtom AddNewMember =
    
    new StringAtom("AddNew");

    /// <summary>
    /// "MoveNext", "MovePrevious", "MoveLast" and "MoveFirst" all begin with MoveMember's "Move",
    /// so only exact comparison tells them apart.
    /// </summary>
    public static StringAtom MoveNextMember =
    
    new StringAtom("MoveNext");

    public static StringAtom MovePreviousMember =
    
    new StringAtom("MovePrevious");

    public static StringAtom MoveLastAlias =
    
    new StringAtom("MoveLast");

    public static StringAtom MoveFirstAlias =
    
    new StringAtom("MoveFirst");

    public static StringAtom SupportsMember =
    
    new StringAtom("Supports");

    public static StringAtom StayInSyncProperty =
    
    new StringAtom("StayInSync");

    public static StringAtom StatusProperty =
    
    new StringAtom("Status");

    public static StringAtom SeekMember =
    
    new StringAtom("Seek");

    public static StringAtom SaveAlias =
    
    new StringAtom("Save");

    /// <summary>
    /// The ADODB counterpart of PersistXmlFormat. Both are full three-part paths.
    /// </summary>
    public static StringAtom AdodbPersistXmlFormat =
    
    new StringAtom("ADODB.PersistFormatEnum.adPersistXML");

    public static StringAtom DomDocumentName =
    
    new StringAtom("DOMDocument");

    public static StringAtom XmlDomDocumentInterfaceName =
    
    new StringAtom("IXMLDOMDocument");

    public static StringAtom SortProperty =
    
    new StringAtom("Sort");

    public static StringAtom PropertiesProperty =
    
    new StringAtom("Properties");

    public static StringAtom StateProperty =
    
    new StringAtom("State");

    public static StringAtom SourceProperty =
    
    new StringAtom("Source");

    public static StringAtom RecordCountProperty =
    
    new StringAtom("RecordCount");

    public static StringAtom MaxRecordsProperty =
    
    new StringAtom("MaxRecords");

    public static StringAtom MarshalOptionsProperty =
    
    new StringAtom("MarshalOptions");

    public static StringAtom LockTypeEnumName =
    
    new StringAtom("LockTypeEnum");

    public static StringAtom LockTypeProperty =
    
    new StringAtom("LockType");

    public static StringAtom GetStringMember =
    
    new StringAtom("GetString");

    public static StringAtom GetRowsMember =
    
    new StringAtom("GetRows");

    /// <summary>
    /// Qualified with the "ADODB." prefix, unlike the bare enum names elsewhere, such as
    /// EventStatusEnumName.
    /// </summary>
    public static StringAtom GetRowsOptionEnumName =
    
    new StringAtom("ADODB.GetRowsOptionEnum");

    /// <summary>
    /// The value is -1 as a long. It sits right after GetRowsOptionEnumName, but nothing here ties
    /// the two together.
    /// </summary>
    public static IntegerAtom MinusOne =
    
    new IntegerAtom(-1L);

    public static StringAtom FindMember =
    
    new StringAtom("Find");

    public static StringAtom PageSizeProperty =
    
    new StringAtom("PageSize");

    public static StringAtom PageCountProperty =
    
    new StringAtom("PageCount");

    public static StringAtom IndexProperty =
    
    new StringAtom("Index");

    public static StringAtom FilterProperty =
    
    new StringAtom("Filter");

    public static StringAtom FieldsProperty =
    
    new StringAtom("Fields");

    public static StringAtom EofProperty =
    
    new StringAtom("EOF");

    public static StringAtom EditModeProperty =
    
    new StringAtom("EditMode");

    public static StringAtom DataMemberProperty =
    
    new StringAtom("DataMember");

    public static StringAtom DataSourceProperty =
    
    new StringAtom("DataSource");

    public static StringAtom CursorTypeProperty =
    
    new StringAtom("CursorType");

    public static StringAtom CursorLocationEnumName =
    
    new StringAtom("CursorLocationEnum");

    public static StringAtom CursorLocationProperty =
    
    new StringAtom("CursorLocation");

    public static StringAtom ResyncMember =
    
    new StringAtom("Resync");

    public static StringAtom DeleteMember =
    
    new StringAtom("Delete");

    public static StringAtom CloseMember =
    
    new StringAtom("Close");

    public static StringAtom CompareBookmarksMember =
    
    new StringAtom("CompareBookmarks");

    public static StringAtom CacheSizeProperty =
    
    new StringAtom("CacheSize");

    public static StringAtom RecordsetName =
    
    new StringAtom("Recordset");

    public static StringAtom CloneMember =
    
    new StringAtom("Clone");

    /// <summary>
    /// Contains a hyphen and an exclamation mark, so this text cannot be a C# identifier and will
    /// not equal any member or property name held here.
    /// </summary>
    public static StringAtom MatchCaseName =
    
    new StringAtom("match-case!");

    public static StringAtom DataRowTypeName =
    
    new StringAtom("System.Data.DataRow");

    public static StringAtom BookmarkProperty =
    
    new StringAtom("Bookmark");

    public static StringAtom BofProperty =
    
    new StringAtom("BOF");

    public static StringAtom ConnectionStringProperty =
    
    new StringAtom("ConnectionString");

    public static StringAtom ActiveConnectionProperty =
    
    new StringAtom("ActiveConnection");

    public static StringAtom MoveMember =
    
    new StringAtom("Move");

    public static StringAtom CancelMember =
    
    new StringAtom("Cancel");

    public static StringAtom ActiveCommandProperty =
    
    new StringAtom("ActiveCommand");

    public static StringAtom AbsolutePositionProperty =
    
    new StringAtom("AbsolutePosition");

    public static StringAtom PositionEnumName =
    
    new StringAtom("PositionEnum");

    /// <summary>
    /// Also the first segment of GetRowsOptionEnumName and AdodbPersistXmlFormat, stored
    /// separately.
    /// </summary>
    public static StringAtom AdodbNamespace =
    
    new StringAtom("ADODB");

    public static StringAtom AbsolutePageProperty =
    
    new StringAtom("AbsolutePage");

    public static StringAtom RecordSetHelperName =
    
    new StringAtom("ADORecordSetHelper");

    /// <summary>
    /// "adFlatBevel" and "ad3DBevel" differ only in their middle segment. Neither has a leading
    /// dot.
    /// </summary>
    public static StringAtom AdFlatBevelName =
    
    new StringAtom("adFlatBevel");

    public static StringAtom Ad3DBevelName =
    
    new StringAtom("ad3DBevel");

    public static StringAtom TypeMapsName =
    
    new StringAtom("TYPEMAPS");

    /// <summary>
    /// Starts with an underscore and mixes case, unlike the upper-case markers around it.
    /// </summary>
    public static StringAtom VbControlExtenderIntrinsicName =
    
    new StringAtom("_VbControlExtender_Intrinsic");

    public static StringAtom InheritanceName =
    
    new StringAtom("INHERITANCE");

    public static StringAtom NoMapName =
    
    new StringAtom("nomap");

    public static StringAtom ActiveXToIntrinsicName =
    
    new StringAtom("ACTIVEXTOINTRINSIC");

    public static StringAtom EmptyName =
    
    new StringAtom("");

    
}
}
