/*
 * Holds a shared, static set of s-expression values for one mapping namespace: ninety-nine
 * Compound slots that start as null, and sixty-five string atoms built once from fixed text. The
 * text of the atoms is names from the XML world: .NET System.Xml type names, fully qualified
 * XmlNodeType member names, node property and method names, MSXML COM names, plus a few upper-case
 * keywords. Nothing in the class reads or assigns any slot, so the compound values come only from
 * whatever code writes these public fields. The class needs no call order of its own, because
 * static initializers run before the first access to any static field.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_JYNMEPNDEBUBTfdujpo_drarovel
{
    #region Imports
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    #endregion
    /// <summary>
    /// Serialization writes only instance fields, and every field in this class is static.
    /// Serializing an instance therefore carries no slot or atom values, and deserializing one does
    /// not restore or replace the shared fields.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        #region Fields
        /// <summary>
        /// Every Compound slot starts as null and stays null until some code outside this class
        /// assigns it, so a reader must handle null. The fields are public and not readonly, and
        /// there is one copy per application domain, so one assignment is seen by every later
        /// reader anywhere in the program.
        /// </summary>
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
        /// The atom initializers run once, in declaration order, during the type's static
        /// initialization. Each field holds a single StringAtom shared by all users. This first
        /// group is six names of text-edit operations. "splitText" begins in lower case while the
        /// other five are Pascal case; the text is stored exactly as written, so changing its case
        /// changes the atom's content.
        /// </summary>
        public static StringAtom z1585 = new StringAtom("splitText");
        public static StringAtom z1563 = new StringAtom("Substring");
        public static StringAtom m550 = new StringAtom("ReplaceData");
        public static StringAtom z1537 = new StringAtom("InsertData");
        public static StringAtom m524 = new StringAtom("DeleteData");
        public static StringAtom z1515 = new StringAtom("AppendData");
        /// <summary>
        /// Three more data-related names: InnerXml and Length are Pascal case, and the lower-case
        /// "data" is kept as written, in the same way as "splitText" above.
        /// </summary>
        public static StringAtom z1505 = new StringAtom("InnerXml");
        public static StringAtom m460 = new StringAtom("Length");
        public static StringAtom z1447 = new StringAtom("data");
        /// <summary>
        /// Full type name of the System.Xml CDATA section class, held as plain text rather than as
        /// a type reference. The compiler does not check it against the real type, so a typo or
        /// rename here shows up only when the text is matched at run time.
        /// </summary>
        public static StringAtom m424 = new StringAtom("System.Xml.XmlCDataSection");
        /// <summary>
        /// COM names of the MSXML parser: the node interface name, then the library name. They are
        /// separate atoms, so any code that needs the qualified form must join them itself.
        /// </summary>
        public static StringAtom z1385 = new StringAtom("IXMLDOMNode");
        public static StringAtom z1383 = new StringAtom("MSXML2");
        /// <summary>
        /// Get and Set names for typed node values and the two transform method names. They sit
        /// beside the text "MSXMLHelper", which stays here exactly as written.
        /// </summary>
        public static StringAtom m378 = new StringAtom("SetNodeTypedValue");
        public static StringAtom z1369 = new StringAtom("GetNodeTypedValue");
        public static StringAtom m360 = new StringAtom("TransformNodeToObject");
        public static StringAtom z1343 = new StringAtom("TransformNode");
        public static StringAtom m342 = new StringAtom("MSXMLHelper");
        /// <summary>
        /// ToString is kept apart from the DOM member names that follow and is stored in Pascal
        /// case like them.
        /// </summary>
        public static StringAtom z1319 = new StringAtom("ToString");
        /// <summary>
        /// These four names (specified, parsed, definition, dataType) use the lower-camel spelling
        /// of MSXML node properties, not the Pascal case of the System.Xml member names around
        /// them. Keeping that case is what lets the text differ from a Pascal-case member name.
        /// </summary>
        public static StringAtom z1303 = new StringAtom("specified");
        public static StringAtom m298 = new StringAtom("parsed");
        public static StringAtom z1293 = new StringAtom("definition");
        public static StringAtom m288 = new StringAtom("dataType");
        /// <summary>
        /// Names of node selection and child-editing methods: SelectSingleNode, SelectNodes,
        /// ReplaceChild, RemoveChild, InsertBefore, HasChildNodes, CloneNode and AppendChild. Each
        /// is stored as a bare member name with no type prefix.
        /// </summary>
        public static StringAtom m282 = new StringAtom("SelectSingleNode");
        public static StringAtom z1277 = new StringAtom("SelectNodes");
        public static StringAtom m272 = new StringAtom("ReplaceChild");
        public static StringAtom z1267 = new StringAtom("RemoveChild");
        public static StringAtom m262 = new StringAtom("InsertBefore");
        public static StringAtom z1257 = new StringAtom("HasChildNodes");
        public static StringAtom m252 = new StringAtom("CloneNode");
        public static StringAtom z1247 = new StringAtom("AppendChild");
        /// <summary>
        /// Node property names, running from OuterXml down to Attributes. Like the method names
        /// above, each is a bare member name in Pascal case with no owning type.
        /// </summary>
        public static StringAtom z1241 = new StringAtom("OuterXml");
        public static StringAtom z1233 = new StringAtom("InnerText");
        public static StringAtom m228 = new StringAtom("PreviousSibling");
        public static StringAtom z1223 = new StringAtom("Prefix");
        public static StringAtom m218 = new StringAtom("ParentNode");
        public static StringAtom z1213 = new StringAtom("OwnerDocument");
        public static StringAtom m208 = new StringAtom("Value");
        public static StringAtom z1203 = new StringAtom("NodeType");
        public static StringAtom z1195 = new StringAtom("NextSibling");
        public static StringAtom m190 = new StringAtom("NamespaceURI");
        public static StringAtom z1185 = new StringAtom("Name");
        public static StringAtom m180 = new StringAtom("LastChild");
        public static StringAtom z1175 = new StringAtom("FirstChild");
        public static StringAtom m170 = new StringAtom("ChildNodes");
        public static StringAtom z1165 = new StringAtom("LocalName");
        public static StringAtom m160 = new StringAtom("Attributes");
        /// <summary>
        /// Full type name of the System.Xml attribute class. It is the second qualified type name
        /// in the file, next to the CDATA section name, and is held as unchecked text in the same
        /// way.
        /// </summary>
        public static StringAtom z1149 = new StringAtom("System.Xml.XmlAttribute");
        /// <summary>
        /// Twelve fully qualified XmlNodeType member names, from Text down to Attribute. Each one
        /// repeats the namespace and enum name in full, so matching against these atoms needs the
        /// complete dotted form, not the bare member name. "CDATA" is the enum member's own
        /// all-caps spelling.
        /// </summary>
        public static StringAtom m110 = new StringAtom("System.Xml.XmlNodeType.Text");
        public static StringAtom z1105 = new StringAtom("System.Xml.XmlNodeType.ProcessingInstruction");
        public static StringAtom m100 = new StringAtom("System.Xml.XmlNodeType.Notation");
        public static StringAtom z195 = new StringAtom("System.Xml.XmlNodeType.None");
        public static StringAtom m90 = new StringAtom("System.Xml.XmlNodeType.EntityReference");
        public static StringAtom z185 = new StringAtom("System.Xml.XmlNodeType.Entity");
        public static StringAtom m80 = new StringAtom("System.Xml.XmlNodeType.Element");
        public static StringAtom z175 = new StringAtom("System.Xml.XmlNodeType.DocumentType");
        public static StringAtom m70 = new StringAtom("System.Xml.XmlNodeType.DocumentFragment");
        public static StringAtom z165 = new StringAtom("System.Xml.XmlNodeType.Comment");
        public static StringAtom m60 = new StringAtom("System.Xml.XmlNodeType.CDATA");
        public static StringAtom z155 = new StringAtom("System.Xml.XmlNodeType.Attribute");
        /// <summary>
        /// Three upper-case keywords and one underscore-led name, stored as written. The class
        /// gives them no further meaning.
        /// </summary>
        public static StringAtom m48 = new StringAtom("TYPEMAPS");
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m44 = new StringAtom("INHERITANCE");
        /// <summary>
        /// The bare enum name "System.Xml.XmlNodeType" is the common prefix of the twelve qualified
        /// member strings above. For example, "System.Xml.XmlNodeType.Text" is this text followed
        /// by ".Text".
        /// </summary>
        public static StringAtom m42 = new StringAtom("System.Xml.XmlNodeType");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// The last atom wraps zero-length text. Like every initializer here, it creates its own
        /// StringAtom object with new, so it is a distinct reference from any atom made elsewhere,
        /// even one built from the same text.
        /// </summary>
        public static StringAtom m6 = new StringAtom("");
        #endregion
    }
}
