/*
 * Holds shared constants. One class keeps symbol atoms that SymbolTable.getSymbol returns for
 * fixed names, and the other keeps Compound slots and string atoms. Every member is public and
 * static, so all callers share one copy per type rather than one per object. C# runs the field
 * initializers before any static field is first read, so the symbols and strings are ready on
 * first use. The Compound fields stay null until something assigns them. The string atoms name XML
 * DOM members, MSXML2 and IXMLDOMNode identifiers, System.Xml node-type names and a few upper-case
 * labels.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_JYNMEPNBuusjcvuf_drarovel {
    /// <summary>
    /// Serializable marks the type for runtime serialization, but static fields belong to the type
    /// and not to an instance, so serializing an xxxx object writes none of these atoms.
    /// </summary>
    [Serializable] public class xxxx {
        /// <summary>
        /// Each initializer makes one getSymbol call with the exact text shown, and the calls run
        /// in the order written. No field is readonly, so a field keeps that result only until code
        /// assigns it another value.
        /// </summary>
        public static SymbolAtom m382 = SymbolTable.getSymbol("&id");
        public static SymbolAtom z1381 = SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom m380 = SymbolTable.getSymbol("make-param-byref");
        public static SymbolAtom z1377 = SymbolTable.getSymbol("&=");
        public static SymbolAtom m374 = SymbolTable.getSymbol("z");
        /// <summary>
        /// The asterisks are part of the text passed to getSymbol, so dropping or adding one
        /// requests a different name; m114 follows the same pattern with its own spelling kept as
        /// written.
        /// </summary>
        public static SymbolAtom z1341 = SymbolTable.getSymbol("*helpers*");
        public static SymbolAtom m340 = SymbolTable.getSymbol("sc+field-ref");
        public static SymbolAtom z1339 = SymbolTable.getSymbol("&call");
        public static SymbolAtom m336 = SymbolTable.getSymbol("flags");
        public static SymbolAtom m334 = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom z1331 = SymbolTable.getSymbol("the-params");
        /// <summary>
        /// Prefixes are passed as part of the name, so ':id' here and '&amp;id' in m382 are two
        /// separate getSymbol requests, and 'id' alone would be a third.
        /// </summary>
        public static SymbolAtom m318 = SymbolTable.getSymbol(":id");
        public static SymbolAtom z1317 = SymbolTable.getSymbol("->res");
        public static SymbolAtom m316 = SymbolTable.getSymbol(":dot");
        public static SymbolAtom z1315 = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom m314 = SymbolTable.getSymbol("&dot");
        /// <summary>
        /// m374, z1311, m120 and m158 request the single-letter names z, y, x and e; like the rest,
        /// they are fetched once and then shared.
        /// </summary>
        public static SymbolAtom z1311 = SymbolTable.getSymbol("y");
        public static SymbolAtom m308 = SymbolTable.getSymbol("expression");
        public static SymbolAtom z1287 = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom m246 = SymbolTable.getSymbol("standard-fun-options");
        public static SymbolAtom z1159 = SymbolTable.getSymbol("standard-field-options");
        public static SymbolAtom m158 = SymbolTable.getSymbol("e");
        public static SymbolAtom z1153 = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom z1151 = SymbolTable.getSymbol("&type");
        public static SymbolAtom m148 = SymbolTable.getSymbol("epair");
        public static SymbolAtom z1147 = SymbolTable.getSymbol("extend");
        public static SymbolAtom z1143 = SymbolTable.getSymbol("segment");
        public static SymbolAtom m142 = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom z1137 = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom m130 = SymbolTable.getSymbol("functor");
        public static SymbolAtom z1129 = SymbolTable.getSymbol("rest");
        public static SymbolAtom z1125 = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom m124 = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom m120 = SymbolTable.getSymbol("x");
        public static SymbolAtom z1119 = SymbolTable.getSymbol("eval");
        public static SymbolAtom m118 = SymbolTable.getSymbol("result");
        public static SymbolAtom z1115 = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom m114 = SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// Like xxxx, every member is static, so serializing an instance carries none of them. Compound
    /// slots come first and StringAtom constants follow.
    /// </summary>
    [Serializable] public class xxxxx {
        /// <summary>
        /// These 53 Compound fields all start as null and nothing in this class assigns one.
        /// Reading a slot before some assignment to it yields null, so any member access on it
        /// would throw NullReferenceException.
        /// </summary>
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
        /// Each StringAtom is built once during static initialization from a verbatim literal. The
        /// @ prefix changes nothing here, because no text contains a backslash or a double quote.
        /// </summary>
        public static StringAtom z1385 = new StringAtom(@"IXMLDOMNode");
        /// <summary>
        /// z1385 and z1383 keep the COM interface name IXMLDOMNode and the library name MSXML2 as
        /// separate atoms, so a full qualified name has to be assembled from both rather than read
        /// from one field.
        /// </summary>
        public static StringAtom z1383 = new StringAtom(@"MSXML2");
        public static StringAtom m378 = new StringAtom(@"SetNodeTypedValue");
        public static StringAtom z1369 = new StringAtom(@"GetNodeTypedValue");
        public static StringAtom m360 = new StringAtom(@"TransformNodeToObject");
        public static StringAtom z1343 = new StringAtom(@"TransformNode");
        /// <summary>
        /// m342 holds MSXMLHelper as plain text. The atoms that follow up to m160 hold member names
        /// such as TransformNode, SelectNodes, AppendChild and ParentNode, spelled with the exact
        /// casing given.
        /// </summary>
        public static StringAtom m342 = new StringAtom(@"MSXMLHelper");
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
        /// <summary>
        /// z1149 holds a complete type name as text. It is a string atom, not a System.Type, so
        /// nothing here checks that the type exists.
        /// </summary>
        public static StringAtom z1149 = new StringAtom(@"System.Xml.XmlAttribute");
        /// <summary>
        /// The next twelve atoms spell XmlNodeType members with the full namespace path as text,
        /// for example System.Xml.XmlNodeType.Element in m80, rather than holding enum values.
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
        /// m48, m44 and z141 hold upper-case labels, and m46 holds an identifier with a leading
        /// underscore. Each is stored exactly as written, with case and underscores kept.
        /// </summary>
        public static StringAtom m48 = new StringAtom(@"TYPEMAPS");
        public static StringAtom m46 = new StringAtom(@"_VbControlExtender_Intrinsic");
        public static StringAtom m44 = new StringAtom(@"INHERITANCE");
        /// <summary>
        /// m42 holds the enum's own qualified name without a member, which is the common prefix of
        /// the twelve node-type atoms above. For example, m42's text plus ".Text" equals m110's
        /// text.
        /// </summary>
        public static StringAtom m42 = new StringAtom(@"System.Xml.XmlNodeType");
        public static StringAtom z141 = new StringAtom(@"ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom(@"");
    }
}
