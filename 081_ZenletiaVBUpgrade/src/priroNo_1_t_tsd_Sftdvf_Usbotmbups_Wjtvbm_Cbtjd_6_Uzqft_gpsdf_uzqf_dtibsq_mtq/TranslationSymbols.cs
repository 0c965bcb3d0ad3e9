/*
 * Holds 157 public static SymbolAtom fields, each set once from SymbolTable.getSymbol with a fixed
 * name string, so callers can read an atom through a C# field rather than by passing the name
 * themselves. The initializers run top to bottom as part of the class's static initialization, at
 * some point before the first static field is read. The class keeps no instance state: its only
 * constructor is empty. The Serializable attribute therefore covers no data, because static fields
 * are not part of an instance's serialized form.
 */
using System;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq { 
  /// <summary>
  /// Marking the class serializable lets instances pass through runtime serialization. Every field
  /// here is static, so a serialized instance carries none of the symbol values, and a deserialized
  /// one sees whatever the static fields hold in the receiving process.
  /// </summary>
  [Serializable()]
  public class TranslationSymbols {

    /// <summary>
    /// Empty because all state lives in static fields. C# does not allow reading a static field
    /// through an instance, so callers always write the type name, for example
    /// TranslationSymbols.XTypeSymbol, whether or not they hold an instance.
    /// </summary>
    public TranslationSymbols()
    {
    }

    /// <summary>
    /// Each initializer calls SymbolTable.getSymbol once with its literal. If any of these calls
    /// throws, the runtime wraps the exception in a TypeInitializationException, and every later
    /// access to any field of this class fails with that same exception.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XTypeSymbol = SymbolTable.getSymbol("x-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = SymbolTable.getSymbol("y");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YTypeSymbol = SymbolTable.getSymbol("y-type");
    /// <summary>
    /// The string, not the field name, decides which atom is fetched. OpSymbol reads "op": renaming
    /// the field leaves the lookup untouched, while editing the literal changes what every reader
    /// of OpSymbol receives.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpSymbol = SymbolTable.getSymbol("op");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnythingSymbol = SymbolTable.getSymbol("anything");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertArithmeticOperationToCsharpSymbol = SymbolTable.getSymbol("convert-arithmetic-operation-to-csharp");
    /// <summary>
    /// The operator fields keep the leading colon inside the lookup string. DivideOpSymbol,
    /// MultiplyOpSymbol and AddOpSymbol, and further down MinusOpSymbol and NotEqualOpSymbol, are
    /// fetched with ":/", ":*", ":+", ":-" and ":&lt;&gt;".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideOpSymbol = SymbolTable.getSymbol(":/");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplyOpSymbol = SymbolTable.getSymbol(":*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddOpSymbol = SymbolTable.getSymbol(":+");
    /// <summary>
    /// "op-&gt;res" here and "-&gt;res" further down (ToResSymbol) are different strings, looked up
    /// by separate calls. The arrow characters are part of the name handed to getSymbol, not an
    /// operator in C#.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpToResSymbol = SymbolTable.getSymbol("op->res");
    /// <summary>
    /// Ampersand-prefixed names such as "&amp;decimal" are requested separately from colon-prefixed
    /// ones. For instance, DoubleSymbol reads ":double" while DoubleTypeSymbol reads "&amp;double",
    /// so picking the wrong field of such a pair passes a different string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalTypeSymbol = SymbolTable.getSymbol("&decimal");
    /// <summary>
    /// Declaration order fixes only the order of the getSymbol calls. Because initializers run in
    /// textual order, "s2" is requested before "s1".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToStringSymbol = SymbolTable.getSymbol("number->string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeExpandedSymbol = SymbolTable.getSymbol("force-type-expanded");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOrSymbol = SymbolTable.getSymbol(":bit-or");
    /// <summary>
    /// Three near-identical names are fetched as distinct strings: ParamListSymbol reads
    /// "&amp;param-list", ParamsSymbol reads "params", and ParamSymbol a few lines down reads
    /// ":param".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = SymbolTable.getSymbol("&param-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
    /// <summary>
    /// The same word appears in three spellings across the class. CallSymbol reads "call",
    /// CallOpSymbol reads ":call", and CallTypeSymbol reads "&amp;call".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = SymbolTable.getSymbol("call");
    /// <summary>
    /// The field name does not reveal the prefix here. DotSymbol holds the atom for "&amp;dot",
    /// while DotOpSymbol further down holds ":dot".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = SymbolTable.getSymbol("&dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSymbol = SymbolTable.getSymbol("left");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSymbol = SymbolTable.getSymbol("exp");
    /// <summary>
    /// SrcTypeSymbol ("src-type") and SourceTypeSymbol ("source-type") are two separate lookups,
    /// not aliases of one name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SrcTypeSymbol = SymbolTable.getSymbol("src-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValueSymbol = SymbolTable.getSymbol("get-default-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = SymbolTable.getSymbol(":param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol = SymbolTable.getSymbol(":new");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceTypeSymbol = SymbolTable.getSymbol("source-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIncVarSizeSymbol = SymbolTable.getSymbol("set-inc-var-size");
    /// <summary>
    /// IntegerSymbol reads ":integer". IntegerTypeSymbol reads "&amp;integer" and IntSymbol reads
    /// "int", so code comparing against one of the three receives only that spelling's atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerSymbol = SymbolTable.getSymbol(":integer");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateTypeSymbol = SymbolTable.getSymbol("&date");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExpSymbol = SymbolTable.getSymbol("&pretranslated-exp");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateToDoubleSymbol = SymbolTable.getSymbol("date-to-double");
    /// <summary>
    /// CurrencySymbol reads ":currency" and CurrencyTypeSymbol reads "&amp;currency".
    /// CurValueTypeSymbol reads "&amp;cur-value", whereas DecValueSymbol just below uses a colon,
    /// ":dec-value".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencySymbol = SymbolTable.getSymbol(":currency");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecValueSymbol = SymbolTable.getSymbol(":dec-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyTypeSymbol = SymbolTable.getSymbol("&any");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPrimitiveTypeSymbol = SymbolTable.getSymbol("vb-primitive-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetTypeSymbol = SymbolTable.getSymbol("target-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyTypeConversionFunctionSymbol = SymbolTable.getSymbol("apply-type-conversion-function");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleSymbol = SymbolTable.getSymbol(":double");
    /// <summary>
    /// Many ampersand names get a TypeSymbol field suffix, as CoerceTypeSymbol does for
    /// "&amp;coerce". The suffix also sits on unprefixed names such as XTypeSymbol ("x-type"), so
    /// check the literal rather than the suffix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoerceTypeSymbol = SymbolTable.getSymbol("&coerce");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerExprSymbol = SymbolTable.getSymbol("inner-expr");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleSymbol = SymbolTable.getSymbol(":single");
    /// <summary>
    /// SngValueSymbol reads ":sng-value" and SngValueTypeSymbol reads "&amp;sng-value". The same
    /// colon/ampersand pattern appears for LngValueSymbol (":lng-value") and DblValueTypeSymbol
    /// ("&amp;dbl-value").
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SngValueSymbol = SymbolTable.getSymbol(":sng-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusOpSymbol = SymbolTable.getSymbol(":-");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongSymbol = SymbolTable.getSymbol(":long");
    /// <summary>
    /// StringSymbol reads the bare "string". StringTypeSymbol ("&amp;string"), CsStringSymbol
    /// (":cs-string"), RStringSymbol ("r-string") and StrSymbol ("str") are each requested with
    /// their own literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LngValueSymbol = SymbolTable.getSymbol(":lng-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SngValueTypeSymbol = SymbolTable.getSymbol("&sng-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurValueTypeSymbol = SymbolTable.getSymbol("&cur-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DblValueTypeSymbol = SymbolTable.getSymbol("&dbl-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunIdSymbol = SymbolTable.getSymbol("fun-id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResFunIdSymbol = SymbolTable.getSymbol("res-fun-id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResExprSymbol = SymbolTable.getSymbol("res-expr");
    /// <summary>
    /// The trailing question mark is part of the requested name, so "is-int-to-short-forced?" and a
    /// spelling without it would be different lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIntToShortForcedSymbol = SymbolTable.getSymbol("is-int-to-short-forced?");
    /// <summary>
    /// The surrounding asterisks belong to the string "*inc-var-size*". SetIncVarSizeSymbol earlier
    /// reads the separate name "set-inc-var-size".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncVarSizeSymbol = SymbolTable.getSymbol("*inc-var-size*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntSymbol = SymbolTable.getSymbol("int");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstantReferenceSymbol = SymbolTable.getSymbol("is-constant-reference?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyOtherTypeSymbol = SymbolTable.getSymbol("any-other-type");
    /// <summary>
    /// ShortSymbol reads ":short" and ShortTypeSymbol reads "&amp;short". The same colon/ampersand
    /// split holds for ByteSymbol (":byte") and ByteTypeSymbol ("&amp;byte").
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortSymbol = SymbolTable.getSymbol(":short");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortTypeSymbol = SymbolTable.getSymbol("&short");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteSymbol = SymbolTable.getSymbol(":byte");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsOutParamSymbol = SymbolTable.getSymbol("set-is-out-param");
    /// <summary>
    /// IdTypeSymbol reads "&amp;id", while IdSymbol further down reads ":id".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdTypeSymbol = SymbolTable.getSymbol("&id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutTempBoolVarSymbol = SymbolTable.getSymbol("out-temp-bool-var");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarDeclSymbol = SymbolTable.getSymbol("get-new-var-decl");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarNameSymbol = SymbolTable.getSymbol("new-var-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpressionWithoutSecondaryEffectsSymbol = SymbolTable.getSymbol("get-expression-without-secondary-effects");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoSecondaryEffectsExpSymbol = SymbolTable.getSymbol("no-secondary-effects-exp");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericTypeSymbol = SymbolTable.getSymbol("vb-numeric-type");
    /// <summary>
    /// ":&lt;&gt;" is requested as a whole string. The angle brackets and the colon are all part of
    /// the symbol name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualOpSymbol = SymbolTable.getSymbol(":<>");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOpSymbol = SymbolTable.getSymbol(":call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImportSymbol = SymbolTable.getSymbol("add-import");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotTypeSymbol = SymbolTable.getSymbol("&not");
    /// <summary>
    /// Fields with a Query suffix read names ending in a question mark: "boolean?", "number?",
    /// "null?" and "equal?". Other such names, like "is-a-enum?", use an Is prefix instead, so the
    /// field name alone does not show the suffix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanQuerySymbol = SymbolTable.getSymbol("boolean?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberQuerySymbol = SymbolTable.getSymbol("number?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NegTypeSymbol = SymbolTable.getSymbol("&neg");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTypeSymbol = SymbolTable.getSymbol("&string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = SymbolTable.getSymbol("s");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewExprSymbol = SymbolTable.getSymbol("new-expr");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropChrFuncallSymbol = SymbolTable.getSymbol("prop-chrfuncall");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChrExprSymbol = SymbolTable.getSymbol("chr-expr");
    /// <summary>
    /// ":cs-string" carries a colon, while RStringSymbol on the next line reads "r-string" without
    /// one.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CsStringSymbol = SymbolTable.getSymbol(":cs-string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStringSymbol = SymbolTable.getSymbol("r-string");
    /// <summary>
    /// DotOpSymbol reads ":dot", the colon form, as opposed to DotSymbol's "&amp;dot".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotOpSymbol = SymbolTable.getSymbol(":dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasBackslashSymbol = SymbolTable.getSymbol("has-backslash?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OneCharStringSymbol = SymbolTable.getSymbol("one-char-string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharConstantSymbol = SymbolTable.getSymbol(":char-constant");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrSymbol = SymbolTable.getSymbol("str");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArraySymbol = SymbolTable.getSymbol(":valinarray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LiteralStringToCharSymbol = SymbolTable.getSymbol("literal-string->char");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyTypeSymbol = SymbolTable.getSymbol("&currency");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleTypeSymbol = SymbolTable.getSymbol("&double");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleTypeSymbol = SymbolTable.getSymbol("&single");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallSymbol = SymbolTable.getSymbol(":funcall");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTypeSymbol = SymbolTable.getSymbol("&integer");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteTypeSymbol = SymbolTable.getSymbol("&byte");
    /// <summary>
    /// CharTypeSymbol reads "&amp;char", CharSymbol reads ":char", and CharConstantSymbol earlier
    /// reads ":char-constant". All three are independent lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharTypeSymbol = SymbolTable.getSymbol("&char");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharSymbol = SymbolTable.getSymbol(":char");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTypeSymbol = SymbolTable.getSymbol("&boolean");
    /// <summary>
    /// QuestionSymbol is the colon-prefixed name ":?". This differs from the names that merely end
    /// in a question mark.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QuestionSymbol = SymbolTable.getSymbol(":?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FalseValueSymbol = SymbolTable.getSymbol("false-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenSymbol = SymbolTable.getSymbol(":paren");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToTypeDotSymbol = SymbolTable.getSymbol("complete-name->type-dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueValueSymbol = SymbolTable.getSymbol("true-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameSymbol = SymbolTable.getSymbol("complete-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongTypeSymbol = SymbolTable.getSymbol("&long");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
    /// <summary>
    /// "*format-expression*" keeps its asterisks inside the string passed to getSymbol, like
    /// "*inc-var-size*" and "*symbol-table*".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpressionSymbol = SymbolTable.getSymbol("*format-expression*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprSymbol = SymbolTable.getSymbol("get-expr");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmCastingToEnumSymbol = SymbolTable.getSymbol("logm-casting-to-enum");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwiSymbol = SymbolTable.getSymbol("log-ewi");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQuerySymbol = SymbolTable.getSymbol("null?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapEnumelemSymbol = SymbolTable.getSymbol("map-enumelem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumMemberRefSymbol = SymbolTable.getSymbol("enum-member-ref");
    /// <summary>
    /// RNumberSymbol reads "r-number", NumberSymbol reads "number", and NumberQuerySymbol reads
    /// "number?". Three different strings are requested.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RNumberSymbol = SymbolTable.getSymbol("r-number");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberSymbol = SymbolTable.getSymbol("number");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIntLiteralValueSymbol = SymbolTable.getSymbol("get-int-literal-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTypeSymbol = SymbolTable.getSymbol("&call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSymbol = SymbolTable.getSymbol("get-complete-name");
    /// <summary>
    /// ArraySymbol ("array"), ArrayTypeSymbol ("&amp;array") and TargetArrayTypeSymbol
    /// ("target-array-type") are fetched separately.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArraySymbol = SymbolTable.getSymbol("array");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnresolvedTypeSymbol = SymbolTable.getSymbol("&unresolved-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantTypeSymbol = SymbolTable.getSymbol("&variant");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypeSymbol = SymbolTable.getSymbol("&object");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayTypeSymbol = SymbolTable.getSymbol("&array");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SizeSymbol = SymbolTable.getSymbol("size");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RedimTypeSymbol = SymbolTable.getSymbol("&redim");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PSymbol = SymbolTable.getSymbol("p");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetArrayTypeSymbol = SymbolTable.getSymbol("target-array-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAEnumSymbol = SymbolTable.getSymbol("is-a-enum?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserTypeSymbol = SymbolTable.getSymbol("vb-user-type");
    /// <summary>
    /// Holds only the atom returned for the name "*symbol-table*". The field is a SymbolAtom and is
    /// not the SymbolTable type whose getSymbol method produces it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol("*symbol-table*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsSymbol = SymbolTable.getSymbol("type-extends?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuerySymbol = SymbolTable.getSymbol("equal?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastSymbol = SymbolTable.getSymbol(":cast");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResSymbol = SymbolTable.getSymbol("->res");
    /// <summary>
    /// ResType1Symbol reads "res-type1". Type1Symbol ("type1") and Type2Symbol ("type2") follow as
    /// separate lookups; the digit is part of each name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResType1Symbol = SymbolTable.getSymbol("res-type1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = SymbolTable.getSymbol("expr");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2Symbol = SymbolTable.getSymbol("type2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1Symbol = SymbolTable.getSymbol("type1");
    /// <summary>
    /// ForceTypeCsharpSymbol reads "force-type-csharp". ForceTypeSymbol ("force-type") and
    /// ForceTypeExpandedSymbol ("force-type-expanded") share the prefix but are distinct strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeCsharpSymbol = SymbolTable.getSymbol("force-type-csharp");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
    /// <summary>
    /// MapSegmentSymbol ("map-segment") and SegmentSymbol ("segment") are separate names, as are
    /// NewRestSymbol ("new-rest") and RestSymbol ("rest").
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = SymbolTable.getSymbol("x");
    /// <summary>
    /// EvalSymbol reads "eval" and EvalDepthFirstSymbol reads "eval-depth-first". The shared prefix
    /// does not tie the two lookups together.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
    /// <summary>
    /// The lookup uses the exact spelling "*deff-identation*", asterisks included. Changing any
    /// character here changes which name getSymbol is asked for.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");

}
} 
