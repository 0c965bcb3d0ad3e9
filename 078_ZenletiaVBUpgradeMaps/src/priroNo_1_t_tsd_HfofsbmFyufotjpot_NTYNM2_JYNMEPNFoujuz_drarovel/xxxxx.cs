/*
 * Holds process-wide s-expression values for other code and does no work of its own. It declares a
 * long run of public static Compound slots that start out null, and a run of public static
 * StringAtom constants. Those atom texts name System.Xml types, XmlNodeType members, DOM and MSXML
 * member names, exception members and a few upper-case keys. Since every field is static, code
 * that fills a slot or reads an atom shares one copy per application domain with all other users.
 * The atoms are built by the field initializers, in the order they are written, before any field
 * of the type is first read.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.parser.sexpressions;namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_JYNMEPNFoujuz_drarovel{[Serializable]public class xxxxx{
		/// <summary>
		/// Does nothing, because all of the class's state lives in static fields. An instance
		/// carries no data, and serializing one under the Serializable attribute writes an object
		/// with no fields, since static fields are never part of an instance's serialized state.
		/// </summary>
		public xxxxx()
		{
		}public static Compound m3280=null;public static Compound z13279=null;public static Compound z13275=null;
/// <summary>
/// The slots are public and not readonly, so any code may replace them at any time. An assignment
/// made by one caller is seen by every later reader, because the field belongs to the type, not to
/// an instance.
/// </summary>
public static Compound z13267=null;public static Compound z13259=null;public static Compound z13243=null;public static Compound z13221=null;
public static Compound z13189=null;public static Compound z13185=null;public static Compound z13181=null;public static Compound z13177=null;
public static Compound z13173=null;public static Compound z13169=null;public static Compound z13165=null;public static Compound z13161=null;
/// <summary>
/// Fields with the m prefix and the z prefix are interleaved rather than grouped. The declaration
/// order of these null slots has no effect at run time, because assigning null has no side effect
/// that a later initializer could depend on.
/// </summary>
public static Compound m3206=null;public static Compound m3202=null;public static Compound m3198=null;public static Compound m3194=null;
public static Compound m3156=null;public static Compound m3152=null;public static Compound m3148=null;public static Compound z13143=null;public static Compound m3138=null;
public static Compound m3134=null;public static Compound m3130=null;public static Compound m3126=null;public static Compound m3122=null;
public static Compound m3118=null;public static Compound m3114=null;public static Compound m3110=null;public static Compound m3106=null;
public static Compound m3102=null;public static Compound m3098=null;public static Compound m3094=null;public static Compound m3090=null;
public static Compound m3086=null;public static Compound m3080=null;public static Compound m3078=null;public static Compound m3076=null;
public static Compound z13037=null;public static Compound m3036=null;public static Compound m3032=null;public static Compound m3024=null;
public static Compound m3016=null;public static Compound m3000=null;public static Compound m2978=null;public static Compound z12963=null;
public static Compound z12959=null;public static Compound z12955=null;public static Compound z12951=null;public static Compound m2946=null;
public static Compound m2942=null;public static Compound m2938=null;public static Compound m2934=null;public static Compound m2930=null;
public static Compound m2926=null;public static Compound m2922=null;public static Compound m2918=null;public static Compound m2914=null;
public static Compound m2910=null;public static Compound m2906=null;public static Compound m2902=null;public static Compound m2898=null;
/// <summary>
/// Like the slots above, these are plain static storage. A value placed here lasts until the
/// application domain unloads or some code overwrites it.
/// </summary>
public static Compound z12893=null;public static Compound z12889=null;public static Compound z12885=null;public static Compound z12881=null;
public static Compound z12877=null;public static Compound z12873=null;public static Compound z12869=null;public static Compound z12865=null;
public static Compound z12861=null;public static Compound z12857=null;public static Compound z12853=null;public static Compound z12849=null;
public static Compound z12845=null;public static Compound z12841=null;public static Compound z12837=null;public static Compound z12833=null;
public static Compound z12829=null;public static Compound z12825=null;public static Compound z12819=null;public static Compound z12817=null;
public static Compound z12815=null;public static Compound m2776=null;public static Compound z12775=null;public static Compound z12771=null;
public static Compound z12763=null;public static Compound z12755=null;public static Compound z12739=null;public static Compound z12717=null;
public static Compound m2702=null;public static Compound m2698=null;public static Compound m2694=null;public static Compound m2690=null;
public static Compound z12685=null;public static Compound z12681=null;public static Compound z12677=null;public static Compound z12673=null;
public static Compound z12669=null;public static Compound z12665=null;public static Compound z12661=null;public static Compound z12657=null;
public static Compound m2652=null;public static Compound m2648=null;public static Compound m2644=null;public static Compound m2640=null;
public static Compound m2636=null;public static Compound m2632=null;public static Compound m2628=null;public static Compound m2624=null;
public static Compound m2620=null;public static Compound m2616=null;public static Compound m2612=null;public static Compound m2608=null;
public static Compound m2604=null;public static Compound m2600=null;public static Compound m2596=null;public static Compound m2592=null;
public static Compound m2586=null;public static Compound m2584=null;public static Compound m2582=null;public static Compound z12543=null;
public static Compound m2542=null;public static Compound m2538=null;public static Compound m2530=null;public static Compound m2522=null;
public static Compound m2506=null;public static Compound m2484=null;public static Compound z12469=null;public static Compound z12465=null;
public static Compound z12461=null;public static Compound z12457=null;public static Compound m2452=null;public static Compound m2448=null;
public static Compound m2444=null;public static Compound m2440=null;public static Compound m2436=null;public static Compound m2432=null;
public static Compound m2428=null;public static Compound m2424=null;public static Compound m2420=null;public static Compound m2416=null;
public static Compound m2412=null;public static Compound m2408=null;public static Compound m2404=null;public static Compound z12399=null;
public static Compound z12395=null;public static Compound z12391=null;public static Compound z12387=null;public static Compound z12383=null;
public static Compound z12379=null;public static Compound z12375=null;public static Compound z12371=null;public static Compound z12367=null;
public static Compound z12363=null;public static Compound z12359=null;public static Compound z12355=null;public static Compound z12351=null;
public static Compound z12347=null;public static Compound z12343=null;public static Compound z12339=null;public static Compound z12335=null;
public static Compound z12331=null;public static Compound z12325=null;public static Compound z12323=null;public static Compound z12285=null;
public static Compound z12281=null;public static Compound z12277=null;public static Compound z12273=null;public static Compound z12269=null;
public static Compound z12265=null;public static Compound z12261=null;public static Compound z12257=null;public static Compound z12253=null;
public static Compound z12249=null;public static Compound z12245=null;public static Compound z12241=null;public static Compound m2236=null;
/// <summary>
/// Serializing an instance of this class never carries these slots along. A Compound assigned in
/// one process is not restored when such an object is deserialized elsewhere.
/// </summary>
public static Compound m2234=null;public static Compound m2232=null;public static Compound m2194=null;public static Compound z12193=null;
public static Compound z12189=null;public static Compound z12181=null;public static Compound z12173=null;public static Compound z12155=null;
public static Compound m2134=null;public static Compound z12119=null;public static Compound z12115=null;public static Compound z12111=null;
public static Compound z12107=null;public static Compound m2102=null;public static Compound m2098=null;public static Compound z12093=null;
public static Compound z12089=null;public static Compound z12085=null;public static Compound z12081=null;public static Compound z12077=null;
public static Compound z12073=null;public static Compound z12069=null;public static Compound z12065=null;public static Compound z12061=null;
public static Compound z12057=null;public static Compound z12053=null;public static Compound z12049=null;public static Compound m2044=null;
public static Compound m2040=null;public static Compound m2036=null;public static Compound m2032=null;public static Compound m2028=null;
public static Compound m2024=null;public static Compound m2020=null;public static Compound m2016=null;public static Compound m2012=null;
public static Compound m2008=null;public static Compound m2004=null;public static Compound m2000=null;public static Compound m1996=null;
public static Compound m1992=null;public static Compound m1988=null;public static Compound m1984=null;public static Compound m1980=null;
public static Compound m1976=null;public static Compound m1970=null;public static Compound m1968=null;public static Compound z11929=null;
public static Compound m1920=null;public static Compound m1918=null;public static Compound z11915=null;public static Compound m1900=null;
public static Compound m1896=null;public static Compound z11891=null;public static Compound m1886=null;public static Compound m1880=null;
public static Compound z11873=null;public static Compound z11871=null;public static Compound z11869=null;public static Compound m1830=null;
public static Compound z11813=null;public static Compound m1812=null;public static Compound z11781=null;public static Compound m1776=null;
public static Compound m1770=null;public static Compound m1768=null;public static Compound m1766=null;public static Compound z11727=null;
public static Compound m1726=null;public static Compound m1722=null;public static Compound m1716=null;public static Compound m1708=null;
public static Compound m1692=null;public static Compound m1672=null;public static Compound m1662=null;public static Compound z11651=null;
public static Compound z11633=null;public static Compound z11629=null;public static Compound z11625=null;public static Compound m1620=null;
public static Compound m1616=null;public static Compound m1612=null;public static Compound m1608=null;public static Compound m1604=null;
public static Compound m1600=null;public static Compound m1596=null;public static Compound m1592=null;public static Compound z11587=null;
public static Compound z11583=null;public static Compound z11579=null;public static Compound z11575=null;public static Compound z11571=null;
public static Compound z11567=null;public static Compound z11559=null;public static Compound z11555=null;public static Compound z11551=null;
public static Compound z11547=null;public static Compound z11543=null;public static Compound z11539=null;public static Compound z11535=null;
public static Compound z11531=null;public static Compound z11527=null;public static Compound z11521=null;public static Compound z11519=null;
public static Compound z11517=null;public static Compound m1478=null;public static Compound m1460=null;public static Compound m1458=null;
public static Compound m1426=null;public static Compound m1418=null;public static Compound z11413=null;public static Compound z11405=null;
public static Compound z11399=null;public static Compound m1392=null;public static Compound m1390=null;public static Compound m1388=null;
public static Compound z11349=null;public static Compound m1348=null;public static Compound m1344=null;public static Compound m1338=null;
public static Compound m1330=null;public static Compound m1314=null;public static Compound m1292=null;public static Compound m1284=null;
public static Compound z11257=null;public static Compound m1252=null;public static Compound m1248=null;public static Compound m1244=null;
public static Compound z11239=null;public static Compound z11229=null;public static Compound z11225=null;public static Compound z11221=null;
public static Compound z11217=null;public static Compound z11213=null;public static Compound m1208=null;public static Compound z11203=null;
public static Compound z11199=null;public static Compound z11195=null;public static Compound z11191=null;public static Compound m1186=null;
public static Compound z11181=null;public static Compound z11177=null;public static Compound m1172=null;public static Compound m1168=null;
public static Compound z11161=null;public static Compound z11157=null;public static Compound z11153=null;public static Compound z11149=null;
public static Compound z11145=null;public static Compound z11141=null;public static Compound z11137=null;public static Compound z11133=null;
public static Compound z11129=null;public static Compound z11125=null;public static Compound z11121=null;public static Compound z11117=null;
public static Compound z11113=null;public static Compound z11109=null;public static Compound z11103=null;public static Compound z11101=null;
public static Compound m1062=null;public static Compound z11061=null;public static Compound z11057=null;public static Compound z11051=null;
public static Compound z11043=null;public static Compound z11027=null;public static Compound z11005=null;public static Compound z1981=null;
public static Compound z1967=null;public static Compound m962=null;public static Compound z1957=null;public static Compound m952=null;
public static Compound z1947=null;public static Compound z1943=null;public static Compound m938=null;public static Compound z1933=null;
public static Compound m928=null;public static Compound m924=null;public static Compound z1919=null;public static Compound m914=null;
public static Compound z1909=null;public static Compound z1905=null;public static Compound m896=null;public static Compound m892=null;
public static Compound z1883=null;public static Compound z1879=null;public static Compound z1873=null;public static Compound m864=null;
public static Compound m860=null;public static Compound z1851=null;public static Compound z1847=null;public static Compound z1843=null;
public static Compound m838=null;public static Compound z1833=null;public static Compound m828=null;public static Compound z1823=null;
public static Compound m818=null;public static Compound z1813=null;public static Compound m808=null;public static Compound z1803=null;
public static Compound m798=null;public static Compound z1793=null;public static Compound z1789=null;public static Compound m784=null;
public static Compound m780=null;public static Compound m776=null;public static Compound m772=null;public static Compound z1767=null;
public static Compound z1763=null;public static Compound z1759=null;public static Compound z1755=null;public static Compound z1751=null;
public static Compound z1747=null;public static Compound z1743=null;public static Compound z1739=null;public static Compound z1735=null;
public static Compound z1731=null;public static Compound m726=null;public static Compound m722=null;public static Compound z1717=null;
public static Compound z1713=null;public static Compound z1709=null;public static Compound z1703=null;public static Compound z1701=null;
public static Compound z1699=null;public static Compound m660=null;public static Compound z1659=null;public static Compound z1655=null;
public static Compound z1647=null;public static Compound z1639=null;public static Compound z1623=null;public static Compound z1601=null;
public static Compound m586=null;public static Compound z1581=null;public static Compound z1577=null;public static Compound z1573=null;
public static Compound z1569=null;public static Compound m564=null;public static Compound z1559=null;public static Compound z1555=null;
public static Compound z1551=null;public static Compound m546=null;public static Compound m542=null;public static Compound m538=null;
public static Compound z1533=null;public static Compound z1529=null;public static Compound z1525=null;public static Compound m520=null;
public static Compound m516=null;public static Compound z1511=null;public static Compound m506=null;public static Compound z1501=null;
public static Compound z1497=null;public static Compound z1493=null;public static Compound z1489=null;public static Compound z1485=null;
public static Compound z1481=null;public static Compound z1477=null;public static Compound z1473=null;public static Compound z1469=null;
public static Compound z1465=null;public static Compound z1461=null;public static Compound m456=null;public static Compound m452=null;
public static Compound m448=null;public static Compound z1443=null;public static Compound z1439=null;public static Compound z1435=null;
public static Compound z1429=null;public static Compound z1427=null;public static Compound z1425=null;public static Compound m386=null;
public static Compound m384=null;public static Compound z1379=null;public static Compound m370=null;public static Compound z1361=null;
public static Compound m344=null;public static Compound m320=null;public static Compound m304=null;public static Compound z1299=null;
public static Compound m294=null;public static Compound z1289=null;public static Compound z1283=null;public static Compound m278=null;
public static Compound z1273=null;public static Compound m268=null;public static Compound z1263=null;public static Compound m258=null;
public static Compound z1253=null;public static Compound m248=null;public static Compound m242=null;public static Compound m234=null;
public static Compound z1229=null;public static Compound m224=null;public static Compound z1219=null;public static Compound m214=null;
public static Compound z1209=null;public static Compound m204=null;public static Compound m196=null;public static Compound z1191=null;
public static Compound m186=null;public static Compound z1181=null;public static Compound m176=null;public static Compound z1171=null;
public static Compound m166=null;public static Compound z1161=null;public static Compound m154=null;public static Compound m152=null;
public static Compound m150=null;public static Compound z1111=null;public static Compound m106=null;public static Compound z1101=null;
public static Compound m96=null;public static Compound z191=null;public static Compound m86=null;public static Compound z181=null;
public static Compound m76=null;public static Compound z171=null;public static Compound m66=null;public static Compound z161=null;
public static Compound m56=null;public static Compound m50=null;public static Compound z147=null;public static Compound z143=null;
/// <summary>
/// Each StringAtom is constructed once by the type's static initialization, not per instance. If
/// one of these constructors threw, the runtime would raise TypeInitializationException, and every
/// later use of the class would fail the same way. SystemId and PublicId are property names on
/// System.Xml's XmlEntity and XmlDocumentType classes.
/// </summary>
public static StringAtom z13147=new StringAtom("SystemId");public static StringAtom m3142=new StringAtom("PublicId");public static StringAtom z13075=new StringAtom("System.Xml.XmlEntity");
/// <summary>
/// Two of these texts are full System.Xml type names, and the third is a dotted name outside
/// System.Xml. Each text is kept exactly as written, with no namespace resolution, so any match
/// against it must use the same spelling and case.
/// </summary>
public static StringAtom m2814=new StringAtom("System.Xml.XmlComment");public static StringAtom z12581=new StringAtom("System.Xml.XmlDocumentFragment");public static StringAtom m2154=new StringAtom("VBUtils.MSXML.TransformNode");
/// <summary>
/// SplitText here and splitText further down differ only in the case of their first letter, so they
/// are two separate atoms. A case-sensitive comparison matches one and not the other, and neither
/// field can stand in for the other.
/// </summary>
public static StringAtom z12097=new StringAtom("SplitText");public static StringAtom z11967=new StringAtom("System.Xml.XmlCharacterData");public static StringAtom m1928=new StringAtom("LinePosition");
/// <summary>
/// LineNumber and LinePosition are the position properties of System.Xml.XmlException, whose full
/// name is held beside them. CType is a Visual Basic conversion operator, not a member of any
/// System.Xml type.
/// </summary>
public static StringAtom z11919=new StringAtom("LineNumber");public static StringAtom z11917=new StringAtom("System.Xml.XmlException");public static StringAtom m1914=new StringAtom("CType");
/// <summary>
/// errorCode, filePos and srcText are written in lower camel case, like the async and readyState
/// atoms further down. The System.Xml member names around them use Pascal case instead.
/// </summary>
public static StringAtom z11895=new StringAtom("srcText");public static StringAtom m1890=new StringAtom("filePos");public static StringAtom z11885=new StringAtom("errorCode");
/// <summary>
/// System.Exception is the base class of the XmlException held above. XmlNodeList is the type
/// System.Xml returns from ChildNodes, SelectNodes and GetElementsByTagName, and those three names
/// are also held as atoms here.
/// </summary>
public static StringAtom z11879=new StringAtom("Message");public static StringAtom m1868=new StringAtom("System.Exception");public static StringAtom z11765=new StringAtom("System.Xml.XmlNodeList");
/// <summary>
/// GetDataType and SetDataType form a getter and setter pair of names, set against the lower-case
/// dataType atom further down. The atoms carry only text, so pairing them is left to whatever reads
/// them.
/// </summary>
public static StringAtom z11661=new StringAtom("SetDataType");public static StringAtom m1650=new StringAtom("GetDataType");public static StringAtom m1516=new StringAtom("System.Xml.XmlNode");
/// <summary>
/// GetEnumerator, Current and Reset are the members of the .NET enumeration pattern over
/// IEnumerable and IEnumerator, which both XmlNodeList and XmlNamedNodeMap implement.
/// </summary>
public static StringAtom z11477=new StringAtom("Reset");public static StringAtom z11459=new StringAtom("Current");public static StringAtom z11457=new StringAtom("GetEnumerator");
/// <summary>
/// GetNamedItem, SetNamedItem, RemoveNamedItem, Item and Count are members of
/// System.Xml.XmlNamedNodeMap. XmlNode.Attributes returns that map through its
/// XmlAttributeCollection subclass.
/// </summary>
public static StringAtom z11425=new StringAtom("SetNamedItem");public static StringAtom z11417=new StringAtom("RemoveNamedItem");public static StringAtom m1412=new StringAtom("Item");
public static StringAtom m1404=new StringAtom("GetNamedItem");public static StringAtom m1398=new StringAtom("Count");public static StringAtom z11387=new StringAtom("System.Xml.XmlNamedNodeMap");
/// <summary>
/// dt:dt contains a colon, so it is a prefixed qualified name rather than a bare local name.
/// normalize is spelled in lower case, so under case-sensitive comparison it matches that spelling
/// and not XmlNode.Normalize.
/// </summary>
public static StringAtom z11275=new StringAtom("dt:dt");public static StringAtom m1256=new StringAtom("normalize");public static StringAtom m1238=new StringAtom("SetAttributeNode");
/// <summary>
/// The attribute methods pair up by name and by node: SetAttribute with SetAttributeNode,
/// RemoveAttribute with RemoveAttributeNode, and GetAttribute with GetAttributeNode on the next
/// line. All six belong to System.Xml.XmlElement.
/// </summary>
public static StringAtom z11233=new StringAtom("SetAttribute");public static StringAtom m1212=new StringAtom("RemoveAttributeNode");public static StringAtom z11207=new StringAtom("RemoveAttribute");
public static StringAtom m1190=new StringAtom("GetAttributeNode");public static StringAtom z11185=new StringAtom("GetAttribute");public static StringAtom m1100=new StringAtom("System.Xml.XmlElement");
/// <summary>
/// DocumentElement is the root-element property of System.Xml.XmlDocument. nodeFromID, abort and
/// the names that follow use lower camel case, the spelling of the MSXML document interface, whose
/// library name MSXML2 is also held below.
/// </summary>
public static StringAtom m980=new StringAtom("DocumentElement");public static StringAtom m966=new StringAtom("nodeFromID");public static StringAtom z1961=new StringAtom("abort");
public static StringAtom m956=new StringAtom("validateOnParse");public static StringAtom z1951=new StringAtom("url");public static StringAtom m942=new StringAtom("resolveExternals");
/// <summary>
/// readyState and parseError are document properties, and the three names starting with on are
/// event-handler properties in the same lower-case MSXML style. They must be matched in exactly
/// that case.
/// </summary>
public static StringAtom z1937=new StringAtom("readyState");public static StringAtom m932=new StringAtom("parseError");public static StringAtom z1923=new StringAtom("ontransformnode");
public static StringAtom m918=new StringAtom("onreadystatechange");public static StringAtom z1913=new StringAtom("ondataavailable");public static StringAtom z1901=new StringAtom("async");
/// <summary>
/// Save, LoadXml and Load are the loading and saving methods of System.Xml.XmlDocument. LoadXml
/// takes markup as a string, while Load takes a source such as a path or stream.
/// MSXML.TryCatchForLoad on the next line is a dotted name outside System.Xml placed next to them.
/// </summary>
public static StringAtom z1887=new StringAtom("Save");public static StringAtom m872=new StringAtom("LoadXml");public static StringAtom z1863=new StringAtom("Load");
public static StringAtom z1859=new StringAtom("MSXML.TryCatchForLoad");public static StringAtom m858=new StringAtom("block");public static StringAtom m842=new StringAtom("GetElementsByTagName");
/// <summary>
/// The Create names here and on the next two lines are XmlDocument's node factory methods, one for
/// each kind of node. CreateNode is the general one and takes an XmlNodeType, whose member names
/// are held as atoms near the end of the class.
/// </summary>
public static StringAtom z1837=new StringAtom("CreateTextNode");public static StringAtom m832=new StringAtom("CreateProcessingInstruction");public static StringAtom z1827=new StringAtom("CreateNode");
public static StringAtom m822=new StringAtom("CreateEntityReference");public static StringAtom z1817=new StringAtom("CreateElement");public static StringAtom m812=new StringAtom("CreateDocumentFragment");
public static StringAtom z1807=new StringAtom("CreateComment");public static StringAtom m802=new StringAtom("CreateCDataSection");public static StringAtom z1797=new StringAtom("CreateAttribute");
/// <summary>
/// PreserveWhitespace, Implementation and DocumentType are XmlDocument properties.
/// PreserveWhitespace controls whether whitespace-only text nodes are kept when a document is
/// loaded.
/// </summary>
public static StringAtom z1771=new StringAtom("PreserveWhitespace");public static StringAtom m730=new StringAtom("Implementation");public static StringAtom z1721=new StringAtom("DocumentType");
public static StringAtom m698=new StringAtom("System.Xml.XmlDocument");public static StringAtom z1585=new StringAtom("splitText");public static StringAtom z1563=new StringAtom("Substring");
/// <summary>
/// ReplaceData, InsertData, DeleteData and AppendData are the editing methods of
/// System.Xml.XmlCharacterData, the base of text, comment and CDATA nodes. Substring, Length and
/// the lower-case data sit alongside them. For example, on text "abcdef", DeleteData(1, 2) leaves
/// "adef".
/// </summary>
public static StringAtom m550=new StringAtom("ReplaceData");public static StringAtom z1537=new StringAtom("InsertData");public static StringAtom m524=new StringAtom("DeleteData");
public static StringAtom z1515=new StringAtom("AppendData");public static StringAtom z1505=new StringAtom("InnerXml");public static StringAtom m460=new StringAtom("Length");
/// <summary>
/// IXMLDOMNode and MSXML2 are COM-side names, an interface and its library, held as text next to
/// the full name of the .NET CDATA node class.
/// </summary>
public static StringAtom z1447=new StringAtom("data");public static StringAtom m424=new StringAtom("System.Xml.XmlCDataSection");public static StringAtom z1385=new StringAtom("IXMLDOMNode");
/// <summary>
/// GetNodeTypedValue and SetNodeTypedValue form a get and set pair of names, like GetDataType and
/// SetDataType above.
/// </summary>
public static StringAtom z1383=new StringAtom("MSXML2");public static StringAtom m378=new StringAtom("SetNodeTypedValue");public static StringAtom z1369=new StringAtom("GetNodeTypedValue");
/// <summary>
/// TransformNode appears here bare and, higher up, inside VBUtils.MSXML.TransformNode. The two
/// texts differ, so a plain text comparison never treats one atom as equal to the other.
/// </summary>
public static StringAtom m360=new StringAtom("TransformNodeToObject");public static StringAtom z1343=new StringAtom("TransformNode");public static StringAtom m342=new StringAtom("MSXMLHelper");
/// <summary>
/// ToString sits with specified, parsed, definition and dataType, and of these five only ToString
/// uses the Pascal case of .NET members.
/// </summary>
public static StringAtom z1319=new StringAtom("ToString");public static StringAtom z1303=new StringAtom("specified");public static StringAtom m298=new StringAtom("parsed");
public static StringAtom z1293=new StringAtom("definition");public static StringAtom m288=new StringAtom("dataType");public static StringAtom m282=new StringAtom("SelectSingleNode");
/// <summary>
/// ReplaceChild, RemoveChild and InsertBefore are System.Xml.XmlNode's child-editing methods.
/// HasChildNodes, CloneNode and AppendChild follow on the next lines.
/// </summary>
public static StringAtom z1277=new StringAtom("SelectNodes");public static StringAtom m272=new StringAtom("ReplaceChild");public static StringAtom z1267=new StringAtom("RemoveChild");
public static StringAtom m262=new StringAtom("InsertBefore");public static StringAtom z1257=new StringAtom("HasChildNodes");public static StringAtom m252=new StringAtom("CloneNode");
/// <summary>
/// OuterXml, InnerText and the InnerXml atom above are XmlNode's string views of a node. For
/// &lt;a&gt;&lt;b&gt;x&lt;/b&gt;&lt;/a&gt;, OuterXml gives the whole markup, InnerXml gives
/// &lt;b&gt;x&lt;/b&gt;, and InnerText gives x.
/// </summary>
public static StringAtom z1247=new StringAtom("AppendChild");public static StringAtom z1241=new StringAtom("OuterXml");public static StringAtom z1233=new StringAtom("InnerText");
public static StringAtom m228=new StringAtom("PreviousSibling");public static StringAtom z1223=new StringAtom("Prefix");public static StringAtom m218=new StringAtom("ParentNode");
/// <summary>
/// Value, NodeType, Name, NamespaceURI, LocalName and Prefix describe a single node. For an element
/// written as dt:dt, Prefix is dt, LocalName is dt and Name is dt:dt.
/// </summary>
public static StringAtom z1213=new StringAtom("OwnerDocument");public static StringAtom m208=new StringAtom("Value");public static StringAtom z1203=new StringAtom("NodeType");
public static StringAtom z1195=new StringAtom("NextSibling");public static StringAtom m190=new StringAtom("NamespaceURI");public static StringAtom z1185=new StringAtom("Name");
/// <summary>
/// LastChild, FirstChild, ChildNodes and the sibling and parent atoms above are XmlNode's
/// navigation properties. On System.Xml these return null where no such node exists, for example
/// FirstChild of a node with no children.
/// </summary>
public static StringAtom m180=new StringAtom("LastChild");public static StringAtom z1175=new StringAtom("FirstChild");public static StringAtom m170=new StringAtom("ChildNodes");
public static StringAtom z1165=new StringAtom("LocalName");public static StringAtom m160=new StringAtom("Attributes");public static StringAtom z1149=new StringAtom("System.Xml.XmlAttribute");
/// <summary>
/// From here on, each text is the enum name System.Xml.XmlNodeType, held alone at the end, followed
/// by a dot and a member. Removing that prefix leaves the bare member name, so
/// System.Xml.XmlNodeType.CDATA gives CDATA.
/// </summary>
public static StringAtom m110=new StringAtom("System.Xml.XmlNodeType.Text");public static StringAtom z1105=new StringAtom("System.Xml.XmlNodeType.ProcessingInstruction");public static StringAtom m100=new StringAtom("System.Xml.XmlNodeType.Notation");
public static StringAtom z195=new StringAtom("System.Xml.XmlNodeType.None");public static StringAtom m90=new StringAtom("System.Xml.XmlNodeType.EntityReference");public static StringAtom z185=new StringAtom("System.Xml.XmlNodeType.Entity");
/// <summary>
/// In System.Xml these members have fixed enum values. None is 0, Element 1, Attribute 2, Text 3
/// and CDATA 4, so a value read from a node's NodeType maps onto exactly one of these texts.
/// </summary>
public static StringAtom m80=new StringAtom("System.Xml.XmlNodeType.Element");public static StringAtom z175=new StringAtom("System.Xml.XmlNodeType.DocumentType");public static StringAtom m70=new StringAtom("System.Xml.XmlNodeType.DocumentFragment");
public static StringAtom z165=new StringAtom("System.Xml.XmlNodeType.Comment");public static StringAtom m60=new StringAtom("System.Xml.XmlNodeType.CDATA");public static StringAtom z155=new StringAtom("System.Xml.XmlNodeType.Attribute");
/// <summary>
/// TYPEMAPS, INHERITANCE and, on the next line, ACTIVEXTOINTRINSIC are upper-case keys, and
/// _VbControlExtender_Intrinsic starts with an underscore. Inside this class they are plain text
/// like every other atom, with no behaviour of their own.
/// </summary>
public static StringAtom m48=new StringAtom("TYPEMAPS");public static StringAtom m46=new StringAtom("_VbControlExtender_Intrinsic");public static StringAtom m44=new StringAtom("INHERITANCE");
/// <summary>
/// m42 holds the bare enum type name that prefixes the qualified member names above. Like each atom
/// here, these atoms are created once during type initialization and shared by every reader.
/// </summary>
public static StringAtom m42=new StringAtom("System.Xml.XmlNodeType");public static StringAtom z141=new StringAtom("ACTIVEXTOINTRINSIC");public static StringAtom m6=new StringAtom("");}}
