/*
 * Holds a table of shared s-expression values as static fields of one class: a long run of
 * Compound references that start as null, then a run of StringAtom values, each built from a fixed
 * string. The strings include System.Xml type names such as XmlNode, XmlElement, XmlDocument,
 * XmlCDataSection and XmlAttribute, and PascalCase and lowercase member-like names. They also
 * include the qualified names of XmlNodeType members and a few upper-case words such as TYPEMAPS
 * and INHERITANCE. Nothing in this class reads any field or assigns the Compound ones. The values
 * come into being once, when the runtime initializes the type, and are then shared by every
 * caller.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_JYNMEPNOpef_drarovel { 

    /// <summary>
    /// Serialization covers instance fields only, and this class declares none, so a serialized
    /// instance carries none of the table; every static field below stays outside the serialized
    /// data whatever its value.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        /// <summary>
        /// The constructor does nothing and instances hold no state, so no instance is needed to
        /// reach the table; code reads the static fields through the class name.
        /// </summary>
        public xxxxx()
        {
        }

        #region Constants
        /// <summary>
        /// Every Compound field starts as null and nothing in this class changes it, so reading one
        /// before other code assigns it yields null. Calling a member on that null throws
        /// NullReferenceException. The fields are public and static, so one assignment is seen by
        /// all readers.
        /// </summary>
        public static Compound z11727 = null;
        public static Compound m1726 = null;
        public static Compound m1722 = null;
        public static Compound m1716 = null;
        public static Compound m1708 = null;
        public static Compound m1692 = null;
        public static Compound m1672 = null;
        public static Compound m1662 = null;
        public static Compound z11651 = null;
        public static Compound z11633 = null;
        public static Compound z11629 = null;
        public static Compound z11625 = null;
        public static Compound m1620 = null;
        public static Compound m1616 = null;
        public static Compound m1612 = null;
        public static Compound m1608 = null;
        public static Compound m1604 = null;
        public static Compound m1600 = null;
        public static Compound m1596 = null;
        public static Compound m1592 = null;
        public static Compound z11587 = null;
        public static Compound z11583 = null;
        public static Compound z11579 = null;
        public static Compound z11575 = null;
        public static Compound z11571 = null;
        public static Compound z11567 = null;
        public static Compound z11559 = null;
        public static Compound z11555 = null;
        public static Compound z11551 = null;
        public static Compound z11547 = null;
        public static Compound z11543 = null;
        public static Compound z11539 = null;
        public static Compound z11535 = null;
        public static Compound z11531 = null;
        public static Compound z11527 = null;
        public static Compound z11521 = null;
        public static Compound z11519 = null;
        public static Compound z11517 = null;
        public static Compound m1478 = null;
        public static Compound m1460 = null;
        public static Compound m1458 = null;
        public static Compound m1426 = null;
        public static Compound m1418 = null;
        public static Compound z11413 = null;
        public static Compound z11405 = null;
        public static Compound z11399 = null;
        public static Compound m1392 = null;
        public static Compound m1390 = null;
        public static Compound m1388 = null;
        public static Compound z11349 = null;
        public static Compound m1348 = null;
        public static Compound m1344 = null;
        public static Compound m1338 = null;
        public static Compound m1330 = null;
        public static Compound m1314 = null;
        public static Compound m1292 = null;
        public static Compound m1284 = null;
        public static Compound z11257 = null;
        public static Compound m1252 = null;
        public static Compound m1248 = null;
        public static Compound m1244 = null;
        public static Compound z11239 = null;
        public static Compound z11229 = null;
        public static Compound z11225 = null;
        public static Compound z11221 = null;
        public static Compound z11217 = null;
        public static Compound z11213 = null;
        public static Compound m1208 = null;
        public static Compound z11203 = null;
        public static Compound z11199 = null;
        public static Compound z11195 = null;
        public static Compound z11191 = null;
        public static Compound m1186 = null;
        public static Compound z11181 = null;
        public static Compound z11177 = null;
        public static Compound m1172 = null;
        public static Compound m1168 = null;
        public static Compound z11161 = null;
        public static Compound z11157 = null;
        public static Compound z11153 = null;
        public static Compound z11149 = null;
        public static Compound z11145 = null;
        public static Compound z11141 = null;
        public static Compound z11137 = null;
        public static Compound z11133 = null;
        public static Compound z11129 = null;
        public static Compound z11125 = null;
        public static Compound z11121 = null;
        public static Compound z11117 = null;
        public static Compound z11113 = null;
        public static Compound z11109 = null;
        public static Compound z11103 = null;
        public static Compound z11101 = null;
        public static Compound m1062 = null;
        public static Compound z11061 = null;
        public static Compound z11057 = null;
        public static Compound z11051 = null;
        public static Compound z11043 = null;
        public static Compound z11027 = null;
        public static Compound z11005 = null;
        /// <summary>
        /// Writing = null only restates the default for a reference-type field, so each of these
        /// declarations would hold null with or without the initializer.
        /// </summary>
        public static Compound z1981 = null;
        public static Compound z1967 = null;
        public static Compound m962 = null;
        public static Compound z1957 = null;
        public static Compound m952 = null;
        public static Compound z1947 = null;
        public static Compound z1943 = null;
        public static Compound m938 = null;
        public static Compound z1933 = null;
        public static Compound m928 = null;
        public static Compound m924 = null;
        public static Compound z1919 = null;
        public static Compound m914 = null;
        public static Compound z1909 = null;
        public static Compound z1905 = null;
        public static Compound m896 = null;
        public static Compound m892 = null;
        public static Compound z1883 = null;
        public static Compound z1879 = null;
        public static Compound z1873 = null;
        public static Compound m864 = null;
        public static Compound m860 = null;
        public static Compound z1851 = null;
        public static Compound z1847 = null;
        public static Compound z1843 = null;
        public static Compound m838 = null;
        public static Compound z1833 = null;
        public static Compound m828 = null;
        public static Compound z1823 = null;
        public static Compound m818 = null;
        public static Compound z1813 = null;
        public static Compound m808 = null;
        public static Compound z1803 = null;
        public static Compound m798 = null;
        public static Compound z1793 = null;
        public static Compound z1789 = null;
        public static Compound m784 = null;
        public static Compound m780 = null;
        public static Compound m776 = null;
        public static Compound m772 = null;
        public static Compound z1767 = null;
        public static Compound z1763 = null;
        public static Compound z1759 = null;
        public static Compound z1755 = null;
        public static Compound z1751 = null;
        public static Compound z1747 = null;
        public static Compound z1743 = null;
        public static Compound z1739 = null;
        public static Compound z1735 = null;
        public static Compound z1731 = null;
        public static Compound m726 = null;
        public static Compound m722 = null;
        public static Compound z1717 = null;
        public static Compound z1713 = null;
        public static Compound z1709 = null;
        public static Compound z1703 = null;
        public static Compound z1701 = null;
        public static Compound z1699 = null;
        /// <summary>
        /// These are ordinary static fields, not const or readonly, so a write from any code
        /// replaces the value for every reader in the application domain. The class adds no
        /// locking, so code that writes and reads them from several threads has to order those
        /// accesses itself.
        /// </summary>
        public static Compound m660 = null;
        public static Compound z1659 = null;
        public static Compound z1655 = null;
        public static Compound z1647 = null;
        public static Compound z1639 = null;
        public static Compound z1623 = null;
        public static Compound z1601 = null;
        public static Compound m586 = null;
        public static Compound z1581 = null;
        public static Compound z1577 = null;
        public static Compound z1573 = null;
        public static Compound z1569 = null;
        public static Compound m564 = null;
        public static Compound z1559 = null;
        public static Compound z1555 = null;
        public static Compound z1551 = null;
        public static Compound m546 = null;
        public static Compound m542 = null;
        public static Compound m538 = null;
        public static Compound z1533 = null;
        public static Compound z1529 = null;
        public static Compound z1525 = null;
        public static Compound m520 = null;
        public static Compound m516 = null;
        public static Compound z1511 = null;
        public static Compound m506 = null;
        public static Compound z1501 = null;
        public static Compound z1497 = null;
        public static Compound z1493 = null;
        public static Compound z1489 = null;
        public static Compound z1485 = null;
        public static Compound z1481 = null;
        public static Compound z1477 = null;
        public static Compound z1473 = null;
        public static Compound z1469 = null;
        public static Compound z1465 = null;
        public static Compound z1461 = null;
        public static Compound m456 = null;
        public static Compound m452 = null;
        public static Compound m448 = null;
        public static Compound z1443 = null;
        public static Compound z1439 = null;
        public static Compound z1435 = null;
        public static Compound z1429 = null;
        public static Compound z1427 = null;
        public static Compound z1425 = null;
        public static Compound m386 = null;
        public static Compound m384 = null;
        public static Compound z1379 = null;
        public static Compound m370 = null;
        public static Compound z1361 = null;
        public static Compound m344 = null;
        public static Compound m320 = null;
        public static Compound m304 = null;
        public static Compound z1299 = null;
        public static Compound m294 = null;
        public static Compound z1289 = null;
        public static Compound z1283 = null;
        public static Compound m278 = null;
        public static Compound z1273 = null;
        public static Compound m268 = null;
        public static Compound z1263 = null;
        public static Compound m258 = null;
        public static Compound z1253 = null;
        public static Compound m248 = null;
        public static Compound m242 = null;
        public static Compound m234 = null;
        public static Compound z1229 = null;
        public static Compound m224 = null;
        public static Compound z1219 = null;
        public static Compound m214 = null;
        public static Compound z1209 = null;
        public static Compound m204 = null;
        public static Compound m196 = null;
        public static Compound z1191 = null;
        public static Compound m186 = null;
        public static Compound z1181 = null;
        public static Compound m176 = null;
        public static Compound z1171 = null;
        public static Compound m166 = null;
        public static Compound z1161 = null;
        public static Compound m154 = null;
        public static Compound m152 = null;
        public static Compound m150 = null;
        public static Compound z1111 = null;
        public static Compound m106 = null;
        public static Compound z1101 = null;
        public static Compound m96 = null;
        /// <summary>
        /// None of the initializers in this class reads another field, so moving a declaration up
        /// or down changes no field's starting value, even though static initializers run in
        /// textual order.
        /// </summary>
        public static Compound z191 = null;
        public static Compound m86 = null;
        public static Compound z181 = null;
        public static Compound m76 = null;
        public static Compound z171 = null;
        public static Compound m66 = null;
        public static Compound z161 = null;
        public static Compound m56 = null;
        public static Compound m50 = null;
        public static Compound z147 = null;
        public static Compound z143 = null;
        /// <summary>
        /// Each StringAtom is created once, during type initialization, from a verbatim string
        /// literal. None of the literals holds a backslash or a quote, so the @ prefix leaves the
        /// text unchanged. Each field gets its own atom object, and reassigning the field does not
        /// alter the object that earlier readers already hold.
        /// </summary>
        public static StringAtom z11661 = new StringAtom(@"SetDataType");
        public static StringAtom m1650 = new StringAtom(@"GetDataType");
        /// <summary>
        /// The string atoms fall into runs of member-like names, each run followed by a System.Xml
        /// type name. For example, SetNamedItem through Count sit just above
        /// System.Xml.XmlNamedNodeMap, and this run sits just above the namespace-qualified
        /// System.Xml.XmlNode.
        /// </summary>
        public static StringAtom m1516 = new StringAtom(@"System.Xml.XmlNode");
        public static StringAtom z11477 = new StringAtom(@"Reset");
        public static StringAtom z11459 = new StringAtom(@"Current");
        public static StringAtom z11457 = new StringAtom(@"GetEnumerator");
        public static StringAtom z11425 = new StringAtom(@"SetNamedItem");
        public static StringAtom z11417 = new StringAtom(@"RemoveNamedItem");
        public static StringAtom m1412 = new StringAtom(@"Item");
        public static StringAtom m1404 = new StringAtom(@"GetNamedItem");
        public static StringAtom m1398 = new StringAtom(@"Count");
        /// <summary>
        /// This type name closes the run of map-style names above it, which includes GetNamedItem,
        /// SetNamedItem, RemoveNamedItem, Item and Count.
        /// </summary>
        public static StringAtom z11387 = new StringAtom(@"System.Xml.XmlNamedNodeMap");
        /// <summary>
        /// This is the only literal that holds a colon, so it has a prefix part and a local part,
        /// unlike the plain names around it.
        /// </summary>
        public static StringAtom z11275 = new StringAtom(@"dt:dt");
        public static StringAtom m1256 = new StringAtom(@"normalize");
        public static StringAtom m1238 = new StringAtom(@"SetAttributeNode");
        public static StringAtom z11233 = new StringAtom(@"SetAttribute");
        public static StringAtom m1212 = new StringAtom(@"RemoveAttributeNode");
        public static StringAtom z11207 = new StringAtom(@"RemoveAttribute");
        public static StringAtom m1190 = new StringAtom(@"GetAttributeNode");
        public static StringAtom z11185 = new StringAtom(@"GetAttribute");
        /// <summary>
        /// The names from normalize down to GetAttribute, just above, make up the run that this
        /// System.Xml.XmlElement entry closes.
        /// </summary>
        public static StringAtom m1100 = new StringAtom(@"System.Xml.XmlElement");
        public static StringAtom m980 = new StringAtom(@"DocumentElement");
        public static StringAtom m966 = new StringAtom(@"nodeFromID");
        public static StringAtom z1961 = new StringAtom(@"abort");
        public static StringAtom m956 = new StringAtom(@"validateOnParse");
        public static StringAtom z1951 = new StringAtom(@"url");
        public static StringAtom m942 = new StringAtom(@"resolveExternals");
        public static StringAtom z1937 = new StringAtom(@"readyState");
        public static StringAtom m932 = new StringAtom(@"parseError");
        public static StringAtom z1923 = new StringAtom(@"ontransformnode");
        /// <summary>
        /// Each literal is stored exactly as written, case included. Lowercase entries such as
        /// onreadystatechange, readyState, async, url and abort sit beside PascalCase entries such
        /// as Load, LoadXml and Save, and changing the case of any literal produces a different
        /// text.
        /// </summary>
        public static StringAtom m918 = new StringAtom(@"onreadystatechange");
        public static StringAtom z1913 = new StringAtom(@"ondataavailable");
        public static StringAtom z1901 = new StringAtom(@"async");
        public static StringAtom z1887 = new StringAtom(@"Save");
        public static StringAtom m872 = new StringAtom(@"LoadXml");
        public static StringAtom z1863 = new StringAtom(@"Load");
        public static StringAtom z1859 = new StringAtom(@"MSXML.TryCatchForLoad");
        public static StringAtom m858 = new StringAtom(@"block");
        public static StringAtom m842 = new StringAtom(@"GetElementsByTagName");
        public static StringAtom z1837 = new StringAtom(@"CreateTextNode");
        public static StringAtom m832 = new StringAtom(@"CreateProcessingInstruction");
        public static StringAtom z1827 = new StringAtom(@"CreateNode");
        public static StringAtom m822 = new StringAtom(@"CreateEntityReference");
        public static StringAtom z1817 = new StringAtom(@"CreateElement");
        public static StringAtom m812 = new StringAtom(@"CreateDocumentFragment");
        public static StringAtom z1807 = new StringAtom(@"CreateComment");
        public static StringAtom m802 = new StringAtom(@"CreateCDataSection");
        public static StringAtom z1797 = new StringAtom(@"CreateAttribute");
        public static StringAtom z1771 = new StringAtom(@"PreserveWhitespace");
        public static StringAtom m730 = new StringAtom(@"Implementation");
        public static StringAtom z1721 = new StringAtom(@"DocumentType");
        /// <summary>
        /// This System.Xml.XmlDocument entry closes the longest run, from DocumentElement down
        /// through the Create names and Implementation.
        /// </summary>
        public static StringAtom m698 = new StringAtom(@"System.Xml.XmlDocument");
        public static StringAtom z1585 = new StringAtom(@"splitText");
        public static StringAtom z1563 = new StringAtom(@"Substring");
        public static StringAtom m550 = new StringAtom(@"ReplaceData");
        public static StringAtom z1537 = new StringAtom(@"InsertData");
        public static StringAtom m524 = new StringAtom(@"DeleteData");
        public static StringAtom z1515 = new StringAtom(@"AppendData");
        public static StringAtom z1505 = new StringAtom(@"InnerXml");
        public static StringAtom m460 = new StringAtom(@"Length");
        public static StringAtom z1447 = new StringAtom(@"data");
        /// <summary>
        /// The character-data names above it (AppendData, InsertData, DeleteData, ReplaceData,
        /// Substring and splitText, with data, Length and InnerXml) sit just above this CDATA
        /// section type name.
        /// </summary>
        public static StringAtom m424 = new StringAtom(@"System.Xml.XmlCDataSection");
        public static StringAtom z1385 = new StringAtom(@"IXMLDOMNode");
        public static StringAtom z1383 = new StringAtom(@"MSXML2");
        public static StringAtom m378 = new StringAtom(@"SetNodeTypedValue");
        public static StringAtom z1369 = new StringAtom(@"GetNodeTypedValue");
        public static StringAtom m360 = new StringAtom(@"TransformNodeToObject");
        public static StringAtom z1343 = new StringAtom(@"TransformNode");
        public static StringAtom m342 = new StringAtom(@"MSXMLHelper");
        /// <summary>
        /// ToString is the one entry here that every .NET object exposes. It is listed among the
        /// node-member names that follow, such as SelectSingleNode, AppendChild and OuterXml.
        /// </summary>
        public static StringAtom z1319 = new StringAtom(@"ToString");
        public static StringAtom z1303 = new StringAtom(@"specified");
        public static StringAtom m298 = new StringAtom(@"parsed");
        public static StringAtom z1293 = new StringAtom(@"definition");
        public static StringAtom m288 = new StringAtom(@"dataType");
        public static StringAtom m282 = new StringAtom(@"SelectSingleNode");
        public static StringAtom z1277 = new StringAtom(@"SelectNodes");
        public static StringAtom m272 = new StringAtom(@"ReplaceChild");
        public static StringAtom z1267 = new StringAtom(@"RemoveChild");
        public static StringAtom m262 = new StringAtom(@"InsertBefore");
        public static StringAtom z1257 = new StringAtom(@"HasChildNodes");
        public static StringAtom m252 = new StringAtom(@"CloneNode");
        public static StringAtom z1247 = new StringAtom(@"AppendChild");
        public static StringAtom z1241 = new StringAtom(@"OuterXml");
        public static StringAtom z1233 = new StringAtom(@"InnerText");
        public static StringAtom m228 = new StringAtom(@"PreviousSibling");
        public static StringAtom z1223 = new StringAtom(@"Prefix");
        public static StringAtom m218 = new StringAtom(@"ParentNode");
        public static StringAtom z1213 = new StringAtom(@"OwnerDocument");
        public static StringAtom m208 = new StringAtom(@"Value");
        public static StringAtom z1203 = new StringAtom(@"NodeType");
        public static StringAtom z1195 = new StringAtom(@"NextSibling");
        public static StringAtom m190 = new StringAtom(@"NamespaceURI");
        public static StringAtom z1185 = new StringAtom(@"Name");
        public static StringAtom m180 = new StringAtom(@"LastChild");
        public static StringAtom z1175 = new StringAtom(@"FirstChild");
        public static StringAtom m170 = new StringAtom(@"ChildNodes");
        public static StringAtom z1165 = new StringAtom(@"LocalName");
        public static StringAtom m160 = new StringAtom(@"Attributes");
        public static StringAtom z1149 = new StringAtom(@"System.Xml.XmlAttribute");
        /// <summary>
        /// These are fully qualified XmlNodeType member names held as plain text, not as enum
        /// values, so the compiler ties none of them to the real enumeration, and a spelling change
        /// is kept as written. Only some members appear: Document, Whitespace and EndElement, among
        /// others, have no string here.
        /// </summary>
        public static StringAtom m110 = new StringAtom(@"System.Xml.XmlNodeType.Text");
        public static StringAtom z1105 = new StringAtom(@"System.Xml.XmlNodeType.ProcessingInstruction");
        public static StringAtom m100 = new StringAtom(@"System.Xml.XmlNodeType.Notation");
        public static StringAtom z195 = new StringAtom(@"System.Xml.XmlNodeType.None");
        public static StringAtom m90 = new StringAtom(@"System.Xml.XmlNodeType.EntityReference");
        public static StringAtom z185 = new StringAtom(@"System.Xml.XmlNodeType.Entity");
        public static StringAtom m80 = new StringAtom(@"System.Xml.XmlNodeType.Element");
        public static StringAtom z175 = new StringAtom(@"System.Xml.XmlNodeType.DocumentType");
        public static StringAtom m70 = new StringAtom(@"System.Xml.XmlNodeType.DocumentFragment");
        public static StringAtom z165 = new StringAtom(@"System.Xml.XmlNodeType.Comment");
        public static StringAtom m60 = new StringAtom(@"System.Xml.XmlNodeType.CDATA");
        public static StringAtom z155 = new StringAtom(@"System.Xml.XmlNodeType.Attribute");
        /// <summary>
        /// Upper-case words such as this one sit among the System.Xml names with no namespace
        /// prefix. Nothing in this class gives them any meaning beyond their text.
        /// </summary>
        public static StringAtom m48 = new StringAtom(@"TYPEMAPS");
        public static StringAtom m46 = new StringAtom(@"_VbControlExtender_Intrinsic");
        public static StringAtom m44 = new StringAtom(@"INHERITANCE");
        /// <summary>
        /// This is the bare enumeration type name, without a member part, next to the qualified
        /// member names listed above it.
        /// </summary>
        public static StringAtom m42 = new StringAtom(@"System.Xml.XmlNodeType");
        /// <summary>
        /// Like TYPEMAPS and INHERITANCE, this upper-case word has no dots, so it is the only kind
        /// of entry here that cannot be a qualified .NET name.
        /// </summary>
        public static StringAtom z141 = new StringAtom(@"ACTIVEXTOINTRINSIC");
        /// <summary>
        /// Unlike every other atom in the class, this one is built from an empty literal rather
        /// than from a name.
        /// </summary>
        public static StringAtom m6 = new StringAtom(@"");
    #endregion
    }
}
