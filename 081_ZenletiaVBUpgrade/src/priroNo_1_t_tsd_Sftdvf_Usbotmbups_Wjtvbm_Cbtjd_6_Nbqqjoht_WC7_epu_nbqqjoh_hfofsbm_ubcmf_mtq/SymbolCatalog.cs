/*
 * Builds a fixed catalog of symbol atoms: each public static field holds the SymbolAtom that
 * SymbolTable.getSymbol returns for one literal name, so other code can read a field instead of
 * repeating the lookup by string. The field initializers run once, in textual order, when the
 * runtime initializes the type, which happens no later than the first read of any field. The class
 * has no instance state, so these static fields are the only state it shares, and every caller
 * sees the same references. The string passed in, not the field name, decides which atom a field
 * holds.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;

    /// <summary>
    /// Serializing an instance carries no data, since the class has no instance fields and static
    /// fields are not serialized; the atoms always come from type initialization, never from a
    /// deserialized object.
    /// </summary>
    [System.Serializable()]
    public class SymbolCatalog
    {
        /// <summary>
        /// Does no work; creating an instance neither sets nor changes the static fields.
        /// </summary>
        public SymbolCatalog()
            {}
        
        /// <summary>
        /// Each initializer calls SymbolTable.getSymbol once per type initialization, not on every
        /// read, so reading AxisY again returns the stored reference. If any of these calls throws,
        /// type initialization fails and every later access to any field of this class raises
        /// TypeInitializationException, not only access to the failing field.
        /// </summary>
        public static SymbolAtom AxisY = SymbolTable.getSymbol("axis-y");       
        /// <summary>
        /// The key is the exact string, hyphens and case included; the field name runs words
        /// together while the key keeps hyphens, so match this field to other uses of the symbol by
        /// its string, not by its name.
        /// </summary>
        public static SymbolAtom PowerpacksMapDotCoordFuncCallProperty = SymbolTable.getSymbol("powerpacks-map-dotcoordfuncallproperty");       
        public static SymbolAtom AxisX = SymbolTable.getSymbol("axis-x");       
        public static SymbolAtom PowerpacksMapDotCoordProperty = SymbolTable.getSymbol("powerpacks-map-dotcoordproperty");       
        public static SymbolAtom Other = SymbolTable.getSymbol("other");       
        public static SymbolAtom MapHorizontalTwips = SymbolTable.getSymbol("map-horizontal-twips");       
        public static SymbolAtom MapVerticalTwips = SymbolTable.getSymbol("map-vertical-twips");       
        public static SymbolAtom BorderStyleConstantsToPowerpacksBorderStyle = SymbolTable.getSymbol("borderstyleconstants-to-powerpacksboderstyle");       
        public static SymbolAtom NewZ = SymbolTable.getSymbol("new-z");       
        public static SymbolAtom ReturnColorValue = SymbolTable.getSymbol("return-color-value");       
        /// <summary>
        /// The asterisks are part of the key, so "*global-shape-to-powerpacks*" and
        /// "global-shape-to-powerpacks" are two different strings passed to getSymbol; the same
        /// holds for the other starred keys, such as FormatExpression and Helpers.
        /// </summary>
        public static SymbolAtom GlobalShapeToPowerpacks = SymbolTable.getSymbol("*global-shape-to-powerpacks*");       
        public static SymbolAtom PowerpacksNoMapIntegerProperty = SymbolTable.getSymbol("powerpacks-nomapintegerproperty");       
        /// <summary>
        /// Single-letter keys like "e" here and "n", "p", "s" below are stored under
        /// Symbol-prefixed field names; the key passed in is lowercase, so SymbolE holds the result
        /// for "e", not "E".
        /// </summary>
        public static SymbolAtom SymbolE = SymbolTable.getSymbol("e");       
        public static SymbolAtom StandardFieldOptionsRemoveInWebgui = SymbolTable.getSymbol("standard-field-options-removein-webgui");       
        /// <summary>
        /// Leading punctuation is part of the key: TypeMarker looks up "&amp;type" while Type
        /// further down looks up "type", so the two fields come from separate lookups and are not
        /// interchangeable.
        /// </summary>
        public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");       
        public static SymbolAtom MarkConstant = SymbolTable.getSymbol("mark-constant");       
        public static SymbolAtom NewValue = SymbolTable.getSymbol("new-value");       
        public static SymbolAtom Autosize = SymbolTable.getSymbol("autosize");       
        public static SymbolAtom State = SymbolTable.getSymbol("state");       
        /// <summary>
        /// The key is two characters, a colon and a question mark; like the other colon-prefixed
        /// keys (":paren", ":call" and so on), the colon is passed as part of the string.
        /// </summary>
        public static SymbolAtom UnknownMarker = SymbolTable.getSymbol(":?");       
        /// <summary>
        /// The trailing question mark is part of the key, so "number?" here and "number" in Number
        /// are two separate lookups; StringPredicate, IsEqual, IsNull and TPredicate follow the
        /// same pattern.
        /// </summary>
        public static SymbolAtom NumberPredicate = SymbolTable.getSymbol("number?");       
        public static SymbolAtom GetLiteralValue = SymbolTable.getSymbol("get-literal-value");       
        public static SymbolAtom ResValue = SymbolTable.getSymbol("res-value");       
        public static SymbolAtom Value = SymbolTable.getSymbol("value");       
        /// <summary>
        /// Operator keys pair a colon with the operator text, as ":==" here and ":+", ":-" and ":="
        /// later; ":=" in AssignOperator and "&amp;=" in AmpersandEqualsMarker differ only in their
        /// first character and are different keys.
        /// </summary>
        public static SymbolAtom EqualsOperator = SymbolTable.getSymbol(":==");       
        public static SymbolAtom SymbolN = SymbolTable.getSymbol("n");       
        public static SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-expression*");       
        public static SymbolAtom GetExpr = SymbolTable.getSymbol("get-expr");       
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");       
        public static SymbolAtom LogmCantResolveControlName = SymbolTable.getSymbol("logm-cant-resolve-control-name");       
        public static SymbolAtom TranslatingControlArrayScrollbar = SymbolTable.getSymbol("*translating-controlarray-scrollbar*");       
        public static SymbolAtom SymbolP = SymbolTable.getSymbol("p");       
        public static SymbolAtom SymbolH = SymbolTable.getSymbol("h");       
        /// <summary>
        /// The arrow is kept as written; ArrowRes uses the same form for "-&gt;res", and
        /// IsOleFontToStdoleFont embeds "-&gt;" inside a longer key, so some keys contain
        /// characters other than letters, digits and hyphens.
        /// </summary>
        public static SymbolAtom ArrowX = SymbolTable.getSymbol("->x");       
        public static SymbolAtom ParenMarker = SymbolTable.getSymbol(":paren");       
        public static SymbolAtom PlusOperator = SymbolTable.getSymbol(":+");       
        public static SymbolAtom GetNewVarDeclCached = SymbolTable.getSymbol("get-new-var-decl-cached");       
        public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");       
        public static SymbolAtom Number = SymbolTable.getSymbol("number");       
        public static SymbolAtom SymbolS = SymbolTable.getSymbol("s");       
        public static SymbolAtom Under = SymbolTable.getSymbol("under");       
        public static SymbolAtom Strike = SymbolTable.getSymbol("strike");       
        /// <summary>
        /// Ampersand keys such as "&amp;single", "&amp;short", "&amp;long" and "&amp;string" are
        /// scattered through the list; before adding a field, search for an existing one with the
        /// same string, since a second field would make its own separate getSymbol call.
        /// </summary>
        public static SymbolAtom SingleType = SymbolTable.getSymbol("&single");       
        public static SymbolAtom Size = SymbolTable.getSymbol("size");       
        public static SymbolAtom FunTypeMarker = SymbolTable.getSymbol("&fun-type");       
        public static SymbolAtom StringPredicate = SymbolTable.getSymbol("string?");       
        public static SymbolAtom IsTrueTypeFont = SymbolTable.getSymbol("istruetypefont");       
        public static SymbolAtom LogmNotSupportedNonTruetype = SymbolTable.getSymbol("logm-notsupported-nontruetype");       
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");       
        public static SymbolAtom Name = SymbolTable.getSymbol("name");       
        public static SymbolAtom ShortType = SymbolTable.getSymbol("&short");       
        public static SymbolAtom ByteType = SymbolTable.getSymbol("&byte");       
        public static SymbolAtom IsOleFontToStdoleFont = SymbolTable.getSymbol("is-ole-font->stdole-font?");       
        public static SymbolAtom BooleanType = SymbolTable.getSymbol("&boolean");       
        public static SymbolAtom ForceTypeDynamic = SymbolTable.getSymbol("force-type-dynamic");       
        public static SymbolAtom NamedParameter = SymbolTable.getSymbol(":named-parameter");       
        public static SymbolAtom GetClassRef = SymbolTable.getSymbol("get-class-ref");       
        public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");       
        public static SymbolAtom UseRule = SymbolTable.getSymbol("use-rule");       
        public static SymbolAtom Resx = SymbolTable.getSymbol("resx");       
        public static SymbolAtom Bold = SymbolTable.getSymbol("bold");       
        public static SymbolAtom FontTruedbgridPropChange = SymbolTable.getSymbol("font-truedbgrid-prop-change");       
        public static SymbolAtom StyleType = SymbolTable.getSymbol("style-type");       
        public static SymbolAtom SymbolH1 = SymbolTable.getSymbol("h1");       
        public static SymbolAtom ColumnsRest = SymbolTable.getSymbol("columns-rest");       
        public static SymbolAtom SymbolC1 = SymbolTable.getSymbol("c1");       
        public static SymbolAtom SplitRest = SymbolTable.getSymbol("split-rest");       
        public static SymbolAtom SymbolS1 = SymbolTable.getSymbol("s1");       
        public static SymbolAtom SymbolX1 = SymbolTable.getSymbol("x1");       
        public static SymbolAtom FontString = SymbolTable.getSymbol("font-string");       
        public static SymbolAtom ColumnIndex = SymbolTable.getSymbol("column-index");       
        public static SymbolAtom IsExpressionTruedbgridToComponentOne = SymbolTable.getSymbol("is-expression-truedbgridtocomponentone?");       
        public static SymbolAtom Flag = SymbolTable.getSymbol("flag");       
        public static SymbolAtom Param = SymbolTable.getSymbol("param");       
        public static SymbolAtom Item = SymbolTable.getSymbol("item");       
        public static SymbolAtom Selected = SymbolTable.getSymbol("selected");       
        public static SymbolAtom Index = SymbolTable.getSymbol("index");       
        /// <summary>
        /// The field name adds an Is prefix that the key lacks; the string is
        /// "current-migration-to-net-core?", so a key cannot be rebuilt from its field name by a
        /// fixed rule.
        /// </summary>
        public static SymbolAtom IsCurrentMigrationToNetCore = SymbolTable.getSymbol("current-migration-to-net-core?");       
        public static SymbolAtom ErrNumber = SymbolTable.getSymbol("err-number");       
        public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");       
        public static SymbolAtom StandardSubOptions = SymbolTable.getSymbol("standard-sub-options");       
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");       
        public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");       
        public static SymbolAtom IntegerType = SymbolTable.getSymbol("&integer");       
        public static SymbolAtom Style = SymbolTable.getSymbol("style");       
        public static SymbolAtom AssignOperator = SymbolTable.getSymbol(":=");       
        public static SymbolAtom AmpersandEqualsMarker = SymbolTable.getSymbol("&=");       
        public static SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");       
        public static SymbolAtom StandardFunOptions = SymbolTable.getSymbol("standard-fun-options");       
        public static SymbolAtom ValInArray = SymbolTable.getSymbol(":valinarray");       
        public static SymbolAtom GlobalSymbolTable = SymbolTable.getSymbol("*symbol-table*");       
        /// <summary>
        /// The word Name is only in the field; the key is "get-type", while GetOnlyType and
        /// GetCollectionType use "get-only-type" and "get-collection-type".
        /// </summary>
        public static SymbolAtom GetTypeName = SymbolTable.getSymbol("get-type");       
        public static SymbolAtom ReduceTypeDots = SymbolTable.getSymbol("reduce-type-dots");       
        public static SymbolAtom SymbolF = SymbolTable.getSymbol("f");       
        public static SymbolAtom IndexOrKey = SymbolTable.getSymbol("index-or-key");       
        public static SymbolAtom IsCol2Native = SymbolTable.getSymbol("col-2-native?");       
        /// <summary>
        /// The key contains a plus sign, as do "sc+constructor" and
        /// "sw-feature+collection-spec-maps" below; the field names drop it, so these names differ
        /// from their keys by more than case and hyphens.
        /// </summary>
        public static SymbolAtom SwFeatureCollectionToNative = SymbolTable.getSymbol("sw-feature+collection-to-native");       
        public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");       
        public static SymbolAtom ScConstructor = SymbolTable.getSymbol("sc+constructor");       
        public static SymbolAtom VbStringType = SymbolTable.getSymbol("vb-string-type");       
        public static SymbolAtom LongType = SymbolTable.getSymbol("&long");       
        public static SymbolAtom MinusOperator = SymbolTable.getSymbol(":-");       
        public static SymbolAtom SimplifyArithmeticExpression = SymbolTable.getSymbol("simplify-arithmetic-expression");       
        public static SymbolAtom VbNumericType = SymbolTable.getSymbol("vb-numeric-type");       
        public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");       
        public static SymbolAtom GetDefaultPropsToScalar = SymbolTable.getSymbol("get-default-props-to-scalar");       
        public static SymbolAtom KeyIndex = SymbolTable.getSymbol("key-index");       
        public static SymbolAtom InnerCollectionType = SymbolTable.getSymbol("inner-collection-type");       
        public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");       
        public static SymbolAtom VariantType = SymbolTable.getSymbol("&variant");       
        public static SymbolAtom ArgTargetType = SymbolTable.getSymbol("arg-target-type");       
        public static SymbolAtom SwFeatureCollectionSpecMaps = SymbolTable.getSymbol("sw-feature+collection-spec-maps");       
        public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");       
        public static SymbolAtom IsFeatureOn = SymbolTable.getSymbol("is-feature-on?");       
        public static SymbolAtom IsSpecialCollectionMaps = SymbolTable.getSymbol("special-collection-maps?");       
        public static SymbolAtom GetCollectionType = SymbolTable.getSymbol("get-collection-type");       
        public static SymbolAtom CollectionType = SymbolTable.getSymbol("collection-type");       
        /// <summary>
        /// The letters are declared "d", "c", "b", "a"; because initializers run in textual order,
        /// getSymbol is called for "d" before "a".
        /// </summary>
        public static SymbolAtom SymbolD = SymbolTable.getSymbol("d");       
        public static SymbolAtom SymbolC = SymbolTable.getSymbol("c");       
        public static SymbolAtom SymbolB = SymbolTable.getSymbol("b");       
        public static SymbolAtom SymbolA = SymbolTable.getSymbol("a");       
        /// <summary>
        /// "&amp;opt-param" and "&amp;byval" share the ampersand prefix, while IsByVal uses
        /// "byval?" with no ampersand, so the two byval fields come from different strings.
        /// </summary>
        public static SymbolAtom OptParamMarker = SymbolTable.getSymbol("&opt-param");       
        public static SymbolAtom IsByVal = SymbolTable.getSymbol("byval?");       
        public static SymbolAtom SymbolW = SymbolTable.getSymbol("w");       
        public static SymbolAtom ByValMarker = SymbolTable.getSymbol("&byval");       
        public static SymbolAtom SymbolZ = SymbolTable.getSymbol("z");       
        public static SymbolAtom LogDifferentBehaviorEwi = SymbolTable.getSymbol("log-different-behavior-ewi");       
        public static SymbolAtom CallMarker = SymbolTable.getSymbol(":call");       
        public static SymbolAtom SeqMarker = SymbolTable.getSymbol(":seq");       
        public static SymbolAtom IfMarker = SymbolTable.getSymbol(":if");       
        public static SymbolAtom IifType = SymbolTable.getSymbol("&iif");       
        public static SymbolAtom GreaterThanType = SymbolTable.getSymbol("&>");       
        public static SymbolAtom TPredicate = SymbolTable.getSymbol("t?");       
        public static SymbolAtom IdType = SymbolTable.getSymbol("&id");       
        public static SymbolAtom ArrowRes = SymbolTable.getSymbol("->res");       
        public static SymbolAtom Data = SymbolTable.getSymbol("data");       
        public static SymbolAtom StringType = SymbolTable.getSymbol("&string");       
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");       
        public static SymbolAtom GetIntLiteralValue = SymbolTable.getSymbol("get-int-literal-value");       
        public static SymbolAtom LiteralValueFrmt = SymbolTable.getSymbol("literal-value-frmt");       
        public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");       
        public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");       
        public static SymbolAtom GetClipboardConstantsSpecialTransformations = SymbolTable.getSymbol("get-clipboardconstants-special-transformations");       
        public static SymbolAtom ResFrmt = SymbolTable.getSymbol("res-frmt");       
        public static SymbolAtom Expr = SymbolTable.getSymbol("expr");       
        public static SymbolAtom Statement = SymbolTable.getSymbol("statement");       
        public static SymbolAtom Frmt = SymbolTable.getSymbol("frmt");       
        public static SymbolAtom CallType = SymbolTable.getSymbol("&call");       
        public static SymbolAtom ParamListType = SymbolTable.getSymbol("&param-list");       
        public static SymbolAtom ConstructorMarker = SymbolTable.getSymbol(":constructor");       
        /// <summary>
        /// Some colon keys in this run have ampersand counterparts for the same word, such as
        /// IdMarker ":id" beside IdType "&amp;id" and DotMarker ":dot" beside DotType "&amp;dot";
        /// choose the field by its prefix, not by the word alone.
        /// </summary>
        public static SymbolAtom NothingMarker = SymbolTable.getSymbol(":nothing");       
        public static SymbolAtom IdMarker = SymbolTable.getSymbol(":id");       
        public static SymbolAtom DotMarker = SymbolTable.getSymbol(":dot");       
        public static SymbolAtom FuncallMarker = SymbolTable.getSymbol(":funcall");       
        public static SymbolAtom CastMarker = SymbolTable.getSymbol(":cast");       
        public static SymbolAtom DotType = SymbolTable.getSymbol("&dot");       
        public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");       
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");       
        /// <summary>
        /// Looks up the bare "type", distinct from TypeMarker's "&amp;type" and StyleType's
        /// "style-type".
        /// </summary>
        public static SymbolAtom Type = SymbolTable.getSymbol("type");       
        public static SymbolAtom Epair = SymbolTable.getSymbol("epair");       
        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");       
        /// <summary>
        /// "list*" ends in an asterisk but does not start with one, so it differs in form from
        /// starred keys like "*maps-table*" on the next line; the asterisk is still passed as part
        /// of the string.
        /// </summary>
        public static SymbolAtom ListStar = SymbolTable.getSymbol("list*");       
        public static SymbolAtom MapsTable = SymbolTable.getSymbol("*maps-table*");       
        public static SymbolAtom IncludeValuesInTable = SymbolTable.getSymbol("include-values-in-table");       
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");       
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");       
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");       
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");       
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");       
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");       
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");       
        public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");       
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");       
        public static SymbolAtom Result = SymbolTable.getSymbol("result");       
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");       
        /// <summary>
        /// The last initializer in textual order, so when it runs every field above already holds
        /// its atom; a field added below it would be initialized after it.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");       

    }
}
