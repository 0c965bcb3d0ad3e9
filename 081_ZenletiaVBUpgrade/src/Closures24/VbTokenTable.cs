/*
 * Holds a fixed set of shared parser atoms, so other code can reuse one instance of each token
 * instead of building new ones. Each member is a public static field set once when the class is
 * first used. They are string atoms holding type names, accessor and event prefixes, markers and
 * separators, plus one character atom and two compound fields that start as null. None of the
 * fields is readonly, so any caller can replace a shared value, and every later reader then sees
 * the replacement.
 */
namespace Zenletia.VBUpgrade.Closures24 {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;

    /// <summary>
    /// Serialization covers instance fields only, and the class declares none, so a serialized
    /// instance carries none of these static values.
    /// </summary>
    [System.Serializable]
    public class VbTokenTable {
        public static StringAtom PictureIconAtom = new StringAtom("PictureIcon");
        public static StringAtom StdPictureAtom = new StringAtom("StdPicture");
        public static StringAtom PictureAtom = new StringAtom("Picture");
        /// <summary>
        /// The user-control atoms here and at the dotted variant further down are distinct values
        /// that differ in letter case and in a trailing dot, so they are not interchangeable when
        /// text is compared exactly.
        /// </summary>
        public static StringAtom UserControlPrefix = new StringAtom("vb.usercontrol.");
        public static StringAtom UserControlName = new StringAtom("vb.UserControl");
        public static StringAtom ReadMarker = new StringAtom("R>");
        public static StringAtom ValueMarker = new StringAtom("V>");
        public static StringAtom DotSeparator = new StringAtom(".");
        public static StringAtom SetPrefix = new StringAtom("Set");
        public static StringAtom GetPrefix = new StringAtom("Get");
        public static StringAtom VoidType = new StringAtom("Void");
        public static StringAtom VariantType = new StringAtom("Variant");
        /// <summary>
        /// Fully qualified System type names and short type names are declared next to each other,
        /// but the table itself performs no mapping between them; any pairing is left to the code
        /// that reads these fields.
        /// </summary>
        public static StringAtom SystemStringType = new StringAtom("System.String");
        public static StringAtom StringType = new StringAtom("String");
        public static StringAtom SystemSingleType = new StringAtom("System.Single");
        public static StringAtom SingleType = new StringAtom("Single");
        public static StringAtom OleOptExclusiveType = new StringAtom("OLE_OPTEXCLUSIVE");
        public static StringAtom OleHandleType = new StringAtom("OLE_HANDLE");
        public static StringAtom SystemColorType = new StringAtom("System.Drawing.Color");
        public static StringAtom OleColorType = new StringAtom("OLE_COLOR");
        public static StringAtom OleCancelBoolType = new StringAtom("OLE_CANCELBOOL");
        public static StringAtom SystemObjectType = new StringAtom("System.Object");
        public static StringAtom ObjectType = new StringAtom("Object");
        public static StringAtom SystemIntegerType = new StringAtom("System.Integer");
        public static StringAtom LongType = new StringAtom("Long");
        public static StringAtom SystemShortType = new StringAtom("System.Short");
        public static StringAtom IntegerType = new StringAtom("Integer");
        public static StringAtom SystemDoubleType = new StringAtom("System.Double");
        public static StringAtom DoubleType = new StringAtom("Double");
        public static StringAtom SystemDateType = new StringAtom("System.Date");
        public static StringAtom DateType = new StringAtom("Date");
        public static StringAtom SystemDecimalType = new StringAtom("System.Decimal");
        public static StringAtom CurrencyType = new StringAtom("Currency");
        public static StringAtom SystemByteType = new StringAtom("System.Byte");
        public static StringAtom ByteType = new StringAtom("Byte");
        public static StringAtom SystemBooleanType = new StringAtom("System.Boolean");
        public static StringAtom BooleanType = new StringAtom("Boolean");
        /// <summary>
        /// This is the only CharacterAtom in the table; it holds the same '&gt;' that ends the read
        /// and value markers, but as a character atom, so it only matches where a character atom is
        /// expected.
        /// </summary>
        public static CharacterAtom ArrowChar = new CharacterAtom('>');
        public static StringAtom SpaceText = new StringAtom(" ");
        public static StringAtom ColonText = new StringAtom(":");
        public static StringAtom PropertyKeyword = new StringAtom("Property");
        public static StringAtom RemovePrefix = new StringAtom("remove_");
        public static StringAtom AddPrefix = new StringAtom("add_");
        public static StringAtom EventKeyword = new StringAtom("Event");
        /// <summary>
        /// The underscore accessor prefixes (get_, set_, let_, add_, remove_) are separate atoms
        /// from the bare Get and Set prefixes above, so code must pick the form whose exact text it
        /// needs.
        /// </summary>
        public static StringAtom GetAccessorPrefix = new StringAtom("get_");
        public static StringAtom SetAccessorPrefix = new StringAtom("set_");
        public static StringAtom LetPrefix = new StringAtom("let_");
        public static StringAtom MethodKeyword = new StringAtom("Method");
        /// <summary>
        /// The upper-case keywords and the match-case marker are stored exactly as written, and
        /// nothing in this class normalizes their case.
        /// </summary>
        public static StringAtom RenamesKeyword = new StringAtom("RENAMES");
        public static StringAtom ShadowsKeyword = new StringAtom("SHADOWS");
        public static StringAtom MatchCaseMarker = new StringAtom("match-case!");
        public static StringAtom UserControlPrefixDotted = new StringAtom("vb.UserControl.");
        public static StringAtom RenamedSuffix = new StringAtom("_Renamed");
        public static StringAtom PlaceholderAtom = new StringAtom("");
        /// <summary>
        /// Both compounds start as null and nothing in this class assigns them, so any code reading
        /// them must handle null until some caller stores a value.
        /// </summary>
        public static Compound PendingCompound = null;
        public static Compound PendingCompoundAlt = null;
    }
}
