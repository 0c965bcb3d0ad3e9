/*
 * Looks up a fixed set of symbol names once and keeps the resulting atoms in public static fields
 * for other code to share. Every field is a SymbolAtom returned by
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol for one string. The runtime runs these
 * lookups when it initializes the class, which happens before the first use of any static member.
 * Callers read the fields through the class name. The class holds no instance state, so no call
 * order is needed beyond that first access.
 */
namespace Zenletia.VBUpgrade.Maps.ControlUpgrade
{
/// <summary>
/// Serialization covers only instance data, and static fields are not instance data. A serialized
/// instance of this class therefore carries nothing, and deserializing one leaves the shared
/// symbols untouched.
/// </summary>
[System.Serializable]
public class WellKnownSymbols
{
	/// <summary>
	/// Static members are reached through the class name in C#, so an instance made here gives no
	/// access to the fields. The constructor does no work and sets nothing.
	/// </summary>
	public WellKnownSymbols()
	{
	}
	/// <summary>
	/// Field initializers run in the order they are written, during type initialization. No lookup
	/// reads another field, so reordering the lines changes no result. If getSymbol throws for any
	/// one name, initialization of the whole class fails. After that, every access to any field
	/// throws TypeInitializationException, not only the field whose lookup failed. The leading
	/// colon is part of the looked-up text.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
	/// <summary>
	/// Only the string argument decides which atom a field holds; the field name is just the C#
	/// identifier. Renaming a field therefore leaves its symbol unchanged, while editing the string
	/// passes a different argument to getSymbol.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInitializeComponentObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-initializecomponent-object");
	/// <summary>
	/// The fields are public and not readonly, so any code can assign a different atom to one.
	/// Every later reader would then see that new value, because all callers share this one static
	/// storage.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppearanceInitialize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("appearance-initialize");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueAppearanceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-appearance-name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueVbExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-vb-expression");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
	/// <summary>
	/// StrikeoutValue here and Strikeout below come from two separate strings with two separate
	/// lookups. Nothing in this class ties one to the other, and the same holds for the italic and
	/// underline pairs.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrikeoutValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strikeout-value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItalicValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("italic-value");
	/// <summary>
	/// The question mark belongs to the looked-up string "segment-includes?" but not to the field
	/// name. Searching the code for the field name will not find the symbol text, nor the reverse.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnderlineValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("underline-value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Strikeout = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strikeout");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Italic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("italic");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Underline = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("underline");
	/// <summary>
	/// The ampersand prefix is part of the string. For example, NewKeyword passes ":new" and AmpNew
	/// passes "&amp;new", so they are two distinct arguments to getSymbol.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
	/// <summary>
	/// A name made only of punctuation, such as "@" here or "+" for Plus further down, goes through
	/// the same getSymbol call as any word.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AtSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOrKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-or");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new");
	/// <summary>
	/// The Symbol suffix exists only in the field name; the looked-up strings are just "type" and
	/// "name".
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&or");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-options");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Font = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Picture = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("picture");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-font");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForeColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fore-color");
	/// <summary>
	/// Y, B and A below, and Z, E and X further down, each pass a one-letter lowercase string equal
	/// to their field name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromOleColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-ole-color");
	/// <summary>
	/// AssignKeyword passes ":=" and AmpAssign passes "&amp;=". The two strings differ in their
	/// first character, so they are separate lookups.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueAppearanceSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-appearance-set");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Z = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
	/// <summary>
	/// The surrounding asterisks are part of the string "*is-design-mode*", and the field name
	/// drops them. DeffIdentation at the end of the class follows the same pattern.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
	/// <summary>
	/// IdKeyword (":id") and DotKeyword (":dot") have ampersand partners AmpId ("&amp;id") and
	/// AmpDot ("&amp;dot") further down, each from its own string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapColorProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-color-prop");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
	/// <summary>
	/// In the field name the "-&gt;" in "number-&gt;string" is written as "To". ToRes and
	/// AstToString map "-&gt;res" and "ast-&gt;string" the same way.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueAppearanceGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-appearance-get");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AstToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ast->string");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalComponentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-component-name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-ref");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BackColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("back-color");
	/// <summary>
	/// AmpCall, AmpParamList, AmpId, AmpDot and AmpType all keep the leading ampersand in their
	/// strings, for example "&amp;param-list" for AmpParamList.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Component = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom This = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("this");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
	/// <summary>
	/// ConstructorKeyword passes ":constructor", with the colon, while the field name carries the
	/// Keyword suffix in its place.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	/// <summary>
	/// The string "callxoperator" is all lowercase with no separators, unlike the capitals in the
	/// field name. Matching the field name will not reveal this spelling.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
	/// <summary>
	/// MapSegment passes "map-segment" and NewRest passes "new-rest". These are separate from the
	/// plain Segment and Rest lookups nearby.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
	/// <summary>
	/// EvalDepthFirst passes the hyphenated "eval-depth-first", a different string from the one
	/// Eval passes.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
	/// The string "*deff-identation*" is passed exactly as written. Any change to its spelling or
	/// its asterisks passes a different argument to getSymbol, while renaming the field changes
	/// nothing about the lookup.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}

}
