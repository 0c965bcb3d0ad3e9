/*
 * Holds the evaluator symbols that mapping closures use as variable names, keywords and operator
 * spellings. Each is created from its printed name by SymbolTable.getSymbol when the class's
 * static fields are initialized. Callers read the fields directly through the type name. The Clear
 * mapping, for example, binds its argument under ESymbol and looks up StandardSubOptions and
 * Segment in the environment that binding extends. All fields are static, so no instance carries
 * any of these symbols.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.SymbolTables2
{
    /// <summary>
    /// Serialization only covers instance state, and static fields are not part of it, so this
    /// attribute carries none of the symbols below.
    /// </summary>
    [Serializable]
    public class MapSymbols
    {
        /// <summary>
        /// The constructor sets nothing, because every member is static and is reached through the
        /// type name rather than an instance.
        /// </summary>
        public MapSymbols()
{
}
        /// <summary>
        /// Static field initializers run in textual order, once, before any of these fields is
        /// first read. So the first read of StandardSubOptions from the Clear mapping runs every
        /// getSymbol call in this class. StandardFieldOptions further down is a separate name.
        /// </summary>
        public static SymbolAtom StandardSubOptions = SymbolTable.getSymbol("standard-sub-options");
        /// <summary>
        /// The colon stays in the string passed to getSymbol, though the field name drops it.
        /// ParamKeyword, NewKeyword, ParenKeyword, NothingKeyword, NotKeyword, IfKeyword,
        /// NopKeyword, ThisKeyword, FuncallKeyword, IdKeyword, DotKeyword and ConstructorKeyword
        /// follow the same pattern.
        /// </summary>
        public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
        public static SymbolAtom Text = SymbolTable.getSymbol("text");
        /// <summary>
        /// The leading ampersand of &amp;default-value stays in the printed name. The field name
        /// leaves it out here, while AmpSet, AmpVariant, AmpTypeDot, AmpCall and the other Amp
        /// fields spell it as Amp.
        /// </summary>
        public static SymbolAtom DefaultValueMarker = SymbolTable.getSymbol("&default-value");
        public static SymbolAtom NodesAddConstructor = SymbolTable.getSymbol("nodesadd-constructor");
        /// <summary>
        /// PSymbol, FSymbol, LSymbol, YSymbol, ZSymbol, ESymbol and XSymbol each hold a
        /// one-character name. The Symbol suffix exists only in the field name.
        /// </summary>
        public static SymbolAtom PSymbol = SymbolTable.getSymbol("p");
        public static SymbolAtom TheExpr = SymbolTable.getSymbol("the-expr");
        public static SymbolAtom GenerateCollectionReferenceMappingFunction = SymbolTable.getSymbol("generate-collection-reference-mapping-function");
        public static SymbolAtom ValInArray = SymbolTable.getSymbol(":valinarray");
        public static SymbolAtom GenerateCollectionReferenceMappingFunctionWithItem = SymbolTable.getSymbol("generate-collection-reference-mapping-function-with-item");
        public static SymbolAtom VbNumericType = SymbolTable.getSymbol("vb-numeric-type");
        public static SymbolAtom Index = SymbolTable.getSymbol("index");
        /// <summary>
        /// Question marks at the end stay in the printed names. Field names render them as
        /// Predicate here and for equal? and null?, or as an Is prefix for is-vb-numeric-type? and
        /// is-vb-string-type?.
        /// </summary>
        public static SymbolAtom IsConstPredicate = SymbolTable.getSymbol("is-const?");
        public static SymbolAtom GetConstValue = SymbolTable.getSymbol("get-const-value");
        /// <summary>
        /// ^t and ^* are stored exactly as written, and the field names spell the caret as Caret.
        /// </summary>
        public static SymbolAtom CaretT = SymbolTable.getSymbol("^t");
        public static SymbolAtom CaretStar = SymbolTable.getSymbol("^*");
        public static SymbolAtom AmpSet = SymbolTable.getSymbol("&set");
        public static SymbolAtom Left = SymbolTable.getSymbol("left");
        /// <summary>
        /// *current-statement* keeps its surrounding asterisks. SymbolTableName, IsDesignModeSymbol
        /// and DeffIdentation hold names written the same way.
        /// </summary>
        public static SymbolAtom CurrentStatement = SymbolTable.getSymbol("*current-statement*");
        public static SymbolAtom TheCall = SymbolTable.getSymbol("the-call");
        /// <summary>
        /// These fields hold colon-prefixed operator spellings. PlusOp is :+ and MinusOp is :-.
        /// Later, NotEqualOp is :&lt;&gt;, EqualityOp is :==, AssignOp is := and QuestionOp is :?.
        /// </summary>
        public static SymbolAtom PlusOp = SymbolTable.getSymbol(":+");
        public static SymbolAtom IsVbNumericType = SymbolTable.getSymbol("is-vb-numeric-type?");
        public static SymbolAtom RemoveParenthesisSimple = SymbolTable.getSymbol("removeparenthesissimple");
        public static SymbolAtom MinusOp = SymbolTable.getSymbol(":-");
        public static SymbolAtom SimplifyArithmeticExpression = SymbolTable.getSymbol("simplify-arithmetic-expression");
        public static SymbolAtom IsVbStringType = SymbolTable.getSymbol("is-vb-string-type?");
        public static SymbolAtom SymbolTableName = SymbolTable.getSymbol("*symbol-table*");
        /// <summary>
        /// The printed name is get-type, and the Symbol suffix appears only in the field name.
        /// </summary>
        public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
        public static SymbolAtom YType = SymbolTable.getSymbol("y-type");
        /// <summary>
        /// The printed name is logm-error-behavior-different, which does not match the field name
        /// letter for letter. Match against the string, not the field, when searching for its uses.
        /// </summary>
        public static SymbolAtom LogErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        public static SymbolAtom RsSetObjectType = SymbolTable.getSymbol("rs-setobjecttype");
        public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
        public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
        public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
        public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
        public static SymbolAtom FontAttributeValue = SymbolTable.getSymbol("font-attribute-value");
        public static SymbolAtom BitAndOp = SymbolTable.getSymbol(":bit-and");
        public static SymbolAtom NotEqualOp = SymbolTable.getSymbol(":<>");
        public static SymbolAtom ParenKeyword = SymbolTable.getSymbol(":paren");
        public static SymbolAtom ReturnColorValue = SymbolTable.getSymbol("return-color-value");
        public static SymbolAtom AmpVariant = SymbolTable.getSymbol("&variant");
        public static SymbolAtom AmpTypeDot = SymbolTable.getSymbol("&type-dot");
        /// <summary>
        /// The event correction and event function names from here on run words together in lower
        /// case, with hyphens only before a final part such as correction or fun. Each string is
        /// stored in exactly that form.
        /// </summary>
        public static SymbolAtom RubyCallEventDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");
        public static SymbolAtom DefaultChangeRubyEventParamsToWfcEvent = SymbolTable.getSymbol("defaultchangerubyeventparamstowfcevent");
        public static SymbolAtom RubyCallEventTreeViewNodeClickCorrection = SymbolTable.getSymbol("rubycalleventtreeviewnodeclick-correction");
        public static SymbolAtom TreeViewNodeEventClickCorrection = SymbolTable.getSymbol("treeviewnode-eventclick-correction");
        public static SymbolAtom RubyCallEventTreeViewNodeActionCorrection = SymbolTable.getSymbol("rubycalleventtreeviewnodeaction-correction");
        public static SymbolAtom RubyEventTreeViewNodeActionCorrection = SymbolTable.getSymbol("rubyeventtreeviewnodeaction-correction");
        public static SymbolAtom RubyCallEventTreeViewBeforeLabelEditCorrection = SymbolTable.getSymbol("rubycalleventtreeviewbeforelabeledit-correction");
        public static SymbolAtom RubyEventTreeViewBeforeLabelEditCorrection = SymbolTable.getSymbol("rubyeventtreeviewbeforelabeledit-correction");
        public static SymbolAtom RubyCallEventTreeViewAfterLabelEditCorrection = SymbolTable.getSymbol("rubycalleventtreeviewafterlabeledit-correction");
        public static SymbolAtom DefaultRubyCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
        /// <summary>
        /// The leading &gt;&gt; is part of the printed name, both here and in ApplyEventDeclArrow,
        /// and the field names spell it as Arrow.
        /// </summary>
        public static SymbolAtom ApplyEventCallArrow = SymbolTable.getSymbol(">>apply-event-call");
        public static SymbolAtom RubyEventTreeViewAfterLabelEditCorrection = SymbolTable.getSymbol("rubyeventtreeviewafterlabeledit-correction");
        public static SymbolAtom DefaultRubyEventMigrationFun = SymbolTable.getSymbol("default-rubyeventmigrationfun");
        public static SymbolAtom List = SymbolTable.getSymbol("list");
        public static SymbolAtom ApplyEventDeclArrow = SymbolTable.getSymbol(">>apply-event-decl");
        public static SymbolAtom Kind = SymbolTable.getSymbol("kind");
        public static SymbolAtom GetListViewCausesValidation = SymbolTable.getSymbol("get-listviewcausesvalidation");
        public static SymbolAtom NothingKeyword = SymbolTable.getSymbol(":nothing");
        public static SymbolAtom VbPlusIsOp = SymbolTable.getSymbol(":vb+is");
        public static SymbolAtom NotKeyword = SymbolTable.getSymbol(":not");
        public static SymbolAtom IfKeyword = SymbolTable.getSymbol(":if");
        public static SymbolAtom ForceTypes = SymbolTable.getSymbol("force-types");
        public static SymbolAtom AmpCall = SymbolTable.getSymbol("&call");
        public static SymbolAtom FSymbol = SymbolTable.getSymbol("f");
        public static SymbolAtom AmpParamList = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom AmpString = SymbolTable.getSymbol("&string");
        public static SymbolAtom GetMscomctlLibCursor = SymbolTable.getSymbol("get-mscomctllibcursor");
        public static SymbolAtom ToResCursor = SymbolTable.getSymbol("to-res-cursor");
        public static SymbolAtom LSymbol = SymbolTable.getSymbol("l");
        public static SymbolAtom AmpInteger = SymbolTable.getSymbol("&integer");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        /// <summary>
        /// EqualityOp is :==, AssignOp is := and AmpAssign is &amp;=. These are three different
        /// strings, so each gives its own getSymbol call.
        /// </summary>
        public static SymbolAtom EqualityOp = SymbolTable.getSymbol(":==");
        public static SymbolAtom GetIntLiteralValue = SymbolTable.getSymbol("get-int-literal-value");
        public static SymbolAtom ResValue = SymbolTable.getSymbol("res-value");
        public static SymbolAtom Value = SymbolTable.getSymbol("value");
        public static SymbolAtom QuestionOp = SymbolTable.getSymbol(":?");
        public static SymbolAtom NullPredicate = SymbolTable.getSymbol("null?");
        public static SymbolAtom NopKeyword = SymbolTable.getSymbol(":nop");
        public static SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");
        public static SymbolAtom DataModeValueCausesValidation = SymbolTable.getSymbol("data-mode-value-causesvalidation");
        public static SymbolAtom DataModeValueLineStyle = SymbolTable.getSymbol("data-mode-value-linestyle");
        public static SymbolAtom GetDesignPropertyValue = SymbolTable.getSymbol("get-design-property-value");
        public static SymbolAtom DataModeValueLabelEdit = SymbolTable.getSymbol("data-mode-value-labeledit");
        public static SymbolAtom Item = SymbolTable.getSymbol("item");
        public static SymbolAtom IsDesignModeSymbol = SymbolTable.getSymbol("*is-design-mode*");
        public static SymbolAtom MapHorizontalTwips = SymbolTable.getSymbol("map-horizontal-twips");
        public static SymbolAtom EvalTwipsToPixels = SymbolTable.getSymbol("evaltwipstopixels");
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        public static SymbolAtom AxisX = SymbolTable.getSymbol("axis-x");
        public static SymbolAtom GetScaleMode = SymbolTable.getSymbol("get-scalemode");
        public static SymbolAtom CoordPixel = SymbolTable.getSymbol("coord-pixel");
        public static SymbolAtom CoordConv = SymbolTable.getSymbol("coord-conv");
        public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
        public static SymbolAtom MapListViewImage = SymbolTable.getSymbol("map-list-view-image");
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom AmpBoolean = SymbolTable.getSymbol("&boolean");
        public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        public static SymbolAtom AmpId = SymbolTable.getSymbol("&id");
        public static SymbolAtom AssignOp = SymbolTable.getSymbol(":=");
        public static SymbolAtom AmpAssign = SymbolTable.getSymbol("&=");
        public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        /// <summary>
        /// -&gt;res begins with a hyphen and a greater-than sign, and the field name spells that
        /// prefix as Arrow.
        /// </summary>
        public static SymbolAtom ArrowRes = SymbolTable.getSymbol("->res");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        public static SymbolAtom AmpDot = SymbolTable.getSymbol("&dot");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        /// <summary>
        /// The Clear mapping binds its single argument under this field in BindFirstArgument and
        /// looks the same field up in apply. Binding and lookup therefore use one and the same
        /// SymbolAtom object.
        /// </summary>
        public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
        public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom AmpType = SymbolTable.getSymbol("&type");
        public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
        /// <summary>
        /// The Clear mapping looks up Segment and applies it to its cached call list. MapSegment,
        /// map-segment, is a different name.
        /// </summary>
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        /// <summary>
        /// NewRest is new-rest and Rest is rest, so the two fields hold separate names.
        /// </summary>
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        /// <summary>
        /// EvalDepthFirst is eval-depth-first, a different string from Eval, which is eval.
        /// </summary>
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The printed name is deff-identation inside asterisks, and the field name copies that
        /// spelling as written.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
