/*
 * Holds a fixed set of SymbolAtom values, each fetched from SymbolTable.getSymbol by an exact name
 * string and kept in a public static field, so other code can reach it through the field instead
 * of passing the name again. The fields are filled by static field initializers, which run in the
 * order written, at or before the first use of one of the type's static fields. No initializer
 * reads another field, so that order has no effect on the values. The class keeps no instance
 * state. Its public constructor and Serializable attribute leave the static fields untouched, and
 * serialization does not include static fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

/// <summary>
/// The class declares no instance fields, so a serialized instance carries no data; every symbol
/// below lives in static fields, which serialization skips.
/// </summary>
[Serializable]
public class ExpressionSymbols
{
    /// <summary>
    /// Each field's value is whatever getSymbol returns for its string. Field names follow the
    /// string loosely: hyphens become word breaks, a trailing '?' becomes a P suffix (for example
    /// "null?" maps to NullP), and a leading ':' becomes a Keyword suffix. Always check the string
    /// itself rather than the field name.
    /// </summary>
    public static SymbolAtom RNumberExtended = SymbolTable.getSymbol("r-number-extended");
    public static SymbolAtom RIdReference = SymbolTable.getSymbol("r-id-reference");
    /// <summary>
    /// The cast strings come in pairs with and without a trailing "-&gt;", such as ":cast-as" here
    /// and ":cast-as-&gt;" on the next line. ":cast-&gt;" and ":cast" are looked up separately
    /// further down. Each string is its own lookup, so adding or dropping the arrow changes the
    /// name passed.
    /// </summary>
    public static SymbolAtom CastAsKeyword = SymbolTable.getSymbol(":cast-as");
    public static SymbolAtom CastAsArrowKeyword = SymbolTable.getSymbol(":cast-as->");
    public static SymbolAtom CastExplicitKeyword = SymbolTable.getSymbol(":cast-explicit");
    public static SymbolAtom CastExplicitArrowKeyword = SymbolTable.getSymbol(":cast-explicit->");
    /// <summary>
    /// The field name describes the character "&lt;" rather than copying it, because "&lt;" cannot
    /// appear in a C# identifier.
    /// </summary>
    public static SymbolAtom LessThanSymbol = SymbolTable.getSymbol("<");
    public static SymbolAtom CastArrowKeyword = SymbolTable.getSymbol(":cast->");
    public static SymbolAtom ValInArrayArrowKeyword = SymbolTable.getSymbol(":valinarray->");
    public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
    public static SymbolAtom Dim = SymbolTable.getSymbol("dim");
    public static SymbolAtom Var = SymbolTable.getSymbol("var");
    public static SymbolAtom Indexes = SymbolTable.getSymbol("indexes");
    public static SymbolAtom RExpression = SymbolTable.getSymbol("r-expression");
    public static SymbolAtom Right = SymbolTable.getSymbol("right");
    /// <summary>
    /// The digit in "left2" is part of the string, and the field keeps it as Left2.
    /// </summary>
    public static SymbolAtom Left2 = SymbolTable.getSymbol("left2");
    public static SymbolAtom Left = SymbolTable.getSymbol("left");
    /// <summary>
    /// ":dot-&gt;" ends in one hyphen and '&gt;'. The next line's ":dot--&gt;" has two hyphens,
    /// which the field name marks with Double.
    /// </summary>
    public static SymbolAtom DotArrowKeyword = SymbolTable.getSymbol(":dot->");
    public static SymbolAtom DotDoubleArrowKeyword = SymbolTable.getSymbol(":dot-->");
    public static SymbolAtom Index = SymbolTable.getSymbol("index");
    public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
    public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
    /// <summary>
    /// The surrounding asterisks are part of the name passed to getSymbol, and FormatExpression,
    /// ProjectGlobals, GenerateCsharp and DeffIdentation do the same. The field names drop them.
    /// </summary>
    public static SymbolAtom ProjectRecords = SymbolTable.getSymbol("*project-records*");
    public static SymbolAtom RescueError = SymbolTable.getSymbol("rescue-error");
    public static SymbolAtom Throw = SymbolTable.getSymbol("throw");
    public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
    public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
    public static SymbolAtom Records = SymbolTable.getSymbol("records");
    public static SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-expression*");
    public static SymbolAtom GetExprRes = SymbolTable.getSymbol("get-expr-res");
    public static SymbolAtom RNamesReference = SymbolTable.getSymbol("r-names-reference");
    public static SymbolAtom Self = SymbolTable.getSymbol("self");
    public static SymbolAtom OtherDot = SymbolTable.getSymbol("other-dot");
    public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
    /// <summary>
    /// The leading '%' is part of the string. "%out-param" here is a different name from
    /// "set-is-out-param" and "is-out-param?" looked up further down. The same holds for
    /// "%ref-param" on the next line.
    /// </summary>
    public static SymbolAtom OutParam = SymbolTable.getSymbol("%out-param");
    public static SymbolAtom RefParam = SymbolTable.getSymbol("%ref-param");
    public static SymbolAtom IdArrowKeyword = SymbolTable.getSymbol(":id->");
    public static SymbolAtom StringDowncase = SymbolTable.getSymbol("string-downcase");
    public static SymbolAtom EqualP = SymbolTable.getSymbol("equal?");
    public static SymbolAtom RsIsKeywordInConflict = SymbolTable.getSymbol("rs-iskeywordinconflict");
    public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
    /// <summary>
    /// Like every other entry, this name string is passed unchanged. The field name only turns its
    /// hyphens into word breaks and its trailing '?' into P.
    /// </summary>
    public static SymbolAtom CurrentMigrationToNewNetPlatformP = SymbolTable.getSymbol("current-migration-to-new-net-platform?");
    public static SymbolAtom GetNewNetPlatformName = SymbolTable.getSymbol("get-new-net-platform-name");
    public static SymbolAtom Str = SymbolTable.getSymbol("str");
    public static SymbolAtom NullP = SymbolTable.getSymbol("null?");
    public static SymbolAtom GetSymbol = SymbolTable.getSymbol("get-symbol");
    public static SymbolAtom SegmentP = SymbolTable.getSymbol("segment?");
    public static SymbolAtom ReduceType = SymbolTable.getSymbol("reduce-type");
    public static SymbolAtom ProjectGlobals = SymbolTable.getSymbol("*project-globals*");
    public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
    public static SymbolAtom S0 = SymbolTable.getSymbol("s0");
    public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
    public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
    public static SymbolAtom Global = SymbolTable.getSymbol("global");
    public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
    public static SymbolAtom FindGlobal = SymbolTable.getSymbol("find-global");
    /// <summary>
    /// A setter name and a query name are looked up as separate strings. For example,
    /// "set-is-constant-expression" here and "is-constant-expression?" further down are two
    /// distinct lookups.
    /// </summary>
    public static SymbolAtom SetIsConstantExpression = SymbolTable.getSymbol("set-is-constant-expression");
    public static SymbolAtom SetAlreadyProcessedOnPropMigration = SymbolTable.getSymbol("set-already-processed-on-prop-migration");
    public static SymbolAtom AlreadyProcessedOnPropMigrationP = SymbolTable.getSymbol("already-processed-on-prop-migration?");
    public static SymbolAtom CutNamespace = SymbolTable.getSymbol("cut-namespace");
    public static SymbolAtom GenericIdArrowKeyword = SymbolTable.getSymbol(":generic-id->");
    public static SymbolAtom ObjectKeyword = SymbolTable.getSymbol(":object");
    public static SymbolAtom OtherId = SymbolTable.getSymbol("other-id");
    public static SymbolAtom CloneInfo = SymbolTable.getSymbol("clone-info");
    /// <summary>
    /// The names from here to InsideCallP come in setter and query pairs: "set-is-out-param" with
    /// "is-out-param?", "set-is-ref-param" with "is-ref-param?", "set-is-in-dot" with "is-in-dot?",
    /// and "set-inside-call" with "inside-call?".
    /// </summary>
    public static SymbolAtom SetIsOutParam = SymbolTable.getSymbol("set-is-out-param");
    public static SymbolAtom IsOutParamP = SymbolTable.getSymbol("is-out-param?");
    public static SymbolAtom SetIsRefParam = SymbolTable.getSymbol("set-is-ref-param");
    public static SymbolAtom IsRefParamP = SymbolTable.getSymbol("is-ref-param?");
    public static SymbolAtom SetIsInDot = SymbolTable.getSymbol("set-is-in-dot");
    public static SymbolAtom IsInDotP = SymbolTable.getSymbol("is-in-dot?");
    public static SymbolAtom SetInsideCall = SymbolTable.getSymbol("set-inside-call");
    public static SymbolAtom InsideCallP = SymbolTable.getSymbol("inside-call?");
    public static SymbolAtom Types = SymbolTable.getSymbol("types");
    public static SymbolAtom RType = SymbolTable.getSymbol("r-type");
    /// <summary>
    /// ":global", ":global-&gt;" and "global?" are three separate strings. The plain "global" is
    /// looked up earlier, under the field Global.
    /// </summary>
    public static SymbolAtom GlobalKeyword = SymbolTable.getSymbol(":global");
    public static SymbolAtom GlobalArrowKeyword = SymbolTable.getSymbol(":global->");
    public static SymbolAtom GlobalP = SymbolTable.getSymbol("global?");
    public static SymbolAtom ExpressionType = SymbolTable.getSymbol("expression-type");
    public static SymbolAtom RIdentifier = SymbolTable.getSymbol("r-identifier");
    public static SymbolAtom Module = SymbolTable.getSymbol("module");
    /// <summary>
    /// The '&amp;' prefix stays in the string and shows up as the Amp suffix in the field name.
    /// "&amp;oct-value" here is a different name from ":oct-value", which is looked up under
    /// OctValueKeyword.
    /// </summary>
    public static SymbolAtom OctValueAmp = SymbolTable.getSymbol("&oct-value");
    public static SymbolAtom TypeOpt = SymbolTable.getSymbol("type-opt");
    public static SymbolAtom PropDigit = SymbolTable.getSymbol("prop-digit");
    public static SymbolAtom HexValueAmp = SymbolTable.getSymbol("&hex-value");
    public static SymbolAtom CurValueAmp = SymbolTable.getSymbol("&cur-value");
    public static SymbolAtom SngValueAmp = SymbolTable.getSymbol("&sng-value");
    public static SymbolAtom StrValue = SymbolTable.getSymbol("str-value");
    /// <summary>
    /// The "-&gt;" inside "string-&gt;number" is part of the name, and the field name drops it. The
    /// same applies to "special-number-&gt;number", "char-&gt;integer" and the base-conversion
    /// names below.
    /// </summary>
    public static SymbolAtom StringToNumber = SymbolTable.getSymbol("string->number");
    public static SymbolAtom Number = SymbolTable.getSymbol("number");
    public static SymbolAtom ReportErrorToConsole = SymbolTable.getSymbol("report-error-to-console");
    public static SymbolAtom SpecialNumberToNumber = SymbolTable.getSymbol("special-number->number");
    public static SymbolAtom Digits = SymbolTable.getSymbol("digits");
    public static SymbolAtom CharSymbol = SymbolTable.getSymbol("char");
    public static SymbolAtom CharToInteger = SymbolTable.getSymbol("char->integer");
    /// <summary>
    /// The plain operator strings "-", "*" and "+" are distinct from the keyword forms ":-", ":*"
    /// and ":+" further down, so MinusSymbol and MinusKeyword hold lookups of different names.
    /// </summary>
    public static SymbolAtom MinusSymbol = SymbolTable.getSymbol("-");
    public static SymbolAtom StringNumberWithBaseToDecimal = SymbolTable.getSymbol("string-number-with-base->decimal");
    public static SymbolAtom RestDigits = SymbolTable.getSymbol("rest-digits");
    public static SymbolAtom Digit1 = SymbolTable.getSymbol("digit1");
    public static SymbolAtom Accumulated = SymbolTable.getSymbol("accumulated");
    public static SymbolAtom TimesSymbol = SymbolTable.getSymbol("*");
    public static SymbolAtom PlusSymbol = SymbolTable.getSymbol("+");
    public static SymbolAtom OldBase = SymbolTable.getSymbol("old-base");
    public static SymbolAtom DigitsWithBaseToDecimal = SymbolTable.getSymbol("digits-with-base->decimal");
    public static SymbolAtom MainKeyword = SymbolTable.getSymbol(":main");
    public static SymbolAtom MainArrowKeyword = SymbolTable.getSymbol(":main->");
    public static SymbolAtom ValInArrayKeyword = SymbolTable.getSymbol(":valinarray");
    public static SymbolAtom GenericIdKeyword = SymbolTable.getSymbol(":generic-id");
    public static SymbolAtom BooleanP = SymbolTable.getSymbol("boolean?");
    public static SymbolAtom NumberP = SymbolTable.getSymbol("number?");
    public static SymbolAtom RNumber = SymbolTable.getSymbol("r-number");
    public static SymbolAtom IntegerP = SymbolTable.getSymbol("integer?");
    public static SymbolAtom CharP = SymbolTable.getSymbol("char?");
    public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
    public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
    public static SymbolAtom StringKeyword = SymbolTable.getSymbol(":string");
    public static SymbolAtom CastKeyword = SymbolTable.getSymbol(":cast");
    public static SymbolAtom FromType = SymbolTable.getSymbol("from-type");
    public static SymbolAtom ToType = SymbolTable.getSymbol("to-type");
    public static SymbolAtom NothingKeyword = SymbolTable.getSymbol(":nothing");
    public static SymbolAtom TypeRef = SymbolTable.getSymbol("type-ref");
    public static SymbolAtom StartsWithP = SymbolTable.getSymbol("starts-with?");
    public static SymbolAtom IdName = SymbolTable.getSymbol("id-name");
    public static SymbolAtom IsConstantExpressionP = SymbolTable.getSymbol("is-constant-expression?");
    public static SymbolAtom IsConstantReferenceP = SymbolTable.getSymbol("is-constant-reference?");
    /// <summary>
    /// "*format-&amp;expression*" differs from "*format-expression*" (FormatExpression) only by the
    /// '&amp;'. The two are separate lookups.
    /// </summary>
    public static SymbolAtom FormatAmpExpression = SymbolTable.getSymbol("*format-&expression*");
    public static SymbolAtom GetExprFromRes = SymbolTable.getSymbol("get-expr-from-res");
    public static SymbolAtom AmpExpr = SymbolTable.getSymbol("&expr");
    public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
    public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
    public static SymbolAtom Item = SymbolTable.getSymbol("item");
    public static SymbolAtom Name = SymbolTable.getSymbol("name");
    public static SymbolAtom RConstantExpression = SymbolTable.getSymbol("r-constant-expression");
    public static SymbolAtom DateValueKeyword = SymbolTable.getSymbol(":date-value");
    public static SymbolAtom Value = SymbolTable.getSymbol("value");
    public static SymbolAtom RLiteralExpression = SymbolTable.getSymbol("r-literal-expression");
    public static SymbolAtom BitAndKeyword = SymbolTable.getSymbol(":bit-and");
    public static SymbolAtom BitOrKeyword = SymbolTable.getSymbol(":bit-or");
    public static SymbolAtom AndKeyword = SymbolTable.getSymbol(":and");
    public static SymbolAtom OrKeyword = SymbolTable.getSymbol(":or");
    /// <summary>
    /// The name is the two characters ':' and '?'. The field name describes them because neither
    /// can appear in a C# identifier.
    /// </summary>
    public static SymbolAtom ConditionalKeyword = SymbolTable.getSymbol(":?");
    public static SymbolAtom ConcatKeyword = SymbolTable.getSymbol(":concat");
    public static SymbolAtom ParenKeyword = SymbolTable.getSymbol(":paren");
    public static SymbolAtom CaretKeyword = SymbolTable.getSymbol(":^");
    public static SymbolAtom XorKeyword = SymbolTable.getSymbol(":xor");
    public static SymbolAtom ModKeyword = SymbolTable.getSymbol(":mod");
    /// <summary>
    /// The C# literal ":\\\\-" escapes each backslash, so getSymbol receives four characters: a
    /// colon, two backslash characters, then a minus.
    /// </summary>
    public static SymbolAtom BackslashMinusKeyword = SymbolTable.getSymbol(":\\\\-");
    public static SymbolAtom SlashKeyword = SymbolTable.getSymbol(":/");
    public static SymbolAtom StarKeyword = SymbolTable.getSymbol(":*");
    public static SymbolAtom MinusKeyword = SymbolTable.getSymbol(":-");
    public static SymbolAtom PlusKeyword = SymbolTable.getSymbol(":+");
    /// <summary>
    /// The ":...-value" keywords sit beside the '&amp;'-prefixed forms above. For example,
    /// ":sng-value" here and "&amp;sng-value" in SngValueAmp are looked up separately.
    /// </summary>
    public static SymbolAtom DblValueKeyword = SymbolTable.getSymbol(":dbl-value");
    public static SymbolAtom SngValueKeyword = SymbolTable.getSymbol(":sng-value");
    public static SymbolAtom DecValueKeyword = SymbolTable.getSymbol(":dec-value");
    public static SymbolAtom LngValueKeyword = SymbolTable.getSymbol(":lng-value");
    public static SymbolAtom OctValueKeyword = SymbolTable.getSymbol(":oct-value");
    public static SymbolAtom HexValueKeyword = SymbolTable.getSymbol(":hex-value");
    public static SymbolAtom CharConstantKeyword = SymbolTable.getSymbol(":char-constant");
    public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
    public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
    public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
    public static SymbolAtom RRescueConstant = SymbolTable.getSymbol("r-rescue-constant");
    public static SymbolAtom RBool = SymbolTable.getSymbol("r-bool");
    public static SymbolAtom RChar = SymbolTable.getSymbol("r-char");
    public static SymbolAtom RReal = SymbolTable.getSymbol("r-real");
    public static SymbolAtom RString = SymbolTable.getSymbol("r-string");
    public static SymbolAtom RInteger = SymbolTable.getSymbol("r-integer");
    /// <summary>
    /// ":cs-string" and "%cs-string" on the next line differ only in their first character, and
    /// each is a separate lookup.
    /// </summary>
    public static SymbolAtom CsStringKeyword = SymbolTable.getSymbol(":cs-string");
    public static SymbolAtom CsStringPercent = SymbolTable.getSymbol("%cs-string");
    public static SymbolAtom ResTo = SymbolTable.getSymbol("res-to");
    public static SymbolAtom StringP = SymbolTable.getSymbol("string?");
    public static SymbolAtom RLiteral = SymbolTable.getSymbol("r-literal");
    public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
    public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
    public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
    public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
    public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
    public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
    public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
    public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
    public static SymbolAtom Result = SymbolTable.getSymbol("result");
    public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
    /// <summary>
    /// The string is passed exactly as written, with the spelling "identation" inside the
    /// asterisks.
    /// </summary>
    public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");

	/// <summary>
	/// All members are static, so code can reach every symbol without creating an instance.
	/// Constructing one does nothing beyond allocation.
	/// </summary>
	public ExpressionSymbols(){}
}
