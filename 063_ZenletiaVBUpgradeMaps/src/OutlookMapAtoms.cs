/*
 * Holds literal atoms for the map code: StringAtom fields wrapping fixed texts, a single
 * IntegerAtom holding zero, and seventy Compound fields that start out null. The string atoms fall
 * into a few groups: fully qualified Outlook interop type and enum member paths, short member and
 * object names such as Body, Subject, Send and Recipients, Cdo-prefixed names, and two
 * all-uppercase markers. Static initializers build every atom when the class is first used, in
 * declaration order. All fields are public, static and writable, so they act as state shared by
 * any code that reads or assigns them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;     

namespace Zenletia.VBUpgrade.Maps
{
  /// <summary>
  /// Serializable only affects instances, and with no instance fields a serialized instance carries
  /// none of these atoms.
  /// </summary>
  [System.Serializable()]
  public class OutlookMapAtoms
  {   
    /// <summary>
    /// Each StringAtom is created with new during type initialization, so each field holds its own
    /// separate instance.
    /// </summary>
    public static StringAtom ValueText = new StringAtom("Value");
    /// <summary>
    /// Built from the long literal 0L, this is the only numeric atom in the class.
    /// </summary>
    public static IntegerAtom ZeroInteger = new IntegerAtom(0L);
    public static StringAtom OutlookItemPropertiesType = new StringAtom("Microsoft.Office.Interop.Outlook.ItemProperties");
    public static StringAtom MappedText = new StringAtom("mapped");
    /// <summary>
    /// The five OlUserPropertyType texts (olText, olNumber, olDateTime, olCurrency, olYesNo) are
    /// stored as complete dotted paths, with type and member in one string rather than split apart.
    /// </summary>
    public static StringAtom OlTextPropertyType = new StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olText");
    /// <summary>
    /// The Cdo-prefixed texts are bare identifiers with no namespace, unlike the dotted paths
    /// around them.
    /// </summary>
    public static StringAtom CdoNull = new StringAtom("CdoNull");
    public static StringAtom CdoEmpty = new StringAtom("CdoEmpty");
    public static StringAtom OlNumberPropertyType = new StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olNumber");
    public static StringAtom OlDateTimePropertyType = new StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olDateTime");
    public static StringAtom CdoDataObject = new StringAtom("CdoDataObject");
    public static StringAtom OlCurrencyPropertyType = new StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olCurrency");
    public static StringAtom OlYesNoPropertyType = new StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olYesNo");
    public static StringAtom CdoBlob = new StringAtom("CdoBlob");
    public static StringAtom CdoArray = new StringAtom("CdoArray");
    /// <summary>
    /// Texts are stored exactly as written, casing included, as in olEmbeddeditem, so any
    /// comparison against them sees that exact spelling.
    /// </summary>
    public static StringAtom OlOleAttachmentType = new StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olOLE");
    public static StringAtom OlByReferenceAttachmentType = new StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olByReference");
    public static StringAtom OlByValueAttachmentType = new StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue");
    public static StringAtom OlEmbeddedItemAttachmentType = new StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olEmbeddeditem");
    /// <summary>
    /// The To, CC and BCC recipient kinds and the three importance levels use the same full-path
    /// form as the property types.
    /// </summary>
    public static StringAtom OlToRecipientType = new StringAtom("Microsoft.Office.Interop.Outlook.OlMailRecipientType.olTo");
    public static StringAtom OlCcRecipientType = new StringAtom("Microsoft.Office.Interop.Outlook.OlMailRecipientType.olCC");
    public static StringAtom OlBccRecipientType = new StringAtom("Microsoft.Office.Interop.Outlook.OlMailRecipientType.olBCC");
    public static StringAtom OlImportanceNormal = new StringAtom("Microsoft.Office.Interop.Outlook.OlImportance.olImportanceNormal");
    public static StringAtom OlImportanceLow = new StringAtom("Microsoft.Office.Interop.Outlook.OlImportance.olImportanceLow");
    public static StringAtom OlImportanceHigh = new StringAtom("Microsoft.Office.Interop.Outlook.OlImportance.olImportanceHigh");
    /// <summary>
    /// From here on most texts are short member or object names such as olMailItem, CreateItem,
    /// Logon, Logoff and Send, with no namespace attached.
    /// </summary>
    public static StringAtom OlMailItem = new StringAtom("olMailItem");
    public static StringAtom OlItemType = new StringAtom("OlItemType");
    public static StringAtom CreateItem = new StringAtom("CreateItem");
    public static StringAtom Importance = new StringAtom("Importance");
    public static StringAtom Body = new StringAtom("Body");
    public static StringAtom MessageClass = new StringAtom("MessageClass");
    public static StringAtom App = new StringAtom("App");
    public static StringAtom Messages = new StringAtom("Messages");
    public static StringAtom Outbox = new StringAtom("Outbox");
    public static StringAtom ObjectText = new StringAtom("Object");
    public static StringAtom Logon = new StringAtom("Logon");
    /// <summary>
    /// OutlookNamespaceText holds only the namespace, and OutlookNameSpaceType adds .NameSpace to
    /// it; the two field names differ only in the casing of Space.
    /// </summary>
    public static StringAtom OutlookNamespaceText = new StringAtom("Microsoft.Office.Interop.Outlook");
    public static StringAtom Logoff = new StringAtom("Logoff");
    public static StringAtom OutlookNameSpaceType = new StringAtom("Microsoft.Office.Interop.Outlook.NameSpace");
    public static StringAtom ResolveAll = new StringAtom("ResolveAll");
    public static StringAtom Address = new StringAtom("Address");
    public static StringAtom AddressEntry = new StringAtom("AddressEntry");
    public static StringAtom AddMultiple = new StringAtom("AddMultiple");
    public static StringAtom Item = new StringAtom("Item");
    /// <summary>
    /// Semicolon is a one-character text, and RegexSplit holds the full path of
    /// System.Text.RegularExpressions.Regex.Split, which splits a string wherever a regular
    /// expression pattern matches; in regex syntax ';' is a plain character, so used as a pattern
    /// it splits at each semicolon.
    /// </summary>
    public static StringAtom Semicolon = new StringAtom(";");
    public static StringAtom RegexSplit = new StringAtom("System.Text.RegularExpressions.Regex.Split");
    public static StringAtom Email = new StringAtom("email");
    public static StringAtom OutlookRecipientsType = new StringAtom("Microsoft.Office.Interop.Outlook.Recipients");
    public static StringAtom Resolve = new StringAtom("Resolve");
    public static StringAtom OutlookRecipientType = new StringAtom("Microsoft.Office.Interop.Outlook.Recipient");
    public static StringAtom Subject = new StringAtom("Subject");
    public static StringAtom Send = new StringAtom("Send");
    public static StringAtom Recipients = new StringAtom("Recipients");
    public static StringAtom ItemProperties = new StringAtom("ItemProperties");
    public static StringAtom Attachments = new StringAtom("Attachments");
    public static StringAtom OutlookMailItemType = new StringAtom("Microsoft.Office.Interop.Outlook.MailItem");
    public static StringAtom Count = new StringAtom("Count");
    public static StringAtom Add = new StringAtom("Add");
    /// <summary>
    /// TypeName holds the text Type and is a StringAtom, unlike the Type field in MapSymbols, which
    /// is a SymbolAtom looked up by the lowercase text type.
    /// </summary>
    public static StringAtom TypeName = new StringAtom("Type");
    /// <summary>
    /// TYPEMAPS and ACTIVEXTOINTRINSIC are the only all-uppercase texts in the class.
    /// </summary>
    public static StringAtom TypeMaps = new StringAtom("TYPEMAPS");
    public static StringAtom OutlookAttachmentsType = new StringAtom("Microsoft.Office.Interop.Outlook.Attachments");
    public static StringAtom ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
    public static StringAtom EmptyText = new StringAtom("");
    /// <summary>
    /// The Compound slots are numbered 01 to 70 and start as null, and nothing in this class gives
    /// them values, so code that reads a slot before it is assigned gets null.
    /// </summary>
    public static Compound CompoundSlot01 = null;
    public static Compound CompoundSlot02 = null;
    public static Compound CompoundSlot03 = null;
    public static Compound CompoundSlot04 = null;
    public static Compound CompoundSlot05 = null;
    public static Compound CompoundSlot06 = null;
    public static Compound CompoundSlot07 = null;
    public static Compound CompoundSlot08 = null;
    public static Compound CompoundSlot09 = null;
    public static Compound CompoundSlot10 = null;
    public static Compound CompoundSlot11 = null;
    public static Compound CompoundSlot12 = null;
    public static Compound CompoundSlot13 = null;
    public static Compound CompoundSlot14 = null;
    public static Compound CompoundSlot15 = null;
    public static Compound CompoundSlot16 = null;
    public static Compound CompoundSlot17 = null;
    public static Compound CompoundSlot18 = null;
    public static Compound CompoundSlot19 = null;
    public static Compound CompoundSlot20 = null;
    public static Compound CompoundSlot21 = null;
    public static Compound CompoundSlot22 = null;
    public static Compound CompoundSlot23 = null;
    public static Compound CompoundSlot24 = null;
    public static Compound CompoundSlot25 = null;
    public static Compound CompoundSlot26 = null;
    public static Compound CompoundSlot27 = null;
    public static Compound CompoundSlot28 = null;
    public static Compound CompoundSlot29 = null;
    public static Compound CompoundSlot30 = null;
    public static Compound CompoundSlot31 = null;
    public static Compound CompoundSlot32 = null;
    public static Compound CompoundSlot33 = null;
    public static Compound CompoundSlot34 = null;
    public static Compound CompoundSlot35 = null;
    public static Compound CompoundSlot36 = null;
    public static Compound CompoundSlot37 = null;
    public static Compound CompoundSlot38 = null;
    public static Compound CompoundSlot39 = null;
    public static Compound CompoundSlot40 = null;
    public static Compound CompoundSlot41 = null;
    public static Compound CompoundSlot42 = null;
    public static Compound CompoundSlot43 = null;
    public static Compound CompoundSlot44 = null;
    public static Compound CompoundSlot45 = null;
    public static Compound CompoundSlot46 = null;
    public static Compound CompoundSlot47 = null;
    public static Compound CompoundSlot48 = null;
    public static Compound CompoundSlot49 = null;
    public static Compound CompoundSlot50 = null;
    public static Compound CompoundSlot51 = null;
    public static Compound CompoundSlot52 = null;
    public static Compound CompoundSlot53 = null;
    public static Compound CompoundSlot54 = null;
    public static Compound CompoundSlot55 = null;
    public static Compound CompoundSlot56 = null;
    public static Compound CompoundSlot57 = null;
    public static Compound CompoundSlot58 = null;
    public static Compound CompoundSlot59 = null;
    public static Compound CompoundSlot60 = null;
    public static Compound CompoundSlot61 = null;
    public static Compound CompoundSlot62 = null;
    public static Compound CompoundSlot63 = null;
    public static Compound CompoundSlot64 = null;
    public static Compound CompoundSlot65 = null;
    public static Compound CompoundSlot66 = null;
    public static Compound CompoundSlot67 = null;
    public static Compound CompoundSlot68 = null;
    public static Compound CompoundSlot69 = null;
    /// <summary>
    /// Because the slots are static, every reader in the program shares them, and a value stored in
    /// any slot stays visible to later readers until it is reassigned.
    /// </summary>
    public static Compound CompoundSlot70 = null;
  }
}
