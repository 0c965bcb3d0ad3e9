/*
 * Holds shared constants: xxxx keeps SymbolAtom values fetched by name from SymbolTable, and xxxxx
 * keeps Compound slots that start null plus StringAtom literals. Every member is a public static
 * field set by an initializer, so it is created when its class is first initialized and is the
 * same object for each reader. The constructors do nothing, and an instance carries no state. The
 * literals include System.Xml.XmlNodeType, twelve of its member names, and the keys TYPEMAPS,
 * INHERITANCE, ACTIVEXTOINTRINSIC and _VbControlExtender_Intrinsic.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_EPNOpefUzqf_drarovel {
    /// <summary>
    /// [Serializable] copies nothing here, because static fields are not part of a serialized
    /// instance.
    /// </summary>
    [System.Serializable]
    public class xxxx {
        public xxxx() {
        }

        /// <summary>
        /// Each symbol is fetched once, when xxxx is first initialized. The fields are not
        /// readonly, so a later assignment would replace the symbol for every subsequent reader.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m54 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z149 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z145 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m40 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z139 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m22 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m16 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z111 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m10 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }

    /// <summary>
    /// Two kinds of members: Compound fields left null, and StringAtom literals created with new at
    /// type initialization.
    /// </summary>
    [System.Serializable]
    public class xxxxx {
        public xxxxx() {
        }

        /// <summary>
        /// MSXML2_FreeThreadedDOMDocument uses fields named this way in its own xxxxx class as
        /// caches. It tests the field for null, builds an argument list, stores it, and reuses it
        /// from then on. A null start is the state in which such a closure builds the list. Once
        /// set, the field is shared by all later reads.
        /// </summary>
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
        /// Each StringAtom is made with new, so every field is a distinct object. The closures
        /// compare with (object) casts, and any reference test against these atoms sees that one
        /// object per field.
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
        /// TYPEMAPS and INHERITANCE sit beside the node-type names. In
        /// MSXML2_FreeThreadedDOMDocument, atoms in fields with these same names, m48 and m44, are
        /// the first element of lists passed to the function bound to xxxx.m4322.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

        /// <summary>
        /// m42 holds the enum's type name alone, while the other node-type fields hold that name
        /// followed by a member name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
