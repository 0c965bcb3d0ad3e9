/*
 * Gathers SymbolAtom values into public static fields of one class, so code can reach them by
 * field name instead of spelling symbol names inline. Each field is filled by passing a fixed
 * string to SymbolTable.getSymbol. C# runs these initializers once, top to bottom, when the class
 * is first initialized. The class has no instance members and no methods, so callers only read or
 * assign the fields. The string passed in, not the field name, decides which symbol a field holds.
 */
namespace Zenletia.VBUpgrade.Maps.ControlMappings3 {
    #pragma warning disable 219
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;
    /// <summary>
    /// Static fields are not part of an instance's serialized state, so serializing an instance of
    /// this class carries none of these symbols.
    /// </summary>
    [Serializable]
    public class SymbolCatalog {
        /// <summary>
        /// The fields are public and not readonly, so an assignment anywhere replaces the atom that
        /// every later reader sees. If any getSymbol call throws while the type initializes, every
        /// later access to SymbolCatalog throws TypeInitializationException.
        /// </summary>
        static public SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        static public SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
        /// <summary>
        /// AddListViewKey, GetColumnHeaderAlignment, GetListViewView, GetCursor and GetAlignment
        /// all carry "mscomctllib" in their strings but not in their field names, so search by the
        /// string when tracing them.
        /// </summary>
        static public SymbolAtom AddListViewKey = SymbolTable.getSymbol("add-mscomctllib-listview-key");
        static public SymbolAtom GetColumnHeaderAlignment = SymbolTable.getSymbol("get-mscomctllibcolumnheaderalignment");
        /// <summary>
        /// SetMarker and every other field named Marker hold a string starting with "&amp;". Fields
        /// named Keyword, and most named Operator, start with ":". The prefix is part of the name,
        /// so "&amp;nothing" and ":nothing" are different strings.
        /// </summary>
        static public SymbolAtom SetMarker = SymbolTable.getSymbol("&set");
        static public SymbolAtom RsSetPme = SymbolTable.getSymbol("rs-setpme");
        /// <summary>
        /// GetMethodName holds "getmethodname" with no hyphens, unlike most get- strings here. The
        /// hyphenated spelling would be a different string.
        /// </summary>
        static public SymbolAtom GetMethodName = SymbolTable.getSymbol("getmethodname");
        static public SymbolAtom Method = SymbolTable.getSymbol("method");
        static public SymbolAtom RsSetObjectType = SymbolTable.getSymbol("rs-setobjecttype");
        /// <summary>
        /// Res, ResValue ("res-value"), ToResCursor ("to-res-cursor") and ToResSymbol ("-&gt;res")
        /// are four separate strings. Only the exact spelling links a field to its symbol.
        /// </summary>
        static public SymbolAtom Res = SymbolTable.getSymbol("res");
        /// <summary>
        /// This string and those of SymbolTableName, HelpersName, ExtenderManagerName,
        /// CurrentModuleName, CurrentStatementName, IsDesignMode and DeffIdentation are wrapped in
        /// asterisks, and the asterisks are part of each name.
        /// </summary>
        static public SymbolAtom LogColumnHeaderNotReturn = SymbolTable.getSymbol("*log-columnheader-not-return*");
        static public SymbolAtom ColumnHeadersAddConstructor = SymbolTable.getSymbol("columnheadersadd-constructor");
        static public SymbolAtom TheCall = SymbolTable.getSymbol("the-call");
        /// <summary>
        /// FieldRefSymbol, ExtensionMethodCall and ClassRefString share the "sc+" prefix in their
        /// strings. VbIs uses a similar "+" join in ":vb+is".
        /// </summary>
        static public SymbolAtom FieldRefSymbol = SymbolTable.getSymbol("sc+field-ref");
        static public SymbolAtom ActivateExtender = SymbolTable.getSymbol("activate-extender");
        /// <summary>
        /// SymbolTableName is only an atom spelled "*symbol-table*". It is not the SymbolTable
        /// class whose getSymbol call fills every field here.
        /// </summary>
        static public SymbolAtom SymbolTableName = SymbolTable.getSymbol("*symbol-table*");
        /// <summary>
        /// GetTypeName holds "get-type", not a "-name" form. GetClassRef and ClassRefString also
        /// differ: "get-class-ref" versus "sc+class-ref-str".
        /// </summary>
        static public SymbolAtom GetTypeName = SymbolTable.getSymbol("get-type");
        /// <summary>
        /// IsVbNumericType, IsNumber, IsEqual, IsEqualValue, IsEmptySegment and IsNull end their
        /// strings in "?". IsEqual holds "eq?" and IsEqualValue holds "equal?", so they are two
        /// distinct atoms.
        /// </summary>
        static public SymbolAtom IsVbNumericType = SymbolTable.getSymbol("is-vb-numeric-type?");
        static public SymbolAtom PlusOperator = SymbolTable.getSymbol(":+");
        static public SymbolAtom ObjectKeyword = SymbolTable.getSymbol(":object");
        static public SymbolAtom CastExplicit = SymbolTable.getSymbol(":cast-explicit");
        static public SymbolAtom NotEqualOperator = SymbolTable.getSymbol(":<>");
        static public SymbolAtom ExtensionMethodCall = SymbolTable.getSymbol("sc+extension-method-call");
        static public SymbolAtom GenerateCollectionMappingWithItem = SymbolTable.getSymbol("generate-collection-reference-mapping-function-with-item");
        static public SymbolAtom GenerateCollectionMapping = SymbolTable.getSymbol("generate-collection-reference-mapping-function");
        static public SymbolAtom ListItemsAddConstructor = SymbolTable.getSymbol("listitemsadd-constructor");
        /// <summary>
        /// ParamP and FlagF wrap the one-letter strings "p" and "f". The words Param and Flag
        /// appear only in the field names. The same holds for XSymbol, YSymbol, ZSymbol and
        /// ESymbol, whose strings are the bare letters.
        /// </summary>
        static public SymbolAtom ParamP = SymbolTable.getSymbol("p");
        static public SymbolAtom ReturnColorValue = SymbolTable.getSymbol("return-color-value");
        static public SymbolAtom ForceTypeDynamic = SymbolTable.getSymbol("force-type-dynamic");
        static public SymbolAtom NamedParameter = SymbolTable.getSymbol(":named-parameter");
        static public SymbolAtom TX = SymbolTable.getSymbol("t-x");
        static public SymbolAtom GetClassRef = SymbolTable.getSymbol("get-class-ref");
        static public SymbolAtom ForceToIntegerOrString = SymbolTable.getSymbol("force-to-integer-or-string");
        static public SymbolAtom StatOpt = SymbolTable.getSymbol("stat-opt");
        static public SymbolAtom TooltipText = SymbolTable.getSymbol("tooltiptext");
        static public SymbolAtom Icon = SymbolTable.getSymbol("icon");
        static public SymbolAtom Text = SymbolTable.getSymbol("text");
        /// <summary>
        /// Key, Text, Icon, Left, Name, Value, Index and Kind hold plain lowercase words with no
        /// prefix. They stay distinct from prefixed or joined forms such as IndexValue
        /// ("index-value") or TextValue ("text-value").
        /// </summary>
        static public SymbolAtom Key = SymbolTable.getSymbol("key");
        static public SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
        static public SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
        static public SymbolAtom Left = SymbolTable.getSymbol("left");
        static public SymbolAtom FlagF = SymbolTable.getSymbol("f");
        static public SymbolAtom TextValue = SymbolTable.getSymbol("text-value");
        static public SymbolAtom GetListViewView = SymbolTable.getSymbol("get-mscomctlliblvview");
        static public SymbolAtom NothingKeyword = SymbolTable.getSymbol(":nothing");
        static public SymbolAtom VbIs = SymbolTable.getSymbol(":vb+is");
        static public SymbolAtom NotKeyword = SymbolTable.getSymbol(":not");
        static public SymbolAtom IfKeyword = SymbolTable.getSymbol(":if");
        static public SymbolAtom HelpersName = SymbolTable.getSymbol("*helpers*");
        static public SymbolAtom ClassRefString = SymbolTable.getSymbol("sc+class-ref-str");
        static public SymbolAtom ExtenderManagerName = SymbolTable.getSymbol("*extender-manager*");
        static public SymbolAtom UpgradeExtenderProp = SymbolTable.getSymbol("upgrade-extender-prop");
        static public SymbolAtom IsNumber = SymbolTable.getSymbol("number?");
        /// <summary>
        /// MinusOperator is the bare "-", while MinusKeyword is ":-". PlusOperator exists only in
        /// the colon form ":+".
        /// </summary>
        static public SymbolAtom MinusOperator = SymbolTable.getSymbol("-");
        static public SymbolAtom NewIndex = SymbolTable.getSymbol("new-index");
        static public SymbolAtom Index = SymbolTable.getSymbol("index");
        static public SymbolAtom NothingMarker = SymbolTable.getSymbol("&nothing");
        static public SymbolAtom ValInArray = SymbolTable.getSymbol(":valinarray");
        static public SymbolAtom IndexValue = SymbolTable.getSymbol("index-value");
        static public SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
        /// <summary>
        /// Exp, Expr and Expression hold "exp", "expr" and "expression", three separate atoms.
        /// TheStatement and TheStatementExpression are likewise separate.
        /// </summary>
        static public SymbolAtom Exp = SymbolTable.getSymbol("exp");
        static public SymbolAtom MeMarker = SymbolTable.getSymbol("&me");
        /// <summary>
        /// Name and MemberName hold "name" and "member-name", while MemberNameText holds
        /// "membername" without the hyphen. All three are distinct strings.
        /// </summary>
        static public SymbolAtom Name = SymbolTable.getSymbol("name");
        static public SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        static public SymbolAtom GetDefaultPropsToScalar = SymbolTable.getSymbol("get-default-props-to-scalar");
        static public SymbolAtom GetCursor = SymbolTable.getSymbol("get-mscomctllibcursor");
        static public SymbolAtom ToResCursor = SymbolTable.getSymbol("to-res-cursor");
        /// <summary>
        /// EqualsOperator holds ":==" and AssignOperator holds ":=". CompoundAssignMarker is
        /// "&amp;=", an ampersand form rather than a colon one, so it does not pair with either by
        /// prefix.
        /// </summary>
        static public SymbolAtom EqualsOperator = SymbolTable.getSymbol(":==");
        static public SymbolAtom GetIntLiteralValue = SymbolTable.getSymbol("get-int-literal-value");
        static public SymbolAtom ResValue = SymbolTable.getSymbol("res-value");
        static public SymbolAtom ConditionalOperator = SymbolTable.getSymbol(":?");
        static public SymbolAtom MapListViewImage = SymbolTable.getSymbol("map-list-view-image");
        static public SymbolAtom MemberName = SymbolTable.getSymbol("member-name");
        static public SymbolAtom Value = SymbolTable.getSymbol("value");
        static public SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
        static public SymbolAtom MemberNameText = SymbolTable.getSymbol("membername");
        static public SymbolAtom Instance = SymbolTable.getSymbol("instance");
        static public SymbolAtom CurrentStatementName = SymbolTable.getSymbol("*current-statement*");
        static public SymbolAtom IsEqual = SymbolTable.getSymbol("eq?");
        static public SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
        static public SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        static public SymbolAtom TheStatement = SymbolTable.getSymbol("the-statement");
        static public SymbolAtom Params = SymbolTable.getSymbol("params");
        static public SymbolAtom StringMarker = SymbolTable.getSymbol("&string");
        static public SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        static public SymbolAtom RemoveParenthesisSimple = SymbolTable.getSymbol("removeparenthesissimple");
        static public SymbolAtom IntegerMarker = SymbolTable.getSymbol("&integer");
        static public SymbolAtom MinusKeyword = SymbolTable.getSymbol(":-");
        static public SymbolAtom SimplifyArithmeticExpression = SymbolTable.getSymbol("simplify-arithmetic-expression");
        static public SymbolAtom IsEqualValue = SymbolTable.getSymbol("equal?");
        static public SymbolAtom DefaultValueMarker = SymbolTable.getSymbol("&default-value");
        static public SymbolAtom ReduceConstExp = SymbolTable.getSymbol("reduce-const-exp");
        static public SymbolAtom IsEmptySegment = SymbolTable.getSymbol("empty-segment?");
        static public SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest");
        static public SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
        static public SymbolAtom PerformMigration = SymbolTable.getSymbol("perform-migration");
        static public SymbolAtom SimplifiedValue = SymbolTable.getSymbol("simplified-value");
        static public SymbolAtom TheValue = SymbolTable.getSymbol("the-value");
        /// <summary>
        /// Param1Text through Param4IsPrefixSearch form a numbered set of four. Each string carries
        /// its own number, so moving these fields changes only the order their initializers run,
        /// not which string a number names.
        /// </summary>
        static public SymbolAtom Param1Text = SymbolTable.getSymbol("param-1-text");
        static public SymbolAtom Param2IncludeSubItemsInSearch = SymbolTable.getSymbol("param-2-includesubitemsinsearch");
        static public SymbolAtom Param3StartIndex = SymbolTable.getSymbol("param-3-startindex");
        static public SymbolAtom Param4IsPrefixSearch = SymbolTable.getSymbol("param-4-isprefixsearch");
        static public SymbolAtom TheStatementExpression = SymbolTable.getSymbol("the-statement-expression");
        static public SymbolAtom CallMarker = SymbolTable.getSymbol("&call");
        static public SymbolAtom ParamListMarker = SymbolTable.getSymbol("&param-list");
        static public SymbolAtom TheParams = SymbolTable.getSymbol("the-params");
        static public SymbolAtom GetAlignment = SymbolTable.getSymbol("get-mscomctllibalignment");
        static public SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        static public SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        /// <summary>
        /// Most Ruby fields pair a "rubycallevent...-correction" string with a matching
        /// "rubyevent...-correction" one, for ItemCheck, ColumnClick, BeforeLabelEdit and
        /// AfterLabelEdit. RubyEventListViewItemClick and RubyEventListViewEvents have no
        /// "-correction" suffix.
        /// </summary>
        static public SymbolAtom RubyCallEventDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");
        static public SymbolAtom DefaultChangeRubyEventParamsToWfcEvent = SymbolTable.getSymbol("defaultchangerubyeventparamstowfcevent");
        static public SymbolAtom RubyEventListViewEvents = SymbolTable.getSymbol("rubyeventlistviewevents");
        static public SymbolAtom RubyCallEventNoArgsCorrection = SymbolTable.getSymbol("rubycalleventnoargs-correction");
        static public SymbolAtom RubyEventListViewItemClick = SymbolTable.getSymbol("rubyeventlistviewitemclick");
        static public SymbolAtom RubyCallEventListViewItemCheckCorrection = SymbolTable.getSymbol("rubycalleventlistviewitemcheck-correction");
        static public SymbolAtom RubyEventListViewItemCheckCorrection = SymbolTable.getSymbol("rubyeventlistviewitemcheck-correction");
        static public SymbolAtom RubyCallEventListViewColumnClickCorrection = SymbolTable.getSymbol("rubycalleventlistviewcolumnclick-correction");
        static public SymbolAtom RubyEventListViewColumnClickCorrection = SymbolTable.getSymbol("rubyeventlistviewcolumnclick-correction");
        static public SymbolAtom RubyCallEventListViewBeforeLabelEditCorrection = SymbolTable.getSymbol("rubycalleventlistviewbeforelabeledit-correction");
        static public SymbolAtom RubyEventListViewBeforeLabelEditCorrection = SymbolTable.getSymbol("rubyeventlistviewbeforelabeledit-correction");
        static public SymbolAtom RubyCallEventListViewAfterLabelEditCorrection = SymbolTable.getSymbol("rubycalleventlistviewafterlabeledit-correction");
        /// <summary>
        /// DefaultRubyCallEventFun and DefaultRubyEventMigrationFun hold "default-" prefixed
        /// strings. ApplyEventCall and ApplyEventDecl start with "&gt;&gt;", and the "&gt;&gt;" is
        /// part of each symbol name.
        /// </summary>
        static public SymbolAtom DefaultRubyCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
        static public SymbolAtom ApplyEventCall = SymbolTable.getSymbol(">>apply-event-call");
        static public SymbolAtom RubyEventListViewAfterLabelEditCorrection = SymbolTable.getSymbol("rubyeventlistviewafterlabeledit-correction");
        static public SymbolAtom DefaultRubyEventMigrationFun = SymbolTable.getSymbol("default-rubyeventmigrationfun");
        static public SymbolAtom ListSymbol = SymbolTable.getSymbol("list");
        static public SymbolAtom ApplyEventDecl = SymbolTable.getSymbol(">>apply-event-decl");
        static public SymbolAtom Kind = SymbolTable.getSymbol("kind");
        static public SymbolAtom GetListViewCausesValidation = SymbolTable.getSymbol("get-listviewcausesvalidation");
        static public SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
        static public SymbolAtom BooleanMarker = SymbolTable.getSymbol("&boolean");
        static public SymbolAtom IsNull = SymbolTable.getSymbol("null?");
        static public SymbolAtom NopKeyword = SymbolTable.getSymbol(":nop");
        static public SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");
        static public SymbolAtom GetDesignPropertyValue = SymbolTable.getSymbol("get-design-property-value");
        static public SymbolAtom DataModeValueMultiSelect = SymbolTable.getSymbol("data-mode-value-multiselect");
        static public SymbolAtom ItemSymbol = SymbolTable.getSymbol("item");
        static public SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
        static public SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");
        /// <summary>
        /// MapHorizontalHimetric, EvalTwipsToPixels, GetScaleMode, CoordPixel, CoordConv and AxisX
        /// sit together here. EvalTwipsToPixels holds "evaltwipstopixels" without hyphens, while
        /// the others are hyphenated.
        /// </summary>
        static public SymbolAtom MapHorizontalHimetric = SymbolTable.getSymbol("map-horizontal-himetric");
        static public SymbolAtom IntegerKeyword = SymbolTable.getSymbol(":integer");
        static public SymbolAtom EvalTwipsToPixels = SymbolTable.getSymbol("evaltwipstopixels");
        static public SymbolAtom CastKeyword = SymbolTable.getSymbol(":cast");
        static public SymbolAtom AssignOperator = SymbolTable.getSymbol(":=");
        static public SymbolAtom CompoundAssignMarker = SymbolTable.getSymbol("&=");
        static public SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        static public SymbolAtom AxisX = SymbolTable.getSymbol("axis-x");
        static public SymbolAtom GetScaleMode = SymbolTable.getSymbol("get-scalemode");
        static public SymbolAtom CoordPixel = SymbolTable.getSymbol("coord-pixel");
        static public SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        static public SymbolAtom ToResSymbol = SymbolTable.getSymbol("->res");
        static public SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        static public SymbolAtom CoordConv = SymbolTable.getSymbol("coord-conv");
        static public SymbolAtom Expr = SymbolTable.getSymbol("expr");
        static public SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
        static public SymbolAtom Expression = SymbolTable.getSymbol("expression");
        /// <summary>
        /// StandardFunOptions and StandardFieldOptions differ only in "fun" versus "field" inside
        /// otherwise matching strings, so a one-word slip selects the other atom.
        /// </summary>
        static public SymbolAtom StandardFunOptions = SymbolTable.getSymbol("standard-fun-options");
        static public SymbolAtom VariantMarker = SymbolTable.getSymbol("&variant");
        static public SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        static public SymbolAtom ESymbol = SymbolTable.getSymbol("e");
        static public SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
        static public SymbolAtom IdMarker = SymbolTable.getSymbol("&id");
        static public SymbolAtom TypeDotMarker = SymbolTable.getSymbol("&type-dot");
        static public SymbolAtom EPair = SymbolTable.getSymbol("epair");
        static public SymbolAtom Extend = SymbolTable.getSymbol("extend");
        /// <summary>
        /// Segment, MapSegment, SegmentFirst, SegmentRest and IsEmptySegment all contain "segment".
        /// Rest and NewRest hold "rest" and "new-rest", which are separate from "segment-rest".
        /// </summary>
        static public SymbolAtom Segment = SymbolTable.getSymbol("segment");
        static public SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        static public SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        static public SymbolAtom Functor = SymbolTable.getSymbol("functor");
        static public SymbolAtom Rest = SymbolTable.getSymbol("rest");
        static public SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        static public SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        static public SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        /// <summary>
        /// Eval and EvalDepthFirst are distinct strings: "eval" and "eval-depth-first". Result
        /// holds "result", which does not match the "res" of Res.
        /// </summary>
        static public SymbolAtom Eval = SymbolTable.getSymbol("eval");
        static public SymbolAtom Result = SymbolTable.getSymbol("result");
        static public SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// DeffIdentation is the last initializer to run. Its string matches the field's spelling,
        /// "*deff-identation*", so any other spelling would be a different string.
        /// </summary>
        static public SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
