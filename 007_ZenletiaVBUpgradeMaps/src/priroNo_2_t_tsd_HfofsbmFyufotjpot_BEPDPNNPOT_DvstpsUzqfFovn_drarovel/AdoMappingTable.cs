/*
 * Keeps a fixed catalogue of atom values shared by the whole process: every member is a public
 * static field that wraps one literal, either a string in the runtime's StringAtom type or, for
 * three fields, a long in its IntegerAtom type. The class has no methods, constructor body or
 * instance fields, so its only job is to hand out the same prebuilt atom objects to any code that
 * names them through the class. The initialisers run once, when the type is first touched, in the
 * order they are declared, and none of them reads another field, so reordering the declarations
 * does not change any value. No field is readonly, so assigning to one anywhere replaces the atom
 * that every later reader sees.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_DvstpsUzqfFovn_drarovel
{
	/// <summary>
	/// Binary-style serialization only records instance fields, and every field here is static, so
	/// a serialized instance of this class carries no data; the atoms come from the type
	/// initialiser in each process rather than from any serialized stream.
	/// </summary>
	[Serializable()]
	public  class AdoMappingTable
	{
		/// <summary>
		/// Wraps the lowercase word "mapped"; the uppercase words near the end of the class (the
		/// type-map, inheritance and ActiveX-to-intrinsic keywords) and the lowercase "nomap" are
		/// separate atoms, so code that needs one of those spellings must name that field rather
		/// than this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		/// <summary>
		/// Holds the bare ADO field-attribute name with no dot and no enum prefix; the matching
		/// enum name, FieldAttributeEnum, sits in a separate atom further down, so a qualified form
		/// has to be built from the two atoms rather than found as one string here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FldIsNullableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFldIsNullable");
		/// <summary>
		/// This run of atoms spells ADO data type names exactly as written in ADO, with the "ad"
		/// prefix and no leading dot; the enum name they belong to, DataTypeEnum, is held in its
		/// own atom further down. Spelling and case follow ADO, so a change here changes the text
		/// every reader of the field gets.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserDefinedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUserDefined");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnsignedSmallIntAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedSmallInt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnsignedBigIntAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedBigInt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropVariantAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adPropVariant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adIUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFileTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adError");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adEmpty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DispatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDispatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DBTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDBTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChapterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adChapter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adArray");
		/// <summary>
		/// These five cursor-type names are bare ADO constants, unlike the cursor-location and
		/// lock-type atoms further down, which begin with a dot; the CursorTypeEnum atom after them
		/// holds only the enum name, without the ADO namespace that other atoms in the class add.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenUnspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenStaticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenStatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenKeysetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenKeyset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenForwardOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenForwardOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDynamicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenDynamic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeEnum");
		/// <summary>
		/// Holds ".NextRecordset" with a leading dot and a lowercase s; NextRecordSetCallAtom
		/// further down holds "NextRecordSet" with no dot and a capital S, so the two fields are
		/// not interchangeable even though their names differ by one letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordsetCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NextRecordset");
		/// <summary>
		/// Holds ".Save" with a leading dot, while SaveAtom further down holds "Save" without one;
		/// the same dotted and undotted pairing recurs for State, EOF, BOF, Add, MoveFirst and
		/// MoveLast, so pick the field by the exact text it holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Save");
		/// <summary>
		/// Qualifies the XML persist format with ADOR; AdodbPersistXmlFormatAtom further down holds
		/// the same member path under ADODB, and the two strings differ only in that first segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistXmlFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR.PersistFormatEnum.adPersistXML");
		/// <summary>
		/// Holds ".State" with a leading dot; StateNameAtom holds the bare "State".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".State");
		/// <summary>
		/// Starts with a lowercase g, unlike the method names elsewhere in the class, which start
		/// with a capital; the string is kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getSource");
		/// <summary>
		/// Holds the bare namespace word ADOR; the ADODB namespace word is a separate atom further
		/// down, so neither can stand in for the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorPrefixAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR");
		/// <summary>
		/// The three bookmark positions start with a dot and no enum name, so the text is a member
		/// suffix; the enum name itself, BookmarkEnum, is held alone in the atom after them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkCurrentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkCurrent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BookmarkEnum");
		/// <summary>
		/// The edit-mode atoms also begin with a dot, but the member names lack the "ad" prefix
		/// that the bookmark and position atoms carry; EditModeEnum holds the enum name alone and
		/// EditModeAtom further down holds the property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditAdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditInProgressAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditInProgress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditModeEnum");
		/// <summary>
		/// The row-state atoms give fully qualified System.Data.DataRowState members, so their text
		/// already includes namespace and enum; RowStateEnumAtom holds the enum path alone, without
		/// a member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateDetachedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Detached");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateModifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Modified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateDeletedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Deleted");
		/// <summary>
		/// Two bare ADO record-status names, adRecConcurrencyViolation and adRecCantRelease, sit
		/// between the fully qualified row-state members; they are plain ADO spellings with no
		/// namespace, which sets them apart from their neighbours.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConcurrencyViolationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecConcurrencyViolation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CantReleaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecCantRelease");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateUnchangedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Unchanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState");
		/// <summary>
		/// These dotted calls (".EOF", ".MoveLast", ".Add", ".BOF", ".MoveFirst") each have an
		/// undotted twin further down: EofAtom, MoveLastAtom, AddAtom, BofAtom and MoveFirstAtom.
		/// The "Call" in the field name does not tell whether a dot is present, since
		/// MoveNextCallAtom and MovePreviousCallAtom hold no dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveLast");
		/// <summary>
		/// ".Add" is also the tail of the "FieldsMetadata.Add" atom further down, which holds its
		/// own qualified text rather than being assembled from this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveFirst");
		/// <summary>
		/// Bare property names from the data-control group, stored without a dot, enum or type
		/// name; each string is exactly the member name, so renaming the field leaves the text
		/// unchanged and editing the text changes what every reader gets.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");
		/// <summary>
		/// Holds only the property name "Password", not any password value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FactoryNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FactoryName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTimeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");
		/// <summary>
		/// The EOF and BOF action atoms come in pairs, one for the enum name ending in "Enum" and
		/// one for the property name; "EOFAction" begins with "EOF", so only a comparison of the
		/// whole string keeps it apart from EofAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");
		/// <summary>
		/// Holds the library name MSAdodcLib; ADODataControlHelper, two fields later, holds a
		/// separate helper type name that is also stored without a namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MSAdodcLibAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoDataControlHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODataControlHelper");
		/// <summary>
		/// The three position constants begin with a dot and carry the "ad" prefix;
		/// PositionEnumAtom further down holds their enum name, and AbsolutePositionAtom the
		/// property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PosUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PosEofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosEOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PosBofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosBOF");
		/// <summary>
		/// The event-reason atoms are dotted ADO member names; EventReasonEnumAtom after the run
		/// holds their enum name alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnMoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnMovePreviousAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnMoveNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnMoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnFirstChangeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnFirstChange");
		/// <summary>
		/// ".adRsnMove" is the start of ".adRsnMoveFirst", ".adRsnMoveNext", ".adRsnMovePrevious"
		/// and ".adRsnMoveLast", so a test on a leading substring rather than the whole value
		/// cannot tell this atom from those four.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnMoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnCloseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnResynchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnResynch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnRequeryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnRequery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnUndoDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnUndoAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoAddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnUndoUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnAddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventReasonEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventReasonEnum");
		/// <summary>
		/// The event-status atoms follow the same dotted form as the reasons above; ".adStatusOK"
		/// ends in an uppercase OK, and EventStatusEnumAtom closes the run with the enum name
		/// alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusUnwantedEventAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusUnwantedEvent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusCancelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCancel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusCantDenyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCantDeny");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusErrorsOccurredAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusErrorsOccurred");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusOkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusOK");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventStatusEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventStatusEnum");
		/// <summary>
		/// The connect-mode names are bare ADO constants with no dot and no enum atom of their own
		/// in this class, unlike most other ADO groups here; ModeAtom further down holds the
		/// property name "Mode".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeWriteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeWrite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareExclusiveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareExclusive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareDenyWriteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyWrite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareDenyReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyRead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareDenyNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeRecursiveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRecursive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRead");
		/// <summary>
		/// The affect constants are dotted ADO names, and AffectEnumAtom holds their enum name
		/// alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectAllAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectGroupAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectCurrentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectCurrent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AffectEnum");
		/// <summary>
		/// The cursor-location constants are dotted; CursorLocationEnumAtom and CursorLocationAtom
		/// further down hold the enum name and the property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseServerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseClientAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseClient");
		/// <summary>
		/// The lock-type atoms are dotted but drop the "ad" prefix, so their text is
		/// ".LockReadOnly" and not ".adLockReadOnly"; LockTypeEnumAtom and LockTypeAtom further
		/// down hold the enum and property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockUnspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockBatchOptimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockBatchOptimistic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockOptimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockOptimistic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockPessimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockPessimistic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockReadOnly");
		/// <summary>
		/// "WriteLine" and the ADO-style "adWriteLine" are separate atoms, and both begin with or
		/// contain text that also starts WriteCallAtom's "Write", so they can only be told apart by
		/// comparing whole values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoWriteLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adWriteLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
		/// <summary>
		/// Holds the bare word "Type"; the qualified type names in this class, such as
		/// "System.IO.StreamWriter", are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkipLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");
		/// <summary>
		/// "BaseStream.Length" and "BaseStream.Position" further down are stored as single dotted
		/// paths, so each is one atom rather than a pair of atoms joined at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Length");
		/// <summary>
		/// "SetEOS" ends with the text held by EosAtom, and "SaveToFile" begins with the text held
		/// by SaveAtom, so neither pair can be told apart by a partial match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetEOS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempBufAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempBuf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");
		/// <summary>
		/// The only non-string atom in this run; the long literal is passed as given, with no
		/// conversion in this class, and its meaning lies with whatever code reads the field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusTwoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-2L);
		/// <summary>
		/// "ReadToEnd" and "ReadLine" both begin with the "Read" held by ReadAtom, so only
		/// whole-string comparison separates the three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadToEndAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamPositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");
		/// <summary>
		/// Holds the member name "NewLine", not a newline character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFromFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadFromFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlushAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOS");
		/// <summary>
		/// The encodings come in pairs: first a fully qualified System.Text.Encoding property path,
		/// then the text name "UTF-7", "ASCII", "UTF-8" or "Unicode". The two strings of a pair are
		/// independent atoms; nothing in this class links one to the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7EncodingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiEncodingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.ASCII");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASCII");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8EncodingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeEncodingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.Unicode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unicode");
		/// <summary>
		/// Holds the bare word "Encoding", not the qualified System.Text.Encoding path that begins
		/// each encoding property atom above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Encoding");
		/// <summary>
		/// Holds the fully qualified StreamWriter type name, unlike most helper type names in this
		/// class, which are stored without a namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamWriterTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.StreamWriter");
		/// <summary>
		/// The parameter atoms mix forms: helper and method names such as "DeriveParameters" and
		/// "ParametersHelper" are bare, while the collection type
		/// "System.Data.Common.DbParameterCollection" is fully qualified; each string is stored
		/// exactly as spelled.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeriveParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeriveParameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParametersHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
		/// <summary>
		/// A bare ADO direction name sits among fully qualified System.Data.ParameterDirection
		/// members; the enum path alone is held by ParameterDirectionEnumAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReturnValueDirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputDirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputOutputDirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputDirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// The property names Value, DbType, Size, Scale, ParameterName and Direction are stored
		/// bare; "DbType" differs from the "System.Data.DbType" enum path held by DbTypeEnumAtom
		/// further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IDbDataParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IDbDataParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
		/// <summary>
		/// The connection-state atoms are fully qualified System.Data.ConnectionState members;
		/// ConnectionStateEnumAtom holds the enum path without a member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionOpenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Open");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionFetchingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Fetching");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionExecutingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Executing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionConnectingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Connecting");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionClosedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Closed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState");
		/// <summary>
		/// The isolation-level atoms are fully qualified System.Data.IsolationLevel members, while
		/// the three ADO transaction names after them (adXactIsolated, adXactCursorStability,
		/// adXactBrowse) are bare; IsolationLevelEnumAtom holds the qualified enum path and
		/// IsolationLevelAtom further down the bare property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Unspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationSerializableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Serializable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationRepeatableReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.RepeatableRead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationReadUncommittedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadUncommitted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationReadCommittedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadCommitted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationChaosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Chaos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XactIsolatedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactIsolated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XactCursorStabilityAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactCursorStability");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XactBrowseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactBrowse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");
		/// <summary>
		/// Method and property names for collections and fields, all bare; "RemoveAt" and "Refresh"
		/// are stored without the dot that some other call atoms carry.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		/// <summary>
		/// Holds "Add" with no dot; AddCallAtom holds ".Add", and "AddNew" further down also begins
		/// with "Add".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
		/// <summary>
		/// Holds "FieldsMetadata.Add" as one dotted string, the same whole-path form as the
		/// "FieldMetadata.DataType", "FieldMetadata.ColumnName" and "FieldMetadata.MaxLength" atoms
		/// below; note the plural Fields here and the singular Field in those.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldAttributeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
		/// <summary>
		/// "UnderlyingValue" and "OriginalValue" are separate atoms from the plain "Value" held by
		/// ValueAtom, which is a leading or trailing part of neither except by position in the
		/// word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlyingValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnderlyingValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		/// <summary>
		/// "DBUtils" and "GetDBType" keep an uppercase DB, while "DbType" elsewhere in the class
		/// uses Db; the strings are case-sensitive, so these spellings must stay as they are.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbUtilsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataDataTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrecisionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Precision");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScaleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataColumnNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
		/// <summary>
		/// "GetChunk" and "AppendChunk" are bare method names; "AppendChunk" begins with the
		/// "Append" held by AppendAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetChunkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataMaxLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.MaxLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendChunkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActualSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
		/// <summary>
		/// The DbType atoms are fully qualified System.Data.DbType members, spanning unsigned,
		/// signed, floating, date and time, text, binary, decimal and object kinds; DbTypeEnumAtom
		/// closes the run with the enum path alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt64Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt64");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.SByte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSingleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeGuidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDoubleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeCurrencyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBooleanAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBinaryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDecimalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeObjectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
		/// <summary>
		/// Connection and transaction member names follow, stored bare: Version, Rollback,
		/// Provider, OpenSchema, Mode, IsolationLevel, ExecuteNonQuery and others; "OpenSchema"
		/// begins with the "Open" held by OpenCallAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProviderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchemaAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSchema");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolationLevel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
		/// <summary>
		/// Holds the fully qualified DbCommand type name; DbConnectionTypeAtom further down holds
		/// the matching connection type name in the same form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
		/// <summary>
		/// "CommandTypeEnum", "CommandType" and the qualified "System.Data.CommandType" held by
		/// CommandTypeNameAtom are three different strings; the field names do not line up with
		/// them, since the enum name sits in CommandTypeEnumAtom and the qualified path in
		/// CommandTypeNameAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangeDatabase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
		/// <summary>
		/// These two atoms hold fully qualified static method paths for setting and getting a
		/// command timeout, written as whole dotted strings; ResetCommandTimeOutAtom above holds
		/// only a bare method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOutNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOutNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		/// <summary>
		/// "DeEnlist" and "Enlist" are separate atoms; the longer one ends with the shorter, so
		/// only whole-value comparison distinguishes them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
		/// <summary>
		/// "CreateConnection", "GetFactory" and "AdoFactoryManager" are stored bare, without
		/// namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
		/// <summary>
		/// Holds an uppercase keyword, like the other uppercase words near the end of the class; it
		/// is not an identifier from System.Data or ADO.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");
		/// <summary>
		/// The command-type atoms mix bare ADO names (adCmdUnknown, adCmdFile, adCmdUnspecified)
		/// with fully qualified System.Data.CommandType members (Text, TableDirect,
		/// StoredProcedure).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
		/// <summary>
		/// From here to the end of this run the fields drop the "Atom" suffix and each field's name
		/// equals its string; each event has a handler atom and an arguments atom, listed in
		/// handler then arguments order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");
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
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventHandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");
		/// <summary>
		/// Holds a bare type-like name without namespace, in the same form as the helper names
		/// elsewhere in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");
		/// <summary>
		/// These recordset method names are undotted, unlike the dotted ".MoveFirst" and
		/// ".MoveLast" call atoms near the top; MoveLastAtom and MoveFirstAtom here have no "Call"
		/// in their names although the neighbouring MoveNextCallAtom and MovePreviousCallAtom do.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");
		/// <summary>
		/// "UpdateBatch" begins with "Update", and "CancelUpdate" and "CancelBatch" begin with the
		/// "Cancel" held by CancelCallAtom, so these atoms must be compared as whole strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
		/// <summary>
		/// The ADODB-qualified twin of PersistXmlFormatAtom; only the first path segment differs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbPersistXmlFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		/// <summary>
		/// "DOMDocument" and "IXMLDOMDocument" are separate atoms, and the second ends with the
		/// first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IXmlDomDocumentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
		/// <summary>
		/// Holds "State" without the dot that StateAtom carries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
		/// <summary>
		/// The only enum-name atom in this run that is qualified with ADODB; the other ADO enum
		/// names in the class, such as CursorTypeEnum or LockTypeEnum, are stored without a
		/// namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");
		/// <summary>
		/// A second integer atom built from a long literal; like MinusTwoAtom and ZeroAtom it is
		/// constructed once and shared by all readers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");
		/// <summary>
		/// Integer atom for a long zero; it is an IntegerAtom, not the string "0".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// Holds the bare "Fields", while "FieldsMetadata", "FieldsHelper" and "FieldHelper" are
		/// separate atoms that this string starts or nearly starts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
		/// <summary>
		/// Holds "EOF" without a dot; EofCallAtom holds ".EOF" and "EOFAction" begins with these
		/// letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
		/// <summary>
		/// "CursorType", "CursorLocationEnum" and "CursorLocation" are the property and enum names
		/// that go with the dotted cursor atoms above; "CursorLocation" is the start of
		/// "CursorLocationEnum".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
		/// <summary>
		/// The only string in the class that ends with an exclamation mark and uses a hyphen; it is
		/// kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// Fully qualified DataRow type name, in the same form as the other System.Data type atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");
		/// <summary>
		/// "Bookmark" and "BOF" are bare; the dotted bookmark positions and ".BOF" are separate
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
		/// <summary>
		/// "ConnectionString" and "ActiveConnection" are bare property names; "ActiveCommand" below
		/// follows the same form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
		/// <summary>
		/// Holds "Move", which begins "MoveNext", "MovePrevious", "MoveFirst" and "MoveLast", so
		/// only whole-string comparison keeps it distinct.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelCallAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");
		/// <summary>
		/// "AbsolutePosition" and "AbsolutePage" are separate atoms that share their first eight
		/// letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");
		/// <summary>
		/// Holds the bare ADODB namespace word; the ADOR word near the top is a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbNamespaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");
		/// <summary>
		/// Holds a helper type name written in uppercase ADO followed by RecordSet with a capital
		/// S.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
		/// <summary>
		/// Two bare ADO appearance names; "ad3DBevel" starts its name after the prefix with a
		/// digit.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatBevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreeDBevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");
		/// <summary>
		/// The uppercase keywords TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC and the lowercase
		/// "nomap" are written as the code spells them; the leading underscore in
		/// "_VbControlExtender_Intrinsic" is part of its string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Wraps a zero-length string; like every other field it is one shared instance created
		/// when the type is initialised.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
