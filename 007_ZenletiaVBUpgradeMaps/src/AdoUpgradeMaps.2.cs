/*
 * Holds a fixed vocabulary of parser atoms as public static fields. Each field is initialized once
 * from a literal into a StringAtom, except three that hold IntegerAtom numbers. The texts spell
 * ADO and ADO.NET type, member and enumeration names, event handler and argument type names,
 * stream and encoding names, and a few all-capital or lower-case tokens. All values live in static
 * fields shared by every caller in the application domain, and the empty instance constructor
 * creates objects that hold none of them. Initialization runs no later than the first access to a
 * static field. No initializer reads another field, so declaration order does not affect any
 * value.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// The attribute only lets serializers that check for it accept an instance. The class declares no
/// instance fields, and static fields are not part of an object's serialized state, so a serialized
/// instance carries none of the atoms below.
/// </summary>
[System.SerializableAttribute()]
  public class AdoUpgradeMaps {
  /// <summary>
  /// Creating an instance runs this empty body and nothing else. Static initializers run once per
  /// type, not once per instance, so new objects neither rebuild nor reset the shared atoms. Every
  /// field can be reached through the class name without creating an object.
  /// </summary>
  public AdoUpgradeMaps() {
  }
/// <summary>
/// This holds four independent static fields. Each literal is passed unchanged to its atom, so case
/// matters as written: setName starts with a lower-case letter, while Prepare, Prepared and
/// NamedParameters do not. Prepare and Prepared differ only by a final letter, so they are two
/// distinct values.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrepareAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreparedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepared"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NamedParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NamedParameters"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setName");

/// <summary>
/// Three separate fields are declared together. UpgradeHelpersDbAdoAtom keeps its dotted text as
/// one atom, not three parts. NameAtom holds the bare word that ParameterNameAtom's text ends with.
/// TempVarAtom starts in lower case, unlike TempParameterAtom, TempCommandAtom and TempBufAtom
/// further down.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpgradeHelpersDbAdoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.ADO"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempVarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempVar");

/// <summary>
/// The text names the single ADODB parameter type. AdodbParametersAtom just below differs only by a
/// trailing "s", so code choosing between them must use the field whose exact text it means.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Parameter");

/// <summary>
/// This is the plural form of the text above and is a separate atom. ParametersAtom further down
/// holds "Parameters" without the ADODB prefix, which gives three distinct texts built around the
/// same word.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Parameters");

/// <summary>
/// Holds only the word Execute. ExecuteNonQueryAtom later starts with the same seven letters but is
/// a separate atom with a longer text, so neither can stand in for the other.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Execute");

/// <summary>
/// Three fields are declared together. AdGuidAtom keeps the mixed case "adGUID" exactly, and
/// SystemGuidAtom holds the full .NET type name System.Guid. DbTypeGuidAtom, in the DbType group,
/// is a third, different text that also ends in Guid.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DialectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dialect"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdGuidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adGUID"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemGuidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Guid");

/// <summary>
/// This is one of several "Temp" texts. TempParameter, TempCommand and TempBuf begin with an
/// upper-case T, while TempVarAtom's text begins in lower case. Anything that compares these texts
/// therefore sees four different values.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempParameter");

/// <summary>
/// Spelled "CommandTimeout" with a lower-case o. ResetCommandTimeOutAtom, SetCommandTimeOutAtom and
/// GetCommandTimeOutAtom spell "TimeOut" with a capital O, while ConnectionTimeoutAtom and
/// QueryTimeoutAtom use the lower-case form, so the casing differs between these groups.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTimeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");

/// <summary>
/// A standalone atom for the CommandStream text. No other initializer here reads it, so moving or
/// renaming it changes no other field.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandStreamAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandStream");

/// <summary>
/// Two fields are declared together. AdodbConnectionAtom holds the ADODB-qualified name.
/// CreateConnetionAtom holds "CreateConnetion", which differs by one letter from the
/// "CreateConnection" held by CreateConnectionAtom further down. Each field keeps its own literal,
/// so editing one leaves the other unchanged.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Connection"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnetionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnetion");

/// <summary>
/// Holds the unqualified word Connection. AdodbConnectionAtom, DbConnectionAtom,
/// ActiveConnectionAtom and ConnectionStringAtom hold longer texts that contain it, and each of
/// them is a separate value.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");

/// <summary>
/// This text carries the ADODB prefix. PropertiesAtom later holds the bare word, so the two texts
/// differ even though they end the same way.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbPropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Properties");

/// <summary>
/// The text is written in all capitals, like SpecialConstructorAtom, TypeMapsAtom, InheritanceAtom
/// and ActiveXToIntrinsicAtom near the end. The literal is kept exactly as written, so a lower-case
/// form of the word would be a different atom.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");

/// <summary>
/// Four fields are declared together: the fully qualified SqlErrorCollection type name, then
/// Number, SQLState and NativeError. SqlStateAtom's text keeps "SQL" in capitals, which its field
/// name does not show.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlErrorCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.SqlClient.SqlErrorCollection"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Number"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLState"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NativeErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NativeError");

/// <summary>
/// MessageAtom holds the bare word. SqlErrorAtom's text equals the start of
/// SqlErrorCollectionAtom's text, so a comparison of whole texts tells them apart, but a test for a
/// matching start would find both.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Message"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.SqlClient.SqlError");

/// <summary>
/// This is the first of seventeen atoms whose texts share the prefix
/// "UpgradeHelpers.DB.FieldAttributeEnum.". They differ only in the final segment, and every final
/// segment starts with "adFld". Each is a full dotted name held as a single atom.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeUpdatableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUpdatable");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUnspecified");

/// <summary>
/// The final segment here contains "Updatable" after "Unknown". A text search for Updatable would
/// therefore find both this atom and FieldAttributeUpdatableAtom, while a whole-text comparison
/// separates them.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeUnknownUpdatableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUnknownUpdatable");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeRowVersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldRowVersion");

/// <summary>
/// The final segment is "adFldRowID", with "ID" in capitals, while the field name writes RowId. The
/// literal, not the field name, decides the text.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeRowIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldRowID");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeNegativeScaleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldNegativeScale");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeMayDeferAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldMayDefer");

/// <summary>
/// MayBeNull here and IsNullable further down are two separate final segments with separate atoms,
/// even though both words concern null values.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeMayBeNullAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldMayBeNull");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeLongAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldLong");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeKeyColumnAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldKeyColumn");

/// <summary>
/// The final segment "adFldIsRowURL" keeps URL in capitals, whereas the field name writes RowUrl.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsRowUrlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsRowURL");

/// <summary>
/// The last segment of this text, "adFldIsNullable", is exactly the text of AdFldIsNullableAtom
/// below. The two atoms hold a qualified and an unqualified form of the same name.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsNullableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsNullable");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsDefaultStreamAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsDefaultStream");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsCollection");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsChapterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsChapter");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeFixedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldFixed");

/// <summary>
/// This is the last of the qualified field-attribute atoms. FieldAttributeEnumAtom, declared much
/// later, holds only "FieldAttributeEnum", without the namespace in front.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeCacheDeferredAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldCacheDeferred");

/// <summary>
/// A lower-case word. NoMapAtom near the end holds "nomap", also in lower case, and neither text
/// overlaps with TypeMapsAtom's all-capital "TYPEMAPS".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");

/// <summary>
/// Holds only the adFld name. Unlike the seventeen qualified atoms above, it carries no namespace
/// prefix, so its text is shorter and never equal to theirs.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFldIsNullableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFldIsNullable");

/// <summary>
/// Starts a run of ADO data type names written with a lower-case "ad" prefix and no leading period.
/// The same pattern continues down to AdArrayAtom.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUserDefinedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUserDefined");

/// <summary>
/// The literal keeps "SmallInt" as two capitalized words, and the atoms that follow use the same
/// mixed-case style.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUnsignedSmallIntAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedSmallInt");

/// <summary>
/// The text is kept exactly as written, "adUnsignedBigInt".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUnsignedBingIntAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedBigInt");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPropVariantAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adPropVariant");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdIUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adIUnknown");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFileTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFileTime");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adError");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdEmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adEmpty");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdDispatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDispatch");

/// <summary>
/// The text is "adDBTime", with DB in capitals, while the field name writes DbTime.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdDbTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDBTime");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdChapterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adChapter");

/// <summary>
/// This is the last of the unqualified ADO data type names. The cursor type texts that follow use a
/// different prefix, "adOpen".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdArrayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adArray");

/// <summary>
/// This is the first of five cursor type names, each starting with "adOpen" and no leading period.
/// The lock type texts further down differ: they begin with ".Lock" and lack the "ad" prefix.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenUnspecified");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenStaticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenStatic");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenKeysetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenKeyset");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenForwardOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenForwardOnly");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenDynamicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenDynamic");

/// <summary>
/// Holds the enumeration name alone. The five adOpen texts above are separate atoms and do not
/// begin with this name.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeEnum");

/// <summary>
/// The text starts with a period and spells "Recordset" with a lower-case s. NextRecordSetAtom
/// later holds "NextRecordSet", with no period and a capital S, so the two texts differ in two
/// places.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotNextRecordsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NextRecordset");

/// <summary>
/// ".Save" has a leading period, while SaveAtom holds "Save" without it, so the two are distinct
/// texts.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSaveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Save");

/// <summary>
/// The ADOR-qualified persist format path. AdodbPersistXmlAtom later holds the same path under the
/// ADODB prefix, so only the first segment differs.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorPersistXmlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR.PersistFormatEnum.adPersistXML");

/// <summary>
/// ".State" pairs with StateAtom's "State" the same way ".Save" pairs with "Save": the leading
/// period makes them different texts.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".State");

/// <summary>
/// Begins with a lower-case g, unlike SourceAtom's "Source" and GetStringAtom's "GetString".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getSource");

/// <summary>
/// Holds the bare library prefix ADOR. AdodbAtom later holds "ADODB", and the first four letters
/// are common to both, so only a whole-text comparison separates them.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR");

/// <summary>
/// Three bookmark position texts follow, each beginning with ".adBookmark". The leading period is
/// part of every one of these literals, while BookmarkEnumAtom below holds the enumeration name
/// without it.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdBookmarkLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkLast");
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdBookmarkFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkFirst");
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdBookmarkCurrentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkCurrent");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BookmarkEnum");

/// <summary>
/// Four edit mode texts start with ".Edit" and have no "ad" prefix, unlike the bookmark texts
/// above. EditModeEnumAtom holds the enumeration name, and EditModeAtom later holds the property
/// word "EditMode".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditDelete");
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditAdd");
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditInProgressAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditInProgress");
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditNone");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditModeEnum");

/// <summary>
/// Full System.Data.DataRowState member names are each held whole. Detached, Modified, Deleted and
/// Unchanged each get their own atom. DataRowStateAtom holds the enumeration name, which is the
/// leading part of all four texts.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDetachedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Detached");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateModifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Modified");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDeletedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Deleted");

/// <summary>
/// The adRec texts sit between the DataRowState members. They have no namespace and no leading
/// period.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRecConcurrencyViolationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecConcurrencyViolation");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRecCantReleaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecCantRelease");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateUnchangedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Unchanged");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState");

/// <summary>
/// Five short texts with a leading period follow: .EOF, .MoveLast, .Add, .BOF and .MoveFirst. Each
/// has a twin without the period later (EofAtom, MoveLastAtom, AddAtom, BofAtom and MoveFirstAtom),
/// and the twins are separate atoms with different text.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EOF");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotMoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveLast");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Add");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotBofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotMoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveFirst");

/// <summary>
/// Seven property words follow in a row, from UserName to QueryTimeout. Each is a bare word with no
/// qualification, and no initializer here combines them with any other text.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FactoryNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FactoryName");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryType");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTimeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");

/// <summary>
/// EOFActionEnum and EOFAction below differ only by the "Enum" suffix, as do BOFActionEnum and
/// BOFAction. All four texts keep EOF and BOF in capitals.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");

/// <summary>
/// The library name is written "MSAdodcLib" in mixed case and kept exactly as written.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcLibAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");

/// <summary>
/// "ADODataControlHelper" has ADO in capitals. AdoRecordSetHelperAtom's "ADORecordSetHelper" and
/// ParametersHelperAtom's "ParametersHelper" are separate texts that share only the "Helper"
/// ending.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoDataControlHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODataControlHelper");

/// <summary>
/// Three position texts begin with ".adPos", in the order Unknown, EOF, BOF. PositionEnumAtom, much
/// later, holds the enumeration name.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdPosUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosUnknown");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdPosEofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosEOF");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdPosBofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosBOF");

/// <summary>
/// This is the first of fifteen event reason texts, all beginning with ".adRsn".
/// EventReasonEnumAtom, right after the run, holds the enumeration name.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveLast");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMovePreviousAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMovePrevious");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveNext");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveFirst");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnFirstChangeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnFirstChange");

/// <summary>
/// ".adRsnMove" is the leading part of ".adRsnMoveLast", ".adRsnMovePrevious", ".adRsnMoveNext" and
/// ".adRsnMoveFirst". Only a whole-text match picks this atom out from them.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMove");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnCloseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnClose");

/// <summary>
/// The text is ".adRsnResynch", ending in "ch", while ResyncAtom later holds "Resync". The two
/// spellings are distinct texts.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnResynchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnResynch");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnRequeryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnRequery");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUndoDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoDelete");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUndoAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoAddNew");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUndoUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoUpdate");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUpdate");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnDelete");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnAddNew");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventReasonEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventReasonEnum");

/// <summary>
/// Five event status texts start with ".adStatus", ending with ".adStatusOK", whose "OK" is in
/// capitals. EventStatusEnumAtom holds the enumeration name.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusUnwantedEventAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusUnwantedEvent");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusCancelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCancel");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusCantDenyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCantDeny");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusErrorsOccurredAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusErrorsOccurred");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusOkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusOK");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventStatusEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventStatusEnum");

/// <summary>
/// Eight connection mode texts start with "adMode" and have no leading period, unlike the event
/// status texts above. ModeAtom later holds the bare word "Mode".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeWriteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeWrite");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeUnknown");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareExclusiveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareExclusive");

/// <summary>
/// "adModeShareDenyWrite", "adModeShareDenyRead" and "adModeShareDenyNone" share the prefix
/// "adModeShareDeny". "adModeRead" is a different, shorter text from "adModeShareDenyRead".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyWriteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyWrite");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyRead");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyNone");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeRecursiveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRecursive");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRead");

/// <summary>
/// Three affect texts with a leading period are followed by AffectEnumAtom, which holds the
/// enumeration name.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdAffectAllAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectAll");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdAffectGroupAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectGroup");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdAffectCurrentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectCurrent");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AffectEnum");

/// <summary>
/// Three cursor location texts start with ".adUse". CursorLocationEnumAtom and CursorLocationAtom
/// near the end hold the enumeration and property names.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdUseNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseNone");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdUseServerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseServer");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdUseClientAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseClient");

/// <summary>
/// Five lock type texts each start with ".Lock", without the "ad" that the adOpen, adUse and adPos
/// texts carry. LockTypeEnumAtom and LockTypeAtom later hold the related names.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockUnspecified");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockBatchOptimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockBatchOptimistic");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockOptimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockOptimistic");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockPessimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockPessimistic");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockReadOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockReadOnly");

/// <summary>
/// "adWriteLine", held by AdWriteLineAtom below, is this text preceded by "ad". WriteAtom's "Write"
/// is the leading part of both.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdWriteLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adWriteLine");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");

/// <summary>
/// Holds the single word Type. DbTypeAtom, CommandTypeAtom and LockTypeAtom hold texts that end in
/// it, but they are separate atoms.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkipLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");

/// <summary>
/// The dotted text "BaseStream.Length" is one atom, not two. BaseStreamPositionAtom below follows
/// the same pattern with Position.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Length");

/// <summary>
/// "SetEOS" and EosAtom's "EOS" keep EOS in capitals. "EOS" differs from EofAtom's "EOF" only in
/// its last letter.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetEOS");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToFile");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempBufAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempBuf");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");

/// <summary>
/// Declared as IntegerAtom rather than StringAtom and built from the number -2. With MinusOneAtom
/// and ZeroAtom, it is one of three fields that hold a number instead of text.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusTwoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-2);

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadToEndAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");

/// <summary>
/// "Read" is the leading part of ReadLineAtom's "ReadLine" and ReadToEndAtom's "ReadToEnd". All
/// three are separate atoms.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamPositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewLine");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFromFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadFromFile");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlushAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOS");

/// <summary>
/// The encoding atoms come in pairs: a fully qualified System.Text.Encoding member followed by a
/// short name. UTF7 pairs with "UTF-7" and UTF8 with "UTF-8", where the short names add a hyphen
/// that the member names lack.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUtf7Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF7");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-7");

/// <summary>
/// For the ASCII and Unicode pairs, the short name equals the last segment of the qualified text.
/// The UTF pairs are different, because their short names add a hyphen.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingAsciiAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.ASCII");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASCII");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUtf8Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-8");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUnicodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.Unicode");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unicode");

/// <summary>
/// Holds the bare word Encoding, separate from the four qualified System.Text.Encoding texts above,
/// each of which contains it as its third segment.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Encoding");

/// <summary>
/// The fully qualified System.IO.StreamWriter type name is held as one atom.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamWriterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.StreamWriter");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeriveParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeriveParameters");

/// <summary>
/// "ParametersHelper" begins with the text of ParametersAtom below, so the shorter text is a
/// leading part of the longer one.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParametersHelper");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

/// <summary>
/// The qualified name of the common parameter collection type. DbParameterAtom, declared later,
/// holds "System.Data.Common.DbParameter", which is a leading part of this text.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");

/// <summary>
/// adParamUnknown has no qualified counterpart among the four ParameterDirection member texts that
/// follow. Those four, and the enumeration name in ParameterDirectionAtom, carry the full
/// System.Data prefix.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdParamUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");

/// <summary>
/// The four direction members are ReturnValue, Output, InputOutput and Input.
/// "System.Data.ParameterDirection.Input" is a leading part of the InputOutput text, so a prefix
/// match on the Input text would find both.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionReturnValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionOutputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInputOutputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");

/// <summary>
/// Value, DbType, Size, Scale, ParameterName and Direction are bare property words.
/// IDbDataParameterAtom, declared among them, holds a fully qualified interface name instead.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");

/// <summary>
/// Holds "DbType" only, while SystemDbTypeAtom, next to the DbType members, holds
/// "System.Data.DbType". The shorter text is the last segment of the longer one.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IDbDataParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IDbDataParameter");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");

/// <summary>
/// CreateParameter, CreateCommandAtom's text and CreateConnectionAtom's text all start with
/// "Create", but each is a whole, separate literal.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");

/// <summary>
/// Five System.Data.ConnectionState member names are followed by the enumeration name in
/// ConnectionStateAtom, whose text is the shared leading part of all five.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateOpenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Open");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateFetchingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Fetching");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateExecutingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Executing");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateConnectingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Connecting");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateClosedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Closed");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState");

/// <summary>
/// Six System.Data.IsolationLevel member names come first, then three unqualified adXact texts,
/// then SystemIsolationLevelAtom with the enumeration name. IsolationLevelAtom, much later, holds
/// just "IsolationLevel", which is the last segment of that enumeration name.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Unspecified");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelSerializableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Serializable");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelRepeatableReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.RepeatableRead");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadUncommittedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadUncommitted");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadCommittedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadCommitted");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelChaosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Chaos");

/// <summary>
/// adXactIsolated, adXactCursorStability and adXactBrowse have no namespace. They sit between the
/// qualified IsolationLevel members and the enumeration name.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactIsolatedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactIsolated");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactCursorStabilityAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactCursorStability");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactBrowseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactBrowse");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemIsolationLevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");

/// <summary>
/// Four collection member words follow: Refresh, RemoveAt, Count and Add. AddAtom's "Add" differs
/// from DotAddAtom's ".Add" by the period, and it is also the tail of FieldsMetadataAddAtom's text.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

/// <summary>
/// "FieldsMetadata" has an "s" after "Field", while the three FieldMetadata texts further down go
/// straight to "Metadata". For example, "FieldsMetadata" and "FieldMetadata.DataType" first differ
/// at the sixth character, "s" against "M".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");

/// <summary>
/// One atom holds the whole dotted text "FieldsMetadata.Add". It is not built from
/// FieldsMetadataAtom and AddAtom, so changing either of those leaves this text as it is.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");

/// <summary>
/// The unqualified enumeration name. The seventeen qualified field-attribute atoms near the top
/// contain it as their third segment.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldAttributeEnum");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");

/// <summary>
/// FieldsHelperAtom and FieldHelperAtom, declared later, differ only by the "s", and both are kept
/// as separate atoms.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlyingValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnderlyingValue");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");

/// <summary>
/// The text "DBUtils" keeps DB in capitals, unlike the field name DbUtilsAtom.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbUtilsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");

/// <summary>
/// The three dotted FieldMetadata texts (DataType, ColumnName and MaxLength) are each a single
/// atom, spread among unrelated words.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataDataTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");

/// <summary>
/// "GetDBType" capitalizes DB, while DbTypeAtom holds "DbType". The two texts therefore do not
/// contain "DbType" in the same case.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrecisionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Precision");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");

/// <summary>
/// "Scale", held by ScaleAtom, is the tail of "NumericScale". Precision and OriginalValue around it
/// are separate bare words.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScaleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataColumnNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");

/// <summary>
/// GetChunk and AppendChunk share the "Chunk" ending, and AppendAtom's "Append" is the start of
/// "AppendChunk".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetChunkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataMaxLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.MaxLength");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendChunkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActualSize");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");

/// <summary>
/// Nineteen fully qualified System.Data.DbType member names follow, one atom each. SystemDbTypeAtom
/// closes the group, and its text is their shared prefix without the final dot and member name.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt16");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt32");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt64Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt64");

/// <summary>
/// The SByte and Byte texts differ after the last dot. "Byte" is not a leading part of "SByte",
/// because the S comes first.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.SByte");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSingleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeGuidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDoubleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");

/// <summary>
/// "System.Data.DbType.Date" is a leading part of the DateTime text below it, so telling them apart
/// needs the whole text. The Time text shares nothing with them after "System.Data.DbType.".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeCurrencyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBooleanAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBinaryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDecimalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeObjectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Object");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");

/// <summary>
/// Version, Rollback, Provider, OpenSchema and Mode are bare words. RollbackAtom and CommitAtom,
/// further down, hold the two transaction ends as separate texts.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProviderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchemaAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSchema");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolationLevel");

/// <summary>
/// Holds the full method word. ExecuteAtom's "Execute" is its first seven letters.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");

/// <summary>
/// The qualified System.Data.Common.DbCommand type name. TempCommandAtom and CreateCommandAtom hold
/// unqualified words that end in Command.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");

/// <summary>
/// Holds only the method word, with "TimeOut" spelled with a capital O. SetCommandTimeOutAtom and
/// GetCommandTimeOutAtom below hold full dotted paths through UpgradeHelpers.DB.DbConnectionHelper,
/// so the three texts sit at different levels of qualification.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");

/// <summary>
/// "DbConnectionHelper" is the third segment of the SetCommandTimeOut and GetCommandTimeOut texts,
/// and this atom holds it alone.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");

/// <summary>
/// "ChangeDatabase" ends with the text of DatabaseAtom below, which is a separate atom.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangeDatabase");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");

/// <summary>
/// The two helper paths differ only in the first letters of their last segment, Set against Get.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");

/// <summary>
/// "Enlist", held by EnlistAtom below, is the tail of "DeEnlist", which keeps a capital E after
/// "De".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");

/// <summary>
/// "CreateConnection" here and CreateConnetionAtom's text near the top are different literals.
/// GetFactory and AdoFactoryManager follow as separate words.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");

/// <summary>
/// "AdoFactoryManager" writes Ado in mixed case, unlike "ADODataControlHelper" and
/// "ADORecordSetHelper", which use capitals.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");

/// <summary>
/// Another all-capital token, kept exactly as written, like CLASSNOTSUPPORTED and the tokens at the
/// end of the class.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");

/// <summary>
/// The qualified DbConnection type name, in the same System.Data.Common namespace as
/// DbCommandAtom's and DbParameterAtom's texts.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");

/// <summary>
/// adCmdUnknown, adCmdFile and adCmdUnspecified are unqualified and interleaved with three
/// qualified System.Data.CommandType member names. SystemCommandTypeAtom closes the group with the
/// enumeration name, while CommandTypeAtom, earlier, holds only "CommandType".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemCommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");

/// <summary>
/// Nine handler and argument pairs follow. In each pair the handler text ends in "EventHandler" and
/// the next field ends in "EventArgs" with the same stem. In the Move, RecordSetChange,
/// RecordChange and FieldChange groups, the Complete variant is declared first.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");

/// <summary>
/// The stem is spelled "RecordSet" with a capital S, while EndOfRecordsetEventHandlerAtom below
/// uses "Recordset". The casing is kept per literal.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");

/// <summary>
/// The "RecordChange" stems are separate from the "RecordSetChange" ones. "RecordChangeEventArgs"
/// is not contained in "RecordSetChangeEventArgs", because of the "Set" in between.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");

/// <summary>
/// A standalone word. No other atom's text begins with "StringParameterType".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");

/// <summary>
/// Recordset operation words from Open to Save follow, each a bare word. NextRecordSetAtom is the
/// only one among them that capitalizes the S of "Set".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");

/// <summary>
/// "Update" is the start of "UpdateBatch" below. CancelUpdate and CancelBatch share "Cancel" with
/// CancelAtom's text near the end.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");

/// <summary>
/// MoveNext, MovePrevious, MoveLast and MoveFirst all begin with "Move", the text that MoveAtom
/// near the end holds on its own.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");

/// <summary>
/// The ADODB-qualified persist format path. It matches AdorPersistXmlAtom's text except for "ADODB"
/// in place of "ADOR".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbPersistXmlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");

/// <summary>
/// "DOMDocument" is the tail of IXmlDomDocumentAtom's "IXMLDOMDocument". Both texts keep their
/// capitals as written, which the field names do not.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IXmlDomDocumentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");

/// <summary>
/// "State" is also the last part of the ConnectionState and DataRowState enumeration texts, but
/// this atom holds only the word.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");

/// <summary>
/// "LockType", held by LockTypeAtom below, is the leading part of this text, followed by "Enum".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");

/// <summary>
/// "GetRows" appears inside the qualified "ADODB.GetRowsOptionEnum" right after the library prefix,
/// but the two atoms are separate.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");

/// <summary>
/// The second of the three integer fields, built from -1. Its declared type is IntegerAtom, not
/// StringAtom.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");

/// <summary>
/// The last of the three integer fields, built from 0, and also declared as IntegerAtom.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);

/// <summary>
/// Fields, EOF, EditMode, DataMember and DataSource are bare recordset property words. "Fields"
/// begins the FieldsHelper and FieldsMetadata texts.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");

/// <summary>
/// "CursorLocation", held by CursorLocationAtom, is the leading part of "CursorLocationEnum", which
/// is declared just before it.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");

/// <summary>
/// "Recordset" has a lower-case s, the same form as in the EndOfRecordset names, but not as in the
/// RecordSetChange names or ADORecordSetHelper.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");

/// <summary>
/// This is the only literal here with an exclamation mark, and it also contains a hyphen.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

/// <summary>
/// The fully qualified System.Data.DataRow name. The DataRowState texts start with it followed by
/// "State", so this text is a leading part of theirs.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");

/// <summary>
/// ConnectionString and ActiveConnection both contain "Connection". ActiveCommand, declared a
/// little later, follows the ActiveConnection pattern with Command.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");

/// <summary>
/// AbsolutePosition and AbsolutePage share "Absolute". PositionEnumAtom, declared right after this
/// field, holds the enumeration name for the ".adPos" texts.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");

/// <summary>
/// The bare library prefix "ADODB" begins AdodbParameterAtom's, AdodbConnectionAtom's,
/// GetRowsOptionEnumAtom's and other qualified texts, and this atom holds it alone.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");

/// <summary>
/// "ADORecordSetHelper" writes ADO in capitals and RecordSet with a capital S, each kept as
/// written.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");

/// <summary>
/// adFlatBevel and ad3DBevel begin with the lower-case "ad" prefix, and the second has a digit
/// right after it.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFlatBevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ad3DBevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");

/// <summary>
/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all-capital tokens. They are separated by
/// "_VbControlExtender_Intrinsic", which starts with an underscore and mixes case, and by the
/// lower-case "nomap".
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");

public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

/// <summary>
/// This is the last initializer in the class. Static field initializers run in textual order, so
/// this is the final static assignment made during type initialization.
/// </summary>
public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

  }}
