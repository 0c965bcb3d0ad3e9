/*
 * Holds a fixed catalogue of shared parser atoms as public static fields: mostly StringAtom values
 * that wrap literal text, plus three IntegerAtom values that wrap whole numbers. The texts include
 * classic ADO enum member names, ADO member-access fragments with and without a leading dot, fully
 * qualified System.Data and System.Text names, stream and command member names, helper class
 * names, event handler and event argument type names, and a few marker words. No method here
 * reads, combines or looks up these fields. Each atom is built once by its own static initializer,
 * and no initializer depends on another field, so their order carries no meaning. The class keeps
 * no instance state, so callers never need an object to reach any value.
 */
namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// Marks the type for runtime serialization. The class declares only static fields, so a
    /// serialized instance carries no data, and deserializing one restores none of the atoms below;
    /// they always come from the static initializers.
    /// </summary>
    [System.Serializable()]
    public class AdoMappingTable {

        /// <summary>
        /// Public parameterless constructor with an empty body. An instance has no fields of its
        /// own, so every value in this class is reached through the type name, and creating objects
        /// changes nothing that any reader sees.
        /// </summary>
        public AdoMappingTable() {
        }

        /// <summary>
        /// First of seventeen atoms whose text is a fully qualified name, with namespace, enum and
        /// member joined by dots and ending in a FieldAttributeEnum member. Each string is stored
        /// whole and keeps its exact case, so a lookup by the short member name alone would not
        /// equal any of these texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldUpdatableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUpdatable");

        /// <summary>
        /// Qualified adFldUnspecified name. Like every field here it is a separate StringAtom
        /// created with new, so two atoms with equal text would still be two distinct objects.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUnspecified");

        /// <summary>
        /// The adFldUnknownUpdatable text differs from the adFldUpdatable text above only by the
        /// Unknown infix. Both start with the same qualified prefix, so a test on the prefix up to
        /// adFldU would match either one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldUnknownUpdatableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUnknownUpdatable");

        /// <summary>
        /// Qualified adFldRowVersion name, kept as one dotted string rather than split into parts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldRowVersionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldRowVersion");

        /// <summary>
        /// The stored member ends in RowID with an upper-case ID, while the field name spells it
        /// RowId. The field name and the text therefore differ in case, and the text is what the
        /// atom holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldRowIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldRowID");

        /// <summary>
        /// Qualified adFldNegativeScale name; the text keeps the capital N and S exactly as
        /// written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldNegativeScaleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldNegativeScale");

        /// <summary>
        /// Qualified adFldMayDefer name. Compare FieldCacheDeferredName further down, whose text
        /// ends in adFldCacheDeferred, a different member with a similar stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMayDeferName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldMayDefer");

        /// <summary>
        /// Qualified adFldMayBeNull name. It is a different string from the adFldIsNullable texts,
        /// so neither atom stands in for the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMayBeNullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldMayBeNull");

        /// <summary>
        /// Qualified adFldLong name, the shortest member text in this run of seventeen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldLongName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldLong");

        /// <summary>
        /// Qualified adFldKeyColumn name, stored in full like its neighbours.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldKeyColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldKeyColumn");

        /// <summary>
        /// The member part ends in RowURL with URL in capitals, while the field name spells it
        /// RowUrl. The text, not the field name, decides what the atom contains.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldIsRowUrlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsRowURL");

        /// <summary>
        /// Qualified adFldIsNullable name. NullableFieldLabel, two fields below, holds only the
        /// last segment of this same text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldIsNullableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsNullable");

        /// <summary>
        /// Qualified adFldIsDefaultStream name, one string with no separate namespace part.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldIsDefaultStreamName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsDefaultStream");

        /// <summary>
        /// Qualified adFldIsCollection name, stored exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldIsCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsCollection");

        /// <summary>
        /// Qualified adFldIsChapter name. ChapterTypeName further down holds the bare adChapter,
        /// which is a separate string and not a field attribute.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldIsChapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsChapter");

        /// <summary>
        /// Qualified adFldFixed name, stored exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldFixedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldFixed");

        /// <summary>
        /// Last of the seventeen qualified FieldAttributeEnum names. The unqualified enum name
        /// FieldAttributeEnum is kept on its own as FieldAttributeEnumName further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldCacheDeferredName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldCacheDeferred");

        /// <summary>
        /// Holds the lower-case word mapped, with no prefix, qualifier or leading dot. Its text is
        /// exactly these six characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");

        /// <summary>
        /// Holds the same member name that ends FieldIsNullableName, but without the namespace and
        /// enum prefix. The two atoms therefore hold different strings: the bare adFldIsNullable
        /// against the full dotted path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableFieldLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFldIsNullable");

        /// <summary>
        /// Start of twelve bare ADO data type member names. Each carries the ad prefix with no
        /// qualifier and no leading dot. The unqualified enum name DataTypeEnum is stored
        /// separately as DataTypeEnumName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserDefinedTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUserDefined");

        /// <summary>
        /// Bare adUnsignedSmallInt name. The numeric-size wording is part of the text, not a
        /// separate value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnsignedSmallIntName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedSmallInt");

        /// <summary>
        /// Bare adUnsignedBigInt name, distinct from the adUnsignedSmallInt text above only in its
        /// middle word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnsignedBigIntName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedBigInt");

        /// <summary>
        /// Bare adPropVariant name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropVariantName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adPropVariant");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adIUnknown");

        /// <summary>
        /// Bare adFileTime name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFileTime");

        /// <summary>
        /// Bare adError name. The field is named ErrorTypeName, but its text has no Type suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adError");

        /// <summary>
        /// Bare adEmpty name. Its text is the literal word, which is not the same as
        /// EmptyStringName at the end of the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adEmpty");

        /// <summary>
        /// Bare adDispatch name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DispatchTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDispatch");

        /// <summary>
        /// Bare adDBTime name, with DB in capitals, while the field name writes Db. DbTypeTimeName
        /// further down holds the qualified System.Data.DbType.Time, a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDBTime");

        /// <summary>
        /// Bare adChapter name, distinct from the qualified adFldIsChapter text among the field
        /// attributes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChapterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adChapter");

        /// <summary>
        /// Last of the twelve bare data type names: adArray.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adArray");

        /// <summary>
        /// First of five bare CursorTypeEnum member names. Each starts with adOpen and has no
        /// leading dot, unlike the dotted Lock and Use names further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenUnspecified");

        /// <summary>
        /// Bare adOpenStatic name; the shared adOpen prefix means a five-character prefix test
        /// matches this and its four neighbours alike.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenStaticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenStatic");

        /// <summary>
        /// Bare adOpenKeyset name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenKeysetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenKeyset");

        /// <summary>
        /// Bare adOpenForwardOnly name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenForwardOnlyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenForwardOnly");

        /// <summary>
        /// Bare adOpenDynamic name, the last of the five cursor type members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDynamicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenDynamic");

        /// <summary>
        /// Unqualified enum name CursorTypeEnum for the five adOpen members above.
        /// CursorTypeProperty further down holds CursorType, the member name without the Enum
        /// suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeEnum");

        /// <summary>
        /// Member-access text with a leading dot and a lower-case s: .NextRecordset.
        /// NextRecordSetCall further down holds NextRecordSet with a capital S and no dot, so the
        /// two texts differ in two places.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordsetCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NextRecordset");

        /// <summary>
        /// Dotted .Save text. SaveCall2 further down holds Save without the dot, so the two atoms
        /// wrap different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Save");

        /// <summary>
        /// Qualified persist-format member under the ADOR prefix. PersistXmlAdodbName further down
        /// holds the same path under ADODB, so the two strings differ only in that first segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistXmlFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR.PersistFormatEnum.adPersistXML");

        /// <summary>
        /// Dotted .State text. StateProperty2 further down holds State without the dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".State");

        /// <summary>
        /// Holds getSource, starting with a lower-case g, unlike the capitalised member names
        /// around it. Its exact case is part of the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSourceCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getSource");

        /// <summary>
        /// Bare ADOR prefix, four characters. AdodbName further down holds ADODB, a different
        /// string that is one character longer.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR");

        /// <summary>
        /// First of three dotted bookmark member names, each beginning with .adBookmark, followed
        /// by the enum name BookmarkEnum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkLast");

        /// <summary>
        /// Dotted .adBookmarkFirst name, stored with its leading dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkFirst");

        /// <summary>
        /// Dotted .adBookmarkCurrent name, stored with its leading dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkCurrentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkCurrent");

        /// <summary>
        /// Unqualified enum name BookmarkEnum for the three dotted bookmark members, without a
        /// leading dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BookmarkEnum");

        /// <summary>
        /// First of four dotted edit-mode member names that begin with .Edit and have no ad prefix,
        /// followed by the enum name EditModeEnum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditDeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditDelete");

        /// <summary>
        /// Dotted .EditAdd name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditAddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditAdd");

        /// <summary>
        /// Dotted .EditInProgress name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditInProgressName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditInProgress");

        /// <summary>
        /// Dotted .EditNone name, the last of the four edit-mode members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditNone");

        /// <summary>
        /// Unqualified enum name EditModeEnum. EditModeProperty further down holds EditMode without
        /// the Enum suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditModeEnum");

        /// <summary>
        /// First of the fully qualified System.Data.DataRowState member names. They are interleaved
        /// with two bare adRec names, so the row-state names here do not form an unbroken run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateDetachedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Detached");

        /// <summary>
        /// Qualified DataRowState.Modified name, stored as one dotted string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateModifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Modified");

        /// <summary>
        /// Qualified DataRowState.Deleted name, stored as one dotted string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateDeletedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Deleted");

        /// <summary>
        /// Bare adRecConcurrencyViolation name, with no qualifier or dot, placed between the
        /// qualified row-state names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConcurrencyViolationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecConcurrencyViolation");

        /// <summary>
        /// Bare adRecCantRelease name, with the same adRec prefix as the previous field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CantReleaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecCantRelease");

        /// <summary>
        /// Qualified DataRowState.Unchanged name. With Detached, Modified and Deleted it makes four
        /// row-state members in this stretch.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateUnchangedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Unchanged");

        /// <summary>
        /// Qualified type name System.Data.DataRowState without a member. It is a prefix of each of
        /// the four member texts above, which add a dot and a member name after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowStateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState");

        /// <summary>
        /// Dotted .EOF text. EofProperty2 further down holds EOF without the dot, so the two are
        /// different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EOF");

        /// <summary>
        /// Dotted .MoveLast text. MoveLastCall2 further down holds MoveLast without the dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveLast");

        /// <summary>
        /// Dotted .Add text. AddCall2 further down holds Add without the dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Add");

        /// <summary>
        /// Dotted .BOF text. BofProperty2 further down holds BOF without the dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");

        /// <summary>
        /// Dotted .MoveFirst text. MoveFirstCall2 further down holds MoveFirst without the dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveFirst");

        /// <summary>
        /// Bare property name UserName, stored as written with no leading dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");

        /// <summary>
        /// Bare property name RecordSource, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSourceProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");

        /// <summary>
        /// Holds the word Password as a literal member name, not a credential value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");

        /// <summary>
        /// Bare property name FactoryName, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FactoryNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FactoryName");

        /// <summary>
        /// Bare property name Orientation, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");

        /// <summary>
        /// Bare property name QueryType, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryType");

        /// <summary>
        /// Bare property name QueryTimeout, with a lower-case o in out. ConnectionTimeoutProperty
        /// further down follows the same casing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTimeoutProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");

        /// <summary>
        /// Unqualified enum name EOFActionEnum with EOF in capitals. EofActionProperty below drops
        /// the Enum suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");

        /// <summary>
        /// Bare EOFAction name, the EOFActionEnum text without its Enum suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");

        /// <summary>
        /// Unqualified enum name BOFActionEnum, which mirrors the EOF pair above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");

        /// <summary>
        /// Library name MSAdodcLib, stored as one word with mixed case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodcLibName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib");

        /// <summary>
        /// Bare BOFAction name, the BOFActionEnum text without its Enum suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");

        /// <summary>
        /// Helper class name ADODataControlHelper, with ADO in capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoDataControlHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODataControlHelper");

        /// <summary>
        /// First of three dotted position member names that begin with .adPos. The enum name
        /// PositionEnum is stored much further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PosUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosUnknown");

        /// <summary>
        /// Dotted .adPosEOF name, with EOF in capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PosEofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosEOF");

        /// <summary>
        /// Dotted .adPosBOF name, with BOF in capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PosBofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosBOF");

        /// <summary>
        /// First of fifteen dotted event-reason member names. Each begins with .adRsn, and
        /// EventReasonEnumName follows them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnMoveLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveLast");

        /// <summary>
        /// Dotted .adRsnMovePrevious name. It shares the .adRsnMove stem with four other members
        /// here, including the bare .adRsnMove itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnMovePreviousName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMovePrevious");

        /// <summary>
        /// Dotted .adRsnMoveNext name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnMoveNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveNext");

        /// <summary>
        /// Dotted .adRsnMoveFirst name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnMoveFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveFirst");

        /// <summary>
        /// Dotted .adRsnFirstChange name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnFirstChangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnFirstChange");

        /// <summary>
        /// Dotted .adRsnMove name. Its text is a prefix of MoveFirst, MoveNext, MovePrevious and
        /// MoveLast, so a prefix match on it would also accept those four.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnMoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMove");

        /// <summary>
        /// Dotted .adRsnClose name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnCloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnClose");

        /// <summary>
        /// Dotted .adRsnResynch name, spelled with an h at the end. ResyncCall further down holds
        /// Resync without the h.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnResynchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnResynch");

        /// <summary>
        /// Dotted .adRsnRequery name. RequeryCall further down holds Requery without the prefix or
        /// dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnRequeryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnRequery");

        /// <summary>
        /// Dotted .adRsnUndoDelete name, one of three Undo members in this run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnUndoDeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoDelete");

        /// <summary>
        /// Dotted .adRsnUndoAddNew name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnUndoAddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoAddNew");

        /// <summary>
        /// Dotted .adRsnUndoUpdate name. Its text contains .adRsnUndo before Update, so it is not a
        /// prefix match for .adRsnUpdate.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnUndoUpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoUpdate");

        /// <summary>
        /// Dotted .adRsnUpdate name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnUpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUpdate");

        /// <summary>
        /// Dotted .adRsnDelete name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnDeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnDelete");

        /// <summary>
        /// Dotted .adRsnAddNew name, the fifteenth and last event-reason member.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsnAddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnAddNew");

        /// <summary>
        /// Unqualified enum name EventReasonEnum for the fifteen dotted .adRsn members above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventReasonEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventReasonEnum");

        /// <summary>
        /// First of five dotted event-status member names that begin with .adStatus, followed by
        /// EventStatusEnumName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusUnwantedEventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusUnwantedEvent");

        /// <summary>
        /// Dotted .adStatusCancel name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusCancelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCancel");

        /// <summary>
        /// Dotted .adStatusCantDeny name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusCantDenyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCantDeny");

        /// <summary>
        /// Dotted .adStatusErrorsOccurred name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusErrorsOccurredName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusErrorsOccurred");

        /// <summary>
        /// Dotted .adStatusOK name, with OK in capitals, while the field name writes Ok.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusOkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusOK");

        /// <summary>
        /// Unqualified enum name EventStatusEnum for the five dotted status members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventStatusEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventStatusEnum");

        /// <summary>
        /// First of eight bare connect-mode member names that begin with adMode. Unlike the event
        /// names above they have no leading dot, and no enum name is stored with them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeWriteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeWrite");

        /// <summary>
        /// Bare adModeUnknown name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeUnknown");

        /// <summary>
        /// Bare adModeShareExclusive name. It shares the adModeShare stem with three other fields
        /// below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareExclusiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareExclusive");

        /// <summary>
        /// Bare adModeShareDenyWrite name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareDenyWriteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyWrite");

        /// <summary>
        /// Bare adModeShareDenyRead name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareDenyReadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyRead");

        /// <summary>
        /// Bare adModeShareDenyNone name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeShareDenyNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyNone");

        /// <summary>
        /// Bare adModeRecursive name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeRecursiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRecursive");

        /// <summary>
        /// Bare adModeRead name. Its text is a prefix of nothing else here, because the share
        /// members continue with Share rather than Read.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeReadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRead");

        /// <summary>
        /// First of three dotted affect member names that begin with .adAffect, followed by the
        /// enum name AffectEnum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectAllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectAll");

        /// <summary>
        /// Dotted .adAffectGroup name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectGroup");

        /// <summary>
        /// Dotted .adAffectCurrent name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectCurrentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectCurrent");

        /// <summary>
        /// Unqualified enum name AffectEnum for the three dotted members above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AffectEnum");

        /// <summary>
        /// First of three dotted cursor-location member names that begin with .adUse. Their enum
        /// name CursorLocationEnum is stored much further down, not next to them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseNone");

        /// <summary>
        /// Dotted .adUseServer name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseServerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseServer");

        /// <summary>
        /// Dotted .adUseClient name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseClientName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseClient");

        /// <summary>
        /// First of five dotted lock member names that begin with .Lock and, unlike most ADO names
        /// here, have no ad prefix. Their enum name LockTypeEnum is stored further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockUnspecified");

        /// <summary>
        /// Dotted .LockBatchOptimistic name. Its text contains Optimistic but does not start with
        /// .LockOptimistic, so the two lock names stay distinct under a prefix test.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockBatchOptimisticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockBatchOptimistic");

        /// <summary>
        /// Dotted .LockOptimistic name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockOptimisticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockOptimistic");

        /// <summary>
        /// Dotted .LockPessimistic name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockPessimisticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockPessimistic");

        /// <summary>
        /// Dotted .LockReadOnly name, the fifth lock member.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadOnlyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockReadOnly");

        /// <summary>
        /// Stream member name WriteLine. AdoWriteLineName below holds adWriteLine, the same words
        /// with an ad prefix and a lower-case w.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");

        /// <summary>
        /// Bare adWriteLine name. Because of the ad prefix and the lower-case w, its text never
        /// equals WriteLineCall.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoWriteLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adWriteLine");

        /// <summary>
        /// Stream member name Write. It is a prefix of WriteLine, so a prefix test on Write would
        /// also accept that text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");

        /// <summary>
        /// Bare property name Type. TypeMapsName near the end holds TYPEMAPS in capitals, a
        /// different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");

        /// <summary>
        /// Stream member name SkipLine, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkipLineCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");

        /// <summary>
        /// Compound member path BaseStream.Length, kept as one dotted string rather than two atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Length");

        /// <summary>
        /// Stream member name SetEOS. EosName further down holds the bare EOS.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEosCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetEOS");

        /// <summary>
        /// Stream member name SaveToFile, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToFileCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToFile");

        /// <summary>
        /// Holds the identifier-like text TempBuf. The field name spells Buffer in full, but the
        /// text does not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempBufferName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempBuf");

        /// <summary>
        /// Stream member name ReadLine, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLineCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");

        /// <summary>
        /// First of three IntegerAtom fields, built from the long literal -2. It sits among stream
        /// member names, but nothing in this class ties the number to them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusTwoValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-2L);

        /// <summary>
        /// Stream member name ReadToEnd, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadToEndCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");

        /// <summary>
        /// Stream member name Read. It is a prefix of ReadLine and ReadToEnd.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");

        /// <summary>
        /// Compound member path BaseStream.Position, the counterpart of the BaseStream.Length text
        /// above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");

        /// <summary>
        /// Bare name NewLine, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewLine");

        /// <summary>
        /// Stream member name LoadFromFile, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFromFileCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadFromFile");

        /// <summary>
        /// Bare member name Flush, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlushCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");

        /// <summary>
        /// Bare name EOS, in capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EosName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOS");

        /// <summary>
        /// First of four pairs that each give a qualified System.Text.Encoding property and, in the
        /// next field, a plain label for the same encoding. This pair is UTF7 and UTF-7.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7EncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF7");

        /// <summary>
        /// The label UTF-7 has a hyphen that the qualified property name above lacks, so the two
        /// strings never compare equal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7EncodingLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-7");

        /// <summary>
        /// Qualified System.Text.Encoding.ASCII name, the first half of the ASCII pair.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.ASCII");

        /// <summary>
        /// Label ASCII, the same as the last segment of the qualified name above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiEncodingLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASCII");

        /// <summary>
        /// Qualified System.Text.Encoding.UTF8 name. Its label in the next field adds a hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8EncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8");

        /// <summary>
        /// Label UTF-8, with a hyphen that the qualified name lacks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8EncodingLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-8");

        /// <summary>
        /// Qualified System.Text.Encoding.Unicode name. Its label in the next field equals its last
        /// segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.Unicode");

        /// <summary>
        /// Label Unicode. The field name drops Encoding, unlike the other three label fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unicode");

        /// <summary>
        /// Bare property name Encoding, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Encoding");

        /// <summary>
        /// Fully qualified type name System.IO.StreamWriter, stored as one dotted string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamWriterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.StreamWriter");

        /// <summary>
        /// Member name DeriveParameters, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeriveParametersCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeriveParameters");

        /// <summary>
        /// Helper class name ParametersHelper, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParametersHelper");

        /// <summary>
        /// Bare property name Parameters. It is also a prefix of the ParametersHelper text above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");

        /// <summary>
        /// Bare property name Item, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

        /// <summary>
        /// Fully qualified type name System.Data.Common.DbParameterCollection. DbParameterName
        /// further down holds the same text without Collection.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");

        /// <summary>
        /// Bare adParamUnknown name, with no qualifier, placed before the qualified
        /// ParameterDirection members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");

        /// <summary>
        /// First of four qualified System.Data.ParameterDirection member names, ReturnValue here,
        /// followed by the enum type name itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamReturnValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");

        /// <summary>
        /// Qualified ParameterDirection.Output name. It is a prefix of nothing else here, because
        /// InputOutput starts with Input.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamOutputName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");

        /// <summary>
        /// Qualified ParameterDirection.InputOutput name. The qualified Input name below is a
        /// prefix of this text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamInputOutputName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");

        /// <summary>
        /// Qualified ParameterDirection.Input name. Because this text is a prefix of the
        /// InputOutput text above, only a whole-string comparison tells the two apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamInputName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");

        /// <summary>
        /// Qualified type name System.Data.ParameterDirection, the common prefix of the four member
        /// texts above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamDirectionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");

        /// <summary>
        /// Bare property name Value. OriginalValueProperty and UnderlyingValueProperty further down
        /// end with this same word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");

        /// <summary>
        /// Bare property name DbType. DbTypeEnumName further down holds the qualified
        /// System.Data.DbType.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");

        /// <summary>
        /// Bare property name Size. ActualSizeProperty further down ends with it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");

        /// <summary>
        /// Fully qualified interface name System.Data.IDbDataParameter, stored as one string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbDataParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IDbDataParameter");

        /// <summary>
        /// Bare property name Scale. NumericScaleProperty further down ends with it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");

        /// <summary>
        /// Bare property name ParameterName, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");

        /// <summary>
        /// Bare property name Direction, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");

        /// <summary>
        /// Member name CreateParameter, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");

        /// <summary>
        /// Fully qualified type name System.Data.Common.DbParameter. It is a prefix of the
        /// DbParameterCollection text stored above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");

        /// <summary>
        /// First of five qualified System.Data.ConnectionState member names, followed by the enum
        /// type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnOpenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Open");

        /// <summary>
        /// Qualified ConnectionState.Fetching name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnFetchingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Fetching");

        /// <summary>
        /// Qualified ConnectionState.Executing name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnExecutingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Executing");

        /// <summary>
        /// Qualified ConnectionState.Connecting name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnConnectingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Connecting");

        /// <summary>
        /// Qualified ConnectionState.Closed name, the fifth connection-state member.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnClosedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Closed");

        /// <summary>
        /// Qualified type name System.Data.ConnectionState, the common prefix of the five member
        /// texts above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnStateEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState");

        /// <summary>
        /// First of six qualified System.Data.IsolationLevel member names. Three bare adXact names
        /// follow them before the enum type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Unspecified");

        /// <summary>
        /// Qualified IsolationLevel.Serializable name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationSerializableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Serializable");

        /// <summary>
        /// Qualified IsolationLevel.RepeatableRead name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationRepeatableReadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.RepeatableRead");

        /// <summary>
        /// Qualified IsolationLevel.ReadUncommitted name. It does not start with the ReadCommitted
        /// text below, because Un comes before Committed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationReadUncommittedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadUncommitted");

        /// <summary>
        /// Qualified IsolationLevel.ReadCommitted name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationReadCommittedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadCommitted");

        /// <summary>
        /// Qualified IsolationLevel.Chaos name, the sixth isolation member.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationChaosName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Chaos");

        /// <summary>
        /// Bare adXactIsolated name, with no qualifier or dot, among the qualified isolation names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XactIsolatedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactIsolated");

        /// <summary>
        /// Bare adXactCursorStability name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XactCursorStabilityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactCursorStability");

        /// <summary>
        /// Bare adXactBrowse name, the third adXact text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XactBrowseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactBrowse");

        /// <summary>
        /// Qualified type name System.Data.IsolationLevel. IsolationLevelProperty further down
        /// holds the bare IsolationLevel.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");

        /// <summary>
        /// Member name Refresh, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");

        /// <summary>
        /// Member name RemoveAt, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");

        /// <summary>
        /// Bare property name Count. It is a prefix of nothing else here, although RecordCount and
        /// PageCount end with it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

        /// <summary>
        /// Bare Add text without a dot, the undotted twin of AddCall near the top. The 2 in the
        /// field name only keeps the two field names apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddCall2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

        /// <summary>
        /// Bare property name FieldsMetadata. The next field appends .Add to this same text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");

        /// <summary>
        /// Compound path FieldsMetadata.Add, stored as one dotted string rather than built from the
        /// two atoms around it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");

        /// <summary>
        /// Unqualified enum name FieldAttributeEnum, which appears as the second-to-last segment of
        /// each of the seventeen qualified field attribute texts at the top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldAttributeEnum");

        /// <summary>
        /// Member name Append. AppendChunkCall further down starts with this text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");

        /// <summary>
        /// Unqualified enum name DataTypeEnum, matching the twelve bare ad data type names near the
        /// top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");

        /// <summary>
        /// Helper class name FieldsHelper. FieldHelperName further down holds FieldHelper without
        /// the s.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");

        /// <summary>
        /// Bare property name UnderlyingValue, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlyingValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnderlyingValue");

        /// <summary>
        /// Member name GetType, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");

        /// <summary>
        /// Helper name DBUtils, with DB in capitals, while the field name writes Db.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbUtilsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");

        /// <summary>
        /// Compound path FieldMetadata.DataType, singular FieldMetadata, unlike the plural
        /// FieldsMetadata texts above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataDataTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");

        /// <summary>
        /// Member name GetDBType, with DB in capitals. It differs from DbTypeProperty above in case
        /// and in the Get prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDbTypeCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");

        /// <summary>
        /// Bare property name Precision, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrecisionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Precision");

        /// <summary>
        /// Bare property name OriginalValue, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");

        /// <summary>
        /// Bare property name NumericScale, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScaleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");

        /// <summary>
        /// Compound path FieldMetadata.ColumnName, stored as one dotted string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");

        /// <summary>
        /// Member name GetChunk, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetChunkCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");

        /// <summary>
        /// Compound path FieldMetadata.MaxLength. The field name has no Name suffix, unlike its
        /// siblings, but the text follows the same pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataMaxLength = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.MaxLength");

        /// <summary>
        /// Bare property name DataFormat, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormatProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");

        /// <summary>
        /// Member name AppendChunk. The Append text above is a prefix of it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendChunkCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");

        /// <summary>
        /// Bare property name ActualSize, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSizeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActualSize");

        /// <summary>
        /// Helper class name FieldHelper, singular, distinct from the FieldsHelper text above by
        /// one letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");

        /// <summary>
        /// First of nineteen qualified System.Data.DbType member names, followed by the enum type
        /// name itself. The order is not alphabetical, so nothing may rely on it for searching.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");

        /// <summary>
        /// Qualified DbType.UInt16 name, the first of three unsigned integer members in a row.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt16");

        /// <summary>
        /// Qualified DbType.UInt32 name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt32");

        /// <summary>
        /// Qualified DbType.UInt64 name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt64Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt64");

        /// <summary>
        /// Qualified DbType.SByte name. The Byte text at the start of this run is not a prefix of
        /// it, because SByte starts with S.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSByteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.SByte");

        /// <summary>
        /// Qualified DbType.Int16 name. It is not a prefix of the UInt16 text, since that member
        /// starts with U.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt16Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");

        /// <summary>
        /// Qualified DbType.Single name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSingleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");

        /// <summary>
        /// Qualified DbType.Guid name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeGuidName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");

        /// <summary>
        /// Qualified DbType.Int32 name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");

        /// <summary>
        /// Qualified DbType.Double name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDoubleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");

        /// <summary>
        /// Qualified DbType.Time name. The bare adDBTime near the top is a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");

        /// <summary>
        /// Qualified DbType.Date name. It is a prefix of the DateTime text below, so only a
        /// whole-string comparison separates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");

        /// <summary>
        /// Qualified DbType.DateTime name; the Date text above is a prefix of it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");

        /// <summary>
        /// Qualified DbType.Currency name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeCurrencyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");

        /// <summary>
        /// Qualified DbType.String name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");

        /// <summary>
        /// Qualified DbType.Boolean name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBooleanName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");

        /// <summary>
        /// Qualified DbType.Binary name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBinaryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");

        /// <summary>
        /// Qualified DbType.Decimal name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDecimalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");

        /// <summary>
        /// Qualified DbType.Object name, the nineteenth member in this run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Object");

        /// <summary>
        /// Qualified type name System.Data.DbType, the common prefix of the nineteen member texts
        /// above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");

        /// <summary>
        /// Bare property name Version, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");

        /// <summary>
        /// Member name Rollback, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");

        /// <summary>
        /// Bare property name Provider, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProviderProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider");

        /// <summary>
        /// Member name OpenSchema. OpenCall further down holds Open, which is a prefix of it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchemaCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSchema");

        /// <summary>
        /// Bare property name Mode. It is a prefix of none of the adMode texts, since those start
        /// with ad.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");

        /// <summary>
        /// Bare property name IsolationLevel, the last segment of the qualified IsolationLevel type
        /// text above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolationLevel");

        /// <summary>
        /// Member name ExecuteNonQuery, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");

        /// <summary>
        /// Fully qualified type name System.Data.Common.DbCommand, stored as one string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");

        /// <summary>
        /// Member name ResetCommandTimeOut, with a capital O in Out, unlike QueryTimeout and
        /// ConnectionTimeout.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOutCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");

        /// <summary>
        /// Helper class name DbConnectionHelper. It is the second-to-last segment of both qualified
        /// command-timeout texts below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");

        /// <summary>
        /// Member name CreateCommand, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");

        /// <summary>
        /// Bare property name CommandText, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");

        /// <summary>
        /// Unqualified enum name CommandTypeEnum. CommandTypeProperty below holds CommandType, the
        /// same text without Enum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");

        /// <summary>
        /// Bare property name CommandType. The qualified System.Data.CommandType type text further
        /// down ends with it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");

        /// <summary>
        /// Member name SetCommandTransaction, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");

        /// <summary>
        /// Identifier-like text TempCommand, in the same style as TempBuf above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");

        /// <summary>
        /// Bare property name Errors, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");

        /// <summary>
        /// Member name ChangeDatabase. It ends with the Database text below but does not start with
        /// it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabaseCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangeDatabase");

        /// <summary>
        /// Bare property name Database, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");

        /// <summary>
        /// Bare property name ConnectionTimeout, with a lower-case o in out.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeoutProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");

        /// <summary>
        /// Member name Commit, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");

        /// <summary>
        /// Fully qualified helper method path ending in SetCommandTimeOut, with a capital O in Out,
        /// stored whole.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");

        /// <summary>
        /// Fully qualified helper method path ending in GetCommandTimeOut. It differs from the text
        /// above only in Get versus Set.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");

        /// <summary>
        /// Member name DeEnlist. The Enlist text below is its tail, not its prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlistCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");

        /// <summary>
        /// Member name BeginTransaction, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");

        /// <summary>
        /// Member name Enlist, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");

        /// <summary>
        /// Bare property name TransactionManager, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");

        /// <summary>
        /// Bare property name Attributes, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");

        /// <summary>
        /// Member name CreateConnection, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");

        /// <summary>
        /// Member name GetFactory, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");

        /// <summary>
        /// Helper class name AdoFactoryManager, with Ado in mixed case, unlike ADODataControlHelper
        /// and ADORecordSetHelper.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");

        /// <summary>
        /// Marker text SPECIALCONSTRUCTOR, entirely upper case and run together as one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");

        /// <summary>
        /// Fully qualified type name System.Data.Common.DbConnection, stored as one string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");

        /// <summary>
        /// Bare adCmdUnknown name, the first of three adCmd texts interleaved with the qualified
        /// CommandType members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");

        /// <summary>
        /// Qualified System.Data.CommandType.Text name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");

        /// <summary>
        /// Qualified CommandType.TableDirect name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");

        /// <summary>
        /// Qualified CommandType.StoredProcedure name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");

        /// <summary>
        /// Bare adCmdFile name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");

        /// <summary>
        /// Bare adCmdUnspecified name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");

        /// <summary>
        /// Qualified type name System.Data.CommandType, the common prefix of the three qualified
        /// member texts above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");

        /// <summary>
        /// First of nine pairs that each hold an event handler type name and, in the next field,
        /// its event argument type name. Each pair shares a stem and differs only in the Handler
        /// and Args endings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");

        /// <summary>
        /// MoveCompleteEventArgs, the argument type paired with the handler above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");

        /// <summary>
        /// MoveEventHandler. It is not a prefix of MoveCompleteEventHandler, because Complete sits
        /// between Move and Event.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");

        /// <summary>
        /// MoveEventArgs, paired with the MoveEventHandler text above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");

        /// <summary>
        /// RecordSetChangeCompleteEventHandler, with a capital S in RecordSet, unlike the Recordset
        /// spelling in RecordsetName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");

        /// <summary>
        /// RecordSetChangeCompleteEventArgs, paired with the handler above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");

        /// <summary>
        /// RecordSetChangeEventHandler, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");

        /// <summary>
        /// RecordSetChangeEventArgs, paired with the handler above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");

        /// <summary>
        /// RecordChangeCompleteEventHandler. It has no Set, so it differs from the RecordSet
        /// handler names above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");

        /// <summary>
        /// RecordChangeCompleteEventArgs, paired with the handler above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");

        /// <summary>
        /// RecordChangeEventHandler, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");

        /// <summary>
        /// RecordChangeEventArgs, paired with the handler above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");

        /// <summary>
        /// FieldChangeCompleteEventHandler, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");

        /// <summary>
        /// FieldChangeCompleteEventArgs, paired with the handler above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");

        /// <summary>
        /// FieldChangeEventHandler, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");

        /// <summary>
        /// FieldChangeEventArgs, paired with the handler above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");

        /// <summary>
        /// EndOfRecordsetEventHandler, with a lower-case s in Recordset, unlike the RecordSet event
        /// names above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");

        /// <summary>
        /// EndOfRecordsetEventArgs, the last of the nine handler and argument pairs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");

        /// <summary>
        /// Type name StringParameterType, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");

        /// <summary>
        /// Member name Open, which is a prefix of OpenSchema above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");

        /// <summary>
        /// Member name Requery. The dotted .adRsnRequery above is a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");

        /// <summary>
        /// Member name NextRecordSet with a capital S and no dot. The .NextRecordset text near the
        /// top differs in both respects.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");

        /// <summary>
        /// Member name Update. It is a prefix of UpdateBatch below, so only a whole-string
        /// comparison separates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");

        /// <summary>
        /// Member name UpdateBatch, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");

        /// <summary>
        /// Member name CancelUpdate. The Cancel text further down is a prefix of it and of
        /// CancelBatch.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");

        /// <summary>
        /// Member name CancelBatch, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");

        /// <summary>
        /// Member name AddNew. AddCall2 holds Add, which is a prefix of it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");

        /// <summary>
        /// Member name MoveNext. MoveCall further down holds Move, which is a prefix of every Move
        /// member here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");

        /// <summary>
        /// Member name MovePrevious, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");

        /// <summary>
        /// Undotted MoveLast, the twin of the dotted MoveLastCall near the top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastCall2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");

        /// <summary>
        /// Undotted MoveFirst, the twin of the dotted MoveFirstCall near the top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstCall2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");

        /// <summary>
        /// Member name Supports, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");

        /// <summary>
        /// Bare property name StayInSync, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");

        /// <summary>
        /// Bare property name Status. It is not a prefix of the dotted .adStatus texts, because
        /// those begin with .ad.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");

        /// <summary>
        /// Member name Seek, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");

        /// <summary>
        /// Undotted Save, the twin of the dotted SaveCall near the top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveCall2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");

        /// <summary>
        /// Qualified persist-format member under the ADODB prefix. It differs from
        /// PersistXmlFormatName only in ADODB versus ADOR.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistXmlAdodbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");

        /// <summary>
        /// Type name DOMDocument. The next field holds the same text with an IXML prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");

        /// <summary>
        /// Type name IXMLDOMDocument, which ends with the DOMDocument text above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IXmlDomDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");

        /// <summary>
        /// Bare property name Sort, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");

        /// <summary>
        /// Bare property name Properties, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");

        /// <summary>
        /// Undotted State, the twin of the dotted StateProperty near the top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateProperty2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");

        /// <summary>
        /// Bare property name Source. The lower-case getSource text near the top contains it but
        /// with a different first letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");

        /// <summary>
        /// Bare property name RecordCount, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");

        /// <summary>
        /// Bare property name MaxRecords, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");

        /// <summary>
        /// Bare property name MarshalOptions, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");

        /// <summary>
        /// Unqualified enum name LockTypeEnum for the five dotted .Lock members stored further up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");

        /// <summary>
        /// Bare property name LockType, the LockTypeEnum text without Enum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");

        /// <summary>
        /// Member name GetString, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");

        /// <summary>
        /// Member name GetRows. The next field holds the qualified ADODB.GetRowsOptionEnum, which
        /// contains it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");

        /// <summary>
        /// Qualified enum name ADODB.GetRowsOptionEnum, stored as one dotted string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");

        /// <summary>
        /// Second IntegerAtom field, built from the long literal -1. It is a separate object from
        /// MinusTwoValue and ZeroValue.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);

        /// <summary>
        /// Member name Find, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");

        /// <summary>
        /// Bare property name PageSize, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");

        /// <summary>
        /// Bare property name PageCount, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");

        /// <summary>
        /// Bare property name Index, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");

        /// <summary>
        /// Bare property name Filter, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");

        /// <summary>
        /// Third and last IntegerAtom field, built from the long literal 0. Because it is created
        /// with new, it is its own object, separate from any other zero atom built elsewhere.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);

        /// <summary>
        /// Bare property name Fields. FieldsMetadata and FieldsHelper above both start with it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");

        /// <summary>
        /// Undotted EOF, the twin of the dotted EofProperty near the top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofProperty2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");

        /// <summary>
        /// Bare property name EditMode, the EditModeEnum text without Enum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");

        /// <summary>
        /// Bare property name DataMember, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");

        /// <summary>
        /// Bare property name DataSource, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");

        /// <summary>
        /// Bare property name CursorType, the CursorTypeEnum text without Enum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");

        /// <summary>
        /// Unqualified enum name CursorLocationEnum for the three dotted .adUse members stored much
        /// further up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");

        /// <summary>
        /// Bare property name CursorLocation, the CursorLocationEnum text without Enum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");

        /// <summary>
        /// Member name Resync, without the h that ends the dotted .adRsnResynch text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");

        /// <summary>
        /// Member name Delete, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");

        /// <summary>
        /// Member name Close, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");

        /// <summary>
        /// Member name CompareBookmarks. BookmarkProperty further down holds the singular Bookmark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");

        /// <summary>
        /// Bare property name CacheSize, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");

        /// <summary>
        /// Type name Recordset with a lower-case s, unlike the RecordSet spelling in the change
        /// event names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");

        /// <summary>
        /// Member name Clone, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");

        /// <summary>
        /// Holds the lower-case text match-case! with a hyphen and a trailing exclamation mark,
        /// both of which are part of the stored string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

        /// <summary>
        /// Fully qualified type name System.Data.DataRow, a prefix of the System.Data.DataRowState
        /// texts above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");

        /// <summary>
        /// Bare property name Bookmark, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");

        /// <summary>
        /// Undotted BOF, the twin of the dotted BofProperty near the top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofProperty2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");

        /// <summary>
        /// Bare property name ConnectionString, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");

        /// <summary>
        /// Bare property name ActiveConnection, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");

        /// <summary>
        /// Member name Move, a prefix of MoveNext, MovePrevious, MoveFirst and MoveLast.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");

        /// <summary>
        /// Member name Cancel, a prefix of CancelUpdate and CancelBatch above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");

        /// <summary>
        /// Bare property name ActiveCommand, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");

        /// <summary>
        /// Bare property name AbsolutePosition, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");

        /// <summary>
        /// Unqualified enum name PositionEnum for the three dotted .adPos members stored further
        /// up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");

        /// <summary>
        /// Bare prefix ADODB. The ADOR text near the top is a prefix of it, so a prefix test on
        /// ADOR would also accept ADODB.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");

        /// <summary>
        /// Bare property name AbsolutePage, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");

        /// <summary>
        /// Helper class name ADORecordSetHelper, with ADO in capitals and a capital S in RecordSet.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");

        /// <summary>
        /// Bare adFlatBevel name, stored as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatBevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");

        /// <summary>
        /// Bare ad3DBevel name; the digit 3 is part of the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreeDBevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");

        /// <summary>
        /// Marker text TYPEMAPS, entirely upper case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

        /// <summary>
        /// Identifier-like text _VbControlExtender_Intrinsic, which starts with an underscore and
        /// has another one before Intrinsic.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

        /// <summary>
        /// Marker text INHERITANCE, entirely upper case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

        /// <summary>
        /// Lower-case marker word nomap. It does not contain the mapped text, so the two atoms
        /// share no common string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");

        /// <summary>
        /// Marker text ACTIVEXTOINTRINSIC, upper case and run together as one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

        /// <summary>
        /// The field refers to a StringAtom made with new, so the field is not null even though its
        /// literal has no characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
