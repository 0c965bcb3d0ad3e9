/*
 * Builds a fixed table of atoms once, as public static fields of AdoUpgradeMaps. Most are
 * StringAtom values wrapping ADO-style identifiers, member names, and fully qualified System.Data,
 * System.IO and System.Text names; a few are IntegerAtom values wrapping small signed longs.
 * Nothing in the class reads these fields, so other code reaches them through the class name with
 * no instance and no required call order. Static initialization creates each atom before the first
 * field is read. The fields are not readonly, so one assignment from any code changes the shared
 * value for all later readers.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Serializers that honour this attribute skip static fields, and the class declares no
    /// instance fields. A serialized instance therefore carries none of the atoms below, and
    /// deserializing one neither restores nor replaces them.
    /// </summary>
    [Serializable]
    public class AdoUpgradeMaps
    {
        /// <summary>
        /// The constructor sets nothing, because every field is static. Creating an instance
        /// neither builds nor resets any atom; the static initializers run at most once for the
        /// type, however many instances are made.
        /// </summary>
        public AdoUpgradeMaps()
        {
        }

        /// <summary>
        /// Each string is passed unchanged to the StringAtom constructor, so the exact spelling and
        /// casing written here is the value that reading code gets. The field name is only the
        /// handle: renaming a field changes no atom, while editing a literal changes the atom.
        /// </summary>
        public static StringAtom AdUserDefinedAtom = new StringAtom("adUserDefined");
        public static StringAtom AdUnsignedSmallIntAtom = new StringAtom("adUnsignedSmallInt");
        public static StringAtom AdUnsignedBigIntAtom = new StringAtom("adUnsignedBigInt");
        public static StringAtom AdPropVariantAtom = new StringAtom("adPropVariant");
        public static StringAtom AdIUnknownAtom = new StringAtom("adIUnknown");
        public static StringAtom AdFileTimeAtom = new StringAtom("adFileTime");
        public static StringAtom AdErrorAtom = new StringAtom("adError");
        public static StringAtom AdEmptyAtom = new StringAtom("adEmpty");
        public static StringAtom AdDispatchAtom = new StringAtom("adDispatch");
        public static StringAtom AdDBTimeAtom = new StringAtom("adDBTime");
        public static StringAtom AdChapterAtom = new StringAtom("adChapter");
        public static StringAtom AdArrayAtom = new StringAtom("adArray");
        /// <summary>
        /// The adOpen names are followed by CursorTypeEnumAtom, which holds the name of the enum
        /// that groups them. The same layout, with member atoms first and then the enum-name atom,
        /// recurs for BookmarkEnum, EditModeEnum, EventReasonEnum, EventStatusEnum and AffectEnum
        /// further down.
        /// </summary>
        public static StringAtom AdOpenUnspecifiedAtom = new StringAtom("adOpenUnspecified");
        public static StringAtom AdOpenStaticAtom = new StringAtom("adOpenStatic");
        public static StringAtom AdOpenKeysetAtom = new StringAtom("adOpenKeyset");
        public static StringAtom AdOpenForwardOnlyAtom = new StringAtom("adOpenForwardOnly");
        public static StringAtom AdOpenDynamicAtom = new StringAtom("adOpenDynamic");
        public static StringAtom CursorTypeEnumAtom = new StringAtom("CursorTypeEnum");
        /// <summary>
        /// The text is ".NextRecordset", while NextRecordSetAtom further down holds
        /// "NextRecordSet": they differ in the leading dot and in the case of the S. Any
        /// case-sensitive comparison treats them as unrelated strings, so they cannot be swapped
        /// for one another.
        /// </summary>
        public static StringAtom DotNextRecordsetAtom = new StringAtom(".NextRecordset");
        public static StringAtom DotSaveAtom = new StringAtom(".Save");
        /// <summary>
        /// The literal starts with ADOR, while AdodbPersistXmlAtom further down starts with ADODB
        /// and otherwise matches. Likewise AdorAtom and AdodbAtom hold just those two prefixes.
        /// Keep the pairs distinct when editing.
        /// </summary>
        public static StringAtom AdorPersistXmlAtom = new StringAtom("ADOR.PersistFormatEnum.adPersistXML");
        /// <summary>
        /// The value is ".State" with a leading dot, and StateAtom holds "State" without one. The
        /// same dotted and undotted split exists for Save, EOF, BOF, Add, MoveFirst and MoveLast,
        /// and in each case the two atoms hold different text.
        /// </summary>
        public static StringAtom DotStateAtom = new StringAtom(".State");
        /// <summary>
        /// This literal starts with a lowercase letter, unlike most of its neighbours. Since the
        /// string is taken exactly as written, changing its case produces a different atom value.
        /// </summary>
        public static StringAtom GetSourceAtom = new StringAtom("getSource");
        public static StringAtom AdorAtom = new StringAtom("ADOR");
        /// <summary>
        /// The bookmark members carry a leading dot, and BookmarkEnumAtom follows them with the
        /// bare enum name. Whether a group is dotted varies from group to group, so copy the form
        /// of the group being extended.
        /// </summary>
        public static StringAtom DotAdBookmarkLastAtom = new StringAtom(".adBookmarkLast");
        public static StringAtom DotAdBookmarkFirstAtom = new StringAtom(".adBookmarkFirst");
        public static StringAtom DotAdBookmarkCurrentAtom = new StringAtom(".adBookmarkCurrent");
        public static StringAtom BookmarkEnumAtom = new StringAtom("BookmarkEnum");
        /// <summary>
        /// The edit-mode members are dotted and have no "ad" prefix, unlike the bookmark group just
        /// above. EditModeEnumAtom holds the enum name without a dot.
        /// </summary>
        public static StringAtom DotEditDeleteAtom = new StringAtom(".EditDelete");
        public static StringAtom DotEditAddAtom = new StringAtom(".EditAdd");
        public static StringAtom DotEditInProgressAtom = new StringAtom(".EditInProgress");
        public static StringAtom DotEditNoneAtom = new StringAtom(".EditNone");
        public static StringAtom EditModeEnumAtom = new StringAtom("EditModeEnum");
        /// <summary>
        /// The qualified DataRowState values are interleaved with two adRec names. DataRowStateAtom
        /// then holds the qualified type name alone. Position in the file carries no meaning,
        /// because no initializer here reads another field, so reordering declarations leaves every
        /// value unchanged.
        /// </summary>
        public static StringAtom DataRowStateDetachedAtom = new StringAtom("System.Data.DataRowState.Detached");
        public static StringAtom DataRowStateModifiedAtom = new StringAtom("System.Data.DataRowState.Modified");
        public static StringAtom DataRowStateDeletedAtom = new StringAtom("System.Data.DataRowState.Deleted");
        public static StringAtom AdRecConcurrencyViolationAtom = new StringAtom("adRecConcurrencyViolation");
        public static StringAtom AdRecCantReleaseAtom = new StringAtom("adRecCantRelease");
        public static StringAtom DataRowStateUnchangedAtom = new StringAtom("System.Data.DataRowState.Unchanged");
        public static StringAtom DataRowStateAtom = new StringAtom("System.Data.DataRowState");
        /// <summary>
        /// ".EOF", ".MoveLast", ".Add", ".BOF" and ".MoveFirst" each have an undotted twin further
        /// down: EofAtom, MoveLastAtom, AddAtom, BofAtom and MoveFirstAtom. Each twin holds
        /// separate text.
        /// </summary>
        public static StringAtom DotEofAtom = new StringAtom(".EOF");
        public static StringAtom DotMoveLastAtom = new StringAtom(".MoveLast");
        public static StringAtom DotAddAtom = new StringAtom(".Add");
        public static StringAtom DotBofAtom = new StringAtom(".BOF");
        public static StringAtom DotMoveFirstAtom = new StringAtom(".MoveFirst");
        /// <summary>
        /// These atoms hold bare property names with no dot and no namespace. MSAdodcLibAtom sits
        /// among them, holding a library name rather than a property name.
        /// </summary>
        public static StringAtom UserNameAtom = new StringAtom("UserName");
        public static StringAtom RecordSourceAtom = new StringAtom("RecordSource");
        public static StringAtom PasswordAtom = new StringAtom("Password");
        public static StringAtom FactoryNameAtom = new StringAtom("FactoryName");
        public static StringAtom OrientationAtom = new StringAtom("Orientation");
        public static StringAtom QueryTypeAtom = new StringAtom("QueryType");
        public static StringAtom QueryTimeoutAtom = new StringAtom("QueryTimeout");
        /// <summary>
        /// The text uses all-caps EOF ("EOFActionEnum") while the field name uses Eof.
        /// BOFActionEnum and BOFAction follow the same pattern, so searching by the literal needs
        /// the upper-case spelling.
        /// </summary>
        public static StringAtom EofActionEnumAtom = new StringAtom("EOFActionEnum");
        public static StringAtom EofActionAtom = new StringAtom("EOFAction");
        public static StringAtom BofActionEnumAtom = new StringAtom("BOFActionEnum");
        public static StringAtom MSAdodcLibAtom = new StringAtom("MSAdodcLib");
        public static StringAtom BofActionAtom = new StringAtom("BOFAction");
        public static StringAtom AdoDataControlHelperAtom = new StringAtom("ADODataControlHelper");
        /// <summary>
        /// The three dotted adPos members are listed without a following enum-name atom.
        /// PositionEnumAtom is declared much further down.
        /// </summary>
        public static StringAtom DotAdPosUnknownAtom = new StringAtom(".adPosUnknown");
        public static StringAtom DotAdPosEofAtom = new StringAtom(".adPosEOF");
        public static StringAtom DotAdPosBofAtom = new StringAtom(".adPosBOF");
        /// <summary>
        /// This run of dotted adRsn reason names ends with EventReasonEnumAtom. The run is long, so
        /// a missing or misspelled member here yields no separate atom and nothing in this class
        /// reports it.
        /// </summary>
        public static StringAtom DotAdRsnMoveLastAtom = new StringAtom(".adRsnMoveLast");
        public static StringAtom DotAdRsnMovePreviousAtom = new StringAtom(".adRsnMovePrevious");
        public static StringAtom DotAdRsnMoveNextAtom = new StringAtom(".adRsnMoveNext");
        public static StringAtom DotAdRsnMoveFirstAtom = new StringAtom(".adRsnMoveFirst");
        public static StringAtom DotAdRsnFirstChangeAtom = new StringAtom(".adRsnFirstChange");
        public static StringAtom DotAdRsnMoveAtom = new StringAtom(".adRsnMove");
        public static StringAtom DotAdRsnCloseAtom = new StringAtom(".adRsnClose");
        public static StringAtom DotAdRsnResynchAtom = new StringAtom(".adRsnResynch");
        public static StringAtom DotAdRsnRequeryAtom = new StringAtom(".adRsnRequery");
        public static StringAtom DotAdRsnUndoDeleteAtom = new StringAtom(".adRsnUndoDelete");
        public static StringAtom DotAdRsnUndoAddNewAtom = new StringAtom(".adRsnUndoAddNew");
        public static StringAtom DotAdRsnUndoUpdateAtom = new StringAtom(".adRsnUndoUpdate");
        public static StringAtom DotAdRsnUpdateAtom = new StringAtom(".adRsnUpdate");
        public static StringAtom DotAdRsnDeleteAtom = new StringAtom(".adRsnDelete");
        public static StringAtom DotAdRsnAddNewAtom = new StringAtom(".adRsnAddNew");
        public static StringAtom EventReasonEnumAtom = new StringAtom("EventReasonEnum");
        /// <summary>
        /// The dotted adStatus members are followed by EventStatusEnumAtom, which holds the bare
        /// enum name.
        /// </summary>
        public static StringAtom DotAdStatusUnwantedEventAtom = new StringAtom(".adStatusUnwantedEvent");
        public static StringAtom DotAdStatusCancelAtom = new StringAtom(".adStatusCancel");
        public static StringAtom DotAdStatusCantDenyAtom = new StringAtom(".adStatusCantDeny");
        public static StringAtom DotAdStatusErrorsOccurredAtom = new StringAtom(".adStatusErrorsOccurred");
        public static StringAtom DotAdStatusOKAtom = new StringAtom(".adStatusOK");
        public static StringAtom EventStatusEnumAtom = new StringAtom("EventStatusEnum");
        /// <summary>
        /// Unlike the dotted status group above, the adMode names have no leading dot. Each group
        /// keeps its own form, so the presence of a dot cannot be inferred from the prefix.
        /// </summary>
        public static StringAtom AdModeWriteAtom = new StringAtom("adModeWrite");
        public static StringAtom AdModeUnknownAtom = new StringAtom("adModeUnknown");
        public static StringAtom AdModeShareExclusiveAtom = new StringAtom("adModeShareExclusive");
        public static StringAtom AdModeShareDenyWriteAtom = new StringAtom("adModeShareDenyWrite");
        public static StringAtom AdModeShareDenyReadAtom = new StringAtom("adModeShareDenyRead");
        public static StringAtom AdModeShareDenyNoneAtom = new StringAtom("adModeShareDenyNone");
        public static StringAtom AdModeRecursiveAtom = new StringAtom("adModeRecursive");
        public static StringAtom AdModeReadAtom = new StringAtom("adModeRead");
        /// <summary>
        /// These dotted adAffect members end with AffectEnumAtom. The adUse group that follows has
        /// no enum-name atom beside it; CursorLocationEnumAtom is declared further down.
        /// </summary>
        public static StringAtom DotAdAffectAllAtom = new StringAtom(".adAffectAll");
        public static StringAtom DotAdAffectGroupAtom = new StringAtom(".adAffectGroup");
        public static StringAtom DotAdAffectCurrentAtom = new StringAtom(".adAffectCurrent");
        public static StringAtom AffectEnumAtom = new StringAtom("AffectEnum");
        public static StringAtom DotAdUseNoneAtom = new StringAtom(".adUseNone");
        public static StringAtom DotAdUseServerAtom = new StringAtom(".adUseServer");
        public static StringAtom DotAdUseClientAtom = new StringAtom(".adUseClient");
        /// <summary>
        /// The lock members are dotted and lack the "ad" prefix. LockTypeEnumAtom, which holds
        /// their enum name, is declared much further down next to LockTypeAtom.
        /// </summary>
        public static StringAtom DotLockUnspecifiedAtom = new StringAtom(".LockUnspecified");
        public static StringAtom DotLockBatchOptimisticAtom = new StringAtom(".LockBatchOptimistic");
        public static StringAtom DotLockOptimisticAtom = new StringAtom(".LockOptimistic");
        public static StringAtom DotLockPessimisticAtom = new StringAtom(".LockPessimistic");
        public static StringAtom DotLockReadOnlyAtom = new StringAtom(".LockReadOnly");
        /// <summary>
        /// "WriteLine" and "adWriteLine" are separate atoms whose text differs only by the "ad"
        /// prefix.
        /// </summary>
        public static StringAtom WriteLineAtom = new StringAtom("WriteLine");
        public static StringAtom AdWriteLineAtom = new StringAtom("adWriteLine");
        public static StringAtom WriteAtom = new StringAtom("Write");
        public static StringAtom TypeAtom = new StringAtom("Type");
        public static StringAtom SkipLineAtom = new StringAtom("SkipLine");
        /// <summary>
        /// "BaseStream.Length" is one string containing a dot, not two atoms.
        /// BaseStreamPositionAtom follows the same compound form.
        /// </summary>
        public static StringAtom BaseStreamLengthAtom = new StringAtom("BaseStream.Length");
        public static StringAtom SetEosAtom = new StringAtom("SetEOS");
        public static StringAtom SaveToFileAtom = new StringAtom("SaveToFile");
        public static StringAtom TempBufAtom = new StringAtom("TempBuf");
        public static StringAtom ReadLineAtom = new StringAtom("ReadLine");
        /// <summary>
        /// This is an IntegerAtom, not a StringAtom. The literal is a long, so the atom wraps -2 as
        /// a 64-bit value. It is declared among stream member names, but its position has no effect
        /// on its value.
        /// </summary>
        public static IntegerAtom MinusTwoAtom = new IntegerAtom(-2L);
        public static StringAtom ReadToEndAtom = new StringAtom("ReadToEnd");
        public static StringAtom ReadAtom = new StringAtom("Read");
        public static StringAtom BaseStreamPositionAtom = new StringAtom("BaseStream.Position");
        public static StringAtom NewLineAtom = new StringAtom("NewLine");
        public static StringAtom LoadFromFileAtom = new StringAtom("LoadFromFile");
        public static StringAtom FlushAtom = new StringAtom("Flush");
        public static StringAtom EosAtom = new StringAtom("EOS");
        /// <summary>
        /// Each qualified System.Text.Encoding property name is followed by a short name. The pairs
        /// are UTF7 with "UTF-7", ASCII with "ASCII", UTF8 with "UTF-8" and Unicode with "Unicode".
        /// Note the hyphen in the short UTF forms, which the qualified forms do not have.
        /// </summary>
        public static StringAtom EncodingUtf7Atom = new StringAtom("System.Text.Encoding.UTF7");
        public static StringAtom Utf7NameAtom = new StringAtom("UTF-7");
        public static StringAtom EncodingAsciiAtom = new StringAtom("System.Text.Encoding.ASCII");
        public static StringAtom AsciiNameAtom = new StringAtom("ASCII");
        public static StringAtom EncodingUtf8Atom = new StringAtom("System.Text.Encoding.UTF8");
        public static StringAtom Utf8NameAtom = new StringAtom("UTF-8");
        public static StringAtom EncodingUnicodeAtom = new StringAtom("System.Text.Encoding.Unicode");
        public static StringAtom UnicodeNameAtom = new StringAtom("Unicode");
        public static StringAtom EncodingAtom = new StringAtom("Encoding");
        public static StringAtom StreamWriterAtom = new StringAtom("System.IO.StreamWriter");
        /// <summary>
        /// The parameter-related atoms mix bare member names such as "Parameters" and "Item" with
        /// fully qualified type names such as DbParameterCollection, so an atom's text shows
        /// whether it is qualified.
        /// </summary>
        public static StringAtom DeriveParametersAtom = new StringAtom("DeriveParameters");
        public static StringAtom ParametersHelperAtom = new StringAtom("ParametersHelper");
        public static StringAtom ParametersAtom = new StringAtom("Parameters");
        public static StringAtom ItemAtom = new StringAtom("Item");
        public static StringAtom DbParameterCollectionAtom = new StringAtom("System.Data.Common.DbParameterCollection");
        /// <summary>
        /// The adParamUnknown name precedes the qualified ParameterDirection values.
        /// ParameterDirectionAtom holds the qualified enum type name, while DirectionAtom further
        /// down holds the bare "Direction".
        /// </summary>
        public static StringAtom AdParamUnknownAtom = new StringAtom("adParamUnknown");
        public static StringAtom ParameterDirectionReturnValueAtom = new StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static StringAtom ParameterDirectionOutputAtom = new StringAtom("System.Data.ParameterDirection.Output");
        public static StringAtom ParameterDirectionInputOutputAtom = new StringAtom("System.Data.ParameterDirection.InputOutput");
        public static StringAtom ParameterDirectionInputAtom = new StringAtom("System.Data.ParameterDirection.Input");
        public static StringAtom ParameterDirectionAtom = new StringAtom("System.Data.ParameterDirection");
        public static StringAtom ValueAtom = new StringAtom("Value");
        public static StringAtom DbTypeAtom = new StringAtom("DbType");
        public static StringAtom SizeAtom = new StringAtom("Size");
        /// <summary>
        /// The text names the System.Data.IDbDataParameter interface, and DbParameterAtom below
        /// names the System.Data.Common.DbParameter class. Keep the two distinct.
        /// </summary>
        public static StringAtom IDbDataParameterAtom = new StringAtom("System.Data.IDbDataParameter");
        public static StringAtom ScaleAtom = new StringAtom("Scale");
        public static StringAtom ParameterNameAtom = new StringAtom("ParameterName");
        public static StringAtom DirectionAtom = new StringAtom("Direction");
        public static StringAtom CreateParameterAtom = new StringAtom("CreateParameter");
        public static StringAtom DbParameterAtom = new StringAtom("System.Data.Common.DbParameter");
        /// <summary>
        /// The qualified ConnectionState values come first, and ConnectionStateAtom then holds the
        /// enum type name alone.
        /// </summary>
        public static StringAtom ConnectionStateOpenAtom = new StringAtom("System.Data.ConnectionState.Open");
        public static StringAtom ConnectionStateFetchingAtom = new StringAtom("System.Data.ConnectionState.Fetching");
        public static StringAtom ConnectionStateExecutingAtom = new StringAtom("System.Data.ConnectionState.Executing");
        public static StringAtom ConnectionStateConnectingAtom = new StringAtom("System.Data.ConnectionState.Connecting");
        public static StringAtom ConnectionStateClosedAtom = new StringAtom("System.Data.ConnectionState.Closed");
        public static StringAtom ConnectionStateAtom = new StringAtom("System.Data.ConnectionState");
        /// <summary>
        /// The qualified IsolationLevel values are followed by three adXact names.
        /// SystemIsolationLevelAtom holds the qualified type, while IsolationLevelAtom further down
        /// holds the bare "IsolationLevel"; the two differ in text.
        /// </summary>
        public static StringAtom IsolationLevelUnspecifiedAtom = new StringAtom("System.Data.IsolationLevel.Unspecified");
        public static StringAtom IsolationLevelSerializableAtom = new StringAtom("System.Data.IsolationLevel.Serializable");
        public static StringAtom IsolationLevelRepeatableReadAtom = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
        public static StringAtom IsolationLevelReadUncommittedAtom = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
        public static StringAtom IsolationLevelReadCommittedAtom = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
        public static StringAtom IsolationLevelChaosAtom = new StringAtom("System.Data.IsolationLevel.Chaos");
        public static StringAtom AdXactIsolatedAtom = new StringAtom("adXactIsolated");
        public static StringAtom AdXactCursorStabilityAtom = new StringAtom("adXactCursorStability");
        public static StringAtom AdXactBrowseAtom = new StringAtom("adXactBrowse");
        public static StringAtom SystemIsolationLevelAtom = new StringAtom("System.Data.IsolationLevel");
        public static StringAtom RefreshAtom = new StringAtom("Refresh");
        public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
        public static StringAtom CountAtom = new StringAtom("Count");
        public static StringAtom AddAtom = new StringAtom("Add");
        /// <summary>
        /// "FieldsMetadata" and "FieldsMetadata.Add" are separate atoms; the second stores the
        /// member path as one dotted string.
        /// </summary>
        public static StringAtom FieldsMetadataAtom = new StringAtom("FieldsMetadata");
        public static StringAtom FieldsMetadataAddAtom = new StringAtom("FieldsMetadata.Add");
        public static StringAtom FieldAttributeEnumAtom = new StringAtom("FieldAttributeEnum");
        public static StringAtom AppendAtom = new StringAtom("Append");
        public static StringAtom DataTypeEnumAtom = new StringAtom("DataTypeEnum");
        public static StringAtom FieldsHelperAtom = new StringAtom("FieldsHelper");
        public static StringAtom UnderlyingValueAtom = new StringAtom("UnderlyingValue");
        public static StringAtom GetTypeAtom = new StringAtom("GetType");
        public static StringAtom DBUtilsAtom = new StringAtom("DBUtils");
        /// <summary>
        /// These use singular "FieldMetadata.", while FieldsMetadataAtom above uses plural
        /// "FieldsMetadata". The texts differ by one letter.
        /// </summary>
        public static StringAtom FieldMetadataDataTypeAtom = new StringAtom("FieldMetadata.DataType");
        public static StringAtom GetDBTypeAtom = new StringAtom("GetDBType");
        public static StringAtom PrecisionAtom = new StringAtom("Precision");
        public static StringAtom OriginalValueAtom = new StringAtom("OriginalValue");
        public static StringAtom NumericScaleAtom = new StringAtom("NumericScale");
        public static StringAtom FieldMetadataColumnNameAtom = new StringAtom("FieldMetadata.ColumnName");
        public static StringAtom GetChunkAtom = new StringAtom("GetChunk");
        public static StringAtom FieldMetadataMaxLengthAtom = new StringAtom("FieldMetadata.MaxLength");
        public static StringAtom DataFormatAtom = new StringAtom("DataFormat");
        public static StringAtom AppendChunkAtom = new StringAtom("AppendChunk");
        public static StringAtom ActualSizeAtom = new StringAtom("ActualSize");
        /// <summary>
        /// "FieldHelper" differs from FieldsHelperAtom's "FieldsHelper" by one letter.
        /// </summary>
        public static StringAtom FieldHelperAtom = new StringAtom("FieldHelper");
        /// <summary>
        /// This run of qualified System.Data.DbType values ends with SystemDbTypeAtom, which holds
        /// the qualified enum name. DbTypeAtom above holds only "DbType".
        /// </summary>
        public static StringAtom DbTypeByteAtom = new StringAtom("System.Data.DbType.Byte");
        public static StringAtom DbTypeUInt16Atom = new StringAtom("System.Data.DbType.UInt16");
        public static StringAtom DbTypeUInt32Atom = new StringAtom("System.Data.DbType.UInt32");
        public static StringAtom DbTypeUInt64Atom = new StringAtom("System.Data.DbType.UInt64");
        public static StringAtom DbTypeSByteAtom = new StringAtom("System.Data.DbType.SByte");
        public static StringAtom DbTypeInt16Atom = new StringAtom("System.Data.DbType.Int16");
        public static StringAtom DbTypeSingleAtom = new StringAtom("System.Data.DbType.Single");
        public static StringAtom DbTypeGuidAtom = new StringAtom("System.Data.DbType.Guid");
        public static StringAtom DbTypeInt32Atom = new StringAtom("System.Data.DbType.Int32");
        public static StringAtom DbTypeDoubleAtom = new StringAtom("System.Data.DbType.Double");
        public static StringAtom DbTypeTimeAtom = new StringAtom("System.Data.DbType.Time");
        public static StringAtom DbTypeDateAtom = new StringAtom("System.Data.DbType.Date");
        public static StringAtom DbTypeDateTimeAtom = new StringAtom("System.Data.DbType.DateTime");
        public static StringAtom DbTypeCurrencyAtom = new StringAtom("System.Data.DbType.Currency");
        public static StringAtom DbTypeStringAtom = new StringAtom("System.Data.DbType.String");
        public static StringAtom DbTypeBooleanAtom = new StringAtom("System.Data.DbType.Boolean");
        public static StringAtom DbTypeBinaryAtom = new StringAtom("System.Data.DbType.Binary");
        public static StringAtom DbTypeDecimalAtom = new StringAtom("System.Data.DbType.Decimal");
        public static StringAtom DbTypeObjectAtom = new StringAtom("System.Data.DbType.Object");
        public static StringAtom SystemDbTypeAtom = new StringAtom("System.Data.DbType");
        public static StringAtom VersionAtom = new StringAtom("Version");
        public static StringAtom RollbackAtom = new StringAtom("Rollback");
        public static StringAtom ProviderAtom = new StringAtom("Provider");
        public static StringAtom OpenSchemaAtom = new StringAtom("OpenSchema");
        public static StringAtom ModeAtom = new StringAtom("Mode");
        public static StringAtom IsolationLevelAtom = new StringAtom("IsolationLevel");
        public static StringAtom ExecuteNonQueryAtom = new StringAtom("ExecuteNonQuery");
        public static StringAtom DbCommandAtom = new StringAtom("System.Data.Common.DbCommand");
        public static StringAtom ResetCommandTimeOutAtom = new StringAtom("ResetCommandTimeOut");
        public static StringAtom DbConnectionHelperAtom = new StringAtom("DbConnectionHelper");
        public static StringAtom CreateCommandAtom = new StringAtom("CreateCommand");
        public static StringAtom CommandTextAtom = new StringAtom("CommandText");
        public static StringAtom CommandTypeEnumAtom = new StringAtom("CommandTypeEnum");
        public static StringAtom CommandTypeAtom = new StringAtom("CommandType");
        public static StringAtom SetCommandTransactionAtom = new StringAtom("SetCommandTransaction");
        public static StringAtom TempCommandAtom = new StringAtom("TempCommand");
        public static StringAtom ErrorsAtom = new StringAtom("Errors");
        public static StringAtom ChangeDatabaseAtom = new StringAtom("ChangeDatabase");
        public static StringAtom DatabaseAtom = new StringAtom("Database");
        public static StringAtom ConnectionTimeoutAtom = new StringAtom("ConnectionTimeout");
        public static StringAtom CommitAtom = new StringAtom("Commit");
        /// <summary>
        /// These two hold namespace-qualified method paths. DbConnectionHelperAtom holds only the
        /// bare class name, so the class name appears in both a short and a qualified form.
        /// </summary>
        public static StringAtom SetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
        public static StringAtom GetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
        public static StringAtom DeEnlistAtom = new StringAtom("DeEnlist");
        public static StringAtom BeginTransactionAtom = new StringAtom("BeginTransaction");
        public static StringAtom EnlistAtom = new StringAtom("Enlist");
        public static StringAtom TransactionManagerAtom = new StringAtom("TransactionManager");
        public static StringAtom AttributesAtom = new StringAtom("Attributes");
        public static StringAtom CreateConnectionAtom = new StringAtom("CreateConnection");
        public static StringAtom GetFactoryAtom = new StringAtom("GetFactory");
        public static StringAtom AdoFactoryManagerAtom = new StringAtom("AdoFactoryManager");
        /// <summary>
        /// The text is all upper case, as are TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC near the
        /// end. Its casing is part of the value.
        /// </summary>
        public static StringAtom SpecialConstructorAtom = new StringAtom("SPECIALCONSTRUCTOR");
        public static StringAtom DbConnectionAtom = new StringAtom("System.Data.Common.DbConnection");
        /// <summary>
        /// The adCmd names are interleaved with qualified System.Data.CommandType values.
        /// SystemCommandTypeAtom holds the qualified type, while CommandTypeAtom above holds the
        /// bare "CommandType".
        /// </summary>
        public static StringAtom AdCmdUnknownAtom = new StringAtom("adCmdUnknown");
        public static StringAtom CommandTypeTextAtom = new StringAtom("System.Data.CommandType.Text");
        public static StringAtom CommandTypeTableDirectAtom = new StringAtom("System.Data.CommandType.TableDirect");
        public static StringAtom CommandTypeStoredProcedureAtom = new StringAtom("System.Data.CommandType.StoredProcedure");
        public static StringAtom AdCmdFileAtom = new StringAtom("adCmdFile");
        public static StringAtom AdCmdUnspecifiedAtom = new StringAtom("adCmdUnspecified");
        public static StringAtom SystemCommandTypeAtom = new StringAtom("System.Data.CommandType");
        /// <summary>
        /// Each event name appears as a handler atom followed by an args atom. EndOfRecordset
        /// breaks the pattern because its handler and args atoms are listed in the same order but
        /// with no Complete pair.
        /// </summary>
        public static StringAtom MoveCompleteEventHandlerAtom = new StringAtom("MoveCompleteEventHandler");
        public static StringAtom MoveCompleteEventArgsAtom = new StringAtom("MoveCompleteEventArgs");
        public static StringAtom MoveEventHandlerAtom = new StringAtom("MoveEventHandler");
        public static StringAtom MoveEventArgsAtom = new StringAtom("MoveEventArgs");
        public static StringAtom RecordSetChangeCompleteEventHandlerAtom = new StringAtom("RecordSetChangeCompleteEventHandler");
        public static StringAtom RecordSetChangeCompleteEventArgsAtom = new StringAtom("RecordSetChangeCompleteEventArgs");
        public static StringAtom RecordSetChangeEventHandlerAtom = new StringAtom("RecordSetChangeEventHandler");
        public static StringAtom RecordSetChangeEventArgsAtom = new StringAtom("RecordSetChangeEventArgs");
        public static StringAtom RecordChangeCompleteEventHandlerAtom = new StringAtom("RecordChangeCompleteEventHandler");
        public static StringAtom RecordChangeCompleteEventArgsAtom = new StringAtom("RecordChangeCompleteEventArgs");
        public static StringAtom RecordChangeEventHandlerAtom = new StringAtom("RecordChangeEventHandler");
        public static StringAtom RecordChangeEventArgsAtom = new StringAtom("RecordChangeEventArgs");
        public static StringAtom FieldChangeCompleteEventHandlerAtom = new StringAtom("FieldChangeCompleteEventHandler");
        public static StringAtom FieldChangeCompleteEventArgsAtom = new StringAtom("FieldChangeCompleteEventArgs");
        public static StringAtom FieldChangeEventHandlerAtom = new StringAtom("FieldChangeEventHandler");
        public static StringAtom FieldChangeEventArgsAtom = new StringAtom("FieldChangeEventArgs");
        public static StringAtom EndOfRecordsetEventHandlerAtom = new StringAtom("EndOfRecordsetEventHandler");
        public static StringAtom EndOfRecordsetEventArgsAtom = new StringAtom("EndOfRecordsetEventArgs");
        public static StringAtom StringParameterTypeAtom = new StringAtom("StringParameterType");
        /// <summary>
        /// Bare recordset member names start here. "NextRecordSet" uses an upper-case S, unlike
        /// DotNextRecordsetAtom above.
        /// </summary>
        public static StringAtom OpenAtom = new StringAtom("Open");
        public static StringAtom RequeryAtom = new StringAtom("Requery");
        public static StringAtom NextRecordSetAtom = new StringAtom("NextRecordSet");
        public static StringAtom UpdateAtom = new StringAtom("Update");
        public static StringAtom UpdateBatchAtom = new StringAtom("UpdateBatch");
        public static StringAtom CancelUpdateAtom = new StringAtom("CancelUpdate");
        public static StringAtom CancelBatchAtom = new StringAtom("CancelBatch");
        public static StringAtom AddNewAtom = new StringAtom("AddNew");
        public static StringAtom MoveNextAtom = new StringAtom("MoveNext");
        public static StringAtom MovePreviousAtom = new StringAtom("MovePrevious");
        public static StringAtom MoveLastAtom = new StringAtom("MoveLast");
        public static StringAtom MoveFirstAtom = new StringAtom("MoveFirst");
        public static StringAtom SupportsAtom = new StringAtom("Supports");
        public static StringAtom StayInSyncAtom = new StringAtom("StayInSync");
        public static StringAtom StatusAtom = new StringAtom("Status");
        public static StringAtom SeekAtom = new StringAtom("Seek");
        public static StringAtom SaveAtom = new StringAtom("Save");
        /// <summary>
        /// This atom uses the ADODB prefix, while AdorPersistXmlAtom above uses ADOR and is
        /// otherwise the same text.
        /// </summary>
        public static StringAtom AdodbPersistXmlAtom = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        public static StringAtom DOMDocumentAtom = new StringAtom("DOMDocument");
        public static StringAtom IXMLDOMDocumentAtom = new StringAtom("IXMLDOMDocument");
        public static StringAtom SortAtom = new StringAtom("Sort");
        public static StringAtom PropertiesAtom = new StringAtom("Properties");
        public static StringAtom StateAtom = new StringAtom("State");
        public static StringAtom SourceAtom = new StringAtom("Source");
        public static StringAtom RecordCountAtom = new StringAtom("RecordCount");
        public static StringAtom MaxRecordsAtom = new StringAtom("MaxRecords");
        public static StringAtom MarshalOptionsAtom = new StringAtom("MarshalOptions");
        public static StringAtom LockTypeEnumAtom = new StringAtom("LockTypeEnum");
        public static StringAtom LockTypeAtom = new StringAtom("LockType");
        public static StringAtom GetStringAtom = new StringAtom("GetString");
        public static StringAtom GetRowsAtom = new StringAtom("GetRows");
        /// <summary>
        /// Unlike the other enum-name atoms, this one includes a prefix ("ADODB.").
        /// </summary>
        public static StringAtom GetRowsOptionEnumAtom = new StringAtom("ADODB.GetRowsOptionEnum");
        /// <summary>
        /// This is an IntegerAtom wrapping -1 as a long. ZeroAtom below wraps 0 the same way.
        /// </summary>
        public static IntegerAtom MinusOneAtom = new IntegerAtom(-1L);
        public static StringAtom FindAtom = new StringAtom("Find");
        public static StringAtom PageSizeAtom = new StringAtom("PageSize");
        public static StringAtom PageCountAtom = new StringAtom("PageCount");
        public static StringAtom IndexAtom = new StringAtom("Index");
        public static StringAtom FilterAtom = new StringAtom("Filter");
        public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
        public static StringAtom FieldsAtom = new StringAtom("Fields");
        public static StringAtom EofAtom = new StringAtom("EOF");
        public static StringAtom EditModeAtom = new StringAtom("EditMode");
        public static StringAtom DataMemberAtom = new StringAtom("DataMember");
        public static StringAtom DataSourceAtom = new StringAtom("DataSource");
        public static StringAtom CursorTypeAtom = new StringAtom("CursorType");
        public static StringAtom CursorLocationEnumAtom = new StringAtom("CursorLocationEnum");
        public static StringAtom CursorLocationAtom = new StringAtom("CursorLocation");
        public static StringAtom ResyncAtom = new StringAtom("Resync");
        public static StringAtom DeleteAtom = new StringAtom("Delete");
        public static StringAtom CloseAtom = new StringAtom("Close");
        public static StringAtom CompareBookmarksAtom = new StringAtom("CompareBookmarks");
        public static StringAtom CacheSizeAtom = new StringAtom("CacheSize");
        public static StringAtom RecordsetAtom = new StringAtom("Recordset");
        public static StringAtom CloneAtom = new StringAtom("Clone");
        /// <summary>
        /// The text is lowercase, hyphenated and ends in an exclamation mark, unlike the
        /// identifier-style strings around it. Keep it exactly as written.
        /// </summary>
        public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
        public static StringAtom DataRowAtom = new StringAtom("System.Data.DataRow");
        public static StringAtom BookmarkAtom = new StringAtom("Bookmark");
        public static StringAtom BofAtom = new StringAtom("BOF");
        public static StringAtom ConnectionStringAtom = new StringAtom("ConnectionString");
        public static StringAtom ActiveConnectionAtom = new StringAtom("ActiveConnection");
        public static StringAtom MoveAtom = new StringAtom("Move");
        public static StringAtom CancelAtom = new StringAtom("Cancel");
        public static StringAtom ActiveCommandAtom = new StringAtom("ActiveCommand");
        public static StringAtom AbsolutePositionAtom = new StringAtom("AbsolutePosition");
        public static StringAtom PositionEnumAtom = new StringAtom("PositionEnum");
        public static StringAtom AdodbAtom = new StringAtom("ADODB");
        public static StringAtom AbsolutePageAtom = new StringAtom("AbsolutePage");
        public static StringAtom AdoRecordSetHelperAtom = new StringAtom("ADORecordSetHelper");
        public static StringAtom AdFlatBevelAtom = new StringAtom("adFlatBevel");
        public static StringAtom Ad3DBevelAtom = new StringAtom("ad3DBevel");
        public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
        /// <summary>
        /// The text begins with an underscore and contains another one, and it is stored exactly as
        /// written.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
        /// <summary>
        /// The text is all lowercase, in contrast to the upper-case TYPEMAPS, INHERITANCE and
        /// ACTIVEXTOINTRINSIC next to it.
        /// </summary>
        public static StringAtom NoMapAtom = new StringAtom("nomap");
        public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyAtom = new StringAtom("");
    }
}
