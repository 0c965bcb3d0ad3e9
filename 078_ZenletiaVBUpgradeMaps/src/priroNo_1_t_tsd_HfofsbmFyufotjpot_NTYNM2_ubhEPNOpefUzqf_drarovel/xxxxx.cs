/*
 * Holds a fixed table of public static s-expression values: string atoms built from literal type
 * and member names of System.Xml, of the MSXML DOM and of a few helpers and upper-case markers,
 * plus long runs of Compound fields that start as null. Nothing here reads, combines or assigns
 * these values. The class only creates the atoms when its type initializer runs, in textual order,
 * before the first static field is used. Every field is public and writable, so all users of the
 * type share one set of values and see any later assignment. Instances carry no state.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_ubhEPNOpefUzqf_drarovel
{
    /// <summary>
    /// Serializing an instance records no data. The class declares only static fields, and
    /// serialization covers instance state, so the shared atoms and Compounds are neither written
    /// nor restored with it.
    /// </summary>
    [System.Serializable]
    public class xxxxx
    {
        /// <summary>
        /// The constructor does nothing. Every useful member is static, so callers read the fields
        /// through the type name, and an instance gives access to nothing the type name doesn't
        /// already reach.
        /// </summary>
        public xxxxx()
        {
        }
        /// <summary>
        /// The text is the dotted helper name VBUtils.MSXML.TransformNode kept whole as a single
        /// atom, so anything that needs the separate parts must split the string itself. The bare
        /// name TransformNode has its own atom further down, and the two are distinct objects. Like
        /// every atom here, this field is not readonly: assigning a new atom to it replaces the
        /// value for every reader of the type, and the old one is not restored until the type is
        /// initialized again in a new application domain.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBUtils.MSXML.TransformNode");
        /// <summary>
        /// Starts a run of Compound fields that this class sets to null and never assigns. Until
        /// other code stores a value, reading any of them yields null, so a consumer has to check
        /// before calling members on it. The class does no locking, so any coordination of writes
        /// to these shared fields has to come from the code that makes them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12285 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12281 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12277 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12273 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12269 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12265 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12261 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12257 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12253 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12249 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12245 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12241 = null;
        /// <summary>
        /// SplitText is spelled here in Pascal case, and a separate atom further down holds
        /// splitText in camel case. An ordinal, case-sensitive comparison tells the two texts
        /// apart, so each matches only its own spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12097 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitText");
        /// <summary>
        /// Full name of System.Xml.XmlCharacterData, the base class for text-like nodes. The
        /// AppendData, InsertData, DeleteData, ReplaceData and Substring names held further down
        /// are members of this class, which works on its Data string through character offsets and
        /// counts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11967 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlCharacterData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1928 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LinePosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineNumber");
        /// <summary>
        /// System.Xml.XmlException derives, through SystemException, from System.Exception, whose
        /// full name sits a few atoms below. Because of that, the Message atom names a property
        /// this exception type inherits, next to its own line and position properties.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11917 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlException");
        /// <summary>
        /// CType is the Visual Basic conversion operator, kept here as plain text. The atom records
        /// only the spelling and carries no conversion behavior of its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1914 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        /// <summary>
        /// srcText, filePos and errorCode start with a lowercase letter, unlike the Pascal-case
        /// .NET member names around them. Each is a separate atom, so a lookup that uses one of
        /// these exact spellings only finds that field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11895 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("srcText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("filePos");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11885 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("errorCode");
        /// <summary>
        /// Message is the read-only text property declared on System.Exception, whose full name is
        /// the next atom. Every exception type named in this table, including XmlException,
        /// inherits it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Message");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
        /// <summary>
        /// Full name of System.Xml.XmlNodeList, the ordered, index-based node collection that
        /// ChildNodes, SelectNodes and GetElementsByTagName return in System.Xml. The Count, Item
        /// and GetEnumerator names further down are members of this collection.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeList");
        /// <summary>
        /// A second run of Compound fields, also initialized to null and never assigned by this
        /// class. The same null check applies to each of them before use.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2236 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2234 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2232 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2194 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12193 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12189 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12173 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12155 = null;
        /// <summary>
        /// SetDataType and GetDataType form a Set/Get pair whose texts differ only in the first
        /// word. Like every atom in this table, they hold text only and have no link to any method.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetDataType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDataType");
        /// <summary>
        /// Full name of System.Xml.XmlNode, the abstract base class of every node type named in
        /// this table. The navigation and editing names further down, such as ChildNodes,
        /// AppendChild and SelectNodes, are members it declares.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNode");
        /// <summary>
        /// Reset and Current are members of System.Collections.IEnumerator, and GetEnumerator is
        /// the IEnumerable method that produces one. XmlNodeList and XmlNamedNodeMap both implement
        /// GetEnumerator, so these names apply to either collection.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11477 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Current");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetEnumerator");
        /// <summary>
        /// SetNamedItem, RemoveNamedItem, GetNamedItem, Item and Count are members of
        /// System.Xml.XmlNamedNodeMap, whose full name follows them. In that class, SetNamedItem
        /// replaces an existing node of the same name instead of adding a duplicate, and
        /// GetNamedItem returns null when no node has the name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11425 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetNamedItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveNamedItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1404 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNamedItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNamedNodeMap");
        /// <summary>
        /// Unlike the other names in this table, this text is an XML qualified name with a colon.
        /// For it, XmlNode.Name would give "dt:dt", Prefix would give "dt" and LocalName would give
        /// "dt".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dt:dt");
        /// <summary>
        /// The spelling is all lowercase, while System.Xml.XmlNode names the matching method
        /// Normalize. Under a case-sensitive comparison the two spellings never match each other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("normalize");
        /// <summary>
        /// SetAttributeNode, SetAttribute, RemoveAttributeNode, RemoveAttribute, GetAttributeNode
        /// and GetAttribute are members of System.Xml.XmlElement, named in the atom after them. In
        /// each pair, the Node form takes or returns an XmlAttribute object and the plain form
        /// works with the attribute's string value. For example, GetAttribute returns an empty
        /// string for a missing attribute, while GetAttributeNode returns null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetAttributeNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetAttribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAttributeNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAttribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetAttributeNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetAttribute");
        /// <summary>
        /// Full name of System.Xml.XmlElement, the element node class that owns the attribute
        /// methods listed just above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlElement");
        /// <summary>
        /// DocumentElement is the XmlDocument property that returns the root element, or null when
        /// the document has no root yet.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m980 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentElement");
        /// <summary>
        /// From nodeFromID through async, the names use the camel-case or all-lowercase spelling of
        /// members of the MSXML DOM document object, such as validateOnParse, resolveExternals,
        /// readyState, parseError and the three event handler names starting with on. They sit next
        /// to the Pascal-case System.Xml.XmlDocument names Load, LoadXml and Save, which follow
        /// them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nodeFromID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1961 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("abort");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m956 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("validateOnParse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1951 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("url");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m942 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resolveExternals");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("readyState");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m932 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("parseError");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1923 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ontransformnode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m918 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("onreadystatechange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1913 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ondataavailable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1901 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("async");
        /// <summary>
        /// Save, LoadXml and Load are System.Xml.XmlDocument methods. LoadXml parses a string of
        /// markup, while Load reads from a file, stream or reader. Both replace the document's
        /// current content, and both throw XmlException on malformed input.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1887 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m872 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadXml");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1863 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Load");
        /// <summary>
        /// A dotted name of the same form as VBUtils.MSXML.TransformNode at the top of the class,
        /// kept as one string instead of separate atoms for each part.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXML.TryCatchForLoad");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m858 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("block");
        /// <summary>
        /// A third run of Compound fields, the longest, all set to null here. None of them is ever
        /// assigned inside this class, so each stays null unless other code writes it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2098 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12093 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12089 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12081 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12077 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12073 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12069 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12065 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12061 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12057 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12053 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12049 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12115 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2134 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2044 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2040 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2036 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2028 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2024 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2016 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2012 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2008 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2004 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2000 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1996 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1992 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1988 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1984 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1980 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1976 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1970 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1968 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11929 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1920 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1918 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11915 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1900 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1896 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11891 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1886 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1880 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11873 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11871 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11869 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1830 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11813 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1812 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11781 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1776 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1770 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1768 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1766 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11727 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1726 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1722 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1716 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1708 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1692 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1672 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1662 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11651 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11633 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11629 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11625 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1620 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1616 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1612 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1608 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1604 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1600 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1596 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1592 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11587 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11583 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11579 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11575 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11571 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11567 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11559 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11555 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11551 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11547 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11543 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11539 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11535 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11531 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11527 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11521 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11519 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11517 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1478 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1460 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1458 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1426 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1418 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11413 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11405 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1392 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1390 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1388 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11349 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1348 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1344 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1338 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1330 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1314 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1292 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1284 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11257 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1252 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1248 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11239 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11229 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11221 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11217 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11213 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1208 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11203 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11199 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11195 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1186 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1172 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1168 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11157 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11149 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11145 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11141 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11133 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11129 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11113 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11103 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1062 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11061 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11057 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11051 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11043 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11027 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11005 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1981 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1967 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m962 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1957 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m952 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1947 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1943 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m938 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1933 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m924 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1919 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m914 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1909 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m896 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m892 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1883 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1879 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1873 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m864 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1851 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1847 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1843 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m838 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1833 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m828 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1823 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m818 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1813 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m808 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1803 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m798 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1793 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1789 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m776 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m772 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1767 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1763 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1755 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1751 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1743 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1739 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1735 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m726 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1709 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1703 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1701 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1699 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m660 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1659 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1655 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1647 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1639 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1601 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m586 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1581 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1577 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1573 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1555 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1551 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m546 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m538 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1533 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1529 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1525 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m520 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m516 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1511 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m506 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1501 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1497 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1489 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1485 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1481 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1477 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1473 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1465 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1461 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m456 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m448 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1443 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1439 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1429 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1427 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1425 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m384 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1379 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1361 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m320 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m304 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1299 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m294 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1283 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m278 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1273 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m248 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m242 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m234 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1229 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m224 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m214 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1209 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m204 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m186 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1171 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m166 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m154 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m150 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        /// <summary>
        /// GetElementsByTagName and the Create names that follow are System.Xml.XmlDocument
        /// methods. A node made by any Create method belongs to that document but is not yet in its
        /// tree, so it has to be inserted with AppendChild, InsertBefore or ReplaceChild before it
        /// is reachable from DocumentElement. CreateNode is the general form that takes a node
        /// type, which matches the XmlNodeType member names kept at the end of this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetElementsByTagName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1837 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTextNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProcessingInstruction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m822 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateEntityReference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1817 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateElement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m812 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateDocumentFragment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1807 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateComment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m802 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCDataSection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateAttribute");
        /// <summary>
        /// PreserveWhitespace, Implementation and DocumentType are properties of
        /// System.Xml.XmlDocument, whose full name follows them. In that class, PreserveWhitespace
        /// must be set before Load or LoadXml for whitespace-only text to be kept.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1771 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreserveWhitespace");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Implementation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlDocument");
        /// <summary>
        /// The camel-case spelling splitText, which is a different atom and text from the
        /// Pascal-case SplitText near the top of the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("splitText");
        /// <summary>
        /// Substring, ReplaceData, InsertData, DeleteData and AppendData are
        /// System.Xml.XmlCharacterData methods that read or edit the node's Data string by
        /// character offset and count. For example, on Data "abcdef", Substring(1, 3) gives "bcd",
        /// and DeleteData(1, 3) leaves "aef".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Substring");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplaceData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1537 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m524 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1515 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendData");
        /// <summary>
        /// InnerXml is the XmlNode property holding the markup of a node's children, and the Length
        /// atom after it names the character count of an XmlCharacterData node's data.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1505 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InnerXml");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m460 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        /// <summary>
        /// The lowercase spelling data, next to the full System.Xml.XmlCDataSection type name.
        /// Under a case-sensitive comparison, data never matches the Pascal-case Data property of
        /// XmlCharacterData.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("data");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m424 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlCDataSection");
        /// <summary>
        /// IXMLDOMNode and MSXML2 are kept as two separate atoms instead of one dotted string. Any
        /// code that needs the qualified form MSXML2.IXMLDOMNode has to join them itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1383 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXML2");
        /// <summary>
        /// SetNodeTypedValue, GetNodeTypedValue, TransformNodeToObject and TransformNode are
        /// Pascal-case names that correspond to the MSXML node members nodeTypedValue,
        /// transformNodeToObject and transformNode. The single typed-value property appears here as
        /// a Get and a Set name, and they sit next to the MSXMLHelper atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m378 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetNodeTypedValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNodeTypedValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransformNodeToObject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransformNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXMLHelper");
        /// <summary>
        /// ToString is the System.Object method that every .NET type inherits, kept here as plain
        /// text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        /// <summary>
        /// specified, parsed, definition and dataType are lowercase names of MSXML IXMLDOMNode
        /// properties. Each is a separate atom from any Pascal-case name elsewhere in the table.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("specified");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("parsed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("definition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dataType");
        /// <summary>
        /// SelectSingleNode and SelectNodes are the XmlNode XPath queries. SelectSingleNode returns
        /// the first match or null, while SelectNodes returns an XmlNodeList that may be empty. The
        /// child-editing names after them, from ReplaceChild to AppendChild, are also XmlNode
        /// methods. HasChildNodes is a property in System.Xml even though its name reads like a
        /// method.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectSingleNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectNodes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplaceChild");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveChild");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertBefore");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasChildNodes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CloneNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChild");
        /// <summary>
        /// OuterXml returns a node's own markup together with its children. InnerText returns only
        /// the concatenated text of its descendants, so for
        /// &lt;a&gt;x&lt;b&gt;y&lt;/b&gt;&lt;/a&gt; they give that whole string and "xy"
        /// respectively.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1241 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OuterXml");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InnerText");
        /// <summary>
        /// PreviousSibling through Attributes are XmlNode navigation and naming properties. The
        /// sibling and child properties return null at the ends of the tree. Attributes is null for
        /// node types other than elements, and Name includes any Prefix that LocalName leaves out.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m228 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreviousSibling");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1223 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prefix");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParentNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1213 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OwnerDocument");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NodeType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextSibling");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NamespaceURI");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m180 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastChild");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstChild");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChildNodes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LocalName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
        /// <summary>
        /// Full name of System.Xml.XmlAttribute, the node type that the GetAttributeNode and
        /// SetAttributeNode methods of XmlElement work with.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1149 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlAttribute");
        /// <summary>
        /// Each atom from here to the Attribute entry holds one fully qualified
        /// System.Xml.XmlNodeType member name as a single string. They run in reverse alphabetical
        /// order, from Text down to Attribute. Every text starts with the text of the
        /// System.Xml.XmlNodeType atom further down plus a dot, so stripping that prefix leaves the
        /// bare member name, for example CDATA.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.ProcessingInstruction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Notation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m90 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.EntityReference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Entity");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Element");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.DocumentType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.DocumentFragment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Comment");
        /// <summary>
        /// CDATA is the all-caps member name that XmlNodeType itself uses, unlike the Pascal-case
        /// class name XmlCDataSection held earlier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.CDATA");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Attribute");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all upper case, which sets them apart
        /// from the type and member names in this table. The name _VbControlExtender_Intrinsic
        /// between them starts with an underscore. These are held as plain text like every other
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// The bare enum type name that prefixes every XmlNodeType member atom above. A consumer
        /// can test one of those texts against this one followed by a dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// The only atom here built from an empty string. It is still a non-null object, unlike the
        /// Compound fields that are left null above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
