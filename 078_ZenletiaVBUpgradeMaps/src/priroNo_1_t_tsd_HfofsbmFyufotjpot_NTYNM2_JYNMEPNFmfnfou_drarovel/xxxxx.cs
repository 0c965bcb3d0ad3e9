/*
 * Keeps a fixed set of shared parse-tree values as public static fields of one serializable class
 * that has no methods of its own. The upper block declares Compound fields that all start as null.
 * The lower block declares StringAtom fields, each built from one string literal when the type is
 * initialized. Most literals name members and types of XML document models: attribute accessors,
 * document loading and creation calls, character-data edits, node navigation properties and
 * System.Xml.XmlNodeType members; a few are uppercase words or other tokens. Values leave this
 * class only when other code reads the fields through the class name, and nothing here assigns the
 * Compound fields after their null start, so readers must expect null until some code sets one.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_JYNMEPNFmfnfou_drarovel {
    using System.Runtime.Remoting.Messaging;
    
    
    /// <summary>
    /// Marks the type for .NET runtime serialization. That mechanism writes instance fields only,
    /// and every field declared here is static. A serialized xxxxx instance therefore carries no
    /// data, and deserializing one neither saves nor restores any of the Compound or StringAtom
    /// values.
    /// </summary>
    [System.Serializable]
    public class xxxxx {
        
        /// <summary>
        /// Each Compound field in this block, from z11349 down to z143, has an explicit null
        /// initializer, so every one of them reads null once the type initializer has run. The
        /// fields are public and static but not readonly, so any code may store a new Compound in
        /// one. There is a single slot per field for the whole application domain, not one per
        /// instance, so the new reference is what every later reader gets.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11349 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1348 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1344 = null;
        /// <summary>
        /// Calling a member through any of these fields while it still holds null throws
        /// NullReferenceException. Code that reads, say, m1338 before anything has been stored in
        /// it has to test for null first; the declaration alone never supplies an object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1338 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1330 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1314 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1292 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1284 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11257 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1252 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1248 = null;
        /// <summary>
        /// The order of declarations in this block has no visible effect, because a null
        /// initializer runs no code; moving a Compound field up or down here changes nothing. That
        /// differs from the StringAtom block below, where each initializer calls a constructor and
        /// those calls happen in the order the fields are written.
        /// </summary>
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
        /// <summary>
        /// Storing null back into one of these fields returns it to its starting state. There is no
        /// other way to reset it, because the type initializer that supplies the null start runs at
        /// most once per application domain.
        /// </summary>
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
        /// <summary>
        /// Reads and writes of a reference-typed static field are atomic in .NET, so a reader never
        /// sees a partly written reference in z1981 or its neighbours. If two threads assign the
        /// same field, the field keeps whichever write happened last.
        /// </summary>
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
        /// <summary>
        /// C# lets code reach a static field only through the type name, as in xxxxx.z1767, not
        /// through an instance. Every use of these fields therefore names the class directly, and a
        /// text search for xxxxx. followed by the field name locates it.
        /// </summary>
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
        /// <summary>
        /// Because the fields are public, renaming one or changing its declared type changes the
        /// public surface of xxxxx. Code elsewhere that names the old field directly, such as
        /// xxxxx.z1477, stops compiling, while code that reaches fields by reflection would fail at
        /// run time instead.
        /// </summary>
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
        /// <summary>
        /// A field holds a reference, not a copy. If the same Compound object is stored in two
        /// fields, for example m152 and m150, both refer to that one object, and a reference
        /// comparison between the two fields returns true.
        /// </summary>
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
        /// <summary>
        /// z143 closes the Compound block. Nothing inside this class reads any of these fields, so
        /// adding, removing or reordering one here needs no other change in the class itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        /// <summary>
        /// From here down, every field is a StringAtom built from a string literal by the type
        /// initializer, in written order: z11275 is created first and m6 last. With no static
        /// constructor declared, the runtime may run these initializers at any point before the
        /// first access to a static field of xxxxx, but always before that access. A read therefore
        /// sees a constructed atom unless code has since replaced it. The literal dt:dt has the
        /// prefix:local shape of an XML qualified name, with dt on both sides of the colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dt:dt");
        /// <summary>
        /// The literals mix two casing styles. normalize, and others such as nodeFromID, abort,
        /// url, async, parseError, specified and data, start in lowercase, while most, such as
        /// SetAttributeNode, are PascalCase. If code compares an atom's text using C# string
        /// equality, which is ordinal, the case must match exactly, so normalize and Normalize
        /// would count as different names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("normalize");
        /// <summary>
        /// These six literals come in pairs: SetAttributeNode with SetAttribute,
        /// RemoveAttributeNode with RemoveAttribute, and GetAttributeNode with GetAttribute. In
        /// each pair the plain name is a prefix of the Node name, so only a whole-text comparison
        /// tells them apart; a starts-with test would file GetAttributeNode under GetAttribute. All
        /// six are method names of System.Xml.XmlElement, the type named by m1100 just below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetAttributeNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetAttribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAttributeNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAttribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetAttributeNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetAttribute");
        /// <summary>
        /// Holds a full .NET type name: the namespace System.Xml followed by the type XmlElement.
        /// m698, m424 and z1149 below use the same dotted form for XmlDocument, XmlCDataSection and
        /// XmlAttribute, so splitting any of them at its last dot gives the short type name,
        /// XmlElement in this case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlElement");
        /// <summary>
        /// DocumentElement is a property of System.Xml.XmlDocument, and it opens a run of literals
        /// that ends with DocumentType, just before m698 names System.Xml.XmlDocument itself.
        /// Within that run, the PascalCase names Save, LoadXml, Load, PreserveWhitespace,
        /// Implementation and the Create names are XmlDocument members with those exact spellings.
        /// The lowercase names, such as nodeFromID, validateOnParse, resolveExternals, readyState
        /// and onreadystatechange, do not follow the PascalCase naming of System.Xml.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m980 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentElement");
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
        /// z1887, m872 and z1863 name the XmlDocument methods Save, LoadXml and Load. Load is a
        /// prefix of LoadXml, so, as with the attribute pairs above, only a whole-text comparison
        /// separates m872 from z1863.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1887 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m872 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadXml");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1863 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Load");
        /// <summary>
        /// z1859 is the only dotted literal in the class whose first segment is not System, and
        /// m858 after it is the lowercase word block. Both sit between the load names and the
        /// Create names without being XmlDocument members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXML.TryCatchForLoad");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m858 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("block");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetElementsByTagName");
        /// <summary>
        /// The nine Create literals, from CreateTextNode here to CreateAttribute in z1797, are each
        /// a factory method of System.Xml.XmlDocument and appear in reverse alphabetical order.
        /// CreateNode, in z1827, is the general one that takes a node type; each of the others
        /// makes one kind of node.
        /// </summary>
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
        /// PreserveWhitespace, Implementation and DocumentType are property names of
        /// System.Xml.XmlDocument; m698, just after them, holds that type's full name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1771 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreserveWhitespace");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Implementation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlDocument");
        /// <summary>
        /// From splitText down to data, the literals name text-content operations. Substring,
        /// AppendData, InsertData, DeleteData, ReplaceData and Length are members of
        /// System.Xml.XmlCharacterData, the base class of XmlText, XmlComment and XmlCDataSection,
        /// whose full name m424 holds. splitText and data are lowercase, whereas the matching
        /// System.Xml members are spelled SplitText and Data. Substring, DeleteData and ReplaceData
        /// take an offset and a character count, so Substring(2, 3) on the text abcdef returns cde;
        /// InsertData takes an offset and the text to insert.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("splitText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Substring");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplaceData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1537 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m524 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1515 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendData");
        /// <summary>
        /// z1505 names InnerXml, a System.Xml.XmlNode property, placed among the character-data
        /// names rather than with the node members further down. Where it is declared has no effect
        /// on its value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1505 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InnerXml");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m460 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("data");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m424 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlCDataSection");
        /// <summary>
        /// z1385 is declared before z1383, so its constructor runs first even though its name sorts
        /// later. Creation order follows the order of the declarations, not the field names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1383 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXML2");
        /// <summary>
        /// SetNodeTypedValue, GetNodeTypedValue, TransformNodeToObject and TransformNode form two
        /// pairs. In the second pair TransformNode is a prefix of TransformNodeToObject, so here
        /// too only a whole-text comparison distinguishes m360 from z1343. None of the four is
        /// spelled as a System.Xml.XmlNode member.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m378 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetNodeTypedValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNodeTypedValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransformNodeToObject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransformNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXMLHelper");
        /// <summary>
        /// From ToString down to Attributes, the PascalCase literals are members of
        /// System.Xml.XmlNode. They include navigation properties (ParentNode, FirstChild,
        /// LastChild, PreviousSibling, NextSibling, ChildNodes, OwnerDocument, Attributes), naming
        /// properties (Name, LocalName, Prefix, NamespaceURI, NodeType), content properties (Value,
        /// InnerText, OuterXml), and HasChildNodes. The methods are AppendChild, InsertBefore,
        /// RemoveChild, ReplaceChild, CloneNode, SelectNodes, SelectSingleNode and ToString. The
        /// lowercase specified, parsed, definition and dataType right after ToString do not follow
        /// that naming.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("specified");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("parsed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("definition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dataType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectSingleNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectNodes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplaceChild");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveChild");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertBefore");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasChildNodes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CloneNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChild");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1241 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OuterXml");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InnerText");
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
        /// z1149 holds the full name of System.Xml.XmlAttribute, the return type of
        /// XmlElement.GetAttributeNode, whose name m1190 holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1149 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlAttribute");
        /// <summary>
        /// These twelve literals, from Text here to Attribute in z155, each name a member of the
        /// System.Xml.XmlNodeType enumeration in full dotted form, in reverse alphabetical order.
        /// Taking the text after the last dot and passing it to Enum.Parse for XmlNodeType gives
        /// the member; for example, System.Xml.XmlNodeType.CDATA yields CDATA, whose numeric value
        /// is 4. The enumeration has more members than appear here: there is no literal for
        /// Document, Whitespace, SignificantWhitespace, EndElement, EndEntity or XmlDeclaration.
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
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.CDATA");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Attribute");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all uppercase, and
        /// _VbControlExtender_Intrinsic starts with an underscore. None of these four names a
        /// System.Xml type or member.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// m42 holds exactly the enumeration name that prefixes each of the twelve node-type
        /// literals above. m42's text followed by a dot and a member name rebuilds one of them:
        /// System.Xml.XmlNodeType plus .Element equals the text of m80. Conversely, removing m42's
        /// text and the following dot from the front of z155 leaves Attribute.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// m6 is the last initializer, so when its constructor runs every other StringAtom in this
        /// class already exists.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
