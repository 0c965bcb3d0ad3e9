/*
 * Holds shared static S-expression atoms for Outlook mail mappings. Its StringAtom fields wrap
 * three kinds of text: Outlook member names, fully qualified Outlook interop type names, and a few
 * other strings. Each atom is created once during static initialization, in declaration order. The
 * fields CachedCompound01 through CachedCompound43 are slots for Compound values, and all of them
 * start out null. Nothing in this class assigns those slots, so any value they hold is set from
 * outside and shared process-wide. No field is readonly, so reassigning any of them changes it for
 * every reader.
 */
using Zenletia.VBUpgrade.Maps;
namespace Zenletia.VBUpgrade.Maps.OutlookMailMappings
{

	/// <summary>
	/// Static fields are not serialized by .NET serialization, and this class has no instance
	/// fields, so a serialized OutlookNames instance carries no data.
	/// </summary>
	[System.Serializable()]
	public class OutlookNames
	{
		/// <summary>
		/// Empty constructor: every member is static and can be reached without an instance.
		/// </summary>
		public OutlookNames()
		{
		}
		/// <summary>
		/// CachedCompound01 through CachedCompound15 are set to null explicitly. A null check is
		/// the only way to tell an unfilled slot from a filled one.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound01 = null ;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound02 = null ;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound03 = null ;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound04 = null ;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound05 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound06 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound07 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound08 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound09 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound10 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound11 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound12 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound13 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound14 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound15 = null;
		/// <summary>
		/// From here through CachedCompound42 there is no initializer. The C# default for a static
		/// reference field is null, which is the same starting value as the explicit null above.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound16;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound17;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound18;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound19;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound20;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound21;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound22;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound23;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound24;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound25;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound26;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound27;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound28;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound29;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound30;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound31;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound32;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound33;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound34;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound35;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound36;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound37;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound38;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound39;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound40;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound41;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound42;
		/// <summary>
		/// CachedCompound43 has an explicit null again, and it behaves the same as the
		/// uninitialized slots before it.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  CachedCompound43 = null;
		/// <summary>
		/// Each string atom keeps its text with the exact casing written. For example, olMailItem
		/// here starts lowercase while OlItemType on the next line starts uppercase.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  OlMailItemName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("olMailItem");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  OlItemTypeName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OlItemType");
		/// <summary>
		/// Bare member names such as CreateItem, Importance, Body and MessageClass hold only the
		/// name text, with no type or namespace prefix.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CreateItemName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateItem");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ImportanceName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Importance");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  BodyName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Body");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  MessageClassName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageClass");
		/// <summary>
		/// App, Messages, Outbox and Object are further bare names, each a single word.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AppName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("App");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  MessagesName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Messages");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  OutboxName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Outbox");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ObjectName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
		/// <summary>
		/// Logon and, after the namespace atom, Logoff form a pair of bare names that differ in
		/// their last letters.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  LogonName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Logon");
		/// <summary>
		/// Namespace prefix on its own. The fully qualified type atoms below each repeat this text
		/// in full instead of building it from this atom; for example, OutlookMailItemType is this
		/// text followed by .MailItem.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  OutlookInteropNamespace =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  LogoffName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Logoff");
		/// <summary>
		/// Fully qualified type name: the namespace text followed by .NameSpace.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  OutlookNameSpaceType =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.NameSpace");
		/// <summary>
		/// ResolveAll, Address, AddressEntry, AddMultiple and Item are bare names. Address and
		/// AddressEntry share a prefix but are separate atoms.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ResolveAllName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResolveAll");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AddressName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Address");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AddressEntryName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddressEntry");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AddMultipleName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMultiple");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ItemName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// A one-character separator, not a member name.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  SemicolonText =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";");
		/// <summary>
		/// Fully qualified name of the static Split method on System.Text.RegularExpressions.Regex,
		/// stored as plain text.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RegexSplitName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.RegularExpressions.Regex.Split");
		/// <summary>
		/// Lowercase email, unlike the Pascal-case names around it.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  EmailName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("email");
		/// <summary>
		/// OutlookRecipientsType (Recipients) and OutlookRecipientType two lines down (Recipient)
		/// differ by a single letter, so the two atoms are easy to swap by mistake.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  OutlookRecipientsType =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.Recipients");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ResolveName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resolve");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  OutlookRecipientType =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.Recipient");
		/// <summary>
		/// Subject, Send, Recipients, ItemProperties and Attachments are bare names. RecipientsName
		/// holds just Recipients, while OutlookRecipientsType above holds the full type path.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  SubjectName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Subject");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  SendName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Send");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  RecipientsName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recipients");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ItemPropertiesName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemProperties");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AttachmentsName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attachments");
		/// <summary>
		/// Fully qualified type name: the namespace text followed by .MailItem.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  OutlookMailItemType =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.MailItem");
		/// <summary>
		/// Count, Add and Type are short bare names. TypeName holds the text Type, not a type path.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  CountName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  AddName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  TypeName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
		/// <summary>
		/// Uppercase TYPEMAPS, in the same all-caps style as ACTIVEXTOINTRINSIC below.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  TypeMapsName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// Same final word as AttachmentsName, but this atom holds the whole type path, the
		/// namespace text followed by .Attachments.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  OutlookAttachmentsType =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.Attachments");
		/// <summary>
		/// ACTIVEXTOINTRINSIC is all uppercase like TYPEMAPS. This field and DefaultStringAtom are
		/// the last two atoms initialized.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  ActiveXToIntrinsicName =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  DefaultStringAtom =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
