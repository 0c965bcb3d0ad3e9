/*
 * Holds process-wide static values for the Outlook and CDO mapping code: a bank of Compound slots
 * that all start null, and string atoms naming Outlook interop types, enumeration members, CDO
 * constants, member names and a few markers. Nothing in the class assigns the slots after
 * initialization, so any value they hold comes from code outside it writing to these public
 * fields. The string atoms are created once, when the type's static initializers run, and are
 * shared by every reader from then on. Because every field is public, static and mutable, a write
 * from any caller is seen by all others.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NBQJ_Njtd_drarovel
{
	/// <summary>
	/// The attribute covers instance state only, and the class has no instance fields, so
	/// serializing an instance carries none of the static values below.
	/// </summary>
	[Serializable()]
	public class OutlookConstants
	{
		/// <summary>
		/// The constructor does nothing; every member is static, so no behaviour depends on
		/// creating an instance.
		/// </summary>
		public OutlookConstants()
		{
		}
		/// <summary>
		/// The sixty-one numbered slots, plus the two named ones further down, give sixty-three
		/// Compound caches in all. Each starts null; a reader that finds null must build the value
		/// itself and may store it here for later calls. The numbers say nothing about content, so
		/// what a slot holds is set only by whatever code assigns it.
		/// </summary>
		public static Compound CachedCompound01 = null;
		public static Compound CachedCompound02 = null;
		public static Compound CachedCompound03 = null;
		public static Compound CachedCompound04 = null;
		public static Compound CachedCompound05 = null;
		public static Compound CachedCompound06 = null;
		public static Compound CachedCompound07 = null;
		public static Compound CachedCompound08 = null;
		public static Compound CachedCompound09 = null;
		public static Compound CachedCompound10 = null;
		public static Compound CachedCompound11 = null;
		public static Compound CachedCompound12 = null;
		public static Compound CachedCompound13 = null;
		public static Compound CachedCompound14 = null;
		public static Compound CachedCompound15 = null;
		public static Compound CachedCompound16 = null;
		public static Compound CachedCompound17 = null;
		public static Compound CachedCompound18 = null;
		public static Compound CachedCompound19 = null;
		public static Compound CachedCompound20 = null;
		public static Compound CachedCompound21 = null;
		public static Compound CachedCompound22 = null;
		public static Compound CachedCompound23 = null;
		public static Compound CachedCompound24 = null;
		public static Compound CachedCompound25 = null;
		public static Compound CachedCompound26 = null;
		public static Compound CachedCompound27 = null;
		public static Compound CachedCompound28 = null;
		public static Compound CachedCompound29 = null;
		public static Compound CachedCompound30 = null;
		public static Compound CachedCompound31 = null;
		public static Compound CachedCompound32 = null;
		public static Compound CachedCompound33 = null;
		public static Compound CachedCompound34 = null;
		public static Compound CachedCompound35 = null;
		public static Compound CachedCompound36 = null;
		public static Compound CachedCompound37 = null;
		public static Compound CachedCompound38 = null;
		public static Compound CachedCompound39 = null;
		public static Compound CachedCompound40 = null;
		public static Compound CachedCompound41 = null;
		public static Compound CachedCompound42 = null;
		public static Compound CachedCompound43 = null;
		public static Compound CachedCompound44 = null;
		public static Compound CachedCompound45 = null;
		public static Compound CachedCompound46 = null;
		public static Compound CachedCompound47 = null;
		public static Compound CachedCompound48 = null;
		public static Compound CachedCompound49 = null;
		public static Compound CachedCompound50 = null;
		/// <summary>
		/// These two named slots follow the same null-until-assigned rule as the numbered ones;
		/// only their names differ.
		/// </summary>
		public static Compound CachedRecipientList = null;
		public static Compound CachedIntrinsicRecipientCall = null;
		/// <summary>
		/// Numbering picks up again at 51 after the two named slots and runs to 61, so no numbered
		/// slot is skipped.
		/// </summary>
		public static Compound CachedCompound51 = null;
		public static Compound CachedCompound52 = null;
		public static Compound CachedCompound53 = null;
		public static Compound CachedCompound54 = null;
		public static Compound CachedCompound55 = null;
		public static Compound CachedCompound56 = null;
		public static Compound CachedCompound57 = null;
		public static Compound CachedCompound58 = null;
		public static Compound CachedCompound59 = null;
		public static Compound CachedCompound60 = null;
		public static Compound CachedCompound61 = null;
		/// <summary>
		/// From here on each field wraps a fixed text in a StringAtom. The longer texts are fully
		/// qualified Outlook interop names, written out as whole dotted paths rather than split
		/// into namespace and member.
		/// </summary>
		public static StringAtom OutlookUserPropertyTypeTextName = new StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olText");
		/// <summary>
		/// The Cdo texts are bare identifiers with no namespace prefix, unlike the Outlook interop
		/// names around them.
		/// </summary>
		public static StringAtom CdoNullName = new StringAtom("CdoNull");
		public static StringAtom CdoEmptyName = new StringAtom("CdoEmpty");
		public static StringAtom OutlookUserPropertyTypeNumberName = new StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olNumber");
		public static StringAtom OutlookUserPropertyTypeDateTimeName = new StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olDateTime");
		public static StringAtom CdoDataObjectName = new StringAtom("CdoDataObject");
		public static StringAtom OutlookUserPropertyTypeCurrencyName = new StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olCurrency");
		public static StringAtom OutlookUserPropertyTypeYesNoName = new StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olYesNo");
		public static StringAtom CdoBlobName = new StringAtom("CdoBlob");
		public static StringAtom CdoArrayName = new StringAtom("CdoArray");
		/// <summary>
		/// The four attachment-type names share the OlAttachmentType prefix, and each ends in a
		/// different member of that enumeration.
		/// </summary>
		public static StringAtom OutlookAttachmentTypeOleName = new StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olOLE");
		public static StringAtom OutlookAttachmentTypeByReferenceName = new StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olByReference");
		public static StringAtom OutlookAttachmentTypeByValueName = new StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue");
		public static StringAtom OutlookAttachmentTypeEmbeddedItemName = new StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olEmbeddeditem");
		/// <summary>
		/// The three recipient-type names give the To, CC and BCC members, all under
		/// OlMailRecipientType.
		/// </summary>
		public static StringAtom OutlookMailRecipientTypeToName = new StringAtom("Microsoft.Office.Interop.Outlook.OlMailRecipientType.olTo");
		public static StringAtom OutlookMailRecipientTypeCcName = new StringAtom("Microsoft.Office.Interop.Outlook.OlMailRecipientType.olCC");
		public static StringAtom OutlookMailRecipientTypeBccName = new StringAtom("Microsoft.Office.Interop.Outlook.OlMailRecipientType.olBCC");
		/// <summary>
		/// The three importance names cover the Normal, Low and High members of OlImportance.
		/// </summary>
		public static StringAtom OutlookImportanceNormalName = new StringAtom("Microsoft.Office.Interop.Outlook.OlImportance.olImportanceNormal");
		public static StringAtom OutlookImportanceLowName = new StringAtom("Microsoft.Office.Interop.Outlook.OlImportance.olImportanceLow");
		public static StringAtom OutlookImportanceHighName = new StringAtom("Microsoft.Office.Interop.Outlook.OlImportance.olImportanceHigh");
		/// <summary>
		/// Short bare names, mostly of members such as CreateItem, Body, Subject and Send, stored
		/// without any owning type.
		/// </summary>
		public static StringAtom MailItemTypeName = new StringAtom("olMailItem");
		public static StringAtom OlItemTypeName = new StringAtom("OlItemType");
		public static StringAtom CreateItemName = new StringAtom("CreateItem");
		public static StringAtom ImportanceName = new StringAtom("Importance");
		public static StringAtom BodyName = new StringAtom("Body");
		public static StringAtom MessageClassName = new StringAtom("MessageClass");
		public static StringAtom AppName = new StringAtom("App");
		public static StringAtom MessagesName = new StringAtom("Messages");
		public static StringAtom OutboxName = new StringAtom("Outbox");
		public static StringAtom ObjectName = new StringAtom("Object");
		public static StringAtom LogonName = new StringAtom("Logon");
		/// <summary>
		/// This atom holds only the interop namespace, with no type after it; the NameSpace atom
		/// two fields down names a type inside it.
		/// </summary>
		public static StringAtom OutlookNamespaceName = new StringAtom("Microsoft.Office.Interop.Outlook");
		public static StringAtom LogoffName = new StringAtom("Logoff");
		public static StringAtom MapiNameSpaceName = new StringAtom("Microsoft.Office.Interop.Outlook.NameSpace");
		public static StringAtom ResolveAllName = new StringAtom("ResolveAll");
		public static StringAtom AddressName = new StringAtom("Address");
		public static StringAtom AddressEntryName = new StringAtom("AddressEntry");
		public static StringAtom AddMultipleName = new StringAtom("AddMultiple");
		public static StringAtom ItemName = new StringAtom("Item");
		/// <summary>
		/// A one-character atom holding a semicolon, kept in the same StringAtom form as the names
		/// around it.
		/// </summary>
		public static StringAtom SemicolonSeparator = new StringAtom(";");
		/// <summary>
		/// Names the regular-expression split method by its full dotted path, in the same way the
		/// interop types are named.
		/// </summary>
		public static StringAtom RegexSplitName = new StringAtom("System.Text.RegularExpressions.Regex.Split");
		public static StringAtom EmailName = new StringAtom("email");
		/// <summary>
		/// The Recipients, Recipient, MailItem and Attachments atoms name interop types, while the
		/// short atoms around them name members.
		/// </summary>
		public static StringAtom RecipientsTypeName = new StringAtom("Microsoft.Office.Interop.Outlook.Recipients");
		public static StringAtom ResolveName = new StringAtom("Resolve");
		public static StringAtom RecipientTypeName = new StringAtom("Microsoft.Office.Interop.Outlook.Recipient");
		public static StringAtom SubjectName = new StringAtom("Subject");
		public static StringAtom SendName = new StringAtom("Send");
		public static StringAtom RecipientsName = new StringAtom("Recipients");
		public static StringAtom ItemPropertiesName = new StringAtom("ItemProperties");
		public static StringAtom AttachmentsName = new StringAtom("Attachments");
		public static StringAtom MailItemClassName = new StringAtom("Microsoft.Office.Interop.Outlook.MailItem");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom TypeName = new StringAtom("Type");
		/// <summary>
		/// Written in upper case, unlike the other member names, so this text differs from any
		/// mixed-case spelling of the same word.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom AttachmentsTypeName = new StringAtom("Microsoft.Office.Interop.Outlook.Attachments");
		/// <summary>
		/// Also upper case, and it joins the words into a single identifier rather than a dotted
		/// path.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyStringName = new StringAtom("");
	}
}
