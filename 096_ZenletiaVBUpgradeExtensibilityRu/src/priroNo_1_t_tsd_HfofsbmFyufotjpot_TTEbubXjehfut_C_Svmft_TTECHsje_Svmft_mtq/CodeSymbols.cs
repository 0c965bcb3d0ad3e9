/*
 * Holds a fixed set of symbol atoms as public static fields, each filled once by passing a name
 * string to SymbolTable.getSymbol while the class's static fields are initialized. The class has
 * no methods and no instance state, so other code reads these fields directly instead of calling
 * getSymbol itself. The requested names come in several spellings: plain hyphenated words, names
 * ending in a question mark, operator characters, and names prefixed with a colon, percent sign or
 * ampersand or wrapped in asterisks. Field names follow those strings loosely rather than exactly,
 * so the initializer string is the reliable key.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Svmft_TTECHsje_Svmft_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;

    /// <summary>
    /// The attribute marks instances as serializable, but every field here is static, so a
    /// serialized instance carries none of these atoms; the values belong to the type, not to any
    /// object.
    /// </summary>
    [Serializable]
    public class CodeSymbols
    {
        /// <summary>
        /// The fields are neither readonly nor const, so any code can reassign one. Static
        /// initializers run once, top to bottom in the order written, before the first use of a
        /// static field of the class. If any getSymbol call throws, later access to any field of
        /// this class fails with TypeInitializationException.
        /// </summary>
        public static SymbolAtom Component = SymbolTable.getSymbol("component");
        public static SymbolAtom UltraGridColumnName = SymbolTable.getSymbol("ultra-grid-column-name");
        public static SymbolAtom AddInitializeComponentBeginInitStatements = SymbolTable.getSymbol("add-initializecomponent-begin-init-statements");
        /// <summary>
        /// The ampersand is part of the requested name, as it is for &amp;dot-with, &amp;call,
        /// &amp;param-list, &amp;dot and &amp;id further down; each field name spells the prefix
        /// out as Ampersand.
        /// </summary>
        public static SymbolAtom AmpersandString = SymbolTable.getSymbol("&string");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        public static SymbolAtom FinalColumnNameValue = SymbolTable.getSymbol("final-column-name-value");
        /// <summary>
        /// Names ending in a question mark (is-data-bound?, null?, number?, string?, equal?, we1?)
        /// keep the mark in the requested string. Their field names drop it and use an Is prefix
        /// instead, except We1Query, which ends in Query.
        /// </summary>
        public static SymbolAtom IsDataBound = SymbolTable.getSymbol("is-data-bound?");
        public static SymbolAtom Initializations = SymbolTable.getSymbol("initializations");
        public static SymbolAtom GridBandName = SymbolTable.getSymbol("grid-band-name");
        public static SymbolAtom DataFieldValue = SymbolTable.getSymbol("data-field-value");
        public static SymbolAtom DataModeValue = SymbolTable.getSymbol("data-mode-value");
        public static SymbolAtom UltraDataColumnName = SymbolTable.getSymbol("ultra-data-column-name");
        public static SymbolAtom ColumnNameValue = SymbolTable.getSymbol("column-name-value");
        /// <summary>
        /// The field name leaves out the ssdatawidgets_b part of the requested string, which also
        /// puts an underscore inside an otherwise hyphenated name, so search by the full string.
        /// </summary>
        public static SymbolAtom GenerateColumnDesignCode = SymbolTable.getSymbol("generate-ssdatawidgets_b-column-design-code");
        /// <summary>
        /// Operator names are requested as raw characters (:=, &lt;, /, +, %=), so the field name
        /// is the only readable handle for them; := starts with a colon but is not one of the
        /// Keyword fields.
        /// </summary>
        public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
        /// <summary>
        /// Every colon-prefixed name in this class goes to a field ending in Keyword, such as
        /// :curly to CurlyKeyword. The reverse does not hold: ClassKeyword requests %class, with a
        /// percent sign.
        /// </summary>
        public static SymbolAtom CurlyKeyword = SymbolTable.getSymbol(":curly");
        public static SymbolAtom ObjectKeyword = SymbolTable.getSymbol(":object");
        public static SymbolAtom DimensionsKeyword = SymbolTable.getSymbol(":dimensions");
        public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
        public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
        /// <summary>
        /// ThisWord, ThisKeyword and PercentThis request this, :this and %this. The three strings
        /// differ, so each field holds the atom for its own spelling, and one can't stand in for
        /// another.
        /// </summary>
        public static SymbolAtom ThisWord = SymbolTable.getSymbol("this");
        public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
        public static SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");
        public static SymbolAtom UltraDataSourceName = SymbolTable.getSymbol("ultra-data-source-name");
        public static SymbolAtom AddInitializeComponentObject = SymbolTable.getSymbol("add-initializecomponent-object");
        public static SymbolAtom FinalComponentName = SymbolTable.getSymbol("final-component-name");
        public static SymbolAtom LessThan = SymbolTable.getSymbol("<");
        public static SymbolAtom DoWhile = SymbolTable.getSymbol("do-while");
        public static SymbolAtom ColumnsToAdd = SymbolTable.getSymbol("columns-to-add");
        public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
        public static SymbolAtom ComponentRef = SymbolTable.getSymbol("component-ref");
        public static SymbolAtom GetDesignPropertyValue = SymbolTable.getSymbol("get-design-property-value");
        public static SymbolAtom ColumnsCount = SymbolTable.getSymbol("columns-count");
        public static SymbolAtom DatasourceAddRangeColumns = SymbolTable.getSymbol("datasource-addrange-columns");
        public static SymbolAtom AmpersandDotWith = SymbolTable.getSymbol("&dot-with");
        public static SymbolAtom DotWithKeyword = SymbolTable.getSymbol(":dot-with");
        /// <summary>
        /// Unlike the other Get fields, this field name adds a word that the string lacks: the
        /// requested name is get-type, not get-type-name.
        /// </summary>
        public static SymbolAtom GetTypeName = SymbolTable.getSymbol("get-type");
        /// <summary>
        /// The asterisks are part of the requested name. This field holds the atom named
        /// *symbol-table*, which is a different thing from the SymbolTable class used to obtain it.
        /// </summary>
        public static SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol("*symbol-table*");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom AmpersandCall = SymbolTable.getSymbol("&call");
        public static SymbolAtom AmpersandParamList = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom AmpersandDot = SymbolTable.getSymbol("&dot");
        public static SymbolAtom AmpersandId = SymbolTable.getSymbol("&id");
        public static SymbolAtom ColKey = SymbolTable.getSymbol("col-key");
        public static SymbolAtom ForceToIntegerOrString = SymbolTable.getSymbol("force-to-integer-or-string");
        public static SymbolAtom GridRef = SymbolTable.getSymbol("grid-ref");
        /// <summary>
        /// Five dot spellings exist: :dot here, &amp;dot, %dot, :dot-with and &amp;dot-with. Their
        /// fields are DotKeyword, AmpersandDot, PercentDot, DotWithKeyword and AmpersandDotWith, so
        /// match on the prefix in the string.
        /// </summary>
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        /// <summary>
        /// ValInArrayKeyword (:valinarray) and ValInArray (%valinarray) differ only in the prefix;
        /// SeqKeyword (:seq) and Seq (%seq) are paired the same way.
        /// </summary>
        public static SymbolAtom ValInArrayKeyword = SymbolTable.getSymbol(":valinarray");
        public static SymbolAtom ToResult = SymbolTable.getSymbol("->res");
        public static SymbolAtom SsdbgridActiveRowCellsAccess = SymbolTable.getSymbol("ssdbgird-columns-access-to-active-row-cells");
        public static SymbolAtom VbConstantExpression = SymbolTable.getSymbol("vb-constant-expression");
        public static SymbolAtom VbLiteral = SymbolTable.getSymbol("vb-literal");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom GetLiteralValue = SymbolTable.getSymbol("get-literal-value");
        /// <summary>
        /// Nine colon keywords naming data types follow in this order: byte, boolean, date,
        /// decimal, double, single, long, integer, string. Each field is the type name plus
        /// Keyword.
        /// </summary>
        public static SymbolAtom ByteKeyword = SymbolTable.getSymbol(":byte");
        public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol(":boolean");
        public static SymbolAtom DateKeyword = SymbolTable.getSymbol(":date");
        public static SymbolAtom DecimalKeyword = SymbolTable.getSymbol(":decimal");
        public static SymbolAtom DoubleKeyword = SymbolTable.getSymbol(":double");
        public static SymbolAtom SingleKeyword = SymbolTable.getSymbol(":single");
        public static SymbolAtom LongKeyword = SymbolTable.getSymbol(":long");
        public static SymbolAtom IntegerKeyword = SymbolTable.getSymbol(":integer");
        public static SymbolAtom StringKeyword = SymbolTable.getSymbol(":string");
        public static SymbolAtom GetGridDataType = SymbolTable.getSymbol("get-grid-data-type");
        public static SymbolAtom IsNumber = SymbolTable.getSymbol("number?");
        public static SymbolAtom Slash = SymbolTable.getSymbol("/");
        public static SymbolAtom Truncate = SymbolTable.getSymbol("truncate");
        public static SymbolAtom Twip = SymbolTable.getSymbol("twip");
        public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom GetTwipsToPixels = SymbolTable.getSymbol("get-twips-to-pixels");
        /// <summary>
        /// These fields hold atoms for short lowercase names (s1, s2, value, v, and later x, c1 to
        /// c3, m1 to m3, we2). Each field name is the name capitalised with a Symbol suffix, which
        /// keeps it distinct from the string.
        /// </summary>
        public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
        public static SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
        public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
        public static SymbolAtom Prop = SymbolTable.getSymbol("prop");
        public static SymbolAtom VSymbol = SymbolTable.getSymbol("v");
        public static SymbolAtom Props = SymbolTable.getSymbol("props");
        public static SymbolAtom GetGridProp = SymbolTable.getSymbol("get-grid-prop");
        public static SymbolAtom RestNameChars = SymbolTable.getSymbol("rest-name-chars");
        public static SymbolAtom OrderChar = SymbolTable.getSymbol("order-char");
        public static SymbolAtom OrderString = SymbolTable.getSymbol("order-string");
        public static SymbolAtom NameChars = SymbolTable.getSymbol("name-chars");
        /// <summary>
        /// StringSymbol (string), StringKeyword (:string), AmpersandString (&amp;string) and Str
        /// (str) are four different requested names; pick the field whose initializer has the exact
        /// spelling needed.
        /// </summary>
        public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
        public static SymbolAtom ListStar = SymbolTable.getSymbol("list*");
        public static SymbolAtom NumberToString = SymbolTable.getSymbol("number->string");
        public static SymbolAtom SsdColumn = SymbolTable.getSymbol("ssd-column");
        public static SymbolAtom Plus = SymbolTable.getSymbol("+");
        public static SymbolAtom CurrentResult = SymbolTable.getSymbol("current-result");
        public static SymbolAtom Index = SymbolTable.getSymbol("index");
        public static SymbolAtom ColumnStringChars = SymbolTable.getSymbol("column-string-chrs");
        public static SymbolAtom GetMsflexColumnInfo = SymbolTable.getSymbol("get-msflex-column-info");
        public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
        public static SymbolAtom FormatStringChars = SymbolTable.getSymbol("format-string-chars");
        public static SymbolAtom GettingMsflexColumns = SymbolTable.getSymbol("getting-msflex-columns");
        public static SymbolAtom Columns = SymbolTable.getSymbol("columns");
        public static SymbolAtom IsString = SymbolTable.getSymbol("string?");
        public static SymbolAtom We2Symbol = SymbolTable.getSymbol("we2");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
        public static SymbolAtom Str = SymbolTable.getSymbol("str");
        /// <summary>
        /// The percent-prefixed names in this run (%variable-list, %variable, %user-type, %var,
        /// %with-events, %private, %friend, %public) have field names without the prefix. Variable
        /// and Var are requested under different strings, %variable and %var.
        /// </summary>
        public static SymbolAtom VariableList = SymbolTable.getSymbol("%variable-list");
        public static SymbolAtom We1Query = SymbolTable.getSymbol("we1?");
        public static SymbolAtom Variable = SymbolTable.getSymbol("%variable");
        public static SymbolAtom UserType = SymbolTable.getSymbol("%user-type");
        public static SymbolAtom InfragisticsType = SymbolTable.getSymbol("infragistics-type");
        public static SymbolAtom Var = SymbolTable.getSymbol("%var");
        public static SymbolAtom WithEvents = SymbolTable.getSymbol("%with-events");
        public static SymbolAtom Private = SymbolTable.getSymbol("%private");
        public static SymbolAtom Friend = SymbolTable.getSymbol("%friend");
        public static SymbolAtom Public = SymbolTable.getSymbol("%public");
        /// <summary>
        /// The c and m atoms are declared out of numeric order (c3, m3, then m2, m1, c2, c1). Their
        /// getSymbol calls run in that same textual order during type initialization.
        /// </summary>
        public static SymbolAtom C3Symbol = SymbolTable.getSymbol("c3");
        public static SymbolAtom M3Symbol = SymbolTable.getSymbol("m3");
        /// <summary>
        /// EndInitComponent is declared, and so requested, before StartInitComponent, three fields
        /// further down.
        /// </summary>
        public static SymbolAtom EndInitComponent = SymbolTable.getSymbol("end-init-component");
        public static SymbolAtom Format = SymbolTable.getSymbol("format");
        public static SymbolAtom ValInArray = SymbolTable.getSymbol("%valinarray");
        public static SymbolAtom StartInitComponent = SymbolTable.getSymbol("start-init-component");
        public static SymbolAtom Seq = SymbolTable.getSymbol("%seq");
        public static SymbolAtom M2Symbol = SymbolTable.getSymbol("m2");
        public static SymbolAtom M1Symbol = SymbolTable.getSymbol("m1");
        public static SymbolAtom Method = SymbolTable.getSymbol("%method");
        public static SymbolAtom C2Symbol = SymbolTable.getSymbol("c2");
        public static SymbolAtom NextDecl = SymbolTable.getSymbol("next-decl");
        public static SymbolAtom CtlDeclaration = SymbolTable.getSymbol("ctl-declaration");
        public static SymbolAtom C1Symbol = SymbolTable.getSymbol("c1");
        public static SymbolAtom CtlName = SymbolTable.getSymbol("ctl-name");
        public static SymbolAtom FormattedString = SymbolTable.getSymbol("formatted-string");
        public static SymbolAtom GetMsflexColumns = SymbolTable.getSymbol("get-msflex-columns");
        public static SymbolAtom ColumnsInfo = SymbolTable.getSymbol("columns-info");
        /// <summary>
        /// Despite the Keyword suffix, this field requests the percent-prefixed %class, not a colon
        /// keyword.
        /// </summary>
        public static SymbolAtom ClassKeyword = SymbolTable.getSymbol("%class");
        public static SymbolAtom AddImport = SymbolTable.getSymbol("add-import");
        public static SymbolAtom AddProjectReference = SymbolTable.getSymbol("add-project-reference");
        public static SymbolAtom AddSsdbgridReferences = SymbolTable.getSymbol("add-ssdbgrid-references");
        /// <summary>
        /// From here the percent-prefixed fields keep Percent in their names (PercentAssign,
        /// PercentDot, PercentId, PercentThis). Earlier ones such as Variable, Method or Seq drop
        /// the prefix from the field name.
        /// </summary>
        public static SymbolAtom PercentAssign = SymbolTable.getSymbol("%=");
        public static SymbolAtom PercentDot = SymbolTable.getSymbol("%dot");
        public static SymbolAtom PercentId = SymbolTable.getSymbol("%id");
        public static SymbolAtom GridName = SymbolTable.getSymbol("grid-name");
        public static SymbolAtom PercentThis = SymbolTable.getSymbol("%this");
        public static SymbolAtom SsdbgridProcessDesignerStat = SymbolTable.getSymbol("ssdbgrid-process-designer-stat");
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
        /// This is the last field initialized. As with *symbol-table*, the asterisks belong to the
        /// requested name, and the field name keeps the string's spelling without them.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
