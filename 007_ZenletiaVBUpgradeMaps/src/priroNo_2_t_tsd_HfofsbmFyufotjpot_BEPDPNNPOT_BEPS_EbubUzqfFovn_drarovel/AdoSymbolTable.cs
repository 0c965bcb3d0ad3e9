/*
 * Supplies a fixed set of prebuilt atoms that other code reads by field name. One class holds 347
 * public static fields, each set to an atom built from a literal: 344 StringAtom objects carrying
 * text and three IntegerAtom objects carrying long values. There are no methods and no instance
 * state. The runtime runs every initializer once, no later than the first field read, so readers
 * need no setup call and no call order. The texts take a few visible shapes: bare identifiers,
 * dot-prefixed member names, fully qualified dotted .NET names, and a handful of upper-case words.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_BEPS_EbubUzqfFovn_drarovel
{
	/// <summary>
	/// The class is marked serializable, but every field is static. Serializing an instance carries
	/// instance fields only, so a serialized instance holds none of these atoms. All readers in the
	/// process share the single object stored in each field.
	/// </summary>
	[Serializable()]	
	public class AdoSymbolTable
	{
		/// <summary>
		/// Each initializer in the class is a new expression over a literal, and none reads another
		/// field. Moving, reordering or inserting lines therefore leaves every value unchanged;
		/// order only decides which constructor runs first. The fields are not readonly, so an
		/// assignment anywhere replaces the object that every later reader in the process sees.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUserDefinedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUserDefined");
		/// <summary>
		/// All initializers run as one type initializer. If any constructor call in them throws,
		/// the whole initializer fails, and every later access to any field of this class throws
		/// TypeInitializationException, not only access to the field that failed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUnsignedSmallIntName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedSmallInt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUnsignedBigIntName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedBigInt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPropVariantName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adPropVariant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdIUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adIUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFileTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFileTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdErrorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adError");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdEmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adEmpty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdDispatchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDispatch");
		/// <summary>
		/// The text does not follow the field name's casing: the field says Db, but the text is
		/// "adDBTime" with upper-case DB. An ordinal comparison against "adDbTime" sees two
		/// different strings, so any text written to match this atom must use the exact stored
		/// spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdDbTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDBTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdChapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adChapter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenUnspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenStaticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenStatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenKeysetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenKeyset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenForwardOnlyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenForwardOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenDynamicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenDynamic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeEnum");
		/// <summary>
		/// The leading dot is part of the stored text. ".NextRecordset" has 14 characters, while
		/// NextRecordSetName further down holds "NextRecordSet": 13 characters with an upper-case
		/// S. The two texts differ both by the dot and by the case of that letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordsetMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NextRecordset");
		/// <summary>
		/// ".Save" is five characters and SaveName holds the four-character "Save". Because the dot
		/// comes first, a starts-with test on "Save" does not accept ".Save", and the reverse test
		/// does not accept "Save" either.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Save");
		/// <summary>
		/// The text is the four characters of AdorName ("ADOR"), then a dot, then
		/// "PersistFormatEnum.adPersistXML". PersistXmlAdodbFormatName holds the same tail after
		/// "ADODB" instead, so the two texts differ only before their first dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistXmlFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR.PersistFormatEnum.adPersistXML");
		/// <summary>
		/// ".State" here and "State" in StateProperty are separate objects with different texts:
		/// six characters against five.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".State");
		/// <summary>
		/// This is one of the few texts that begin with a lower-case letter other than the "ad"
		/// prefix. "getSource" and "GetSource" are unequal under ordinal comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getSource");
		/// <summary>
		/// "ADOR" and "ADODB" (AdodbName) share only "ADO". Their fourth characters are R and D, so
		/// a starts-with test on "ADOR" does not accept "ADODB" or any text beginning with it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdBookmarkLastMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdBookmarkFirstMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdBookmarkCurrentMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkCurrent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BookmarkEnum");
		/// <summary>
		/// Four dot-prefixed texts begin ".Edit" and lack the "ad" prefix that the bookmark texts
		/// above carry. EditModeEnumName holds "EditModeEnum", and EditModeProperty further down
		/// holds "EditMode": the same text without "Enum".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditDeleteMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditAddMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditAdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditInProgressMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditInProgress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditNoneMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditModeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDetachedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Detached");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateModifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Modified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDeletedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Deleted");
		/// <summary>
		/// These two bare texts start with "adRec". They sit between the DataRowState members, but
		/// their form is unrelated to them; the placement has no effect on any value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRecConcurrencyViolationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecConcurrencyViolation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRecCantReleaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecCantRelease");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateUnchangedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Unchanged");
		/// <summary>
		/// Along with being the type name for the four member texts above, this text begins with
		/// DataRowTypeName's "System.Data.DataRow". A starts-with test on that shorter text
		/// therefore accepts this one as well.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState");
		/// <summary>
		/// ".EOF" is the dotted counterpart of EofProperty's "EOF". Both are fully upper case,
		/// while the field names spell Eof, so the field name's casing does not show in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EOF");
		/// <summary>
		/// ".MoveLast" (nine characters) and MoveLastName's "MoveLast" (eight) are distinct texts
		/// held by distinct objects. Code that looks up one form does not find the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveLast");
		/// <summary>
		/// ".Add" is also the tail of FieldsMetadataAddName's text. "FieldsMetadata" from
		/// FieldsMetadataProperty followed by these four characters gives "FieldsMetadata.Add"
		/// exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Add");
		/// <summary>
		/// ".BOF" pairs with BofProperty's "BOF" just as ".EOF" pairs with "EOF". Each side of each
		/// pair is its own object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");
		/// <summary>
		/// ".MoveFirst" is the dotted counterpart of MoveFirstName's "MoveFirst". A starts-with
		/// test on MoveName's "Move" accepts the undotted form but not this one, because this text
		/// starts with a dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSourceProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FactoryNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FactoryName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTimeoutProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");
		/// <summary>
		/// The casing in the text is "MSAdodcLib", with upper-case MS and lower-case "dodc". The
		/// field name MsAdodcLibName does not carry that casing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcLibName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");
		/// <summary>
		/// The text begins with upper-case "ADO", while the field name spells Ado.
		/// AdoRecordSetHelperName further down shows the same difference.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoDataControlHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODataControlHelper");
		/// <summary>
		/// Three dot-prefixed texts begin ".adPos". Their collecting name "PositionEnum" is held by
		/// PositionEnumName near the end of the class rather than next to them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosUnknownMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosEofMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosEOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosBofMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosBOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveLastMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMovePreviousMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveNextMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveFirstMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnFirstChangeMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnFirstChange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnCloseMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnResynchMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnResynch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnRequeryMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnRequery");
		/// <summary>
		/// ".adRsnUndoDelete", ".adRsnUndoAddNew" and ".adRsnUndoUpdate" share ".adRsnUndo". Each
		/// ends with the tail of a shorter text in this group: ".adRsnDelete", ".adRsnAddNew" and
		/// ".adRsnUpdate".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoDeleteMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoAddNewMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoAddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoUpdateMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUpdateMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnDeleteMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnAddNewMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnAddNew");
		/// <summary>
		/// "EventReasonEnum" is a bare name with no dot. It follows the fifteen dotted ".adRsn"
		/// texts directly above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventReasonEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventReasonEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusUnwantedEventMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusUnwantedEvent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusCancelMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCancel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusCantDenyMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCantDeny");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusErrorsOccurredMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusErrorsOccurred");
		/// <summary>
		/// The text ends in upper-case "OK", while the field name spells Ok. An ordinal comparison
		/// with ".adStatusOk" fails.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusOkMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusOK");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventStatusEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventStatusEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeWriteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeWrite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareExclusiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareExclusive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyWriteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyWrite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyReadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyRead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeRecursiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRecursive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeReadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRead");
		/// <summary>
		/// Three dot-prefixed texts begin ".adAffect". AffectEnumName holds "AffectEnum", which has
		/// no "ad" prefix and no dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectAllMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectGroupMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectCurrentMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectCurrent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AffectEnum");
		/// <summary>
		/// These three fields end in Name, yet their texts start with a dot like the Member fields.
		/// The stored text, not the suffix on the field name, decides the form. The bare
		/// "CursorLocationEnum" is held by CursorLocationEnumName further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseServerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseClientName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseClient");
		/// <summary>
		/// Five dot-prefixed texts begin ".Lock", with no "ad" after the dot. LockTypeEnumName
		/// ("LockTypeEnum") and LockTypeProperty ("LockType") sit much further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockUnspecifiedMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockUnspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockBatchOptimisticMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockBatchOptimistic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockOptimisticMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockOptimistic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockPessimisticMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockPessimistic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadOnlyMember = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockReadOnly");
		/// <summary>
		/// AdWriteLineName on the next line holds this text with "ad" in front and the capital W
		/// kept, giving eleven characters against nine. WriteName's "Write" is a prefix of
		/// "WriteLine", so a starts-with test on "Write" accepts both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdWriteLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adWriteLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkipLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");
		/// <summary>
		/// The text holds a dot in the middle, giving a two-segment path of 17 characters.
		/// BaseStreamPositionName shares its first eleven characters, "BaseStream.", so only the
		/// part after the dot separates the two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Length");
		/// <summary>
		/// "SetEOS" ends with the three characters held by EosName, "EOS". An ends-with test on
		/// "EOS" accepts both texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEosName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetEOS");
		/// <summary>
		/// "SaveToFile" and LoadFromFileName's "LoadFromFile" differ in both their verb and their
		/// preposition, so neither is a prefix or suffix of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToFile");
		/// <summary>
		/// "TempBuf" and TempCommandName's "TempCommand" share the four-character prefix "Temp".
		/// Only comparison beyond that prefix separates them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempBufName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempBuf");
		/// <summary>
		/// ReadName's "Read" is a prefix of both "ReadLine" and "ReadToEnd". A starts-with test on
		/// "Read" accepts all three texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");
		/// <summary>
		/// This is one of three IntegerAtom fields, here built from the long literal -2L; the L
		/// suffix passes a 64-bit value. Its position between two string fields has no bearing on
		/// its value or on the string atoms around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusTwoValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadToEndName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");
		/// <summary>
		/// "NewLine" is a bare name with no dot, kept among the stream-related texts around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFromFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadFromFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlushName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EosName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7EncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.ASCII");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASCII");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8EncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.Unicode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unicode");
		/// <summary>
		/// "Encoding" is exactly the third dot-separated segment of each of the four qualified
		/// paths above, for example "System.Text.Encoding.UTF7" split on dots gives System, Text,
		/// Encoding, UTF7.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Encoding");
		/// <summary>
		/// The text is the three-segment qualified name of the .NET StreamWriter type in System.IO.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamWriterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.StreamWriter");
		/// <summary>
		/// "DeriveParameters" ends with ParametersProperty's "Parameters", and "ParametersHelper"
		/// starts with it. Prefix and suffix tests on "Parameters" each accept one of those longer
		/// texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeriveParametersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeriveParameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParametersHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// DbParameterName's "System.Data.Common.DbParameter" is a prefix of this text. A
		/// starts-with test on the shorter text therefore also accepts
		/// "System.Data.Common.DbParameterCollection".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
		/// <summary>
		/// "adParamUnknown" is a bare "ad" text with no dot. Its form is unlike the qualified
		/// ParameterDirection names that follow it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdParamUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionReturnValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionOutputName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInputOutputName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInputName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// "Value" is the tail of UnderlyingValueProperty's "UnderlyingValue" and of
		/// OriginalValueProperty's "OriginalValue". An ends-with test on "Value" accepts all three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		/// <summary>
		/// "DbType" is the third segment of DbTypeTypeName's "System.Data.DbType". SizeProperty's
		/// "Size" on the next line is also the tail of ActualSizeProperty's "ActualSize".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		/// <summary>
		/// This qualified name sits directly under "System.Data.". DbParameterName and
		/// DbParameterCollectionName sit under "System.Data.Common.", so these names do not share
		/// the same namespace text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IDbDataParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IDbDataParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
		/// <summary>
		/// "CreateParameter" shares the six-character prefix "Create" with CreateCommandName and
		/// CreateConnectionName further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateOpenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Open");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateFetchingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Fetching");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateExecutingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Executing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateConnectingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Connecting");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateClosedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Closed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Unspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelSerializableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Serializable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelRepeatableReadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.RepeatableRead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadUncommittedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadUncommitted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadCommittedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadCommitted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelChaosName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Chaos");
		/// <summary>
		/// Three bare texts begin "adXact" with no dot. They sit between the qualified
		/// IsolationLevel members and their type name without sharing their form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactIsolatedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactIsolated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactCursorStabilityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactCursorStability");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactBrowseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactBrowse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");
		/// <summary>
		/// "Refresh", "RemoveAt" and "Count" are bare names. AddName's "Add" is the undotted
		/// counterpart of AddMember's ".Add".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		/// <summary>
		/// Worked example: this 14-character text followed by AddMember's four-character ".Add"
		/// yields the 18-character text on the next line. "FieldsMetadata" also begins with
		/// FieldsProperty's "Fields", so a starts-with test on "Fields" accepts it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");
		/// <summary>
		/// "FieldAttributeEnum" is bare and singular "Field", while the texts above begin with
		/// plural "Fields".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldAttributeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
		/// <summary>
		/// "FieldsHelper" and FieldHelperName's "FieldHelper" differ by one "s". Only an exact
		/// comparison separates them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlyingValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnderlyingValue");
		/// <summary>
		/// GetDbTypeName further down holds "GetDBType", with upper-case DB despite the field name
		/// spelling Db. DbUtilsName holds "DBUtils" in the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbUtilsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
		/// <summary>
		/// Three texts begin "FieldMetadata.", in singular form: this one,
		/// FieldMetadataColumnNameName and FieldMetadataMaxLengthName. No field in the class holds
		/// "FieldMetadata" alone; only the plural "FieldsMetadata" is held by itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataDataTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDbTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrecisionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Precision");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScaleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataColumnNameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
		/// <summary>
		/// "GetChunk" and AppendChunkName's "AppendChunk" share the tail "Chunk". An ends-with test
		/// on "Chunk" accepts both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetChunkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataMaxLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.MaxLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormatProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendChunkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSizeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActualSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt64Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt64");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSByteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.SByte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt16Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSingleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeGuidName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDoubleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");
		/// <summary>
		/// "System.Data.DbType.Date" is a prefix of "System.Data.DbType.DateTime" on the next line.
		/// Only an equality test keeps the two apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeCurrencyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBooleanName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBinaryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDecimalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
		/// <summary>
		/// "Version", "Rollback", "Provider", "OpenSchema", "Mode" and "IsolationLevel" are bare
		/// names. "OpenSchema" begins with OpenName's "Open".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProviderProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchemaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSchema");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolationLevel");
		/// <summary>
		/// "ExecuteNonQuery" is bare. The next line is a qualified type name under
		/// "System.Data.Common.", the same prefix as DbConnectionName, DbParameterName and
		/// DbParameterCollectionName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
		/// <summary>
		/// "ResetCommandTimeOut" contains "setCommandTimeOut" with a lower-case s. An ordinal
		/// ends-with test on "SetCommandTimeOut", the tail of SetCommandTimeOutName's text, does
		/// not accept it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
		/// <summary>
		/// "DbConnectionHelper" is the second-to-last dot segment of both SetCommandTimeOutName's
		/// and GetCommandTimeOutName's texts, which are the only two full dotted method paths in
		/// the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
		/// <summary>
		/// "CommandText", "CommandTypeEnum" and "CommandType" share "Command". "CommandType" is a
		/// prefix of "CommandTypeEnum" and also the last segment of CommandTypeEnumTypeName's
		/// "System.Data.CommandType".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
		/// <summary>
		/// "Errors" and the names on the next lines are bare. "Database" is the tail of
		/// "ChangeDatabase", so an ends-with test on it accepts both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangeDatabase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
		/// <summary>
		/// "ConnectionTimeout" spells "Timeout" with lower-case o. The texts "ResetCommandTimeOut"
		/// and the two qualified timeout paths spell "TimeOut" with upper-case O.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeoutProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
		/// <summary>
		/// Both this text and the next hold a full dotted path to a method. They differ only in
		/// their first letter after the last dot: S here and G on the next line.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		/// <summary>
		/// "DeEnlist" ends with EnlistName's "Enlist". An ends-with test on "Enlist" accepts both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlistName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
		/// <summary>
		/// "BeginTransaction" and "TransactionManager" share "Transaction", at the end of one text
		/// and the start of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
		/// <summary>
		/// "GetFactory" and "AdoFactoryManager" both contain "Factory". Neither is a prefix of the
		/// other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
		/// <summary>
		/// The text is fully upper case with no separator, unlike the capitalised words around it.
		/// Comparisons that are sensitive to case see it as different from any mixed-case spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");
		/// <summary>
		/// "RecordSet" in these texts has an upper-case S. RecordsetProperty further down holds
		/// "Recordset" with a lower-case s, so an ordinal search for one spelling does not find the
		/// other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");
		/// <summary>
		/// "EndOfRecordset" uses lower-case s, unlike the RecordSet pairs above it. Its handler and
		/// args texts share that 14-character stem.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");
		/// <summary>
		/// "StringParameterType" is bare and unrelated in form to the event pairs above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");
		/// <summary>
		/// Bare operation names follow. "Update" is a prefix of "UpdateBatch", and CancelName's
		/// "Cancel" is a prefix of both "CancelUpdate" and "CancelBatch".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
		/// <summary>
		/// This is the undotted, upper-case-S counterpart of NextRecordsetMember's
		/// ".NextRecordset". The two texts differ in length by one character and in the case of one
		/// letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
		/// <summary>
		/// "AddNew" begins with AddName's "Add". A starts-with test on "Add" accepts both, but not
		/// AddMember's ".Add", whose first character is a dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		/// <summary>
		/// "Supports", "StayInSync", "Status", "Seek" and "Save" are bare. "Status" and
		/// "StayInSync" share only "Sta", so a three-letter prefix test does not separate them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
		/// <summary>
		/// This text starts with AdodbName's "ADODB". Apart from that segment it is identical to
		/// PersistXmlFormatName's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistXmlAdodbFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		/// <summary>
		/// "DOMDocument" is the tail of "IXMLDOMDocument" on the next line. An ends-with test on it
		/// accepts both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IXmlDomDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");
		/// <summary>
		/// "Sort", "Properties", "State" and "Source" are bare. StateProperty's "State" is the
		/// undotted counterpart of StateMember's ".State".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
		/// <summary>
		/// "RecordCount", "MaxRecords" and "MarshalOptions" are bare. "RecordCount" begins
		/// "Record", as do several event texts above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
		/// <summary>
		/// "GetRows" appears again inside GetRowsOptionEnumName's "ADODB.GetRowsOptionEnum", right
		/// after "ADODB.". A contains test on "GetRows" accepts both texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");
		/// <summary>
		/// This is the second IntegerAtom, built from the long literal -1L. Like the others it is
		/// one shared object, not a fresh value for each reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		/// <summary>
		/// "PageSize" and "PageCount" share "Page". "Find", "Index" and "Filter" are bare names
		/// with no shared prefix among them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");
		/// <summary>
		/// This is the third and last IntegerAtom, built from 0L. It is a separate object from any
		/// other field, so a reference comparison with another atom holding zero would be unequal
		/// even if the values match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// "Fields" is a prefix of "FieldsMetadata" and "FieldsHelper". "EOF" is the undotted
		/// counterpart of EofMember's ".EOF".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
		/// <summary>
		/// "DataMember" and "DataSource" share "Data". "CursorLocation" is a prefix of
		/// "CursorLocationEnum", so only an equality test separates those two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");
		/// <summary>
		/// "Resync", "Delete", "Close", "CompareBookmarks", "CacheSize", "Recordset" and "Clone"
		/// are bare. "Close" and "Clone" differ in one letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
		/// <summary>
		/// This is the only text in the class with a hyphen and an exclamation mark, and it is
		/// fully lower case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// "System.Data.DataRow" is a prefix of five other texts: DataRowStateTypeName's text and
		/// the four DataRowState members. A starts-with test on this text therefore accepts all
		/// six.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");
		/// <summary>
		/// "Bookmark" is a prefix of BookmarkEnumName's "BookmarkEnum". It does not prefix the
		/// dotted ".adBookmark" texts, which begin with a dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
		/// <summary>
		/// "ConnectionString" and "ActiveConnection" both contain "Connection", at the start of one
		/// and the end of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		/// <summary>
		/// "AbsolutePosition" and AbsolutePageProperty's "AbsolutePage" share the prefix
		/// "Absolute". "ActiveCommand" shares "Active" with "ActiveConnection".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");
		/// <summary>
		/// "ADODB" is the first segment of two texts above: "ADODB.PersistFormatEnum.adPersistXML"
		/// and "ADODB.GetRowsOptionEnum".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");
		/// <summary>
		/// The text spells "ADORecordSetHelper", with upper-case ADO and upper-case S in RecordSet.
		/// Neither casing appears in the field name AdoRecordSetHelperName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
		/// <summary>
		/// "adFlatBevel" and "ad3DBevel" are bare "ad" texts that share the tail "Bevel". The
		/// second has a digit right after the "ad" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFlatBevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ad3DBevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");
		/// <summary>
		/// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" are fully upper case. The text
		/// between them starts with an underscore and holds a second underscore.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// "nomap" is fully lower case, unlike the upper-case words around it. An ordinal
		/// comparison with "NOMAP" fails.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
