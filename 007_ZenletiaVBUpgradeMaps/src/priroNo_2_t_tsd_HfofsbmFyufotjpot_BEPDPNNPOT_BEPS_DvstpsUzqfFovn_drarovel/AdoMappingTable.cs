/*
 * Builds a fixed set of shared s-expression atoms, one per public static field, whose texts name
 * ADO, ADODB and ADOR constants, enum types and members, the System.Data, System.IO and
 * System.Text names listed beside them, helper class names and a few upper-case keys. There is no
 * logic: every initializer constructs a new StringAtom or IntegerAtom from a literal, and none
 * reads another field, so declaration order has no effect on any value. The atoms are made once,
 * during the type's static initialization, and every reader of a field then gets that same
 * instance.
 */
#pragma warning disable 109
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_BEPS_DvstpsUzqfFovn_drarovel 
{
/// <summary>
/// Runtime serialization copies instance fields only, and every field of this class is static. A
/// serialized instance therefore carries none of the atoms, and deserializing one does not rebuild
/// or replace them.
/// </summary>
[Serializable]
public class AdoMappingTable
{
/// <summary>
/// The constructor does nothing. Creating an instance neither builds nor resets an atom, because
/// the atoms belong to the type and are made by its static initialization, not per object.
/// </summary>
public AdoMappingTable()
{
}
/// <summary>
/// Each field spells out the full namespace of the atom type, because the file imports only System.
/// Five ADO CursorTypeEnum constant texts start here. They have no leading dot and no library
/// prefix, and CursorTypeEnumName, holding the enum's own name, follows them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorOpenUnspecified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenUnspecified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorOpenStatic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenStatic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorOpenKeyset = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenKeyset");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorOpenForwardOnly = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenForwardOnly");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorOpenDynamic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenDynamic");
/// <summary>
/// Holds the bare enum name without a library qualifier. Qualified forms, such as the
/// GetRowsOptionEnumName text that starts with "ADODB.", are kept as separate atoms with their own
/// text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeEnum");
/// <summary>
/// The text has a leading dot and a lower-case "s" in "Recordset". NextRecordSetMethodName,
/// declared later, holds "NextRecordSet" with no dot and a capital "S". The two texts differ in two
/// places, so one cannot stand in for the other.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordsetMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NextRecordset");
/// <summary>
/// Holds ".Save" with a leading dot. RecordsetSaveName, declared later, holds "Save" without it, so
/// the two atoms have different texts even though both end in the same word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Save");
/// <summary>
/// A three-segment path under the "ADOR" prefix. AdodbPersistXmlName holds the same path under
/// "ADODB", and AdorLibraryName holds the bare "ADOR" prefix on its own.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorPersistXmlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR.PersistFormatEnum.adPersistXML");
/// <summary>
/// Dotted twin of StatePropertyName, which holds "State" without the dot. The dot is part of the
/// text, so the two atoms are not equal in content.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".State");
/// <summary>
/// The only member-like text here that starts with a lower-case letter. Its casing is part of the
/// text and differs from the Pascal-case names around it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getSource");
/// <summary>
/// Bare library prefix without a trailing dot. AdodbLibraryName ("ADODB") and AdodcLibraryName
/// ("MSAdodcLib") hold the other two library names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorLibraryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR");
/// <summary>
/// Three ADO BookmarkEnum constant texts. Unlike the cursor-type texts above, they keep a leading
/// dot before the "ad" prefix. BookmarkEnumName follows them with the enum's name, which has no
/// dot.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkLast");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkFirst");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkCurrentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkCurrent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BookmarkEnum");
/// <summary>
/// Four edit-mode texts. They carry a leading dot but no "ad" prefix, so they read ".EditNone"
/// rather than ".adEditNone". EditModeEnumName names their enum, and EditModePropertyName, declared
/// much later, holds the property name "EditMode".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditDeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditDelete");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditAddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditAdd");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditInProgressName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditInProgress");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditNone");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditModeEnum");
/// <summary>
/// Fully qualified System.Data.DataRowState member paths. Two ADO record-status texts come right
/// after Deleted, and RowStateUnchanged and RowStateTypeName come after those, so this group is not
/// contiguous in the file.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateDetached = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Detached");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateModified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Modified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateDeleted = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Deleted");
/// <summary>
/// Undotted ADO RecordStatusEnum constant texts. They sit between DataRowState entries, so grouping
/// these fields by position alone would misplace them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecConcurrencyViolationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecConcurrencyViolation");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecCantReleaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecCantRelease");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateUnchanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Unchanged");
/// <summary>
/// The type path alone, with no member. It is the prefix shared by the four row-state member texts
/// around it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState");
/// <summary>
/// These five dotted member texts each have an undotted twin declared later: EofPropertyName,
/// MoveLastMethodName, AddMethodName, BofPropertyName and MoveFirstMethodName. The dot belongs to
/// the text, so picking the wrong twin yields an atom with different content.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EOF");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveLast");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Add");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveFirst");
/// <summary>
/// Plain property names with no dot and no qualifier. UserName, Password, RecordSource and
/// Orientation are properties of the ADO Data Control, whose library name appears a few entries
/// later.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSourceProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");
/// <summary>
/// Holds only the property name "Password", never a credential value.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FactoryNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FactoryName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");
/// <summary>
/// "QueryType" and "QueryTimeout" share a leading substring, so only a comparison of the whole text
/// tells them apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTimeoutProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");
/// <summary>
/// Each action property text is paired with an enum-name text that adds "Enum" to the same stem.
/// The pairs are interleaved with AdodcLibraryName instead of being kept together, so EOFAction is
/// preceded by its enum name and BOFAction is separated from its enum name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");
/// <summary>
/// Library name of the ADO Data Control. It differs from the "ADODB" and "ADOR" prefixes, which are
/// held by AdodbLibraryName and AdorLibraryName.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodcLibraryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");
/// <summary>
/// Bare helper class name without a namespace. ADORecordSetHelper, ParametersHelper, FieldsHelper,
/// FieldHelper and DbConnectionHelper are held the same way in later fields.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataControlHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODataControlHelper");
/// <summary>
/// Three dotted ADO PositionEnum texts with the "ad" prefix. PositionEnumName, the enum's own name,
/// is declared much later, next to AbsolutePositionPropertyName.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PosUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosUnknown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PosEofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosEOF");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PosBofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosBOF");
/// <summary>
/// Fifteen dotted ADO EventReasonEnum texts start here, and EventReasonEnumName follows them.
/// ".adRsnMove" is a leading substring of the four ".adRsnMove..." texts, so only a whole-text
/// comparison separates them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonMoveLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveLast");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonMovePreviousName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMovePrevious");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonMoveNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveNext");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonMoveFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveFirst");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonFirstChangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnFirstChange");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonMoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMove");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonCloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnClose");
/// <summary>
/// The text is spelled "Resynch" with a final "h". ResyncMethodName, declared later, holds "Resync"
/// without it, so the two texts do not share that word exactly.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonResynchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnResynch");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonRequeryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnRequery");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonUndoDeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoDelete");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonUndoAddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoAddNew");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonUndoUpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoUpdate");
/// <summary>
/// ".adRsnUpdate" is a trailing substring of ".adRsnUndoUpdate". The same holds for the Delete and
/// AddNew pairs, so suffix-based reasoning over these texts would conflate them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonUpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUpdate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonDeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnDelete");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReasonAddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnAddNew");
/// <summary>
/// Undotted name of the enum whose member texts precede it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventReasonEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventReasonEnum");
/// <summary>
/// Five dotted ADO EventStatusEnum texts, with EventStatusEnumName after them. The last one ends in
/// upper-case "OK", not "Ok".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusUnwantedEventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusUnwantedEvent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusCancelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCancel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusCantDenyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCantDeny");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusErrorsOccurredName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusErrorsOccurred");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusOkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusOK");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventStatusEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventStatusEnum");
/// <summary>
/// Eight undotted ADO ConnectModeEnum constant texts, unlike the dotted event texts just above.
/// ModePropertyName, declared in the connection group later, holds the property name "Mode".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeWriteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeWrite");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeUnknown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareExclusiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareExclusive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareDenyWriteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyWrite");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareDenyReadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyRead");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareDenyNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyNone");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeRecursiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRecursive");
/// <summary>
/// "adModeRead" is a leading substring of "adModeReadWrite"-style texts, but no such text exists
/// among these fields; the whole text is the identity.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeReadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRead");
/// <summary>
/// Three dotted ADO AffectEnum texts, followed by AffectEnumName with the enum's name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectAllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectAll");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectGroup");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectCurrentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectCurrent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AffectEnum");
/// <summary>
/// Three dotted ADO CursorLocationEnum texts. CursorLocationEnumName and
/// CursorLocationPropertyName, the enum and property names, are declared much later beside
/// CursorTypePropertyName.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseNone");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseServerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseServer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseClientName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseClient");
/// <summary>
/// Five dotted lock-type texts. Like the edit-mode texts, they omit the "ad" prefix.
/// LockTypeEnumName and LockTypePropertyName, declared later, hold the enum and property names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockUnspecified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockBatchOptimisticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockBatchOptimistic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockOptimisticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockOptimistic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockPessimisticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockPessimistic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadOnlyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockReadOnly");
/// <summary>
/// "WriteLine" is a plain method name, while AdWriteLineName holds the ADO StreamWriteEnum constant
/// text "adWriteLine". WriteMethodName's "Write" is a leading substring of both, so the three
/// differ only by what follows.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdWriteLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adWriteLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
/// <summary>
/// Stream-related member names follow: Type, SkipLine, SetEOS, SaveToFile, ReadLine, ReadToEnd,
/// Read, NewLine, LoadFromFile, Flush and EOS, mixed with two BaseStream paths. They carry no dot
/// prefix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkipLineMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");
/// <summary>
/// A two-segment path. The dot sits inside the text, not at its start, unlike the dotted ADO member
/// texts earlier. StreamPositionName holds the matching "BaseStream.Position".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Length");
/// <summary>
/// "SetEOS" contains EosPropertyName's "EOS" as a trailing substring; the two are separate atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEosMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetEOS");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToFileMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToFile");
/// <summary>
/// Holds an identifier text rather than an ADO or .NET member name. TempCommandName, in the
/// connection group, holds a similarly formed text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempBufferName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempBuf");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLineMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");
/// <summary>
/// One of only three IntegerAtom fields, and the only one here not next to a related name. The
/// literal carries an L suffix, so the constructor receives a long. The field name only restates
/// the value.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusTwo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-2L);
/// <summary>
/// "Read" from the next field is a leading substring of this text and of ReadLineMethodName's, so
/// these three are told apart only by their full text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadToEndMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
/// <summary>
/// Two-segment path, the position counterpart of StreamLengthName.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLinePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFromFileMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadFromFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlushMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");
/// <summary>
/// Undotted "EOS". It is distinct from EofPropertyName's "EOF" and from the dotted ".EOF" in
/// EofMemberName.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EosPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOS");
/// <summary>
/// Four pairs follow, each a System.Text.Encoding static property path and then a charset name:
/// UTF7 with UTF-7, ASCII with ASCII, UTF8 with UTF-8, and Unicode with Unicode. The property paths
/// have no hyphen while the UTF charset texts keep it, so the halves of a pair differ in text even
/// where they read alike.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7EncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF7");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7CharsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-7");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.ASCII");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiCharsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASCII");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8EncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8CharsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-8");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.Unicode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeCharsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unicode");
/// <summary>
/// Bare property name "Encoding". It is not a prefix of the encoding paths above, which hold
/// "System.Text.Encoding." with a namespace.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Encoding");
/// <summary>
/// Fully qualified .NET type path, unlike the bare helper and member names around it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamWriterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.StreamWriter");
/// <summary>
/// Parameter-related names start here: a method name, a helper class name, the collection property
/// name "Parameters" and the indexer-style "Item", then the collection's full .NET type path.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeriveParametersMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeriveParameters");
/// <summary>
/// "ParametersHelper" begins with ParametersPropertyName's "Parameters", so the two differ only by
/// the trailing "Helper".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParametersHelper");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
/// <summary>
/// Full path of the System.Data.Common collection type, kept apart from the bare names before it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
/// <summary>
/// Undotted ADO ParameterDirectionEnum constant text. The next four fields hold all four
/// System.Data.ParameterDirection member paths, from ReturnValue back to Input, and
/// ParameterDirectionTypeName then holds the type path alone.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionReturnValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionOutput = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
/// <summary>
/// "InputOutput" contains both "Input" and "Output", so the three direction texts overlap as
/// substrings and only full equality separates them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionInputOutput = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionInput = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
/// <summary>
/// Parameter property and type names follow: Value, DbType, Size, Scale, ParameterName and
/// Direction, plus the CreateParameter method name and two full .NET type paths.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValuePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
/// <summary>
/// Names the System.Data interface IDbDataParameter. DbParameterTypeName holds the path of the
/// System.Data.Common.DbParameter class instead, so the two texts name different .NET types.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataParameterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IDbDataParameter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScalePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNamePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
/// <summary>
/// Five System.Data.ConnectionState member paths, followed by ConnectionStateTypeName with the type
/// path alone. They are listed in no particular order.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateOpen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Open");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateFetching = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Fetching");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateExecuting = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Executing");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateConnecting = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Connecting");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateClosed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Closed");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState");
/// <summary>
/// Six System.Data.IsolationLevel member paths. Then come three undotted ADO IsolationLevelEnum
/// texts, adXactIsolated, adXactCursorStability and adXactBrowse, and finally
/// IsolationLevelTypeName with the .NET type path.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationUnspecified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Unspecified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationSerializable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Serializable");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationRepeatableRead = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.RepeatableRead");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationReadUncommitted = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadUncommitted");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationReadCommitted = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadCommitted");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationChaos = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Chaos");
/// <summary>
/// These three ADO texts sit between the .NET isolation members and the .NET type name. Their
/// position does not make them part of the System.Data group.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XactIsolatedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactIsolated");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XactCursorStabilityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactCursorStability");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XactBrowseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactBrowse");
/// <summary>
/// IsolationLevelPropertyName, declared later, holds "IsolationLevel" without the namespace. It
/// matches only the last segment of this text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");
/// <summary>
/// Collection member names: Refresh, RemoveAt, Count and Add, all plain and undotted.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
/// <summary>
/// Holds "Add", while AddMemberName holds ".Add" and FieldsMetadataAddName holds
/// "FieldsMetadata.Add". That gives three distinct texts ending in the same word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
/// <summary>
/// Field-metadata names start here. "FieldsMetadata" has a plural "Fields", while the later
/// "FieldMetadata.DataType", "FieldMetadata.ColumnName" and "FieldMetadata.MaxLength" paths use
/// singular "Field".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");
/// <summary>
/// ADO enum names appear bare here, as in "FieldAttributeEnum" and "DataTypeEnum" two fields later,
/// without an "ADODB." qualifier.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldAttributeEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
/// <summary>
/// Field property and method names follow: UnderlyingValue, OriginalValue, Precision, NumericScale,
/// DataFormat, ActualSize, GetChunk and AppendChunk, mixed with helper names and FieldMetadata
/// paths.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlyingValuePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnderlyingValue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
/// <summary>
/// The text is "DBUtils", with both letters capitalized, which the field name's casing does not
/// show.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbUtilsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataDataTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
/// <summary>
/// The text is "GetDBType" with capital "DB", while DbTypePropertyName holds "DbType"; the casing
/// differs between the two.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDbTypeMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrecisionPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Precision");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalValuePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
/// <summary>
/// "NumericScale" ends with ScalePropertyName's "Scale", but the atoms are separate and their texts
/// differ.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScalePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataColumnNameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetChunkMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataMaxLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.MaxLength");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormatPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendChunkMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSizePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActualSize");
/// <summary>
/// "FieldHelper" differs from FieldsHelperName's "FieldsHelper" by a single "s", so a one-letter
/// slip selects the other atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
/// <summary>
/// Nineteen System.Data.DbType member paths run through DbTypeObject, followed by DbTypeTypeName
/// with the type path alone. Their order is neither alphabetical nor by enum value, and it has no
/// effect because no initializer reads another field.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByte = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt16");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt32 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt32");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt64 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt64");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSByte = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.SByte");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt16 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSingle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeGuid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt32 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDouble = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTime = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");
/// <summary>
/// "System.Data.DbType.Date" is a leading substring of the DateTime path in the next field, so only
/// the full text separates them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateTime = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeCurrency = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBoolean = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBinary = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDecimal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeObject = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Object");
/// <summary>
/// The type path alone. DbTypePropertyName holds only the last segment, "DbType".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
/// <summary>
/// Connection, command and transaction names start here: Version, Rollback, Provider, OpenSchema,
/// Mode, IsolationLevel, ExecuteNonQuery, Commit, Errors, Database, ChangeDatabase and
/// ConnectionTimeout, mixed with command-related names and a helper.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProviderPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchemaMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSchema");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolationLevel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
/// <summary>
/// Full path of the System.Data.Common.DbCommand type. DbConnectionTypeName holds the matching
/// connection type path later.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
/// <summary>
/// Bare method name spelled "TimeOut" with a capital "O". SetCommandTimeOutName and
/// GetCommandTimeOutName hold fully qualified paths under "UpgradeHelpers.DB.DbConnectionHelper.",
/// while DbConnectionHelperName holds only the bare class name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOutMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
/// <summary>
/// Three command-type texts are kept apart: "CommandTypeEnum" here, "CommandType" in the next
/// field, and "System.Data.CommandType" in CommandTypeTypeName. Only the last one carries a
/// namespace.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");
/// <summary>
/// Identifier text like TempBufferName's, not a library member name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorsPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabaseMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangeDatabase");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabasePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
/// <summary>
/// "ConnectionTimeout" uses a lower-case "o" in "Timeout", unlike the "TimeOut" in the
/// command-timeout texts, so the spellings cannot be swapped.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeoutPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
/// <summary>
/// Fully qualified four-segment path ending in the method name. GetCommandTimeOutName mirrors it
/// for the getter.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
/// <summary>
/// "DeEnlist" ends with EnlistMethodName's "Enlist", and BeginTransactionMethodName and
/// TransactionManagerName sit between them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlistMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
/// <summary>
/// Attributes, CreateConnection, GetFactory and AdoFactoryManager follow as plain names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
/// <summary>
/// An upper-case key with no dot. It is written like TypeMapsKey, InheritanceKey and
/// ActiveXToIntrinsicKey near the end, unlike the library and member names around it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
/// <summary>
/// Full System.Data.Common.DbConnection path, paired in form with DbCommandTypeName.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");
/// <summary>
/// The ADO and .NET command-type texts are interleaved: undotted "adCmdUnknown", then all three
/// System.Data.CommandType member paths, then "adCmdFile" and "adCmdUnspecified", and last the .NET
/// type path alone.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirect = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedure = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
/// <summary>
/// Nine pairs follow, each an event-handler type name and then its event-args type name. Move,
/// MoveComplete, the record-set change pair, the record, field and end-of-recordset pairs all use
/// the same order, handler before args.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");
/// <summary>
/// This pair spells "RecordSet" with a capital "S", while EndOfRecordsetHandlerName and
/// EndOfRecordsetArgsName use "Recordset" with a lower-case "s".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetChangeCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetChangeCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetChangeHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetChangeArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");
/// <summary>
/// "RecordChange" texts are substrings of neither the RecordSet texts above nor the reverse, since
/// "Set" breaks the match; each text stands alone.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");
/// <summary>
/// Bare type name, placed between the event names and the recordset method names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");
/// <summary>
/// Recordset method and property names start here, all undotted: Open, Requery, NextRecordSet,
/// Update, UpdateBatch, CancelUpdate, CancelBatch, AddNew, the four Move methods, Supports,
/// StayInSync, Status, Seek and Save.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");
/// <summary>
/// "Update" is a leading substring of "UpdateBatch", and CancelMethodName's "Cancel" begins both
/// "CancelUpdate" and "CancelBatch". These texts overlap, so only whole-text comparison keeps them
/// apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
/// <summary>
/// Undotted "Save", the twin of SaveMethodName's ".Save". The field names do not show the
/// difference, but the texts do.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetSaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
/// <summary>
/// The same PersistFormatEnum path as AdorPersistXmlName, but under "ADODB" instead of "ADOR".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbPersistXmlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");
/// <summary>
/// MSXML document names: the bare "DOMDocument", and in the next field the interface form with the
/// "IXML" prefix. They are distinct texts.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XmlDomDocumentInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");
/// <summary>
/// More recordset property and method names follow: Sort, Properties, State, Source, RecordCount,
/// MaxRecords, MarshalOptions, LockType with its enum name, GetString and GetRows.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
/// <summary>
/// Undotted twin of StateMemberName's ".State". Both exist, so whichever is used must match the
/// form expected where it is read.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourcePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
/// <summary>
/// This enum name carries an "ADODB." qualifier, while the other enum-name texts such as
/// "CursorTypeEnum" or "LockTypeEnum" are bare.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");
/// <summary>
/// Second IntegerAtom, wrapping the long -1. As with MinusTwo, the field name only restates the
/// value.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
/// <summary>
/// Find, PageSize, PageCount, Index and Filter follow as plain recordset names. "PageSize" and
/// "PageCount" share the "Page" prefix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");
/// <summary>
/// Third IntegerAtom, wrapping the long 0. With MinusTwo and MinusOne these are the only non-string
/// atoms here. Code that needs another integer atom gets none from this class.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
/// <summary>
/// Further recordset names: Fields, EOF, EditMode, DataMember, DataSource, CursorType,
/// CursorLocation with its enum name, Resync, Delete, Close, CompareBookmarks, CacheSize, Recordset
/// and Clone.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
/// <summary>
/// Undotted "EOF", the twin of EofMemberName's ".EOF". It differs from EosPropertyName's "EOS" by
/// one letter.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourcePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");
/// <summary>
/// "Resync" without a final "h". ReasonResynchName's text contains "Resynch", so the two spellings
/// do not match.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
/// <summary>
/// Holds "Recordset" with a lower-case "s", the same casing as in EndOfRecordset and unlike the
/// "RecordSet" event names and helper.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
/// <summary>
/// The only text containing a hyphen between words and ending in an exclamation mark. It is lower
/// case, unlike the upper-case keys near the end of the file.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
/// <summary>
/// Full System.Data.DataRow type path, separate from the DataRowState paths earlier.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");
/// <summary>
/// Remaining recordset names: Bookmark, BOF, ConnectionString, ActiveConnection, Move, Cancel,
/// ActiveCommand, AbsolutePosition and AbsolutePage, then the PositionEnum name, the ADODB library
/// name and the recordset helper name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
/// <summary>
/// "Move" is a leading substring of MoveNext, MovePrevious, MoveFirst and MoveLast, and of
/// MoveLastMemberName's text after its dot. Only full comparison distinguishes them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
/// <summary>
/// The enum name for the three dotted ".adPos" texts declared near the start of the file.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");
/// <summary>
/// Bare "ADODB" prefix, the counterpart of AdorLibraryName's "ADOR".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbLibraryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePagePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");
/// <summary>
/// Helper class name spelled "ADORecordSetHelper" with a capital "S". That casing matches the
/// RecordSet event names, not RecordsetName's "Recordset".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
/// <summary>
/// Two undotted texts with the "ad" prefix. The next field's name spells the digit out as "ThreeD",
/// while its text is "ad3DBevel", so the field name does not give the stored text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatBevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreeDBevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");
/// <summary>
/// Upper-case key with no dot, in the same form as SpecialConstructorKey, InheritanceKey and
/// ActiveXToIntrinsicKey.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
/// <summary>
/// Starts with an underscore and contains a second underscore before "Intrinsic". No other text
/// here begins that way.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
/// <summary>
/// Lower-case "nomap", unlike the upper-case keys around it, so it is not written in their form.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
/// <summary>
/// Wraps the empty string in one shared StringAtom. Like every field here, it is a single instance
/// made during static initialization.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
}
}
