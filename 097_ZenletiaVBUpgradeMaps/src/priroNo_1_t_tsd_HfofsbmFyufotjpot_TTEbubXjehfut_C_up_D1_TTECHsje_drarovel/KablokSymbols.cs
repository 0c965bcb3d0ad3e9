/*
 * Holds a fixed catalogue of symbol atoms, each obtained once by passing a literal name to the
 * Kablok parser's SymbolTable.getSymbol and kept in a public static field. The initializers run
 * during type initialization, in the order the fields appear, so every lookup has happened before
 * any field is first read. Code reaches the atoms through the type name. Nothing ties a C# field
 * name to its symbol: the string literal alone decides which symbol is looked up.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_TTECHsje_drarovel {
  /// <summary>
  /// Instances carry no fields of their own, so serializing one records no symbol data, because
  /// static fields fall outside what the serialization attribute covers.
  /// </summary>
  [System.Serializable()]
  public class KablokSymbols {
    /// <summary>
    /// The constructor does no work; every member is static, so no instance is needed to read a
    /// symbol.
    /// </summary>
    public KablokSymbols() {
    }
    /// <summary>
    /// Each initializer passes its literal to getSymbol exactly as written, including case,
    /// prefixes such as a colon or ampersand, and trailing punctuation. Changing one character asks
    /// for a different symbol, while renaming the field leaves the lookup untouched.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-y");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordPixel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-pixel");
    /// <summary>
    /// The looked-up text is all lower case ("get-scalemode", and "evaltwipstopixels" below)
    /// although the field names are camel case; only the literal determines which symbol comes
    /// back.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetScaleMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalTwipsToPixels = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evaltwipstopixels");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordConv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-conv");
    /// <summary>
    /// The ampersand is part of the name handed to getSymbol, so "&amp;fun-type" and an unprefixed
    /// "fun-type" would be separate lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeDynamic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type-dynamic");
    /// <summary>
    /// Literals starting with a colon, like ":named-parameter" and ":funcall", keep the colon in
    /// the looked-up name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NamedParameter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":named-parameter");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
    /// <summary>
    /// Several literals end in a question mark (string?, equal?, integer?, enum?); the mark belongs
    /// to the name, so "string" without it would be a different lookup.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTrueTypeFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("istruetypefont");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
    /// <summary>
    /// The prefix here is "logm-", not the "log-" used by LogWasNotUpgraded and LogEwi further
    /// down; the two families are distinct strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNotSupportedNonTrueType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-notsupported-nontruetype");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
    /// <summary>
    /// Literals wrapped in asterisks, as in "*helpers*", keep the asterisks in the name passed to
    /// getSymbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReferenceAndUsing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-reference-and-using");
    /// <summary>
    /// DotWith and DotWithType differ only by a leading colon versus ampersand, so they look up two
    /// different symbols; Dot and DotType, and IdKeyword and IdType, follow the same pattern.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot-with");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-const-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetValueFromEnumMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-value-from-enum-member");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-value");
    /// <summary>
    /// This field shares its name with the parser's SymbolTable class; inside this class an
    /// unqualified SymbolTable would bind to this field, which is why every initializer spells the
    /// class out through its full namespace.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
    /// <summary>
    /// Named GetTypeSymbol rather than GetType: a static field called GetType would hide the
    /// inherited object.GetType method and draw a compiler warning. The symbol text stays
    /// "get-type" either way.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnumElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-element?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum?");
    /// <summary>
    /// IsConst and IsConstant look up different texts, "is-const?" and "const?", so they are not
    /// interchangeable even though the field names read alike.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-const?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnColorValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-color-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
    /// <summary>
    /// LogWasNotUpgradedFunc and LogWasNotUpgraded further down differ by the "-func" suffix in
    /// their literals and yield separate atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
    /// <summary>
    /// ForceType and ForceTypeDynamic above pass separate strings; sharing the "force-type" start
    /// does not make one stand in for the other.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForElem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-elem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEach = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each");
    /// <summary>
    /// The literal "dcol-&gt;" carries the arrow characters, so it is a different name from "dcol"
    /// two lines below.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DcolArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dcol->");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dcol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dcol");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogErrorBehaviorDifferent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
    /// <summary>
    /// Assign looks up ":=" and AmpersandAssign looks up "&amp;="; both are two-character names
    /// whose first character is the only difference.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
    /// <summary>
    /// L, Z, Y, X and E, like S1 above, hold the atoms for the names "l", "z", "y", "x", "e" and
    /// "s1"; each literal is the lower-case form of its field name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom L = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("l");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Z = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
    /// <summary>
    /// ToResult looks up "-&gt;res", with the arrow at the front, unlike "dcol-&gt;" where it
    /// trails.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
    /// <summary>
    /// Eval and EvalDepthFirst, like Rest and NewRest above, are pairs whose names overlap but
    /// whose literals differ, so each pair yields two atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
    /// <summary>
    /// The literal is "*deff-identation*", spelled differently from the field name; getSymbol
    /// receives the literal, so an edit must keep it character for character to keep asking for the
    /// same symbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
  }
}
