/*
 * Gathers, as public static fields of one class, the SymbolAtom values that other code reads by
 * name. Each value comes from one SymbolTable.getSymbol call with a fixed text, so callers do not
 * repeat the literal strings. No method here reads or combines the fields. The initializers run in
 * textual order as part of the type initializer. Because the class has no explicit static
 * constructor, the runtime may run them at any point before the first field is read. A field name
 * does not always spell its symbol text, so search by the string when tracing a symbol.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    #region Class : 
    /// <summary>
    /// Serialization covers instance fields only, and this class declares none, so a serialized
    /// ParserSymbols carries no symbol data. The fields below are filled by getSymbol whenever the
    /// type initializes in a process.
    /// </summary>
    [System.Serializable]
    public class ParserSymbols
    {
        #region Variables

        /// <summary>
        /// If any getSymbol call in this list throws, the whole type initializer fails. After that,
        /// every access to any field of the class throws TypeInitializationException, not only the
        /// field whose initializer failed. The sc+ prefix is part of the text and is shared with
        /// the GetClassRef and MethodCall symbols further down.
        /// </summary>
        public static SymbolAtom ExtensionMethodCall = SymbolTable.getSymbol("sc+extension-method-call");
        /// <summary>
        /// The text is the single letter f. The other one-letter texts z, r, t, x and y appear
        /// further down under field names ending in Symbol.
        /// </summary>
        public static SymbolAtom FSymbol = SymbolTable.getSymbol("f");
        public static SymbolAtom ControlTypeName = SymbolTable.getSymbol("control-type-name");
        public static SymbolAtom NewInstanceName = SymbolTable.getSymbol("new-instance-name");
        /// <summary>
        /// Names ending in a question mark, such as number?, is-a-form? and flag?, pass the mark to
        /// getSymbol as part of the text.
        /// </summary>
        public static SymbolAtom NumberPredicate = SymbolTable.getSymbol("number?");
        /// <summary>
        /// &amp;byte opens a group of ampersand-prefixed texts, including &amp;long, &amp;string,
        /// &amp;boolean, &amp;integer and &amp;double below. The ampersand belongs to the text, and
        /// the Type suffix on these field names reflects it.
        /// </summary>
        public static SymbolAtom ByteType = SymbolTable.getSymbol("&byte");
        public static SymbolAtom IsAFormPredicate = SymbolTable.getSymbol("is-a-form?");
        public static SymbolAtom IsAUserControlPredicate = SymbolTable.getSymbol("is-a-usercontrol?");
        public static SymbolAtom ObjectType = SymbolTable.getSymbol("object");
        public static SymbolAtom LogDifferentBehaviorEwi = SymbolTable.getSymbol("log-different-behavior-ewi");
        public static SymbolAtom FlagPredicate = SymbolTable.getSymbol("flag?");
        public static SymbolAtom Item = SymbolTable.getSymbol("item");
        public static SymbolAtom Else = SymbolTable.getSymbol("else");
        public static SymbolAtom Size = SymbolTable.getSymbol("size");
        public static SymbolAtom GetLeftVarNames = SymbolTable.getSymbol("get-left-var-names");
        public static SymbolAtom MissingMemberInClass = SymbolTable.getSymbol("missing-member-in-class?");
        public static SymbolAtom DotRef = SymbolTable.getSymbol("dot-ref");
        public static SymbolAtom StringPredicate = SymbolTable.getSymbol("string?");
        public static SymbolAtom LongType = SymbolTable.getSymbol("&long");
        public static SymbolAtom Param = SymbolTable.getSymbol("param");
        public static SymbolAtom TIndex = SymbolTable.getSymbol("t-index");
        /// <summary>
        /// The leading colon is part of the text. The other colon-prefixed names here are
        /// :dot-with, :call, :nop, :=, :==, :id, :dot and :funcall.
        /// </summary>
        public static SymbolAtom ValInArray = SymbolTable.getSymbol(":valinarray");
        public static SymbolAtom ControlsNewRef = SymbolTable.getSymbol("controls-new-ref");
        public static SymbolAtom Instance = SymbolTable.getSymbol("instance");
        public static SymbolAtom CreateSupportCall = SymbolTable.getSymbol("create-support-call");
        /// <summary>
        /// The field LocalShift holds the text &gt;&gt;local, with both greater-than signs included
        /// in the name.
        /// </summary>
        public static SymbolAtom LocalShift = SymbolTable.getSymbol(">>local");
        public static SymbolAtom GetModule = SymbolTable.getSymbol("get-module");
        public static SymbolAtom Ctrls = SymbolTable.getSymbol("ctrls");
        public static SymbolAtom ExtractReference = SymbolTable.getSymbol("extract-reference");
        public static SymbolAtom Parameters = SymbolTable.getSymbol("parameters");
        public static SymbolAtom Controls = SymbolTable.getSymbol("controls");
        public static SymbolAtom CurrentMigrationPredicate = SymbolTable.getSymbol("current-migration-to-new-net-platform?");
        /// <summary>
        /// The surrounding asterisks belong to the text. Other names wrapped this way are
        /// *is-migrating-a-form?*, *statements-control*, *symbol-table*, *is-design-mode*,
        /// *format-expression*, *helpers*, *maps-table* and *deff-identation*.
        /// </summary>
        public static SymbolAtom GenerateCSharp = SymbolTable.getSymbol("*generate-csharp*");
        public static SymbolAtom ForceArgTypes = SymbolTable.getSymbol("force-arg-types");
        public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
        public static SymbolAtom FuncName = SymbolTable.getSymbol("func-name");
        public static SymbolAtom IsRefTo = SymbolTable.getSymbol("is-ref-to?");
        public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
        public static SymbolAtom DefaultValueType = SymbolTable.getSymbol("&default-value");
        public static SymbolAtom GetFirstElementFromWithExpressionStack = SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
        public static SymbolAtom FormUnload = SymbolTable.getSymbol("form-unload");
        public static SymbolAtom OptParamType = SymbolTable.getSymbol("&opt-param");
        public static SymbolAtom ByValPredicate = SymbolTable.getSymbol("byval?");
        public static SymbolAtom Named = SymbolTable.getSymbol("named");
        /// <summary>
        /// ByValType holds &amp;byval and ByValPredicate, two lines up, holds byval?. The texts
        /// differ only in prefix and suffix, so keep them apart when matching.
        /// </summary>
        public static SymbolAtom ByValType = SymbolTable.getSymbol("&byval");
        public static SymbolAtom MeType = SymbolTable.getSymbol("&me");
        public static SymbolAtom GetAncestorAllSources = SymbolTable.getSymbol("getancestorallsources");
        public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");
        public static SymbolAtom LPrint = SymbolTable.getSymbol("lprint");
        public static SymbolAtom NullPredicate = SymbolTable.getSymbol("null?");
        public static SymbolAtom Parent = SymbolTable.getSymbol("parent");
        /// <summary>
        /// TypeSymbol is the bare text type. TypeType below is &amp;type, and GetTypeName is
        /// get-type, so these are three distinct texts.
        /// </summary>
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom LogmObjNotUpgraded = SymbolTable.getSymbol("logm-obj-not-upgraded");
        public static SymbolAtom CtrlArray = SymbolTable.getSymbol("ctrl-array");
        public static SymbolAtom Idx = SymbolTable.getSymbol("idx");
        public static SymbolAtom StandardFieldOptionsControlExcep = SymbolTable.getSymbol("standard-field-options-control-excep");
        public static SymbolAtom IsMigratingAForm = SymbolTable.getSymbol("*is-migrating-a-form?*");
        public static SymbolAtom TypeType = SymbolTable.getSymbol("&type");
        /// <summary>
        /// DotWith holds :dot-with and DotWithType, on the next line, holds &amp;dot-with. Likewise
        /// DotRef, DotKeyword and DotType carry dot-ref, :dot and &amp;dot.
        /// </summary>
        public static SymbolAtom DotWith = SymbolTable.getSymbol(":dot-with");
        public static SymbolAtom DotWithType = SymbolTable.getSymbol("&dot-with");
        public static SymbolAtom Ctrl = SymbolTable.getSymbol("ctrl");
        public static SymbolAtom WithJokerType = SymbolTable.getSymbol("&with-joker");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom IsAncestor = SymbolTable.getSymbol("is-ancestor?");
        public static SymbolAtom Form = SymbolTable.getSymbol("form");
        public static SymbolAtom ConvertBasicBoundPropertyToPixel = SymbolTable.getSymbol("convert-basic-bound-property-to-pixel");
        public static SymbolAtom StatementPredicate = SymbolTable.getSymbol("statement?");
        public static SymbolAtom Str = SymbolTable.getSymbol("str");
        public static SymbolAtom Id = SymbolTable.getSymbol("id");
        public static SymbolAtom StringType = SymbolTable.getSymbol("&string");
        public static SymbolAtom MapTagProperty = SymbolTable.getSymbol("map-tag-property");
        public static SymbolAtom BooleanType = SymbolTable.getSymbol("&boolean");
        public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
        public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
        public static SymbolAtom UpgradedX = SymbolTable.getSymbol("upgraded-x");
        public static SymbolAtom UpgradedSizeValue = SymbolTable.getSymbol("upgraded-size-value");
        /// <summary>
        /// The field is named GetTypeName, but its text is get-type with no trailing name.
        /// </summary>
        public static SymbolAtom GetTypeName = SymbolTable.getSymbol("get-type");
        /// <summary>
        /// Holds the symbol whose text is *symbol-table*, obtained through SymbolTable.getSymbol.
        /// The field is a SymbolAtom, not the table itself.
        /// </summary>
        public static SymbolAtom SymbolTableName = SymbolTable.getSymbol("*symbol-table*");
        /// <summary>
        /// This is a separate text from get-complete-name, held by GetCompleteName above.
        /// CompleteName below is complete-name without the get- prefix.
        /// </summary>
        public static SymbolAtom GetCompleteNameSafe = SymbolTable.getSymbol("get-complete-name-safe");
        public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
        public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
        public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
        public static SymbolAtom MapScale = SymbolTable.getSymbol("map-scale");
        public static SymbolAtom LogScaleModeNotSupported = SymbolTable.getSymbol("log-scalemode-not-supported");
        public static SymbolAtom AxisX = SymbolTable.getSymbol("axis-x");
        public static SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");
        public static SymbolAtom NopKeyword = SymbolTable.getSymbol(":nop");
        public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
        public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
        public static SymbolAtom AxisY = SymbolTable.getSymbol("axis-y");
        public static SymbolAtom GetScaleMode = SymbolTable.getSymbol("get-scalemode");
        public static SymbolAtom CoordPixel = SymbolTable.getSymbol("coord-pixel");
        public static SymbolAtom CoordConv = SymbolTable.getSymbol("coord-conv");
        public static SymbolAtom GetRightToLeft = SymbolTable.getSymbol("get-righttoleft");
        /// <summary>
        /// Three look-alike texts sit together: := here, &amp;= next, and :== after it. Only the
        /// field names AssignKeyword, AndAssignType and EqualKeyword tell them apart, so check the
        /// string before reusing one.
        /// </summary>
        public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
        public static SymbolAtom AndAssignType = SymbolTable.getSymbol("&=");
        public static SymbolAtom EqualKeyword = SymbolTable.getSymbol(":==");
        public static SymbolAtom StandardSubOptions = SymbolTable.getSymbol("standard-sub-options");
        /// <summary>
        /// The text ends in -stubless. LogWasNotUpgradedFunc further down holds the same text
        /// without that suffix.
        /// </summary>
        public static SymbolAtom LogWasNotUpgradedFuncStubless = SymbolTable.getSymbol("log-was-not-upgraded-func-stubless");
        public static SymbolAtom StubAddMethod = SymbolTable.getSymbol("stub+add-method");
        public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
        /// <summary>
        /// The text is the single character &gt;, held under the field name GreaterSymbol.
        /// </summary>
        public static SymbolAtom GreaterSymbol = SymbolTable.getSymbol(">");
        public static SymbolAtom ConcatType = SymbolTable.getSymbol("&concat");
        public static SymbolAtom RSymbol = SymbolTable.getSymbol("r");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom MapControlPicture = SymbolTable.getSymbol("map-control-picture");
        /// <summary>
        /// IdKeyword holds :id. IdType below holds &amp;id and Id above holds id, giving three
        /// texts built on the same word.
        /// </summary>
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-expression*");
        public static SymbolAtom GetExpr = SymbolTable.getSymbol("get-expr");
        public static SymbolAtom IdsProperty = SymbolTable.getSymbol("ids-property");
        public static SymbolAtom GetStringRes = SymbolTable.getSymbol("get-string-res");
        public static SymbolAtom LogmPmeUpgradedDiffnameNewBehavior = SymbolTable.getSymbol("logm-pme-upgraded-diffname-new-behavior");
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        public static SymbolAtom IntegerType = SymbolTable.getSymbol("&integer");
        public static SymbolAtom StandardExtender = SymbolTable.getSymbol("standard-extender");
        public static SymbolAtom LogWorksDiffInWfcFunc = SymbolTable.getSymbol("log-works-diff-in-wfc-func");
        public static SymbolAtom DoubleType = SymbolTable.getSymbol("&double");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        /// <summary>
        /// The field ToRes holds -&gt;res, with the arrow part of the text.
        /// </summary>
        public static SymbolAtom ToRes = SymbolTable.getSymbol("->res");
        public static SymbolAtom GetClassRef = SymbolTable.getSymbol("sc+get-class-ref");
        public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
        public static SymbolAtom MethodCall = SymbolTable.getSymbol("sc+method-call");
        /// <summary>
        /// CallType holds &amp;call, while CallKeyword above holds :call.
        /// </summary>
        public static SymbolAtom CallType = SymbolTable.getSymbol("&call");
        public static SymbolAtom TSymbol = SymbolTable.getSymbol("t");
        public static SymbolAtom ParamListType = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom Pic = SymbolTable.getSymbol("pic");
        public static SymbolAtom X1 = SymbolTable.getSymbol("x1");
        public static SymbolAtom Y1 = SymbolTable.getSymbol("y1");
        public static SymbolAtom DotType = SymbolTable.getSymbol("&dot");
        public static SymbolAtom IdType = SymbolTable.getSymbol("&id");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        /// <summary>
        /// Only a trailing asterisk is added here, so list* is not one of the asterisk-wrapped
        /// names.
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
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// Both the field name and the text use the spelling deff-identation, so a text search for
        /// indentation will not find it. As the last initializer, it runs after every other field
        /// in the class has been set.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");

        #endregion
    }
    #endregion
}
