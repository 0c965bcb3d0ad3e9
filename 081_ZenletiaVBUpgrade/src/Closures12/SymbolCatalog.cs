/*
 * Gives the upgrade code one shared place to get the parser's symbol atoms. Each public static
 * field is filled, when the type is initialized, by calling the parser's SymbolTable.getSymbol
 * with the exact text of one name. Other code reads these fields instead of repeating the lookup,
 * so each field is only as good as the string passed to it. A lookup by text elsewhere must use
 * that same string, including any prefix characters, suffixes and escapes. No initializer reads
 * another field, so the order of declarations changes only the order of the getSymbol calls, not
 * which name each field requests.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Closures12
{
	/// <summary>
	/// Serializable carries little here. .NET serializers write instance fields, and this class
	/// declares none, so a serialized instance holds no symbols. In another process the static
	/// fields are filled again by that process's own getSymbol calls.
	/// </summary>
	[Serializable()]
	public class SymbolCatalog
	{
		#region Members
		
		/// <summary>
		/// Static field initializers run in the order written, once per type initialization. With
		/// no static constructor declared, C# may run them at any point before the first static
		/// field is read. If any single getSymbol call throws, the whole type fails to initialize,
		/// and every later access to any field here raises TypeInitializationException, not just
		/// access to the failing one. This field requests a colon-prefixed name, the same form used
		/// by ThisKeyword, GenericId, Curly and other colon names further down.
		/// </summary>
		public static SymbolAtom ValInArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		/// <summary>
		/// The field name is only the C# handle; the looked-up text is the lowercase string. Code
		/// that builds the symbol from text must use "item-ref" or "fields-ref" exactly, hyphens
		/// included.
		/// </summary>
		public static SymbolAtom Flag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag");
		public static SymbolAtom ItemRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item-ref");
		public static SymbolAtom FieldsRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fields-ref");
		public static SymbolAtom EmptyRange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\u003aempty-range");
		/// <summary>
		/// The ampersand sits in the middle of this name, not at its start as in Width or
		/// ObjectType. The full text, both hyphens and the ampersand, must match for a lookup by
		/// string to reach the same name.
		/// </summary>
		public static SymbolAtom ForceArgAndFillOpts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-arg-&-fill-opts");
		/// <summary>
		/// RegisterSymbol, like RrSymbol, PSymbol and XSymbol, requests a name of only one or two
		/// letters. The word Symbol in the field name is not part of the text passed to getSymbol.
		/// </summary>
		public static SymbolAtom RegisterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
		public static SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
		/// <summary>
		/// Width's name begins with "&amp;", one of several prefix forms in this list; others are
		/// ":" and names wrapped in a leading and trailing "*". The prefix is part of the requested
		/// text, so "&amp;width" and "width" are two different lookups.
		/// </summary>
		public static SymbolAtom Width = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&width");
		public static SymbolAtom Handle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle");
		public static SymbolAtom OutputList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("outputlist");
		/// <summary>
		/// FirstDay requests "firstday" while DayFirst requests "dayfirst". These are different
		/// strings, so swapping the two fields at a call site would pass the other name without any
		/// compile error.
		/// </summary>
		public static SymbolAtom FirstDay = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstday");
		public static SymbolAtom VbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
		public static SymbolAtom DayFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dayfirst");
		/// <summary>
		/// The text is "abrev", spelled as shown; searching by the full word the field name uses
		/// would not match it.
		/// </summary>
		public static SymbolAtom Abbreviation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("abrev");
		public static SymbolAtom Day = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("day");
		/// <summary>
		/// ObjectType requests "&amp;object" while ObjectKeyword further down requests ":object",
		/// the same word with two prefixes. The same split occurs for array, char, dimensions,
		/// param and string. In C#, the field name's suffix is the only hint of which prefix a
		/// field carries.
		/// </summary>
		public static SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
		public static SymbolAtom CurrencyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency");
		public static SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("varname");
		public static SymbolAtom MappingNativeFunctionPtr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping-native-function-ptr");
		public static SymbolAtom Date = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("date");
		public static SymbolAtom FormUnload = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-unload");
		public static SymbolAtom OptParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&opt-param");
		/// <summary>
		/// Names ending in "?", such as "byval?", "is-id?", "null?" and "equal?", keep the question
		/// mark as part of the text. ByValQuery and ByValType ("&amp;byval") are therefore separate
		/// atoms.
		/// </summary>
		public static SymbolAtom ByValQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval?");
		public static SymbolAtom Named = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("named");
		public static SymbolAtom ByValType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
		public static SymbolAtom MeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
		/// <summary>
		/// ExtensionMethodCall, MethodCall, FieldRef and FunCall all request names with the "sc+"
		/// prefix, where the "+" is literal text. FieldRef ("sc+field-ref") and FieldsRef
		/// ("fields-ref") differ both in prefix and in the plural.
		/// </summary>
		public static SymbolAtom ExtensionMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extension-method-call");
		/// <summary>
		/// LoadByHelperFeature and the two MidLeftRight fields use the "sw-feature+" prefix, with
		/// further words joined by "+". Every segment must match exactly; the field names drop the
		/// prefix.
		/// </summary>
		public static SymbolAtom LoadByHelperFeature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+load-by-helper");
		public static SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
		public static SymbolAtom GetProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
		/// <summary>
		/// The field name keeps only the tail of the requested text. Code looking this symbol up by
		/// string must use the whole hyphenated name.
		/// </summary>
		public static SymbolAtom GetStartupModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getstartupmodule");
		public static SymbolAtom Form = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");
		public static SymbolAtom IsIdQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-id?");
		/// <summary>
		/// FormatExpression, OptionsBase, ClassModules, GenerateCSharp, StatementsControl and the
		/// other names wrapped in asterisks keep both asterisks in the looked-up text.
		/// </summary>
		public static SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		public static SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
		public static SymbolAtom LogObjNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-obj-not-upgraded");
		public static SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		public static SymbolAtom IsAFormQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-form?");
		public static SymbolAtom Cont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cont");
		public static SymbolAtom CtrlArrayName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-array-name");
		public static SymbolAtom ArrayName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-name");
		/// <summary>
		/// DotWith ("&amp;dot-with"), DotType ("&amp;dot") and DotKeyword (escape followed by
		/// "dot") are three distinct names despite sharing a word.
		/// </summary>
		public static SymbolAtom DotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
		public static SymbolAtom GetFirstElementFromWithStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
		public static SymbolAtom FixedCtrlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-ctrl-array");
		public static SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
		public static SymbolAtom Container = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("container");
		public static SymbolAtom FunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
		/// <summary>
		/// Four fields request names built on "type": TypeSymbol holds plain "type", TypeType holds
		/// "&amp;type", TypeDot holds "&amp;type-dot" and GetTypeSymbol holds "get-type". Each is a
		/// separate lookup.
		/// </summary>
		public static SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static SymbolAtom CtrlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-array");
		/// <summary>
		/// The requested text is "idx", not the word the field name spells out.
		/// </summary>
		public static SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idx");
		/// <summary>
		/// GreaterThan, LessOrEqual and Minus request bare operator text. Minus ("-") and
		/// MinusKeyword, whose string puts an escape before the "-", are different names. No field
		/// here requests a bare "+": Plus also carries an escape before its "+".
		/// </summary>
		public static SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		public static SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		public static SymbolAtom LessOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<=");
		public static SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
		public static SymbolAtom SegmentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
		public static SymbolAtom Dimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimensions");
		public static SymbolAtom OptionsBase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*options-base*");
		public static SymbolAtom AType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type");
		public static SymbolAtom ToKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to");
		/// <summary>
		/// This string uses a \x escape, which in C# takes one to four hex digits. It stops here
		/// only because "+" is not a hex digit; text starting with a hex digit placed right after
		/// such an escape would be absorbed. For example, "\x3adef" parses as the escape \x3ade
		/// followed by "f". Seq, MinusKeyword, Assign and IdKeyword use the same form.
		/// </summary>
		public static SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\x3a+");
		public static SymbolAtom ParamArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-array");
		public static SymbolAtom ParrayTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parrayt");
		/// <summary>
		/// ArrayKeyword requests "&amp;array" while ArrayLiteral requests ":array". This Keyword
		/// field carries the "&amp;" prefix, unlike most Keyword fields, which hold colon names; go
		/// by the string, not the suffix.
		/// </summary>
		public static SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
		public static SymbolAtom RrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rr");
		public static SymbolAtom VariantType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		/// <summary>
		/// This is a separate name from ArrayKeyword, not a variant of it. A lookup for
		/// "&amp;array" does not reach it, and the reverse also holds.
		/// </summary>
		public static SymbolAtom ArrayInconsistentDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array-inconsistent-dimensions");
		public static SymbolAtom GetInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
		public static SymbolAtom ArrayTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-type");
		public static SymbolAtom ArrayRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-ref");
		public static SymbolAtom Dimension = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimension");
		public static SymbolAtom ObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
		public static SymbolAtom GenericId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-id");
		public static SymbolAtom AddImport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-import");
		public static SymbolAtom ResFunId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-fun-id");
		public static SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static SymbolAtom Dictionary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dictionary");
		/// <summary>
		/// FunId ("fun-id"), ResFunId ("res-fun-id") and Funb ("funb") are three unrelated strings
		/// as far as the lookup goes. Any shared prefix has no effect on which atom each field
		/// receives.
		/// </summary>
		public static SymbolAtom FunId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-id");
		public static SymbolAtom ClassModules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*class-modules*");
		public static SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		public static SymbolAtom NullQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static SymbolAtom Cn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cn");
		public static SymbolAtom VbPrimitiveType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-primitive-type");
		public static SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static SymbolAtom VarNameType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("varnametype");
		public static SymbolAtom PSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		public static SymbolAtom Second = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second");
		public static SymbolAtom Minute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("minute");
		public static SymbolAtom Hour = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hour");
		public static SymbolAtom FieldRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+field-ref");
		public static SymbolAtom Period = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("period");
		public static SymbolAtom BooleanType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		public static SymbolAtom OddQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("odd?");
		public static SymbolAtom TransSwitchArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans-switch-arg");
		public static SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		public static SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static SymbolAtom ExprValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr-value");
		public static SymbolAtom AddPreStatsToBottom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats-to-bottom");
		public static SymbolAtom StrArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strarray");
		/// <summary>
		/// NewConversionId, ConversionId and Conversion request three different names. The longer
		/// strings are not derived from the shorter one; each is passed to getSymbol in full.
		/// </summary>
		public static SymbolAtom NewConversionId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-conversion-id");
		public static SymbolAtom VbIdReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-id-reference");
		public static SymbolAtom ConversionId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conversion-id");
		public static SymbolAtom Conversion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conversion");
		public static SymbolAtom NBytes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nbytes");
		public static SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
		public static SymbolAtom ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
		public static SymbolAtom Start = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
		public static SymbolAtom LenOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("len-opt");
		public static SymbolAtom LocaleIdQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("locale-id?");
		public static SymbolAtom LocaleId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("locale-id");
		/// <summary>
		/// Enum2 is declared before Enum1. Since no initializer reads another field, this order has
		/// no effect on the values either field receives.
		/// </summary>
		public static SymbolAtom Enum2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum2");
		public static SymbolAtom RestFunbParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-funb-params");
		public static SymbolAtom StringId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-id");
		public static SymbolAtom Enum1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum1");
		public static SymbolAtom StrconvCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strconv-call");
		public static SymbolAtom Funb = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("funb");
		public static SymbolAtom Vb6Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-ref");
		public static SymbolAtom CompType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-type");
		public static SymbolAtom GenerateStringMappingFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-string-mapping-function");
		public static SymbolAtom Character = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("character");
		public static SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
		public static SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		public static SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		public static SymbolAtom IsRefToQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to?");
		public static SymbolAtom RefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		public static SymbolAtom NumberQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		public static SymbolAtom Curly = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
		public static SymbolAtom CharKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char");
		/// <summary>
		/// DimensionsKeyword requests ":dimensions", while Dimensions above requests plain
		/// "dimensions" and Dimension the singular. These are three lookups.
		/// </summary>
		public static SymbolAtom DimensionsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
		public static SymbolAtom ArrayLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
		public static SymbolAtom CharType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&char");
		public static SymbolAtom VbOneCharConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-one-char-constant");
		public static SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		/// <summary>
		/// Compare, Limit and Delimiter each come in three forms below: the bare word, the word
		/// with "?" and the word with "-opt". All nine are distinct names.
		/// </summary>
		public static SymbolAtom Compare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare");
		public static SymbolAtom Limit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("limit");
		public static SymbolAtom Delimiter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delimiter");
		public static SymbolAtom TheString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-string");
		public static SymbolAtom DelimiterQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delimiter?");
		public static SymbolAtom LimitQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("limit?");
		public static SymbolAtom CompareQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare?");
		public static SymbolAtom CompareOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare-opt");
		public static SymbolAtom LimitOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("limit-opt");
		public static SymbolAtom DelimiterOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delimiter-opt");
		public static SymbolAtom Life = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("life");
		public static SymbolAtom Salvage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("salvage");
		public static SymbolAtom Cost = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cost");
		public static SymbolAtom GenerateCSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		/// <summary>
		/// Assign's string is made of two \x escapes and no plain characters. Each escape ends
		/// where the next backslash begins.
		/// </summary>
		public static SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\x3a\x3d");
		public static SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		public static SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static SymbolAtom DefList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
		/// <summary>
		/// GetNewVarName, NewVarName, VarName and VarNameType share words but request four
		/// different strings. TmpVariableName, further down, spells the word in full.
		/// </summary>
		public static SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
		public static SymbolAtom NewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name");
		public static SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static SymbolAtom GetIntLiteralValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-int-literal-value");
		public static SymbolAtom ResNetFileAttributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-net-file-attributes");
		public static SymbolAtom VbFileAttribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-file-attribute");
		public static SymbolAtom WindowStyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("windowstyle");
		public static SymbolAtom Pathname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pathname");
		public static SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\x3aseq");
		public static SymbolAtom IfKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
		public static SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
		public static SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
		public static SymbolAtom TmpVariableName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-variable-name");
		public static SymbolAtom Wait = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wait");
		/// <summary>
		/// StringSymbol requests "string", StringKeyword requests ":string" and StringType requests
		/// "&amp;string". Choosing the wrong one of the three at a call site compiles without
		/// error.
		/// </summary>
		public static SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static SymbolAtom Position = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("position");
		public static SymbolAtom FileNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filenumber");
		public static SymbolAtom DateType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date");
		public static SymbolAtom Time = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("time");
		public static SymbolAtom MethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
		public static SymbolAtom Setting = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setting");
		public static SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
		public static SymbolAtom Section = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("section");
		public static SymbolAtom AppName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("appname");
		public static SymbolAtom GetDefaultPropsToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
		public static SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		/// <summary>
		/// StringExpresion and Expresion request names spelled "expresion" with one s, while
		/// Expression requests "expression". These are different strings, and the spelling must be
		/// kept as is for lookups to match.
		/// </summary>
		public static SymbolAtom StringExpresion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stringexpresion");
		public static SymbolAtom Picture = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("picture");
		/// <summary>
		/// This field shares its name with the parser's SymbolTable class. Inside this class the
		/// short name SymbolTable would now mean the field, which is why every initializer uses the
		/// fully qualified Zenletia.Kablok.Runtime.parser.SymbolTable.
		/// </summary>
		public static SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		/// <summary>
		/// EqualQuery keeps the trailing "?". TheId ("the-id"), IdType ("&amp;id") and the escaped
		/// IdKeyword below are three further distinct names built on the same word.
		/// </summary>
		public static SymbolAtom EqualQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static SymbolAtom TheId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-id");
		public static SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
		public static SymbolAtom Number = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
		public static SymbolAtom DotType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static SymbolAtom IdType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static SymbolAtom NumDecimalPlaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numdecimalplaces");
		public static SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
		public static SymbolAtom Expresion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expresion");
		public static SymbolAtom ForceToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-to-scalar");
		public static SymbolAtom Path = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
		/// <summary>
		/// The field name shortens its text. The requested string is the full hyphenated name
		/// ending in "wfc-func", and only that exact text matches.
		/// </summary>
		public static SymbolAtom LogFunNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-fun-not-supported-in-wfc-func");
		public static SymbolAtom MidLeftRightSubstringFeature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+mid+left+right+to+substring");
		public static SymbolAtom SimplifyArithmeticExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
		public static SymbolAtom GenerateSubstring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-substring");
		public static SymbolAtom MidLeftRightHelpersFeature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+mid+left+right+to+helpers");
		public static SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		public static SymbolAtom IsFeatureOnQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		/// <summary>
		/// LenRes and StrRes request "len-res" and "str-res", separate from Len ("len") and Str
		/// ("str") just below. The suffix is part of the name.
		/// </summary>
		public static SymbolAtom LenRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("len-res");
		public static SymbolAtom StrRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-res");
		public static SymbolAtom Len = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("len");
		public static SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
		public static SymbolAtom TypeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom FunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
		/// <summary>
		/// P6 down to P1 are declared in descending order and interleaved with other fields. As no
		/// initializer reads another field, that order changes only when each getSymbol call
		/// happens.
		/// </summary>
		public static SymbolAtom P6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p6");
		public static SymbolAtom P5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
		public static SymbolAtom IntegerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static SymbolAtom MinusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\x3a-");
		public static SymbolAtom CiArith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-arith");
		public static SymbolAtom P4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
		public static SymbolAtom NegType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&neg");
		public static SymbolAtom P3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
		public static SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static SymbolAtom CharConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\u003achar-constant");
		public static SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\u003adot");
		public static SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\u003acall");
		public static SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static SymbolAtom C2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c2");
		/// <summary>
		/// OneChar2 is declared before OneChar1, each next to a two-letter field. Declaration order
		/// here has no effect on the values.
		/// </summary>
		public static SymbolAtom OneChar2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("one-char2");
		public static SymbolAtom C1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");
		public static SymbolAtom OneChar1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("one-char1");
		/// <summary>
		/// The text starts with the two characters "-&gt;" and carries no other prefix.
		/// </summary>
		public static SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static SymbolAtom Guess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("guess");
		public static SymbolAtom DblValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\u003adbl-value");
		/// <summary>
		/// ConvertDueToDueDate and ConvertToDoubleOrZero request names written in lowercase with no
		/// hyphens, unlike most names here. A lookup using hyphens would not match them.
		/// </summary>
		public static SymbolAtom ConvertDueToDueDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convertduetoduedate");
		public static SymbolAtom ConvertToDoubleOrZero = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converttodoubleorzero");
		public static SymbolAtom DoubleType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
		/// <summary>
		/// Nper, Pmt, Pv, Fv and Due request short lowercase names exactly as their field names
		/// spell them. Rate-style lookups elsewhere must use the same lowercase text.
		/// </summary>
		public static SymbolAtom Nper = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nper");
		public static SymbolAtom Pmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pmt");
		public static SymbolAtom Pv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pv");
		public static SymbolAtom Fv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fv");
		public static SymbolAtom Due = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("due");
		/// <summary>
		/// DefaultValue requests "&amp;default-value" with the prefix. ForceType ("force-type") and
		/// ForceTypes, further up, are separate names differing only by the final "s".
		/// </summary>
		public static SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		public static SymbolAtom LongType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		public static SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\x3aid");
		/// <summary>
		/// FuncallKeyword (":funcall"), FunCall ("sc+fun-call"), CallType ("&amp;call") and the
		/// escaped CallKeyword are four distinct call-related names. Each field is bound to exactly
		/// one of them.
		/// </summary>
		public static SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static SymbolAtom CallType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static SymbolAtom ParamListType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static SymbolAtom Color = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("color");
		public static SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// The asterisk here sits only at the end of "list*". It is not one of the names wrapped in
		/// asterisks on both sides, such as MapsTable's "*maps-table*".
		/// </summary>
		public static SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
		public static SymbolAtom MapsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
		public static SymbolAtom IncludeValuesInTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
		public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		/// <summary>
		/// MapSegment, Segment, SegmentRef, SegmentFirst and SegmentLength request five different
		/// names. Rest and NewRest are likewise separate lookups.
		/// </summary>
		public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The requested text is "*deff-identation*", spelled exactly as shown and wrapped in
		/// asterisks. It is the last initializer run when the type is initialized.
		/// </summary>
		public static SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
        #endregion
	}
}
