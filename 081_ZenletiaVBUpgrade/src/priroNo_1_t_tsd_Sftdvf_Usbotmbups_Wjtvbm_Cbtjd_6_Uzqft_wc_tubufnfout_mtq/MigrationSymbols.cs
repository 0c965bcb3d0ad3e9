/*
 * Holds a fixed set of SymbolAtom values, each obtained by passing a name string to
 * SymbolTable.getSymbol, so other code can read the symbols through static fields instead of
 * repeating the lookup. The class keeps no instance state: apart from the empty constructor, every
 * member is a public static field. The lookups run as static field initializers, in the order the
 * fields are written, before the first read of any field. The string passed to getSymbol decides
 * which symbol a field holds, not the field's name. The fields are not readonly, so any code can
 * assign one, and every later reader sees the new value.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


    [Serializable()]
    public partial class MigrationSymbols {
        /// <summary>
        /// Does nothing, because all state is static; the symbols are read through the type name
        /// and need no instance. The class is marked Serializable, but an instance has no instance
        /// fields, so serializing one carries no symbols.
        /// </summary>
        public MigrationSymbols() {
        }
        /// <summary>
        /// This is the first lookup in textual order. Static initializers run once per application
        /// domain. If any getSymbol call in this list throws, reading any field of the class throws
        /// TypeInitializationException, and later reads throw it too, because the runtime does not
        /// try to initialize the type again.
        /// </summary>
        public static SymbolAtom VbStatement = SymbolTable.getSymbol("vb-statement");
        /// <summary>
        /// This field's string starts with "&amp;". PretranslatedKeyword (":pretranslated") and
        /// PretranslatedWithLambda ("&amp;pretranslated-with-lambda") pass different strings to
        /// getSymbol. Choose among them by the string, not by how alike the field names look.
        /// </summary>
        public static SymbolAtom PretranslatedMarker = SymbolTable.getSymbol("&pretranslated");
        /// <summary>
        /// The strings "res", "-&gt;res" (ResResult), "res-&gt;" (ResArrowBack), "to-res" (ToRes)
        /// and "-&gt;res-without-mapping-dots" are five separate names. The field names do not show
        /// where the arrow sits, so check the string before reusing one of them.
        /// </summary>
        public static SymbolAtom ResSymbol = SymbolTable.getSymbol("res");
        public static SymbolAtom Change = SymbolTable.getSymbol("change");
        /// <summary>
        /// "&amp;label", ":label" (LabelKeyword), "label" (Label), "new-label" (NewLabel) and
        /// "vb-label" (VbLabel) are different strings. The prefix character is the only difference
        /// among the first three.
        /// </summary>
        public static SymbolAtom LabelMarker = SymbolTable.getSymbol("&label");
        public static SymbolAtom LabelKeyword = SymbolTable.getSymbol(":label");
        /// <summary>
        /// Many "is-" strings in this list end in "?", for example IsLiteral with "is-literal?".
        /// This one does not, so you cannot tell from a field name whether its string ends in "?".
        /// </summary>
        public static SymbolAtom IsKeywordInConflictInContext = SymbolTable.getSymbol("is-keywordinconflict-incontext");
        /// <summary>
        /// The string has one hyphen and runs the remaining words together. Rebuilding it from the
        /// field name would give "rs-get-renamed-identifier", which is a different string. RsGetPme
        /// and RsSetPme follow the same run-together pattern.
        /// </summary>
        public static SymbolAtom RsGetRenamedIdentifier = SymbolTable.getSymbol("rs-getrenamedidentifier");
        public static SymbolAtom NewLabel = SymbolTable.getSymbol("new-label");
        public static SymbolAtom Label = SymbolTable.getSymbol("label");
        /// <summary>
        /// The string starts with "&amp;", like UnresolvedType and BangMarker. The Marker suffix
        /// appears on some of these fields but not all, so it is not a reliable way to find them.
        /// </summary>
        public static SymbolAtom UnsupportedMarker = SymbolTable.getSymbol("&unsupported");
        public static SymbolAtom ResWithoutMappingDots = SymbolTable.getSymbol("->res-without-mapping-dots");
        /// <summary>
        /// OpenStackableContext passes the matching "open-stackable-context" string. The two are
        /// separate fields, each with its own lookup.
        /// </summary>
        public static SymbolAtom CloseStackableContext = SymbolTable.getSymbol("close-stackable-context");
        /// <summary>
        /// Note "stmt" here and in SetCurrentStmt, but "statement" in CurrentStatement
        /// ("*current-statement*") and OldCurrentStatement. These abbreviations are part of the
        /// strings, so copy each spelling exactly.
        /// </summary>
        public static SymbolAtom NullCurrentStmt = SymbolTable.getSymbol("null-current-stmt");
        /// <summary>
        /// GetRightSide is the paired "get-right-side" string. AssignmentLeftSide and
        /// AssignmentRightSide use unhyphenated strings ("assignmentleftside"), which differ from
        /// these.
        /// </summary>
        public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
        /// <summary>
        /// SetInfoForLog ("set-info-for-log") and SetInfo ("set-info") are distinct strings.
        /// Searching for "set-info" by prefix will match both the SetInfo and SetInfoForLog
        /// strings.
        /// </summary>
        public static SymbolAtom ResetInfoForLog = SymbolTable.getSymbol("reset-info-for-log");
        public static SymbolAtom LogClassNotSupported = SymbolTable.getSymbol("log-class-not-supported");
        public static SymbolAtom RetSymbol = SymbolTable.getSymbol("ret");
        public static SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
        /// <summary>
        /// The string is wrapped in asterisks, but the field name drops them. The same holds for
        /// UserTypes, LibraryGlobals, HelpersSymbol, CodeStats and the other fields whose strings
        /// start and end with "*". Looking up "mapping-table" without the asterisks would pass a
        /// different string.
        /// </summary>
        public static SymbolAtom MappingTable = SymbolTable.getSymbol("*mapping-table*");
        public static SymbolAtom SetInfoForLog = SymbolTable.getSymbol("set-info-for-log");
        /// <summary>
        /// The field name drops the trailing "?" that the string carries. The same applies to
        /// IsActiveX, IsVbUserType, IsAUserClass and the other "Is" fields whose strings end in
        /// "?".
        /// </summary>
        public static SymbolAtom IsLiteral = SymbolTable.getSymbol("is-literal?");
        public static SymbolAtom IsActiveX = SymbolTable.getSymbol("is-activex?");
        public static SymbolAtom IsActiveXControlArrayElementRef = SymbolTable.getSymbol("is-activexcontrolarray-element-ref?");
        /// <summary>
        /// This string has both the surrounding asterisks and an article ("a") inside. The field
        /// name keeps the "A" but not the asterisks.
        /// </summary>
        public static SymbolAtom TranslatingASet = SymbolTable.getSymbol("*translating-a-set*");
        public static SymbolAtom GetDefaultPropAllSources = SymbolTable.getSymbol("getdefaultpropallsources");
        public static SymbolAtom IsVbUserType = SymbolTable.getSymbol("is-vb-user-type?");
        /// <summary>
        /// The string's spelling and run-together form differ from the field name. getSymbol
        /// receives only the string, so any search by name must use the string exactly as written
        /// here.
        /// </summary>
        public static SymbolAtom GetActiveXToIntrinsicAllSources = SymbolTable.getSymbol("getactivextoinstrinsicallsources");
        /// <summary>
        /// The string contains "+", which the field name leaves out. ScFunCall ("sc+fun-call"),
        /// ScSetMemberFromReflection ("sc+set-member-from-reflection") and SwFeatureDefaultProperty
        /// ("sw-feature+default-property") do the same.
        /// </summary>
        public static SymbolAtom ScMethodCall = SymbolTable.getSymbol("sc+method-call");
        public static SymbolAtom MissingMemberInClass = SymbolTable.getSymbol("missing-member-in-class?");
        public static SymbolAtom ScSetMemberFromReflection = SymbolTable.getSymbol("sc+set-member-from-reflection");
        /// <summary>
        /// The string reads "assignments-types", with two plurals, while the field name is
        /// AreAssignmentTypesIncompatible. Editing the string to match the field would pass a
        /// different name to getSymbol.
        /// </summary>
        public static SymbolAtom AreAssignmentTypesIncompatible = SymbolTable.getSymbol("are-assignments-types-incompatible?");
        /// <summary>
        /// StackTraceText holds "stacktrace", while StackTrace holds "stack-trace". The same split
        /// applies to ExceptionMessageText ("exceptionmessage") and ExceptionMessage
        /// ("exception-message"). The strings differ only by a hyphen, so the two fields of each
        /// pair cannot stand in for each other.
        /// </summary>
        public static SymbolAtom StackTraceText = SymbolTable.getSymbol("stacktrace");
        public static SymbolAtom ExceptionMessageText = SymbolTable.getSymbol("exceptionmessage");
        public static SymbolAtom CommentOutAssignmentIfInvalid = SymbolTable.getSymbol("comment-out-assignment-if-invalid");
        public static SymbolAtom MapAssignment = SymbolTable.getSymbol("map-assignment");
        public static SymbolAtom TransformedValue = SymbolTable.getSymbol("transformed-value");
        public static SymbolAtom LeftSideIsActiveX = SymbolTable.getSymbol("*left-side-is-activex*");
        /// <summary>
        /// GetStr holds "get-str". The trailing "2" is part of this string, not a version marker on
        /// the field alone.
        /// </summary>
        public static SymbolAtom GetStr2 = SymbolTable.getSymbol("get-str2");
        public static SymbolAtom Asp = SymbolTable.getSymbol("asp");
        public static SymbolAtom IsAssignNothingException = SymbolTable.getSymbol("is-assign-nothing-exception?");
        public static SymbolAtom RsGetPme = SymbolTable.getSymbol("rs-getpme");
        /// <summary>
        /// Strings starting with "logm-" (this one, LogmUpgradedToUseFunction, LogmForcedToScalar,
        /// LogmEliminateUdtAssignmentUsingLset, LogmUntranslatedStatement, LogmInvalidStatement)
        /// differ in prefix from the "log-" strings of LogEwi and LogClassNotSupported.
        /// </summary>
        public static SymbolAtom LogmNothingNotDestroyObject = SymbolTable.getSymbol("logm-nothing-not-destroy-object");
        /// <summary>
        /// The asterisked "*format-expression*" is a different string from "format" (Format) and
        /// "formated-str" (FormatedStr).
        /// </summary>
        public static SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-expression*");
        public static SymbolAtom GetExpr = SymbolTable.getSymbol("get-expr");
        public static SymbolAtom RsSetPme = SymbolTable.getSymbol("rs-setpme");
        public static SymbolAtom GetFieldInfoFromClass = SymbolTable.getSymbol("get-field-info-from-class");
        public static SymbolAtom TheFindResultValue = SymbolTable.getSymbol("the-find-result-value");
        public static SymbolAtom IsAUserClass = SymbolTable.getSymbol("is-a-user-class?");
        public static SymbolAtom UserTypes = SymbolTable.getSymbol("*user-types*");
        public static SymbolAtom LibraryGlobals = SymbolTable.getSymbol("*library-globals*");
        /// <summary>
        /// MultipleHashtableSlot holds "&gt;&gt;multiple-hashtable", which starts with "&gt;&gt;".
        /// Despite the shared word, its string is unrelated to this one.
        /// </summary>
        public static SymbolAtom GetHashMultiple = SymbolTable.getSymbol("gethash-multiple");
        public static SymbolAtom TheClassDefinition = SymbolTable.getSymbol("the-class-definition");
        public static SymbolAtom TheClassName = SymbolTable.getSymbol("the-class-name");
        public static SymbolAtom UseRule = SymbolTable.getSymbol("use-rule");
        public static SymbolAtom IsRefTo = SymbolTable.getSymbol("is-ref-to?");
        /// <summary>
        /// This string carries both the asterisks and a "?" before the closing asterisk.
        /// IsCurrentSubAFunction and IsMigratingAWebClass are built the same way, and
        /// InhibitSendDeclarationOut is too, despite its name.
        /// </summary>
        public static SymbolAtom IsMigratingInitValue = SymbolTable.getSymbol("*is-migrating-init-value?*");
        public static SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");
        /// <summary>
        /// The field is named without a Marker suffix, yet its string starts with "&amp;". Field
        /// suffixes do not follow the string prefixes consistently across this list.
        /// </summary>
        public static SymbolAtom UnresolvedType = SymbolTable.getSymbol("&unresolved-type");
        /// <summary>
        /// SwitchableFeatureManager ("*switchable-feature-manager*") and IsFeatureOn
        /// ("is-feature-on?") are separate fields. Only this string contains "+".
        /// </summary>
        public static SymbolAtom SwFeatureDefaultProperty = SymbolTable.getSymbol("sw-feature+default-property");
        public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");
        public static SymbolAtom IsFeatureOn = SymbolTable.getSymbol("is-feature-on?");
        /// <summary>
        /// One-letter strings appear under longer field names: RSymbol, YSymbol, XSymbol, TSymbol,
        /// NSymbol, PSymbol, CSymbol, DSymbol, SSymbol. "r" is a different string from "r-type",
        /// "r-modifier" and the other "r-" strings below.
        /// </summary>
        public static SymbolAtom RSymbol = SymbolTable.getSymbol("r");
        public static SymbolAtom TmpNewVarType = SymbolTable.getSymbol("tmp-new-var-type");
        public static SymbolAtom LeftSideType = SymbolTable.getSymbol("*left-side-type*");
        public static SymbolAtom NewVar = SymbolTable.getSymbol("new-var");
        public static SymbolAtom Decl = SymbolTable.getSymbol("decl");
        public static SymbolAtom GetNewFunction = SymbolTable.getSymbol("get-new-function");
        public static SymbolAtom ManualFill = SymbolTable.getSymbol("manual-fill");
        public static SymbolAtom SetCurrentStmt = SymbolTable.getSymbol("set-current-stmt");
        public static SymbolAtom IsCurrentSubAFunction = SymbolTable.getSymbol("*is-current-sub-a-function?*");
        public static SymbolAtom CurrentFunctionRef = SymbolTable.getSymbol("current-function-ref");
        public static SymbolAtom IsReturnValue = SymbolTable.getSymbol("is-return-value?");
        public static SymbolAtom TempSymbol = SymbolTable.getSymbol("temp");
        public static SymbolAtom SelfSymbol = SymbolTable.getSymbol("self");
        public static SymbolAtom ContextTool = SymbolTable.getSymbol("*context-tool*");
        public static SymbolAtom OpenStackableContext = SymbolTable.getSymbol("open-stackable-context");
        public static SymbolAtom SupportTypingAssessment = SymbolTable.getSymbol("support-typing-assessment?");
        public static SymbolAtom AssignmentRightSide = SymbolTable.getSymbol("assignmentrightside");
        public static SymbolAtom AssignmentLeftSide = SymbolTable.getSymbol("assignmentleftside");
        public static SymbolAtom CodeStats = SymbolTable.getSymbol("*code-stats*");
        public static SymbolAtom CheckSyntaxContext = SymbolTable.getSymbol("checksyntaxcontext");
        public static SymbolAtom GenerateReflectionHelper = SymbolTable.getSymbol("generate-reflection-helper");
        /// <summary>
        /// "else", ":else" (ElseKeyword), "else-stats" (ElseStats) and "else-if-pairs"
        /// (ElseIfPairs) are four distinct strings.
        /// </summary>
        public static SymbolAtom ElseSymbol = SymbolTable.getSymbol("else");
        public static SymbolAtom IsAEnum = SymbolTable.getSymbol("is-a-enum?");
        public static SymbolAtom ExtendEnumName = SymbolTable.getSymbol("extend-enum-name");
        public static SymbolAtom GetNewValue = SymbolTable.getSymbol("get-new-value");
        /// <summary>
        /// BangExpression holds "bang-expression" without the "&amp;". The "&amp;" is all that
        /// separates the two kinds of string.
        /// </summary>
        public static SymbolAtom BangMarker = SymbolTable.getSymbol("&bang");
        public static SymbolAtom BangExpression = SymbolTable.getSymbol("bang-expression");
        public static SymbolAtom GetCallExp = SymbolTable.getSymbol("get-call-exp");
        public static SymbolAtom VbUserType = SymbolTable.getSymbol("vb-user-type");
        public static SymbolAtom GetDefaultPropForCall = SymbolTable.getSymbol("get-default-prop-for-call");
        public static SymbolAtom ExpandDefProp = SymbolTable.getSymbol("expand-def-prop");
        public static SymbolAtom ACall = SymbolTable.getSymbol("a-call");
        public static SymbolAtom FunRef = SymbolTable.getSymbol("fun-ref");
        public static SymbolAtom IsMigratingAWebClass = SymbolTable.getSymbol("*is-migrating-a-webclass?*");
        public static SymbolAtom IsAWebItemObject = SymbolTable.getSymbol("is-a-webitem-object?");
        public static SymbolAtom PropWithLet = SymbolTable.getSymbol("prop-with-let");
        public static SymbolAtom GetDefaultPropsToScalar = SymbolTable.getSymbol("get-default-props-to-scalar");
        /// <summary>
        /// Compare "the-type", "thetype" (TheTypeName), "type" (TypeSymbol), "a-type" (AType),
        /// "&amp;type" (TypeMarker) and "&amp;type-dot" (TypeDotMarker). Only a hyphen separates
        /// this string from TheTypeName's.
        /// </summary>
        public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");
        public static SymbolAtom VbParamArrayType = SymbolTable.getSymbol("vb-paramarray-type");
        public static SymbolAtom VbComplexType = SymbolTable.getSymbol("vb-complex-type");
        public static SymbolAtom VbPrimitiveType = SymbolTable.getSymbol("vb-primitive-type");
        public static SymbolAtom GetNewVar = SymbolTable.getSymbol("get-new-var");
        /// <summary>
        /// This field holds "null?", even though the name ends in Symbol and lacks the "Is" that
        /// other "?" fields carry. NullMarker holds "&amp;null".
        /// </summary>
        public static SymbolAtom NullSymbol = SymbolTable.getSymbol("null?");
        public static SymbolAtom WithJokerMarker = SymbolTable.getSymbol("&with-joker");
        public static SymbolAtom AddRef = SymbolTable.getSymbol("add-ref");
        public static SymbolAtom RefAdded = SymbolTable.getSymbol("ref-added?");
        public static SymbolAtom RealRef = SymbolTable.getSymbol("real-ref");
        /// <summary>
        /// The string includes "expression-stack", while the field name shortens it to WithStack.
        /// Only the full string reaches getSymbol.
        /// </summary>
        public static SymbolAtom GetFirstElementFromWithStack = SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
        public static SymbolAtom DotWith = SymbolTable.getSymbol("&dot-with");
        public static SymbolAtom TypeExtendsVbControlExtender = SymbolTable.getSymbol("type-extends-vbcontrolextender");
        /// <summary>
        /// FunTypeSymbol holds "&amp;fun-type", so both fields' strings start with "&amp;" and
        /// differ only by a hyphen. Despite its Symbol suffix, FunTypeSymbol is a marker string
        /// like this one.
        /// </summary>
        public static SymbolAtom FunTypeMarker = SymbolTable.getSymbol("&funtype");
        public static SymbolAtom AType = SymbolTable.getSymbol("a-type");
        public static SymbolAtom TypeDotMarker = SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom TheTypeName = SymbolTable.getSymbol("thetype");
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        public static SymbolAtom CtlSymbol = SymbolTable.getSymbol("ctl");
        /// <summary>
        /// The field is called a Keyword, but its string has no leading ":". It also differs from
        /// IsActiveX's "is-activex?" by the "is-" prefix.
        /// </summary>
        public static SymbolAtom ActiveXKeyword = SymbolTable.getSymbol("activex?");
        public static SymbolAtom FunTypeSymbol = SymbolTable.getSymbol("&fun-type");
        public static SymbolAtom ExtensibilityValue = SymbolTable.getSymbol("extensibility-value");
        public static SymbolAtom StringMarker = SymbolTable.getSymbol("&string");
        public static SymbolAtom ValArg = SymbolTable.getSymbol("val-arg");
        public static SymbolAtom LogmUpgradedToUseFunction = SymbolTable.getSymbol("logm-upgraded-to-use-function");
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        public static SymbolAtom CoerceMarker = SymbolTable.getSymbol("&coerce");
        public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
        public static SymbolAtom Primitive = SymbolTable.getSymbol("primitive");
        public static SymbolAtom Size = SymbolTable.getSymbol("size");
        /// <summary>
        /// Type-like marker strings with "&amp;" include "&amp;byte", "&amp;long", "&amp;variant",
        /// "&amp;object", "&amp;string", "&amp;array", "&amp;nothing", "&amp;null" and
        /// "&amp;empty". Each one is requested separately.
        /// </summary>
        public static SymbolAtom ByteMarker = SymbolTable.getSymbol("&byte");
        public static SymbolAtom GenerateCopyArray = SymbolTable.getSymbol("generate-copy-array");
        public static SymbolAtom CallMarker = SymbolTable.getSymbol("&call");
        public static SymbolAtom S0 = SymbolTable.getSymbol("s0");
        public static SymbolAtom ParamList = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom ArrayMarker = SymbolTable.getSymbol("&array");
        public static SymbolAtom NothingMarker = SymbolTable.getSymbol("&nothing");
        public static SymbolAtom NullMarker = SymbolTable.getSymbol("&null");
        public static SymbolAtom EmptyMarker = SymbolTable.getSymbol("&empty");
        public static SymbolAtom IsAColor = SymbolTable.getSymbol("is-a-color?");
        public static SymbolAtom LongMarker = SymbolTable.getSymbol("&long");
        public static SymbolAtom TranslatingProp = SymbolTable.getSymbol("*translating-prop*");
        /// <summary>
        /// Id strings in this list: "id-def", "id" (IdSymbol), "%id" (IdSymbolPrefixed), "&amp;id"
        /// (IdReference), ":id" (IdKeyword), "id-name" (IdName) and "ident" (IdentSymbol). They
        /// differ by prefix or suffix, so none can replace another.
        /// </summary>
        public static SymbolAtom IdDef = SymbolTable.getSymbol("id-def");
        public static SymbolAtom GenerateCaseSensitiveValueString = SymbolTable.getSymbol("generate-casesensitive-value-string");
        public static SymbolAtom RenamingTable = SymbolTable.getSymbol("*renaming-table*");
        public static SymbolAtom RenameIfNecessary = SymbolTable.getSymbol("rename-if-necessary");
        public static SymbolAtom IsNotSupportedType = SymbolTable.getSymbol("is-not-supported-type?");
        public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");
        public static SymbolAtom IsClassMigToDiffClassStrict = SymbolTable.getSymbol("is-class-mig-to-diff-class-strict?");
        public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol("id");
        /// <summary>
        /// Items holds "items", a separate string. The plural is not derived from this field.
        /// </summary>
        public static SymbolAtom Item = SymbolTable.getSymbol("item");
        public static SymbolAtom PrettyPrintDefaultPropParam = SymbolTable.getSymbol("pretty-print-default-prop-param");
        public static SymbolAtom LogmForcedToScalar = SymbolTable.getSymbol("logm-forced-to-scalar");
        public static SymbolAtom PrintDefaultPropertyEwiNew = SymbolTable.getSymbol("print-default-property-ewi-new");
        public static SymbolAtom GenerateGetPrimitiveValue = SymbolTable.getSymbol("generate-get-primitive-value");
        public static SymbolAtom VariantMarker = SymbolTable.getSymbol("&variant");
        public static SymbolAtom VbAssignmentLateBindingType = SymbolTable.getSymbol("vb-assignment-late-binding-type");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        public static SymbolAtom ColorCompleteName = SymbolTable.getSymbol("color-complete-name");
        public static SymbolAtom GetInnerType = SymbolTable.getSymbol("get-inner-type");
        public static SymbolAtom TypeNewValue = SymbolTable.getSymbol("type-new-value");
        public static SymbolAtom TransformValue = SymbolTable.getSymbol("transform-value");
        public static SymbolAtom Var = SymbolTable.getSymbol("var");
        public static SymbolAtom NewValue = SymbolTable.getSymbol("new-value");
        public static SymbolAtom VarType = SymbolTable.getSymbol("var-type");
        public static SymbolAtom ExtensibilityTransformValue = SymbolTable.getSymbol("extensibility-transform-value");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        /// <summary>
        /// Strings starting with "&gt;&gt;" are held by this field, MultipleHashtableSlot,
        /// WithoutMapSlot, StatsCustomActionStatOnly and StatsCustomAction. Only the first three
        /// have the Slot suffix, so search by string to find them all.
        /// </summary>
        public static SymbolAtom TypeDefinitionSlot = SymbolTable.getSymbol(">>type-definition");
        public static SymbolAtom Content = SymbolTable.getSymbol("content");
        public static SymbolAtom MultipleHashtableSlot = SymbolTable.getSymbol(">>multiple-hashtable");
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
        public static SymbolAtom ReduceTypeDots = SymbolTable.getSymbol("reduce-type-dots");
        public static SymbolAtom ObjectMarker = SymbolTable.getSymbol("&object");
        /// <summary>
        /// LsetMarker on the next line holds "&amp;lset". The two strings differ only in their
        /// second letter.
        /// </summary>
        public static SymbolAtom RsetMarker = SymbolTable.getSymbol("&rset");
        public static SymbolAtom LsetMarker = SymbolTable.getSymbol("&lset");
        public static SymbolAtom ProcessingNativeTypeDecl = SymbolTable.getSymbol("*processing-native-type-decl*");
        public static SymbolAtom IsAStruct = SymbolTable.getSymbol("is-a-struct?");
        public static SymbolAtom MakeDotnetParamByRef = SymbolTable.getSymbol("make-dotnet-param-byref");
        public static SymbolAtom HelpersSymbol = SymbolTable.getSymbol("*helpers*");
        public static SymbolAtom ScFunCall = SymbolTable.getSymbol("sc+fun-call");
        public static SymbolAtom VbStringType = SymbolTable.getSymbol("vb-string-type");
        public static SymbolAtom GenerateNotSupportedStatement = SymbolTable.getSymbol("generate-not-supported-statement");
        /// <summary>
        /// This field holds "res-&gt;", with the arrow after the word. ResResult holds "-&gt;res",
        /// with the arrow before it. The field names do not show this, so swapping the two fields
        /// passes the other string.
        /// </summary>
        public static SymbolAtom ResArrowBack = SymbolTable.getSymbol("res->");
        /// <summary>
        /// The "%" prefix occurs only in this string, IdSymbolPrefixed ("%id") and CallSymbol
        /// ("%call"). "%param" also differs from ParamList's "&amp;param-list" and ParamsSymbol's
        /// "params".
        /// </summary>
        public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("%param");
        public static SymbolAtom IdSymbolPrefixed = SymbolTable.getSymbol("%id");
        /// <summary>
        /// Call strings: "%call", "&amp;call" (CallMarker), ":call" (CallKeyword),
        /// "&amp;call-explicit" (CallExplicit), ":vb-call-explicit" (VbCallExplicitKeyword) and
        /// "callxoperator" (CallXOperator).
        /// </summary>
        public static SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
        public static SymbolAtom PretranslatedKeyword = SymbolTable.getSymbol(":pretranslated");
        public static SymbolAtom LogmEliminateUdtAssignmentUsingLset = SymbolTable.getSymbol("logm-eliminate-udt-assignment-using-lset");
        /// <summary>
        /// Fields for "type-var-b", "type-var-a", "var-b" and "var-a" follow, with the B variant
        /// written before the A variant. Initialization runs in this written order.
        /// </summary>
        public static SymbolAtom TypeVarB = SymbolTable.getSymbol("type-var-b");
        public static SymbolAtom TypeVarA = SymbolTable.getSymbol("type-var-a");
        public static SymbolAtom VarB = SymbolTable.getSymbol("var-b");
        public static SymbolAtom VarA = SymbolTable.getSymbol("var-a");
        public static SymbolAtom SeqMarker = SymbolTable.getSymbol("&seq");
        /// <summary>
        /// The field is named Operator, but its string starts with "&amp;". AssignKeyword holds
        /// ":=", which differs only in its first character.
        /// </summary>
        public static SymbolAtom AssignOperator = SymbolTable.getSymbol("&=");
        public static SymbolAtom SetInfo = SymbolTable.getSymbol("set-info");
        public static SymbolAtom SetMarker = SymbolTable.getSymbol("&set");
        public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
        public static SymbolAtom Reference = SymbolTable.getSymbol("reference");
        public static SymbolAtom IdReference = SymbolTable.getSymbol("&id");
        public static SymbolAtom IdName = SymbolTable.getSymbol("id-name");
        public static SymbolAtom SimplifySeqStatementsBase = SymbolTable.getSymbol("simplify-seq-statements-base");
        public static SymbolAtom ToRes = SymbolTable.getSymbol("to-res");
        public static SymbolAtom Number = SymbolTable.getSymbol("number");
        public static SymbolAtom Rest2 = SymbolTable.getSymbol("rest2");
        public static SymbolAtom Rest1 = SymbolTable.getSymbol("rest1");
        public static SymbolAtom Sch = SymbolTable.getSymbol("sch");
        /// <summary>
        /// Operator-character strings are "^" here, "-" in MinusSymbol, "+" in PlusSymbol and
        /// "&gt;" in GreaterThanSymbol. Each is looked up as a one-character name.
        /// </summary>
        public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
        public static SymbolAtom RepeatEwi = SymbolTable.getSymbol("repeat-ewi");
        /// <summary>
        /// "ev" is a separate string from "event" (EventSymbol), "&amp;event" (EventMarker),
        /// "events" (EventsSymbol) and "get-events" (GetEvents).
        /// </summary>
        public static SymbolAtom EvSymbol = SymbolTable.getSymbol("ev");
        public static SymbolAtom EventSymbol = SymbolTable.getSymbol("event");
        public static SymbolAtom ObjectSymbol = SymbolTable.getSymbol("object");
        public static SymbolAtom EventMarker = SymbolTable.getSymbol("&event");
        public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
        public static SymbolAtom StmtSymbol = SymbolTable.getSymbol("stmt");
        public static SymbolAtom EventsSymbol = SymbolTable.getSymbol("events");
        public static SymbolAtom SepSymbol = SymbolTable.getSymbol("sep");
        public static SymbolAtom GetEvents = SymbolTable.getSymbol("get-events");
        /// <summary>
        /// LPrint holds "lprint". The two strings differ only in their first letter.
        /// </summary>
        public static SymbolAtom JPrint = SymbolTable.getSymbol("jprint");
        public static SymbolAtom WithSeparator = SymbolTable.getSymbol("with-separator");
        public static SymbolAtom LPrint = SymbolTable.getSymbol("lprint");
        public static SymbolAtom PrevDecls = SymbolTable.getSymbol("prev-decls");
        public static SymbolAtom NothingKeyword = SymbolTable.getSymbol(":nothing");
        public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
        /// <summary>
        /// The string is spelled "innter-array-type", which differs from the field name. The field
        /// name cannot be used to rebuild the string.
        /// </summary>
        public static SymbolAtom InnerArrayType = SymbolTable.getSymbol("innter-array-type");
        public static SymbolAtom DimensionsKeyword = SymbolTable.getSymbol(":dimensions");
        public static SymbolAtom D1 = SymbolTable.getSymbol("d1");
        public static SymbolAtom DRest = SymbolTable.getSymbol("d-rest");
        public static SymbolAtom InitSymbol = SymbolTable.getSymbol("init");
        public static SymbolAtom DSymbol = SymbolTable.getSymbol("d");
        public static SymbolAtom Mods = SymbolTable.getSymbol("mods");
        public static SymbolAtom DimsSymbol = SymbolTable.getSymbol("dims");
        /// <summary>
        /// Other "r-" strings are "r-type", "r-modifier", "r-statement", "r-module-declaration" and
        /// "r-expression". Each is distinct from the one-letter "r" in RSymbol.
        /// </summary>
        public static SymbolAtom RConstantExpression = SymbolTable.getSymbol("r-constant-expression");
        public static SymbolAtom TSymbol = SymbolTable.getSymbol("t");
        public static SymbolAtom FirstLevel = SymbolTable.getSymbol("first-level");
        public static SymbolAtom HigherLevels = SymbolTable.getSymbol("higher-levels");
        public static SymbolAtom RestLevels = SymbolTable.getSymbol("rest-levels");
        /// <summary>
        /// SequenceDepthCounter holds "*sequence-depth-counter*", an asterisked and longer string,
        /// so it is not the same symbol as this one.
        /// </summary>
        public static SymbolAtom DepthCounter = SymbolTable.getSymbol("depth-counter");
        /// <summary>
        /// SendDeclarationOut holds "send-declaration-out" without the "2".
        /// InhibitSendDeclarationOut holds "*inhibit-send-declaration-out?*".
        /// </summary>
        public static SymbolAtom SendDeclarationOut2 = SymbolTable.getSymbol("send-declaration-out2");
        /// <summary>
        /// StatsCustomAction holds "&gt;&gt;stats-custom-action", and StatsCustomActionStatOnly
        /// holds "&gt;&gt;stats-custom-action-stat-only". These strings start with "&gt;&gt;" and
        /// "stats", not "do", so they are not interchangeable with this field or the next.
        /// </summary>
        public static SymbolAtom DoCustomAction = SymbolTable.getSymbol("do-custom-action");
        public static SymbolAtom DoCustomActionStatOnly = SymbolTable.getSymbol("do-custom-action-stat-only");
        public static SymbolAtom RemoveCurrentStatement = SymbolTable.getSymbol("remove-current-statement");
        public static SymbolAtom CommentCurrentStatement = SymbolTable.getSymbol("comment-current-statement");
        public static SymbolAtom AddPostStats = SymbolTable.getSymbol("add-post-stats");
        public static SymbolAtom AddPreStatsToBottom = SymbolTable.getSymbol("add-pre-stats-to-bottom");
        public static SymbolAtom NewStats = SymbolTable.getSymbol("new-stats");
        public static SymbolAtom MigrationLambda = SymbolTable.getSymbol("migration-lambda");
        public static SymbolAtom PretranslatedWithLambda = SymbolTable.getSymbol("&pretranslated-with-lambda");
        public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
        public static SymbolAtom AddPreStatsEmbedded = SymbolTable.getSymbol("add-pre-stats-embedded");
        /// <summary>
        /// The "initform" strings (this one, WfcOutInitformCode, SendOutInitformStats) differ from
        /// MoveStatementOutInitialize's "move-statement-out-initialize", which spells out
        /// "initialize".
        /// </summary>
        public static SymbolAtom MoveOutInitformCurrentStatement = SymbolTable.getSymbol("move-out-initform-current-statement");
        public static SymbolAtom WfcOutInitformCode = SymbolTable.getSymbol("*wfc-out-initform-code*");
        public static SymbolAtom Msg = SymbolTable.getSymbol("msg");
        public static SymbolAtom TheEwi = SymbolTable.getSymbol("the-ewi");
        public static SymbolAtom NSymbol = SymbolTable.getSymbol("n");
        public static SymbolAtom PSymbol = SymbolTable.getSymbol("p");
        public static SymbolAtom Num = SymbolTable.getSymbol("num");
        /// <summary>
        /// Other strings containing "ewi" are "log-ewi", "log-&amp;-get-ewi" (with "&amp;" in the
        /// middle), "the-ewi", "repeat-ewi", "the-not-upgraded-ewi" and
        /// "print-default-property-ewi-new".
        /// </summary>
        public static SymbolAtom IsThisEwiAlreadyLogged = SymbolTable.getSymbol("is-this-ewi-already-logged?");
        public static SymbolAtom GetStr = SymbolTable.getSymbol("get-str");
        public static SymbolAtom Statements = SymbolTable.getSymbol("statements");
        public static SymbolAtom StackTrace = SymbolTable.getSymbol("stack-trace");
        public static SymbolAtom ExceptionMessage = SymbolTable.getSymbol("exception-message");
        public static SymbolAtom LogmUntranslatedStatement = SymbolTable.getSymbol("logm-untranslated-statement");
        public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
        public static SymbolAtom ApplyRules = SymbolTable.getSymbol("apply-rules");
        public static SymbolAtom TryCatch = SymbolTable.getSymbol("try-catch");
        /// <summary>
        /// WithoutMap, on the next line, holds the same words without the leading "&gt;&gt;". Only
        /// the prefix separates the two strings.
        /// </summary>
        public static SymbolAtom WithoutMapSlot = SymbolTable.getSymbol(">>without-map");
        public static SymbolAtom WithoutMap = SymbolTable.getSymbol("without-map");
        /// <summary>
        /// Each asterisked string here has a plain "old-" partner: InhibitSecondaryEffects with
        /// OldInhibitSecondaryEffects, and CurrentStatement with OldCurrentStatement. The partners
        /// are separate lookups.
        /// </summary>
        public static SymbolAtom InhibitSecondaryEffects = SymbolTable.getSymbol("*inhibit-secondary-effects*");
        public static SymbolAtom OldInhibitSecondaryEffects = SymbolTable.getSymbol("old-inhibit-secondary-effects");
        public static SymbolAtom CurrentStatement = SymbolTable.getSymbol("*current-statement*");
        public static SymbolAtom OldCurrentStatement = SymbolTable.getSymbol("old-current-statement");
        public static SymbolAtom ProcessStatement = SymbolTable.getSymbol("process-statement");
        public static SymbolAtom MinusSymbol = SymbolTable.getSymbol("-");
        public static SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest");
        public static SymbolAtom RemoveScope = SymbolTable.getSymbol("remove-scope");
        public static SymbolAtom ProcessingSubBody = SymbolTable.getSymbol("*processing-sub-body*");
        public static SymbolAtom PlusSymbol = SymbolTable.getSymbol("+");
        public static SymbolAtom ScopeInfoManager = SymbolTable.getSymbol("*scope-info-manager*");
        public static SymbolAtom AddScope = SymbolTable.getSymbol("add-scope");
        public static SymbolAtom AddOrRemoveStatementScope = SymbolTable.getSymbol("add-or-remove-statement-scope");
        public static SymbolAtom GreaterThanSymbol = SymbolTable.getSymbol(">");
        public static SymbolAtom InhibitSendDeclarationOut = SymbolTable.getSymbol("*inhibit-send-declaration-out?*");
        public static SymbolAtom VbDeclarationToRelocate = SymbolTable.getSymbol("vb-declaration-to-relocate");
        /// <summary>
        /// Three strings end in "rem": ":line-rem", ":rem" (RemKeyword) and ":block-rem"
        /// (BlockRemKeyword).
        /// </summary>
        public static SymbolAtom LineRemKeyword = SymbolTable.getSymbol(":line-rem");
        public static SymbolAtom SSymbol = SymbolTable.getSymbol("s");
        public static SymbolAtom SequenceDepthCounter = SymbolTable.getSymbol("*sequence-depth-counter*");
        public static SymbolAtom SendDeclarationOut = SymbolTable.getSymbol("send-declaration-out");
        public static SymbolAtom RelocatingLine = SymbolTable.getSymbol("*relocating-line*");
        public static SymbolAtom KeepStatement = SymbolTable.getSymbol("keep-statement");
        public static SymbolAtom CommentStatement = SymbolTable.getSymbol("comment-statement");
        public static SymbolAtom RemKeyword = SymbolTable.getSymbol(":rem");
        public static SymbolAtom RemoveStatement = SymbolTable.getSymbol("remove-statement");
        public static SymbolAtom MoveStatementOutInitialize = SymbolTable.getSymbol("move-statement-out-initialize");
        public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
        public static SymbolAtom NopKeyword = SymbolTable.getSymbol(":nop");
        public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom SendOutInitformStats = SymbolTable.getSymbol("send-out-initform-stats");
        public static SymbolAtom ReportErrorToConsole = SymbolTable.getSymbol("report-error-to-console");
        public static SymbolAtom StatsCustomActionStatOnly = SymbolTable.getSymbol(">>stats-custom-action-stat-only");
        public static SymbolAtom ActionSymbol = SymbolTable.getSymbol("action");
        public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
        public static SymbolAtom StatsCustomAction = SymbolTable.getSymbol(">>stats-custom-action");
        public static SymbolAtom ActionFunction = SymbolTable.getSymbol("action-function");
        public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
        public static SymbolAtom StatementsStack = SymbolTable.getSymbol("*statements-stack*");
        /// <summary>
        /// ProcessStatement holds "process-statement". The "-catched" suffix makes this a separate
        /// string.
        /// </summary>
        public static SymbolAtom ProcessStatementCatched = SymbolTable.getSymbol("process-statement-catched");
        public static SymbolAtom Decls = SymbolTable.getSymbol("decls");
        public static SymbolAtom SpecialMods = SymbolTable.getSymbol("special-mods");
        public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
        public static SymbolAtom RType = SymbolTable.getSymbol("r-type");
        public static SymbolAtom Tipo = SymbolTable.getSymbol("tipo");
        public static SymbolAtom InitValue = SymbolTable.getSymbol("init-value");
        public static SymbolAtom IdentSymbol = SymbolTable.getSymbol("ident");
        /// <summary>
        /// The case-related strings are "cases", "case" (CaseSymbol), ":case" (CaseKeyword),
        /// "case-stats", "conds", "other", and ":switch" (SwitchKeyword).
        /// </summary>
        public static SymbolAtom Cases = SymbolTable.getSymbol("cases");
        public static SymbolAtom OtherSymbol = SymbolTable.getSymbol("other");
        public static SymbolAtom ElseKeyword = SymbolTable.getSymbol(":else");
        public static SymbolAtom ElseStats = SymbolTable.getSymbol("else-stats");
        public static SymbolAtom CaseKeyword = SymbolTable.getSymbol(":case");
        public static SymbolAtom Conds = SymbolTable.getSymbol("conds");
        public static SymbolAtom CaseStats = SymbolTable.getSymbol("case-stats");
        public static SymbolAtom CaseSymbol = SymbolTable.getSymbol("case");
        public static SymbolAtom SwitchKeyword = SymbolTable.getSymbol(":switch");
        public static SymbolAtom AssignMatches = SymbolTable.getSymbol("assign-matches");
        public static SymbolAtom NextSymbol = SymbolTable.getSymbol("next");
        public static SymbolAtom ForStmt = SymbolTable.getSymbol("for-stmt");
        public static SymbolAtom ForControl = SymbolTable.getSymbol("for-control");
        public static SymbolAtom ForKeyword = SymbolTable.getSymbol(":for");
        public static SymbolAtom WhileKeyword = SymbolTable.getSymbol(":while");
        public static SymbolAtom ReplaceDeclarationsToExpressions = SymbolTable.getSymbol("replace-declarations-to-expressions");
        public static SymbolAtom EvalFirst = SymbolTable.getSymbol("eval-first?");
        public static SymbolAtom Condition = SymbolTable.getSymbol("condition");
        public static SymbolAtom BodySymbol = SymbolTable.getSymbol("body");
        /// <summary>
        /// The colon-prefixed keywords here are ":=", ":not", ":do" and ":boolean". ":=" differs
        /// from AssignOperator's "&amp;=" only in its first character.
        /// </summary>
        public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
        public static SymbolAtom NotKeyword = SymbolTable.getSymbol(":not");
        public static SymbolAtom DoKeyword = SymbolTable.getSymbol(":do");
        public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol(":boolean");
        public static SymbolAtom RModifier = SymbolTable.getSymbol("r-modifier");
        /// <summary>
        /// This "?" string differs from EmptyMarker's "&amp;empty" both in prefix and in the
        /// "-segment" part.
        /// </summary>
        public static SymbolAtom EmptySegment = SymbolTable.getSymbol("empty-segment?");
        public static SymbolAtom ElseIfPairs = SymbolTable.getSymbol("else-if-pairs");
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static SymbolAtom AStSymbol = SymbolTable.getSymbol("a-st");
        public static SymbolAtom CSymbol = SymbolTable.getSymbol("c");
        public static SymbolAtom StSymbol = SymbolTable.getSymbol("st");
        public static SymbolAtom StThen = SymbolTable.getSymbol("st-then");
        public static SymbolAtom ModSymbol = SymbolTable.getSymbol("mod");
        public static SymbolAtom IfKeyword = SymbolTable.getSymbol(":if");
        public static SymbolAtom PostStats = SymbolTable.getSymbol("post-stats");
        public static SymbolAtom PreStats = SymbolTable.getSymbol("pre-stats");
        public static SymbolAtom AddStatsToResult = SymbolTable.getSymbol("add-stats-to-result");
        public static SymbolAtom VbCallExplicitKeyword = SymbolTable.getSymbol(":vb-call-explicit");
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom CallExplicit = SymbolTable.getSymbol("&call-explicit");
        public static SymbolAtom SourceCallExpression = SymbolTable.getSymbol("source-call-expression");
        public static SymbolAtom TypesSymbol = SymbolTable.getSymbol("types");
        public static SymbolAtom SourceExpression = SymbolTable.getSymbol("source-expression");
        public static SymbolAtom RStatement = SymbolTable.getSymbol("r-statement");
        public static SymbolAtom RModuleDeclaration = SymbolTable.getSymbol("r-module-declaration");
        public static SymbolAtom TargetStat = SymbolTable.getSymbol("target-stat");
        public static SymbolAtom RExpression = SymbolTable.getSymbol("r-expression");
        public static SymbolAtom VbExpression = SymbolTable.getSymbol("vb-expression");
        public static SymbolAtom TargetExp = SymbolTable.getSymbol("target-exp");
        public static SymbolAtom ResResult = SymbolTable.getSymbol("->res");
        public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
        public static SymbolAtom DefListKeyword = SymbolTable.getSymbol(":def-list");
        public static SymbolAtom GetNewVarName = SymbolTable.getSymbol("get-new-var-name");
        public static SymbolAtom NewVarName = SymbolTable.getSymbol("new-var-name");
        public static SymbolAtom OriginalExp = SymbolTable.getSymbol("original-exp");
        /// <summary>
        /// The string is wrapped in asterisks. It is an ordinary name passed to getSymbol like any
        /// other entry here.
        /// </summary>
        public static SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol("*symbol-table*");
        /// <summary>
        /// This static field shares its name with the GetType method inherited from object. Member
        /// lookup on a MigrationSymbols expression finds the field instead of the method. To get
        /// the runtime type of an instance, cast it to object first.
        /// </summary>
        public static SymbolAtom GetType = SymbolTable.getSymbol("get-type");
        public static SymbolAtom OriginalType = SymbolTable.getSymbol("original-type");
        public static SymbolAtom BlockRemKeyword = SymbolTable.getSymbol(":block-rem");
        public static SymbolAtom CurrentSubName = SymbolTable.getSymbol("*current-sub-name*");
        public static SymbolAtom LogmInvalidStatement = SymbolTable.getSymbol("logm-invalid-statement");
        /// <summary>
        /// The string contains "&amp;" in the middle ("log-&amp;-get-ewi"). The field name spells
        /// this as "And".
        /// </summary>
        public static SymbolAtom LogAndGetEwi = SymbolTable.getSymbol("log-&-get-ewi");
        public static SymbolAtom StringLength = SymbolTable.getSymbol("string-length");
        public static SymbolAtom Min = SymbolTable.getSymbol("min");
        public static SymbolAtom Substring = SymbolTable.getSymbol("substring");
        public static SymbolAtom ReplaceChars = SymbolTable.getSymbol("replace-chars");
        public static SymbolAtom UnexpectedStat = SymbolTable.getSymbol("unexpected-stat");
        public static SymbolAtom Format = SymbolTable.getSymbol("format");
        public static SymbolAtom FormatedStr = SymbolTable.getSymbol("formated-str");
        public static SymbolAtom FixStatement = SymbolTable.getSymbol("fix-statement");
        public static SymbolAtom UpgradeTodos = SymbolTable.getSymbol("upgrade-todos");
        public static SymbolAtom EntityName1 = SymbolTable.getSymbol("entity-name1");
        public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom UpgradeTodoKeyword = SymbolTable.getSymbol(":upgrade-todo");
        public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
        public static SymbolAtom Entity = SymbolTable.getSymbol("entity");
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom S3 = SymbolTable.getSymbol("s3");
        public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
        public static SymbolAtom TheNotUpgradedEwi = SymbolTable.getSymbol("the-not-upgraded-ewi");
        public static SymbolAtom P4 = SymbolTable.getSymbol("p4");
        public static SymbolAtom EntityName2 = SymbolTable.getSymbol("entity-name2");
        public static SymbolAtom P3 = SymbolTable.getSymbol("p3");
        public static SymbolAtom RemoveLog = SymbolTable.getSymbol("remove-log");
        public static SymbolAtom Items = SymbolTable.getSymbol("items");
        public static SymbolAtom RemoveRepeatedItems = SymbolTable.getSymbol("remove-repeated-items");
        /// <summary>
        /// "str", "str1", "str2", "string" (StringKeyword, without a colon), "&amp;string"
        /// (StringMarker) and "string-length" are distinct strings. StringKeyword has no ":"
        /// despite its suffix.
        /// </summary>
        public static SymbolAtom Str = SymbolTable.getSymbol("str");
        public static SymbolAtom Str1 = SymbolTable.getSymbol("str1");
        public static SymbolAtom Str2 = SymbolTable.getSymbol("str2");
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        public static SymbolAtom StringKeyword = SymbolTable.getSymbol("string");
        public static SymbolAtom MatchEwiParamEntityName = SymbolTable.getSymbol("match-ewi-param-entity-name?");
        public static SymbolAtom Stat = SymbolTable.getSymbol("stat");
        public static SymbolAtom Stats = SymbolTable.getSymbol("stats");
        /// <summary>
        /// SeqMarker holds "&amp;seq", and ReduceSeq holds "reduce-seq". SimplifySeqStatementsBase
        /// spells out "seq" in a longer string.
        /// </summary>
        public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
        public static SymbolAtom ReduceSeq = SymbolTable.getSymbol("reduce-seq");
        public static SymbolAtom CastKeyword = SymbolTable.getSymbol(":cast");
        public static SymbolAtom TargetType = SymbolTable.getSymbol("target-type");
        public static SymbolAtom SourceType = SymbolTable.getSymbol("source-type");
        public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        /// <summary>
        /// Ref-related strings are "ref", "real-ref", "add-ref", "ref-added?", "is-ref-to?" and
        /// "reference". They are separate lookups.
        /// </summary>
        public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
        public static SymbolAtom CastToGetocxInvocation = SymbolTable.getSymbol("cast-to-getocx-invocation");
        /// <summary>
        /// The "vb-" strings here ("vb-predefined-statement", "vb-declaration", "vb-label",
        /// "vb-assignment", "vb-block") sit alongside VbStatement's "vb-statement", the first
        /// string in the list.
        /// </summary>
        public static SymbolAtom VbPredefinedStatement = SymbolTable.getSymbol("vb-predefined-statement");
        public static SymbolAtom VbDeclaration = SymbolTable.getSymbol("vb-declaration");
        public static SymbolAtom VbLabel = SymbolTable.getSymbol("vb-label");
        public static SymbolAtom VbAssignment = SymbolTable.getSymbol("vb-assignment");
        public static SymbolAtom VbBlock = SymbolTable.getSymbol("vb-block");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        /// <summary>
        /// "map-segment", "new-rest", "cons-segment", "segment-rest", "segment" and
        /// "empty-segment?" all share words, but each is its own string.
        /// </summary>
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        /// <summary>
        /// EvalDepthFirst holds "eval-depth-first", and EvalFirst holds "eval-first?". All three
        /// strings start with "eval".
        /// </summary>
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer, so its getSymbol call runs after all the others. The
        /// string reads "deff-identation", with asterisks, and must be copied exactly as written.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
