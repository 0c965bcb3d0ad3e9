/*
 * Holds a set of shared S-expression values as public static fields of one serializable class. The
 * class has no methods, and its constructor does nothing. The Compound fields start as null, and
 * nothing in this class assigns them. The StringAtom fields are each built once, when the type
 * initializes, from fixed text. That text names System.Xml types and members, MSXML-style
 * properties, fully qualified XmlNodeType members, and a few upper-case words. All state is
 * static, so every reader in the application domain sees the same field values, whether or not any
 * instance exists.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_JYNMEPNDpnnfou_drarovel {
	using comp=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	/// <summary>
	/// Serialization of an instance covers instance fields only. This class has none, so a
	/// serialized instance carries no data. The static Compound and StringAtom values are neither
	/// saved nor restored by it.
	/// </summary>
	[System.Serializable()]
	public class xxxxx {
		/// <summary>
		/// The constructor has an empty body, and every field is static. So creating an instance
		/// neither resets nor touches any of the shared values below.
		/// </summary>
		public xxxxx() {
		}
		/// <summary>
		/// Every Compound field is declared public, static and not readonly, with an explicit null
		/// initializer. A read before some other code assigns a field therefore yields null. Any
		/// later assignment replaces the value for every reader in the application domain.
		/// </summary>
		public static comp z13037=null;
		public static comp m3036=null;
		public static comp m3032=null;
		public static comp m3024=null;
		public static comp m3016=null;
		public static comp m3000=null;
		public static comp m2978=null;
		public static comp z12963=null;
		public static comp z12959=null;
		public static comp z12955=null;
		public static comp z12951=null;
		public static comp m2946=null;
		public static comp m2942=null;
		public static comp m2938=null;
		public static comp m2934=null;
		public static comp m2930=null;
		public static comp m2926=null;
		public static comp m2922=null;
		public static comp m2918=null;
		public static comp m2914=null;
		public static comp m2910=null;
		public static comp m2906=null;
		public static comp m2902=null;
		public static comp m2898=null;
		/// <summary>
		/// The z- and m-prefixed names are interleaved throughout the list. Every initializer here
		/// is null, so the textual order of these declarations has no observable effect. The
		/// StringAtom fields further down are different: their initializers run in declaration
		/// order.
		/// </summary>
		public static comp z12893=null;
		public static comp z12889=null;
		public static comp z12885=null;
		public static comp z12881=null;
		public static comp z12877=null;
		public static comp z12873=null;
		public static comp z12869=null;
		public static comp z12865=null;
		public static comp z12861=null;
		public static comp z12857=null;
		public static comp z12853=null;
		public static comp z12849=null;
		public static comp z12845=null;
		public static comp z12841=null;
		public static comp z12837=null;
		public static comp z12833=null;
		public static comp z12829=null;
		public static comp z12825=null;
		public static comp z12819=null;
		public static comp z12817=null;
		public static comp z12815=null;
		public static comp m2776=null;
		public static comp z12775=null;
		public static comp z12771=null;
		public static comp z12763=null;
		public static comp z12755=null;
		public static comp z12739=null;
		public static comp z12717=null;
		public static comp m2702=null;
		public static comp m2698=null;
		public static comp m2694=null;
		public static comp m2690=null;
		public static comp z12685=null;
		public static comp z12681=null;
		public static comp z12677=null;
		public static comp z12673=null;
		public static comp z12669=null;
		public static comp z12665=null;
		public static comp z12661=null;
		public static comp z12657=null;
		public static comp m2652=null;
		public static comp m2648=null;
		public static comp m2644=null;
		public static comp m2640=null;
		public static comp m2636=null;
		public static comp m2632=null;
		public static comp m2628=null;
		public static comp m2624=null;
		public static comp m2620=null;
		public static comp m2616=null;
		public static comp m2612=null;
		public static comp m2608=null;
		public static comp m2604=null;
		public static comp m2600=null;
		public static comp m2596=null;
		public static comp m2592=null;
		public static comp m2586=null;
		public static comp m2584=null;
		public static comp m2582=null;
		/// <summary>
		/// This run continues the same pattern. Each field is a public static comp reference that
		/// starts null. None is marked readonly or volatile, so any ordering of writes between
		/// threads must be handled by the code that assigns these fields.
		/// </summary>
		public static comp z12543=null;
		public static comp m2542=null;
		public static comp m2538=null;
		public static comp m2530=null;
		public static comp m2522=null;
		public static comp m2506=null;
		public static comp m2484=null;
		public static comp z12469=null;
		public static comp z12465=null;
		public static comp z12461=null;
		public static comp z12457=null;
		public static comp m2452=null;
		public static comp m2448=null;
		public static comp m2444=null;
		public static comp m2440=null;
		public static comp m2436=null;
		public static comp m2432=null;
		public static comp m2428=null;
		public static comp m2424=null;
		public static comp m2420=null;
		public static comp m2416=null;
		public static comp m2412=null;
		public static comp m2408=null;
		public static comp m2404=null;
		public static comp z12399=null;
		public static comp z12395=null;
		public static comp z12391=null;
		public static comp z12387=null;
		public static comp z12383=null;
		public static comp z12379=null;
		public static comp z12375=null;
		public static comp z12371=null;
		public static comp z12367=null;
		public static comp z12363=null;
		public static comp z12359=null;
		public static comp z12355=null;
		public static comp z12351=null;
		public static comp z12347=null;
		public static comp z12343=null;
		public static comp z12339=null;
		public static comp z12335=null;
		public static comp z12331=null;
		public static comp z12325=null;
		public static comp z12323=null;
		public static comp z12285=null;
		public static comp z12281=null;
		public static comp z12277=null;
		public static comp z12273=null;
		public static comp z12269=null;
		public static comp z12265=null;
		public static comp z12261=null;
		public static comp z12257=null;
		public static comp z12253=null;
		public static comp z12249=null;
		public static comp z12245=null;
		public static comp z12241=null;
		public static comp m2236=null;
		public static comp m2234=null;
		public static comp m2232=null;
		public static comp m2194=null;
		public static comp z12193=null;
		public static comp z12189=null;
		public static comp z12181=null;
		public static comp z12173=null;
		public static comp z12155=null;
		public static comp m2134=null;
		public static comp z12119=null;
		public static comp z12115=null;
		public static comp z12111=null;
		public static comp z12107=null;
		public static comp m2102=null;
		public static comp m2098=null;
		public static comp z12093=null;
		public static comp z12089=null;
		public static comp z12085=null;
		public static comp z12081=null;
		public static comp z12077=null;
		public static comp z12073=null;
		public static comp z12069=null;
		public static comp z12065=null;
		public static comp z12061=null;
		public static comp z12057=null;
		public static comp z12053=null;
		public static comp z12049=null;
		public static comp m2044=null;
		public static comp m2040=null;
		public static comp m2036=null;
		public static comp m2032=null;
		public static comp m2028=null;
		public static comp m2024=null;
		public static comp m2020=null;
		public static comp m2016=null;
		public static comp m2012=null;
		public static comp m2008=null;
		public static comp m2004=null;
		public static comp m2000=null;
		public static comp m1996=null;
		public static comp m1992=null;
		public static comp m1988=null;
		public static comp m1984=null;
		public static comp m1980=null;
		public static comp m1976=null;
		public static comp m1970=null;
		public static comp m1968=null;
		/// <summary>
		/// From here the declarations grow sparser between prefixes, but the rule is unchanged.
		/// Each field holds nothing until assigned from outside this class. The type declares no
		/// static constructor that could fill them.
		/// </summary>
		public static comp z11929=null;
		public static comp m1920=null;
		public static comp m1918=null;
		public static comp z11915=null;
		public static comp m1900=null;
		public static comp m1896=null;
		public static comp z11891=null;
		public static comp m1886=null;
		public static comp m1880=null;
		public static comp z11873=null;
		public static comp z11871=null;
		public static comp z11869=null;
		public static comp m1830=null;
		public static comp z11813=null;
		public static comp m1812=null;
		public static comp z11781=null;
		public static comp m1776=null;
		public static comp m1770=null;
		public static comp m1768=null;
		public static comp m1766=null;
		public static comp z11727=null;
		public static comp m1726=null;
		public static comp m1722=null;
		public static comp m1716=null;
		public static comp m1708=null;
		public static comp m1692=null;
		public static comp m1672=null;
		public static comp m1662=null;
		public static comp z11651=null;
		public static comp z11633=null;
		public static comp z11629=null;
		public static comp z11625=null;
		public static comp m1620=null;
		public static comp m1616=null;
		public static comp m1612=null;
		public static comp m1608=null;
		public static comp m1604=null;
		public static comp m1600=null;
		public static comp m1596=null;
		public static comp m1592=null;
		public static comp z11587=null;
		public static comp z11583=null;
		public static comp z11579=null;
		public static comp z11575=null;
		public static comp z11571=null;
		public static comp z11567=null;
		public static comp z11559=null;
		public static comp z11555=null;
		public static comp z11551=null;
		public static comp z11547=null;
		public static comp z11543=null;
		public static comp z11539=null;
		public static comp z11535=null;
		public static comp z11531=null;
		public static comp z11527=null;
		public static comp z11521=null;
		public static comp z11519=null;
		public static comp z11517=null;
		public static comp m1478=null;
		public static comp m1460=null;
		public static comp m1458=null;
		public static comp m1426=null;
		public static comp m1418=null;
		public static comp z11413=null;
		public static comp z11405=null;
		public static comp z11399=null;
		public static comp m1392=null;
		public static comp m1390=null;
		public static comp m1388=null;
		public static comp z11349=null;
		public static comp m1348=null;
		public static comp m1344=null;
		public static comp m1338=null;
		public static comp m1330=null;
		public static comp m1314=null;
		public static comp m1292=null;
		public static comp m1284=null;
		public static comp z11257=null;
		public static comp m1252=null;
		public static comp m1248=null;
		public static comp m1244=null;
		public static comp z11239=null;
		public static comp z11229=null;
		public static comp z11225=null;
		public static comp z11221=null;
		public static comp z11217=null;
		public static comp z11213=null;
		public static comp m1208=null;
		public static comp z11203=null;
		public static comp z11199=null;
		public static comp z11195=null;
		public static comp z11191=null;
		public static comp m1186=null;
		public static comp z11181=null;
		public static comp z11177=null;
		public static comp m1172=null;
		public static comp m1168=null;
		public static comp z11161=null;
		public static comp z11157=null;
		public static comp z11153=null;
		public static comp z11149=null;
		public static comp z11145=null;
		public static comp z11141=null;
		public static comp z11137=null;
		public static comp z11133=null;
		public static comp z11129=null;
		public static comp z11125=null;
		public static comp z11121=null;
		public static comp z11117=null;
		public static comp z11113=null;
		public static comp z11109=null;
		public static comp z11103=null;
		public static comp z11101=null;
		public static comp m1062=null;
		public static comp z11061=null;
		public static comp z11057=null;
		public static comp z11051=null;
		public static comp z11043=null;
		public static comp z11027=null;
		public static comp z11005=null;
		/// <summary>
		/// The numbered names continue in the same form down to the last Compound field. Any of
		/// them may still be null when read, because this file gives them no value.
		/// </summary>
		public static comp z1981=null;
		public static comp z1967=null;
		public static comp m962=null;
		public static comp z1957=null;
		public static comp m952=null;
		public static comp z1947=null;
		public static comp z1943=null;
		public static comp m938=null;
		public static comp z1933=null;
		public static comp m928=null;
		public static comp m924=null;
		public static comp z1919=null;
		public static comp m914=null;
		public static comp z1909=null;
		public static comp z1905=null;
		public static comp m896=null;
		public static comp m892=null;
		public static comp z1883=null;
		public static comp z1879=null;
		public static comp z1873=null;
		public static comp m864=null;
		public static comp m860=null;
		public static comp z1851=null;
		public static comp z1847=null;
		public static comp z1843=null;
		public static comp m838=null;
		public static comp z1833=null;
		public static comp m828=null;
		public static comp z1823=null;
		public static comp m818=null;
		public static comp z1813=null;
		public static comp m808=null;
		public static comp z1803=null;
		public static comp m798=null;
		public static comp z1793=null;
		public static comp z1789=null;
		public static comp m784=null;
		public static comp m780=null;
		public static comp m776=null;
		public static comp m772=null;
		public static comp z1767=null;
		public static comp z1763=null;
		public static comp z1759=null;
		public static comp z1755=null;
		public static comp z1751=null;
		public static comp z1747=null;
		public static comp z1743=null;
		public static comp z1739=null;
		public static comp z1735=null;
		public static comp z1731=null;
		public static comp m726=null;
		public static comp m722=null;
		public static comp z1717=null;
		public static comp z1713=null;
		public static comp z1709=null;
		public static comp z1703=null;
		public static comp z1701=null;
		public static comp z1699=null;
		public static comp m660=null;
		public static comp z1659=null;
		public static comp z1655=null;
		public static comp z1647=null;
		public static comp z1639=null;
		public static comp z1623=null;
		public static comp z1601=null;
		public static comp m586=null;
		public static comp z1581=null;
		public static comp z1577=null;
		public static comp z1573=null;
		public static comp z1569=null;
		public static comp m564=null;
		public static comp z1559=null;
		public static comp z1555=null;
		public static comp z1551=null;
		public static comp m546=null;
		public static comp m542=null;
		public static comp m538=null;
		public static comp z1533=null;
		public static comp z1529=null;
		public static comp z1525=null;
		public static comp m520=null;
		public static comp m516=null;
		public static comp z1511=null;
		public static comp m506=null;
		public static comp z1501=null;
		public static comp z1497=null;
		public static comp z1493=null;
		public static comp z1489=null;
		public static comp z1485=null;
		public static comp z1481=null;
		public static comp z1477=null;
		public static comp z1473=null;
		public static comp z1469=null;
		public static comp z1465=null;
		public static comp z1461=null;
		public static comp m456=null;
		public static comp m452=null;
		public static comp m448=null;
		public static comp z1443=null;
		public static comp z1439=null;
		public static comp z1435=null;
		public static comp z1429=null;
		public static comp z1427=null;
		public static comp z1425=null;
		public static comp m386=null;
		public static comp m384=null;
		public static comp z1379=null;
		public static comp m370=null;
		public static comp z1361=null;
		public static comp m344=null;
		public static comp m320=null;
		public static comp m304=null;
		public static comp z1299=null;
		public static comp m294=null;
		public static comp z1289=null;
		public static comp z1283=null;
		public static comp m278=null;
		public static comp z1273=null;
		public static comp m268=null;
		public static comp z1263=null;
		public static comp m258=null;
		public static comp z1253=null;
		public static comp m248=null;
		public static comp m242=null;
		public static comp m234=null;
		public static comp z1229=null;
		public static comp m224=null;
		public static comp z1219=null;
		public static comp m214=null;
		public static comp z1209=null;
		public static comp m204=null;
		public static comp m196=null;
		public static comp z1191=null;
		public static comp m186=null;
		public static comp z1181=null;
		public static comp m176=null;
		public static comp z1171=null;
		public static comp m166=null;
		public static comp z1161=null;
		public static comp m154=null;
		public static comp m152=null;
		public static comp m150=null;
		public static comp z1111=null;
		public static comp m106=null;
		public static comp z1101=null;
		public static comp m96=null;
		public static comp z191=null;
		public static comp m86=null;
		public static comp z181=null;
		public static comp m76=null;
		public static comp z171=null;
		public static comp m66=null;
		public static comp z161=null;
		public static comp m56=null;
		public static comp m50=null;
		public static comp z147=null;
		public static comp z143=null;
		/// <summary>
		/// These fields use the fully qualified StringAtom type, while the initializers use the
		/// short name made visible by the atoms using directive at the top. C# runs static field
		/// initializers in textual order, the first time the type is initialized. So each of these
		/// atoms is created once, after the Compound nulls above. Because the fields are not
		/// readonly, assigning a new atom to one replaces it for all later readers, and the
		/// initializer does not run again.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2814=new StringAtom("System.Xml.XmlComment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12581=new StringAtom("System.Xml.XmlDocumentFragment");
		/// <summary>
		/// The text here is a dotted name beginning with VBUtils.MSXML rather than a System.Xml
		/// type. The atom stores exactly that text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2154=new StringAtom("VBUtils.MSXML.TransformNode");
		/// <summary>
		/// This atom holds "SplitText" in PascalCase. A separate field further down holds
		/// "splitText" in lower camel case. They are two distinct atoms whose text differs only in
		/// the case of the first letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12097=new StringAtom("SplitText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11967=new StringAtom("System.Xml.XmlCharacterData");
		/// <summary>
		/// The next few atoms hold the text of XmlException members (LinePosition, LineNumber,
		/// Message) and the type names System.Xml.XmlException and System.Exception. Interleaved
		/// with them are the lower-case names srcText, filePos and errorCode. Those match
		/// properties of the MSXML parse-error object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1928=new StringAtom("LinePosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11919=new StringAtom("LineNumber");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11917=new StringAtom("System.Xml.XmlException");
		/// <summary>
		/// CType is the Visual Basic conversion operator keyword. Here it is stored only as literal
		/// text in an atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1914=new StringAtom("CType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11895=new StringAtom("srcText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1890=new StringAtom("filePos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11885=new StringAtom("errorCode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11879=new StringAtom("Message");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1868=new StringAtom("System.Exception");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765=new StringAtom("System.Xml.XmlNodeList");
		/// <summary>
		/// SetDataType and GetDataType are stored as PascalCase text. A later atom holds "dataType"
		/// in lower camel case. Each spelling is kept as its own atom, with no case folding in this
		/// class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661=new StringAtom("SetDataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1650=new StringAtom("GetDataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1516=new StringAtom("System.Xml.XmlNode");
		/// <summary>
		/// Reset, Current and GetEnumerator are stored as separate atoms. Each holds exactly the
		/// member name shown, including its capitalization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11477=new StringAtom("Reset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11459=new StringAtom("Current");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457=new StringAtom("GetEnumerator");
		/// <summary>
		/// This group stores the member names SetNamedItem, RemoveNamedItem, Item, GetNamedItem and
		/// Count, each as its own atom. The group ends with the type name
		/// System.Xml.XmlNamedNodeMap.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11425=new StringAtom("SetNamedItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11417=new StringAtom("RemoveNamedItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1412=new StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1404=new StringAtom("GetNamedItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1398=new StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11387=new StringAtom("System.Xml.XmlNamedNodeMap");
		/// <summary>
		/// The text contains a colon, so it reads as a prefixed qualified name: prefix dt, local
		/// name dt. The atom keeps the colon as part of its value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11275=new StringAtom("dt:dt");
		/// <summary>
		/// The text keeps an all lower-case spelling, unlike the PascalCase of the attribute-method
		/// names that follow. The atom holds exactly this text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1256=new StringAtom("normalize");
		/// <summary>
		/// The attribute-related names come in pairs that differ by a trailing Node suffix:
		/// SetAttribute and SetAttributeNode, RemoveAttribute and RemoveAttributeNode, GetAttribute
		/// and GetAttributeNode. Each spelling has its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1238=new StringAtom("SetAttributeNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11233=new StringAtom("SetAttribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1212=new StringAtom("RemoveAttributeNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11207=new StringAtom("RemoveAttribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1190=new StringAtom("GetAttributeNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11185=new StringAtom("GetAttribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1100=new StringAtom("System.Xml.XmlElement");
		/// <summary>
		/// DocumentElement is stored in PascalCase. The atoms that follow switch to the lower camel
		/// case names of the MSXML document object, such as nodeFromID, abort, validateOnParse,
		/// url, resolveExternals, readyState, parseError and async.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m980=new StringAtom("DocumentElement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m966=new StringAtom("nodeFromID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1961=new StringAtom("abort");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m956=new StringAtom("validateOnParse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1951=new StringAtom("url");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m942=new StringAtom("resolveExternals");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937=new StringAtom("readyState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m932=new StringAtom("parseError");
		/// <summary>
		/// The three event-property names ontransformnode, onreadystatechange and ondataavailable
		/// are stored fully in lower case. Each atom keeps that spelling unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1923=new StringAtom("ontransformnode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m918=new StringAtom("onreadystatechange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1913=new StringAtom("ondataavailable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1901=new StringAtom("async");
		/// <summary>
		/// Save, LoadXml and Load are PascalCase member names. The next atom holds a dotted name of
		/// its own, MSXML.TryCatchForLoad, and is followed by the plain word "block".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1887=new StringAtom("Save");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m872=new StringAtom("LoadXml");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1863=new StringAtom("Load");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859=new StringAtom("MSXML.TryCatchForLoad");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m858=new StringAtom("block");
		/// <summary>
		/// This run stores the document factory and query method names as separate atoms. They are
		/// GetElementsByTagName and the Create... family: TextNode, ProcessingInstruction, Node,
		/// EntityReference, Element, DocumentFragment, Comment, CDataSection and Attribute.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m842=new StringAtom("GetElementsByTagName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1837=new StringAtom("CreateTextNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m832=new StringAtom("CreateProcessingInstruction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1827=new StringAtom("CreateNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m822=new StringAtom("CreateEntityReference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1817=new StringAtom("CreateElement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m812=new StringAtom("CreateDocumentFragment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1807=new StringAtom("CreateComment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m802=new StringAtom("CreateCDataSection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1797=new StringAtom("CreateAttribute");
		/// <summary>
		/// PreserveWhitespace, Implementation and DocumentType are stored as member-name text. They
		/// are followed by the type name System.Xml.XmlDocument.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1771=new StringAtom("PreserveWhitespace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730=new StringAtom("Implementation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721=new StringAtom("DocumentType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698=new StringAtom("System.Xml.XmlDocument");
		/// <summary>
		/// This is the lower camel case counterpart of the SplitText atom declared earlier. Both
		/// exist side by side as different objects with different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585=new StringAtom("splitText");
		/// <summary>
		/// Substring and the ...Data method names (ReplaceData, InsertData, DeleteData, AppendData)
		/// are stored here. So are InnerXml, Length and the lower-case "data". The group is
		/// followed by the type name System.Xml.XmlCDataSection.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563=new StringAtom("Substring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550=new StringAtom("ReplaceData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1537=new StringAtom("InsertData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m524=new StringAtom("DeleteData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1515=new StringAtom("AppendData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1505=new StringAtom("InnerXml");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m460=new StringAtom("Length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447=new StringAtom("data");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m424=new StringAtom("System.Xml.XmlCDataSection");
		/// <summary>
		/// IXMLDOMNode and MSXML2 are stored as two separate atoms rather than one dotted string.
		/// Each holds only its own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385=new StringAtom("IXMLDOMNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1383=new StringAtom("MSXML2");
		/// <summary>
		/// This group holds the typed-value and transform method names (SetNodeTypedValue,
		/// GetNodeTypedValue, TransformNodeToObject, TransformNode) together with MSXMLHelper and
		/// ToString. Each is a single atom created once at type initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m378=new StringAtom("SetNodeTypedValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369=new StringAtom("GetNodeTypedValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360=new StringAtom("TransformNodeToObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343=new StringAtom("TransformNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342=new StringAtom("MSXMLHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1319=new StringAtom("ToString");
		/// <summary>
		/// specified, parsed, definition and dataType keep lower camel case. The neighbouring
		/// SelectSingleNode and SelectNodes use PascalCase.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303=new StringAtom("specified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m298=new StringAtom("parsed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293=new StringAtom("definition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m288=new StringAtom("dataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m282=new StringAtom("SelectSingleNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1277=new StringAtom("SelectNodes");
		/// <summary>
		/// Child-manipulation and navigation member names of System.Xml.XmlNode are stored one per
		/// atom. The run ends at the type name System.Xml.XmlAttribute.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m272=new StringAtom("ReplaceChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267=new StringAtom("RemoveChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262=new StringAtom("InsertBefore");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257=new StringAtom("HasChildNodes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252=new StringAtom("CloneNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247=new StringAtom("AppendChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1241=new StringAtom("OuterXml");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1233=new StringAtom("InnerText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m228=new StringAtom("PreviousSibling");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1223=new StringAtom("Prefix");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218=new StringAtom("ParentNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1213=new StringAtom("OwnerDocument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208=new StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203=new StringAtom("NodeType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195=new StringAtom("NextSibling");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m190=new StringAtom("NamespaceURI");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1185=new StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m180=new StringAtom("LastChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175=new StringAtom("FirstChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170=new StringAtom("ChildNodes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1165=new StringAtom("LocalName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m160=new StringAtom("Attributes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1149=new StringAtom("System.Xml.XmlAttribute");
		/// <summary>
		/// These atoms hold fully qualified XmlNodeType member names as text. Examples are Text,
		/// ProcessingInstruction, Notation, None, EntityReference, Entity, Element, DocumentType,
		/// DocumentFragment, Comment, CDATA and Attribute. Not every member of that enum appears;
		/// there is no atom for Document, Whitespace or XmlDeclaration, for example.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110=new StringAtom("System.Xml.XmlNodeType.Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105=new StringAtom("System.Xml.XmlNodeType.ProcessingInstruction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100=new StringAtom("System.Xml.XmlNodeType.Notation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195=new StringAtom("System.Xml.XmlNodeType.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m90=new StringAtom("System.Xml.XmlNodeType.EntityReference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185=new StringAtom("System.Xml.XmlNodeType.Entity");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80=new StringAtom("System.Xml.XmlNodeType.Element");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175=new StringAtom("System.Xml.XmlNodeType.DocumentType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70=new StringAtom("System.Xml.XmlNodeType.DocumentFragment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165=new StringAtom("System.Xml.XmlNodeType.Comment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60=new StringAtom("System.Xml.XmlNodeType.CDATA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155=new StringAtom("System.Xml.XmlNodeType.Attribute");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are stored as upper-case words. Between
		/// them are the text _VbControlExtender_Intrinsic and the enum type name
		/// System.Xml.XmlNodeType, without any member suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48=new StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46=new StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44=new StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42=new StringAtom("System.Xml.XmlNodeType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141=new StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6=new StringAtom("");
	}
}
