/*
 * Holds a flat set of public static SymbolAtom fields, each filled once by passing a fixed string
 * to SymbolTable.getSymbol, so other code can name those symbols through C# members rather than
 * through string literals. The class has no methods and no instance state. Its only work happens
 * when the runtime initializes the static fields: one getSymbol call per field, in the order the
 * fields are declared. Callers read a field such as Symbols.Handles directly, and nothing here
 * builds, matches or evaluates expressions. The string passed to getSymbol, not the C# field name,
 * decides which symbol a field holds, and the two often differ in spelling, punctuation and word
 * order.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
    /// <summary>
    /// This class is a macro containing all the symbols used in the package code.
    /// </summary>
    [Serializable]
    public class Symbols
    {
        /// <summary>
        /// The constructor does nothing, and an instance carries no data because every field is
        /// static. No instance is needed to reach a symbol. Serializing an instance, which the
        /// Serializable attribute allows, writes no field values, since static fields are never
        /// part of an object's serialized state.
        /// </summary>
        public Symbols()
        {
        }
/// <summary>
/// Every field from here to the end follows one pattern: public, static, not readonly, typed
/// SymbolAtom, initialized from a string literal. With no static constructor, the runtime may run
/// these initializers at any time before the first static field is read, and it runs them in
/// textual order. If any getSymbol call throws, the whole type fails to initialize, and every later
/// access to any field of Symbols raises TypeInitializationException, so one failing entry blocks
/// all the rest.
/// </summary>
public static SymbolAtom CurrentModuleEventHandlers = SymbolTable.getSymbol("*current-module-event-handlers*");
/// <summary>
/// Keys that begin with a colon keep the colon as part of the string passed to getSymbol. The field
/// name does not always show this: LineIf and ExitSub below also hold colon keys, while
/// CaretOperator and LessThanOperator hold keys with no colon at all. When matching a field to a
/// symbol, read the literal rather than the suffix.
/// </summary>
public static SymbolAtom AddAssignOperator = SymbolTable.getSymbol(":+=");
public static SymbolAtom NewEventStatement = SymbolTable.getSymbol("new-event-statement");
public static SymbolAtom NewEventHandle = SymbolTable.getSymbol("new-event-handle");
public static SymbolAtom NewEventBody = SymbolTable.getSymbol("new-event-body");
/// <summary>
/// NewMethodName uses the hyphenated key "new-method-name", while NewMethodNameText further down
/// uses "newmethodname" with no hyphens. They are separate fields with different strings, so
/// replacing one with the other changes the key that is looked up.
/// </summary>
public static SymbolAtom NewMethodName = SymbolTable.getSymbol("new-method-name");
/// <summary>
/// Many keys are long lowercase names ending in -correction, -parametercorrection or -migration.
/// The PascalCase field name is a loose rendering of the key, not an exact one. For example,
/// RubySsdbDropdownCorrection holds a key that repeats "dropdown", so the string must always be
/// read from the initializer rather than rebuilt from the field name.
/// </summary>
public static SymbolAtom RubyEventSsdbGridAfterScrollEventCorrection = SymbolTable.getSymbol("rubyeventssdbgridafterscrollevent-correction");
public static SymbolAtom Handle = SymbolTable.getSymbol("handle");
public static SymbolAtom StringReplace = SymbolTable.getSymbol("string-replace");
/// <summary>
/// Asterisks around a key, as here, are part of the string. A key "*helpers*" and a plain "helpers"
/// would be two different strings handed to getSymbol, so the asterisks cannot be dropped when the
/// key is written elsewhere.
/// </summary>
public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
public static SymbolAtom AddReferenceAndUsing = SymbolTable.getSymbol("add-reference-and-using");
public static SymbolAtom RubyEventDragEventHandlerCorrection = SymbolTable.getSymbol("rubyeventdrageventhandler-correction");
public static SymbolAtom Settings = SymbolTable.getSymbol("settings");
public static SymbolAtom LogmObjNotUpgraded = SymbolTable.getSymbol("logm-obj-not-upgraded");
/// <summary>
/// Four nearby names are close but not equal: "eventargsname" here, "event-args" in EventArgs,
/// "event-arg-name" in EventArgName and "event-args-type" in EventArgsType. Match on the literal
/// before using one of them, because the C# names alone make them easy to confuse.
/// </summary>
public static SymbolAtom EventArgsName = SymbolTable.getSymbol("eventargsname");
/// <summary>
/// SymbolF1 through SymbolF4 hold the keys "f1" to "f4". They are declared out of numeric order,
/// with f4 and f3 here and f2 and f1 much further down. This has no effect on readers of the
/// fields, but it does fix the order in which their getSymbol calls run during type initialization.
/// </summary>
public static SymbolAtom SymbolF4 = SymbolTable.getSymbol("f4");
public static SymbolAtom SymbolF3 = SymbolTable.getSymbol("f3");
public static SymbolAtom Source = SymbolTable.getSymbol("source");
public static SymbolAtom RubyEventDragEventHandlerParameterCorrection = SymbolTable.getSymbol("rubyeventdrageventhandler-parametercorrection");
public static SymbolAtom SourceControl = SymbolTable.getSymbol("source-control");
/// <summary>
/// Keys ending in a question mark often get an Is prefix on the field, as with IsState.
/// SegmentIncludes, AllCellsHaveData and StringContains keep the key's wording instead. IsState and
/// State, next to each other, hold "state?" and "state", which differ only by that trailing mark.
/// </summary>
public static SymbolAtom IsState = SymbolTable.getSymbol("state?");
public static SymbolAtom State = SymbolTable.getSymbol("state");
public static SymbolAtom SourceControlId = SymbolTable.getSymbol("source-control-id");
public static SymbolAtom RubyCallEventDragEventCorrection = SymbolTable.getSymbol("rubycalleventdragevent-correction");
public static SymbolAtom RubyCallCwGraphCursorChangeCorrection = SymbolTable.getSymbol("rubycall-cwgraph-cursorchange-correction");
public static SymbolAtom RubyEventCwGraphCursorChangedCorrection = SymbolTable.getSymbol("rubyevent-cwgraph-cursorchanged-correction");
/// <summary>
/// YPos and XPos hold "ypos" and "xpos". Y and X near the end of the class hold "y" and "x", and
/// NewY, NewX, AxisY and AxisX hold hyphenated forms. Each of these is a separate key string.
/// </summary>
public static SymbolAtom YPos = SymbolTable.getSymbol("ypos");
public static SymbolAtom XPos = SymbolTable.getSymbol("xpos");
public static SymbolAtom CursorIndex = SymbolTable.getSymbol("cursorindex");
public static SymbolAtom RubyEventCwGraphCursorChangedParameterCorrection = SymbolTable.getSymbol("rubyevent-cwgraph-cursorchanged-correction-parametercorrection");
/// <summary>
/// BooleanType, DoubleType and IntegerType use ampersand-prefixed keys. BooleanSymbol,
/// DoubleTypeSymbol and IntegerSymbol, declared later, use colon-prefixed keys for the same words.
/// The prefix is part of the string, so the two groups are distinct keys, and one group cannot be
/// swapped for the other.
/// </summary>
public static SymbolAtom BooleanType = SymbolTable.getSymbol("&boolean");
public static SymbolAtom DoubleType = SymbolTable.getSymbol("&double");
public static SymbolAtom IntegerType = SymbolTable.getSymbol("&integer");
public static SymbolAtom EventArgs = SymbolTable.getSymbol("event-args");
public static SymbolAtom RubyCallCwGraphAnnotationChangeCorrection = SymbolTable.getSymbol("rubycall-cwgraph-annotationchange-correction");
public static SymbolAtom RubyEventCwGraphAnnotationChangeCorrection = SymbolTable.getSymbol("rubyevent-cwgraph-annotationchange-correction");
public static SymbolAtom BTracking = SymbolTable.getSymbol("btracking");
public static SymbolAtom AnnotationPart = SymbolTable.getSymbol("annotationpart");
public static SymbolAtom AnnotationIndex = SymbolTable.getSymbol("annotationindex");
public static SymbolAtom RubyEventCwGraphAnnotationChangeParameterCorrection = SymbolTable.getSymbol("rubyevent-cwgraph-annotationchange-correction-parametercorrection");
public static SymbolAtom RubyEventCwNumEditValueChangedCorrection = SymbolTable.getSymbol("rubyeventcwnumeditvaluechanged-correction");
/// <summary>
/// StringTypeSymbol holds ":string". StringName, declared later, holds plain "string", and
/// StringAppend, StringReplace and StringContains hold longer hyphenated names. All of these are
/// distinct keys.
/// </summary>
public static SymbolAtom StringTypeSymbol = SymbolTable.getSymbol(":string");
public static SymbolAtom DoubleTypeSymbol = SymbolTable.getSymbol(":double");
public static SymbolAtom OutOfRange = SymbolTable.getSymbol("outofrange");
public static SymbolAtom PreviousValue = SymbolTable.getSymbol("previousvalue");
public static SymbolAtom RubyEventCwNumEditValueChangedParameterCorrection = SymbolTable.getSymbol("rubyeventcwnumeditvaluechanged-parametercorrection");
public static SymbolAtom RubySsdbDropdownCorrection = SymbolTable.getSymbol("rubyssdbdropdown-dropdown-correction");
/// <summary>
/// The key here is written with the short form "stms". It is that spelling, not the fuller wording
/// in the field name, that is passed to getSymbol and must be matched wherever the key is used as
/// text.
/// </summary>
public static SymbolAtom KeyPressLastStatements = SymbolTable.getSymbol("key-press-last-stms");
public static SymbolAtom LocalVars = SymbolTable.getSymbol("local-vars");
public static SymbolAtom NewComponentName = SymbolTable.getSymbol("new-comp-name");
public static SymbolAtom RubyEventKeyPressCorrection = SymbolTable.getSymbol("rubyeventkeypress-correction");
/// <summary>
/// LineIf and IfSymbol are two colon keys, ":line-if" and ":if". IfCondition holds the uncolonned
/// "if-condition", which is a third, unrelated string.
/// </summary>
public static SymbolAtom LineIf = SymbolTable.getSymbol(":line-if");
public static SymbolAtom IfCondition = SymbolTable.getSymbol("if-condition");
public static SymbolAtom ExitSub = SymbolTable.getSymbol(":exit-sub");
/// <summary>
/// ":exit-sub-eventkeypress" starts with the same text as the ":exit-sub" key just above but is a
/// longer, separate string. Any lookup by exact key treats the two as different, however their
/// names read in C#.
/// </summary>
public static SymbolAtom ExitSubEventKeyPress = SymbolTable.getSymbol(":exit-sub-eventkeypress");
public static SymbolAtom EventKeyPressCompleteExitSubCorrection = SymbolTable.getSymbol("eventkeypress-complete-exit-sub-with-set-handled-correction");
public static SymbolAtom ApplyKeyPressBodyTransformation = SymbolTable.getSymbol("apply-keypress-body-transformation");
public static SymbolAtom IsNumber = SymbolTable.getSymbol("number?");
public static SymbolAtom KeyAsciiName = SymbolTable.getSymbol("keyasciiname");
public static SymbolAtom TheKeyAsciiNameRef = SymbolTable.getSymbol("the-keyasciiname-ref");
public static SymbolAtom LogmAssignmentNotSupported = SymbolTable.getSymbol("logm-assignment-not-supported");
/// <summary>
/// RubyEventKeyPressAssign is one of the few keys that puts a hyphen straight after "rubyevent".
/// Neighbours such as RubyEventKeyPressCorrection run the words together, so key spellings in this
/// group cannot be predicted from one another.
/// </summary>
public static SymbolAtom RubyEventKeyPressAssign = SymbolTable.getSymbol("rubyevent-keypress-assign");
public static SymbolAtom ParamNames = SymbolTable.getSymbol("param-names");
public static SymbolAtom ParamValue = SymbolTable.getSymbol("param-value");
public static SymbolAtom EventArgsType = SymbolTable.getSymbol("event-args-type");
public static SymbolAtom EventArgName = SymbolTable.getSymbol("event-arg-name");
public static SymbolAtom ParamsValues = SymbolTable.getSymbol("params-values");
public static SymbolAtom Call = SymbolTable.getSymbol("call");
public static SymbolAtom RubyCallEventAssignParamsAsProperties = SymbolTable.getSymbol("rubycallevent-assignparamsasproperties");
/// <summary>
/// NewEventArgs holds "*new-event-args*" with asterisks. NewEventArgsList, declared much later,
/// holds "new-event-args" without them. The extra word in the second field's name is only there to
/// separate the two C# identifiers; it is not part of either key.
/// </summary>
public static SymbolAtom NewEventArgs = SymbolTable.getSymbol("*new-event-args*");
public static SymbolAtom NewEventSenderArg = SymbolTable.getSymbol("*new-event-sender-arg*");
public static SymbolAtom NewSubDecl = SymbolTable.getSymbol("new-sub-decl");
public static SymbolAtom FooterStatements = SymbolTable.getSymbol("footer-statements");
public static SymbolAtom HeaderStatements = SymbolTable.getSymbol("header-statements");
/// <summary>
/// FooterStatements and HeaderStatements hold "footer-statements" and "header-statements".
/// KeyPressLastStatements above holds the short "stms" form instead, so the word is not spelled the
/// same way across keys.
/// </summary>
public static SymbolAtom RubyEventCorrectionAddStatements = SymbolTable.getSymbol("rubyeventcorrection-addstatements");
public static SymbolAtom CompRef = SymbolTable.getSymbol("comp-ref");
public static SymbolAtom ReplaceComponentNamePlaceholder = SymbolTable.getSymbol("replace-component-name-placeholder");
public static SymbolAtom Unexpected = SymbolTable.getSymbol("unexpected");
public static SymbolAtom ReportErrorToConsole = SymbolTable.getSymbol("report-error-to-console");
public static SymbolAtom GetCompNameFromEventHandler = SymbolTable.getSymbol("get-comp-name-from-event-handler");
public static SymbolAtom RubyEventKeyPressParameterCorrection = SymbolTable.getSymbol("rubyeventkeypress-correction-parametercorrection");
/// <summary>
/// Three keys share the keyascii stem: "keyascii" in KeyAscii, "keyasciiname" in KeyAsciiName, and
/// "*keyasciiparametername*" here, which alone has asterisks. TheKeyAsciiNameRef adds a fourth
/// form, "the-keyasciiname-ref".
/// </summary>
public static SymbolAtom KeyAsciiParameterName = SymbolTable.getSymbol("*keyasciiparametername*");
/// <summary>
/// An ampersand inside a key, as in "keyup&amp;down", is a literal character of the name and not a
/// prefix. It differs from the leading ampersand in keys such as "&amp;boolean". The same mid-name
/// ampersand appears in "log-&amp;-get-ewi" and "*format-&amp;expression*".
/// </summary>
public static SymbolAtom RubyEventKeyUpDownCorrection = SymbolTable.getSymbol("rubyeventkeyup&down-correction");
public static SymbolAtom NotEqualOperator = SymbolTable.getSymbol(":<>");
public static SymbolAtom ApplyKeyUpDownBodyTransformation = SymbolTable.getSymbol("apply-keyup&down-body-transformation");
/// <summary>
/// This key mixes a plus sign into the name. As with the other punctuation here, the plus is passed
/// through to getSymbol unchanged, and the field name is only an approximation of it.
/// </summary>
public static SymbolAtom SwFeatureOnErrorLeaveSame = SymbolTable.getSymbol("sw-feature+on-error-leave-same");
public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");
public static SymbolAtom IsFeatureOn = SymbolTable.getSymbol("is-feature-on?");
public static SymbolAtom Format = SymbolTable.getSymbol("format");
public static SymbolAtom SymbolF2 = SymbolTable.getSymbol("f2");
public static SymbolAtom RubyEventKeyUpDownParameterCorrection = SymbolTable.getSymbol("rubyeventkeyup&down-correction-parametercorrection");
public static SymbolAtom RubyEventMouseUpDownMoveCorrection = SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
/// <summary>
/// CurrentSubName holds "*current-sub-name*" with asterisks, while SubName and GetSubName, declared
/// later, hold plain hyphenated keys. The asterisk form and the plain form are different strings
/// even where the words overlap.
/// </summary>
public static SymbolAtom CurrentSubName = SymbolTable.getSymbol("*current-sub-name*");
public static SymbolAtom CurrentHandlesElements = SymbolTable.getSymbol("current-handles-elements");
/// <summary>
/// HandlesElements sits between CurrentHandlesElements and NewHandlesElements, and
/// RetrieveNewHandlesElements adds a fourth key on the same stem. Every one of them is a separate
/// string.
/// </summary>
public static SymbolAtom HandlesElements = SymbolTable.getSymbol("handles-elements");
public static SymbolAtom RubyHandlersCorrectionToIncludeContainedObjects = SymbolTable.getSymbol("rubyhandlerscorrectiontoincludecontainedobjects");
public static SymbolAtom NewElement = SymbolTable.getSymbol("new-element");
public static SymbolAtom ContainedElements = SymbolTable.getSymbol("contained-elements");
public static SymbolAtom GlobalContainedObjectsForEventHandlers = SymbolTable.getSymbol("*global-contained-objects-for-eventhandlers*");
public static SymbolAtom TheEventName = SymbolTable.getSymbol("the-event-name");
public static SymbolAtom TheComponentName = SymbolTable.getSymbol("the-component-name");
public static SymbolAtom NewHandlesElements = SymbolTable.getSymbol("new-handles-elements");
public static SymbolAtom RetrieveNewHandlesElements = SymbolTable.getSymbol("retrieve-new-handles-elements");
/// <summary>
/// IsEqual holds "eq?" and IsEqualValue, declared later, holds "equal?". The C# names are close,
/// but the keys share only their first two letters and the trailing mark.
/// </summary>
public static SymbolAtom IsEqual = SymbolTable.getSymbol("eq?");
public static SymbolAtom Res = SymbolTable.getSymbol("res");
public static SymbolAtom IsChanged = SymbolTable.getSymbol("changed?");
public static SymbolAtom SchReplaceTempFunction = SymbolTable.getSymbol("sch-replace-temp-function");
public static SymbolAtom OldStruct = SymbolTable.getSymbol("old-struct");
public static SymbolAtom NewElements = SymbolTable.getSymbol("new-elements");
public static SymbolAtom NewStruct = SymbolTable.getSymbol("new-struct");
public static SymbolAtom EvalNewStruct = SymbolTable.getSymbol("eval-new-struct");
public static SymbolAtom DragModeAutomaticObjects = SymbolTable.getSymbol("*drag-mode-automatic-objects*");
public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
public static SymbolAtom Estatutos = SymbolTable.getSymbol("estatutos");
public static SymbolAtom SingleSymbol = SymbolTable.getSymbol(":single");
public static SymbolAtom DivideOperator = SymbolTable.getSymbol(":/");
public static SymbolAtom EventParamName = SymbolTable.getSymbol("eventparamname");
public static SymbolAtom Vars = SymbolTable.getSymbol("vars");
/// <summary>
/// Type4 and Type3 come before Type2 and Type1 in declaration order, and TypeName, which holds
/// plain "type", comes near the end. Ordering affects only when each getSymbol call runs during
/// type initialization, not the value any field ends up holding.
/// </summary>
public static SymbolAtom Type4 = SymbolTable.getSymbol("type4");
public static SymbolAtom Type3 = SymbolTable.getSymbol("type3");
public static SymbolAtom RubyEventMouseUpDownMoveParameterCorrection = SymbolTable.getSymbol("rubyeventmouseup&down&move-correction-parametercorrection");
public static SymbolAtom PublicModifier = SymbolTable.getSymbol(":public-modifier");
/// <summary>
/// ControlArrayIndexes holds "*controlarrayindexes*", while CurrentControlArrayIndex holds
/// "*current-control-array-index*", hyphenated and singular. The two are unrelated strings despite
/// their shared words.
/// </summary>
public static SymbolAtom ControlArrayIndexes = SymbolTable.getSymbol("*controlarrayindexes*");
public static SymbolAtom MappControlArrayName = SymbolTable.getSymbol("mapp-controlarrayname");
public static SymbolAtom RemoveSubstr = SymbolTable.getSymbol("remove-substr");
public static SymbolAtom Elements = SymbolTable.getSymbol("elements");
public static SymbolAtom RemoveRenamedIfRequired = SymbolTable.getSymbol("remove-renamed-if-required");
public static SymbolAtom OriginalComponentName = SymbolTable.getSymbol("original-component-name");
public static SymbolAtom ComponentName = SymbolTable.getSymbol("component-name");
public static SymbolAtom Ss = SymbolTable.getSymbol("ss");
public static SymbolAtom Names = SymbolTable.getSymbol("names");
public static SymbolAtom HandlesStr = SymbolTable.getSymbol("handles-str");
public static SymbolAtom NewHandles = SymbolTable.getSymbol("new-handles");
public static SymbolAtom NewBody = SymbolTable.getSymbol("new-body");
public static SymbolAtom RubyEventMenuItemClickCorrection = SymbolTable.getSymbol("rubyeventmenuitemclick-correction");
public static SymbolAtom RestTransformationFunctions = SymbolTable.getSymbol("rest-transformation-functions");
public static SymbolAtom TransFun = SymbolTable.getSymbol("trans-fun");
public static SymbolAtom RestSubs = SymbolTable.getSymbol("rest-subs");
public static SymbolAtom Modifs = SymbolTable.getSymbol("modifs");
public static SymbolAtom FirstSubName = SymbolTable.getSymbol("first-sub-name");
public static SymbolAtom TransformationFunction1 = SymbolTable.getSymbol("transformation-function1");
public static SymbolAtom FirstSub = SymbolTable.getSymbol("first-sub");
public static SymbolAtom RubyEventSplitEventMigration = SymbolTable.getSymbol("rubyevent-splitevent-migration");
public static SymbolAtom NewEventName = SymbolTable.getSymbol("new-event-name");
/// <summary>
/// Several keys share the complete-name stem: "get-complete-name-safe" here, plus
/// "get-complete-name", "complete-name", "set-current-complete-name" and "type-complete-name"
/// later. Each field must be paired with its own literal.
/// </summary>
public static SymbolAtom GetCompleteNameSafe = SymbolTable.getSymbol("get-complete-name-safe");
public static SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-&expression*");
public static SymbolAtom GetExprFromRes = SymbolTable.getSymbol("get-expr-from-res");
public static SymbolAtom TheItem = SymbolTable.getSymbol("the-item");
public static SymbolAtom Evt = SymbolTable.getSymbol("evt");
public static SymbolAtom First = SymbolTable.getSymbol("first");
public static SymbolAtom WithExpressionStack = SymbolTable.getSymbol("*with-expression-stack*");
public static SymbolAtom FullCtrlName = SymbolTable.getSymbol("full-ctrl-name");
public static SymbolAtom RubyCallEventComboBoxClickCorrection = SymbolTable.getSymbol("rubycalleventcomboboxclick-correction");
public static SymbolAtom IsDropDownList = SymbolTable.getSymbol("dropdownlist?");
public static SymbolAtom IsDropDown = SymbolTable.getSymbol("dropdown?");
public static SymbolAtom ComboStyle = SymbolTable.getSymbol("combo-style");
public static SymbolAtom RubyEventCorrectionJustChangeToDefaultWfcArguments = SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
public static SymbolAtom SubName = SymbolTable.getSymbol("sub-name");
public static SymbolAtom DefaultRubyEventMigrationFun = SymbolTable.getSymbol("default-rubyeventmigrationfun");
public static SymbolAtom SimpleTransformation = SymbolTable.getSymbol("simple-transformation");
public static SymbolAtom ComboboxStyles = SymbolTable.getSymbol("*combobox-styles*");
public static SymbolAtom S = SymbolTable.getSymbol("s");
public static SymbolAtom TheCompName = SymbolTable.getSymbol("the-comp-name");
public static SymbolAtom CName = SymbolTable.getSymbol("c-name");
public static SymbolAtom EName = SymbolTable.getSymbol("e-name");
public static SymbolAtom CtrlName = SymbolTable.getSymbol("ctrl-name");
public static SymbolAtom GetCmbStyle = SymbolTable.getSymbol("get-cmb-style");
/// <summary>
/// Handles holds "handles" and HandlesSymbol holds ":handles". HandlesStr, HandlesName and
/// NewHandles hold hyphenated variants, so the colon and the suffix decide the key, not the shared
/// word.
/// </summary>
public static SymbolAtom Handles = SymbolTable.getSymbol("handles");
public static SymbolAtom GetSubName = SymbolTable.getSymbol("get-sub-name");
public static SymbolAtom RubyEventClickToSelectedIndexChangedMigration = SymbolTable.getSymbol("rubyevent-click-to-selectedindexchanged-migration");
public static SymbolAtom LongSymbol = SymbolTable.getSymbol(":long");
public static SymbolAtom LogmEventCallParams = SymbolTable.getSymbol("logm-eventcall-params");
public static SymbolAtom RubyEventScrollEventMigration = SymbolTable.getSymbol("rubyeventscrollevent-migration");
public static SymbolAtom ArgName = SymbolTable.getSymbol("arg-name");
public static SymbolAtom TypeComplete = SymbolTable.getSymbol("type-complete");
public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");
public static SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
public static SymbolAtom OnlyTypeTem = SymbolTable.getSymbol("only-type-tem");
public static SymbolAtom TypeTem = SymbolTable.getSymbol("type-tem");
public static SymbolAtom RubyEventChangeEventMigration = SymbolTable.getSymbol("rubyeventchangeevent-migration");
public static SymbolAtom NewIndexName = SymbolTable.getSymbol("newindexname");
public static SymbolAtom Codigo = SymbolTable.getSymbol("codigo");
public static SymbolAtom SubtractOperator = SymbolTable.getSymbol(":-");
public static SymbolAtom ThisSymbol = SymbolTable.getSymbol(":this");
/// <summary>
/// CaretOperator is named like SubtractOperator but its key "^" has no leading colon, whereas
/// SubtractOperator's key does. The Operator suffix therefore says nothing about whether a key
/// carries a colon.
/// </summary>
public static SymbolAtom CaretOperator = SymbolTable.getSymbol("^");
public static SymbolAtom ModifyEv = SymbolTable.getSymbol("modify-ev");
/// <summary>
/// The key is spelled "modifiy-scrollreferences", and that exact spelling is what getSymbol
/// receives. Any other place that names this symbol as text must use the same letters.
/// </summary>
public static SymbolAtom ModifyScrollReferences = SymbolTable.getSymbol("modifiy-scrollreferences");
public static SymbolAtom S0 = SymbolTable.getSymbol("s0");
public static SymbolAtom Value = SymbolTable.getSymbol("value");
public static SymbolAtom SetScrollChangeEventFlags = SymbolTable.getSymbol("set-scroll&change-event-flags");
public static SymbolAtom CollectEventHandlerInformationForCsharp = SymbolTable.getSymbol("collect-event-handler-information-for-csharp");
public static SymbolAtom GenerateCtrlArrayHandlers = SymbolTable.getSymbol("generate-ctrl-array-handlers");
public static SymbolAtom HandlesSymbol = SymbolTable.getSymbol(":handles");
public static SymbolAtom CaseSymbol = SymbolTable.getSymbol(":case");
public static SymbolAtom SwitchSymbol = SymbolTable.getSymbol(":switch");
public static SymbolAtom PrivateModifier = SymbolTable.getSymbol(":private-modifier");
/// <summary>
/// IsControlArray holds "is-control-array?" and IsControlArrayCheck, declared later, holds
/// "is-controlarray?", which lacks one hyphen. The one-character difference makes them two keys,
/// and the Check suffix exists only in the field name.
/// </summary>
public static SymbolAtom IsControlArray = SymbolTable.getSymbol("is-control-array?");
public static SymbolAtom EventFlags = SymbolTable.getSymbol("event-flags");
public static SymbolAtom ControlName = SymbolTable.getSymbol("control-name");
public static SymbolAtom SegmentFlatten = SymbolTable.getSymbol("segment-flatten");
public static SymbolAtom CurrentClassDefinition = SymbolTable.getSymbol("*current-class-definition*");
public static SymbolAtom Get = SymbolTable.getSymbol("get");
/// <summary>
/// IndexName holds "index-name" and IndexNameText holds "indexname". NewIndexName and Index are
/// further separate keys, so the hyphen alone separates this pair.
/// </summary>
public static SymbolAtom IndexName = SymbolTable.getSymbol("index-name");
public static SymbolAtom CheckScrollAndChangeEvents = SymbolTable.getSymbol("checkscrollandchangeevents");
public static SymbolAtom AndScrollChange = SymbolTable.getSymbol("and&scroll&change");
/// <summary>
/// This asterisk-wrapped key carries the same scroll and change words with ampersands as
/// AndScrollChange, SetScrollChangeEventFlags and CheckScrollAndChangeEvents. Each of those spells
/// the words differently, so all four are separate strings.
/// </summary>
public static SymbolAtom RubyEventScrollChangeFlags = SymbolTable.getSymbol("*rubyeventscroll&change-flags*");
public static SymbolAtom SubDecl = SymbolTable.getSymbol("sub-decl");
public static SymbolAtom NopSymbol = SymbolTable.getSymbol(":nop");
public static SymbolAtom ExceptionInstance = SymbolTable.getSymbol(":exception-instance");
public static SymbolAtom ThrowSymbol = SymbolTable.getSymbol(":throw");
public static SymbolAtom IfSymbol = SymbolTable.getSymbol(":if");
public static SymbolAtom VoidSymbol = SymbolTable.getSymbol(":void");
/// <summary>
/// PublicModifiers holds ":public-modifiers" with a final s, while PublicModifier holds
/// ":public-modifier" without it. PrivateModifier exists only in the singular form.
/// </summary>
public static SymbolAtom PublicModifiers = SymbolTable.getSymbol(":public-modifiers");
public static SymbolAtom FunctionName = SymbolTable.getSymbol("function-name");
public static SymbolAtom IsControlArrayCheck = SymbolTable.getSymbol("is-controlarray?");
public static SymbolAtom ChangeArrayIndex = SymbolTable.getSymbol("changearrayindex");
public static SymbolAtom Code = SymbolTable.getSymbol("code");
public static SymbolAtom RenameThisComponentIfNecessary = SymbolTable.getSymbol("rename-thiscomponent-ifisnecessary");
public static SymbolAtom CompNameRen = SymbolTable.getSymbol("comp-name-ren");
/// <summary>
/// NewArgs holds "newargs" with no hyphen, and NewArgsValues, declared later, holds "new-args". The
/// field names suggest the reverse relation from the keys, so check the literal before using
/// either.
/// </summary>
public static SymbolAtom NewArgs = SymbolTable.getSymbol("newargs");
public static SymbolAtom IndexNameText = SymbolTable.getSymbol("indexname");
public static SymbolAtom RemoveIndexArgument = SymbolTable.getSymbol("removeindexargument");
public static SymbolAtom ObjectName = SymbolTable.getSymbol("object-name");
public static SymbolAtom MigrateRubyValidateEvent = SymbolTable.getSymbol("migrate-ruby-validateevent");
public static SymbolAtom SymbolF1 = SymbolTable.getSymbol("f1");
public static SymbolAtom DimDeclarationForArg = SymbolTable.getSymbol("dim-declaration-for-arg");
public static SymbolAtom NewParams = SymbolTable.getSymbol("new-params");
public static SymbolAtom RubyEventMigrationListViewItemCheck = SymbolTable.getSymbol("rubyeventmigrationlistviewitemcheck");
public static SymbolAtom P2Name = SymbolTable.getSymbol("p2-name");
public static SymbolAtom P1Name = SymbolTable.getSymbol("p1-name");
public static SymbolAtom SaveParamName = SymbolTable.getSymbol("save-param-name");
public static SymbolAtom ActionParamName = SymbolTable.getSymbol("action-param-name");
public static SymbolAtom RubyEventValidateActionSaveCorrection = SymbolTable.getSymbol("rubyeventvalidate-action&save-correction");
public static SymbolAtom HandlesName = SymbolTable.getSymbol("handles-name");
public static SymbolAtom Imps = SymbolTable.getSymbol("imps");
public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
public static SymbolAtom VbSubDeclSymbol = SymbolTable.getSymbol(":vb-sub-decl");
public static SymbolAtom ChangeRubyEventParamsToWfcEvents = SymbolTable.getSymbol("changerubyeventparamstowfcevents");
public static SymbolAtom BooleanSymbol = SymbolTable.getSymbol(":boolean");
public static SymbolAtom Type2 = SymbolTable.getSymbol("type2");
public static SymbolAtom Flag2 = SymbolTable.getSymbol("flag2");
public static SymbolAtom Index = SymbolTable.getSymbol("index");
public static SymbolAtom Type1 = SymbolTable.getSymbol("type1");
public static SymbolAtom Flag1 = SymbolTable.getSymbol("flag1");
public static SymbolAtom VbArgSymbol = SymbolTable.getSymbol(":vb-arg");
public static SymbolAtom Name = SymbolTable.getSymbol("name");
public static SymbolAtom Flag = SymbolTable.getSymbol("flag");
public static SymbolAtom ParamName = SymbolTable.getSymbol("param-name");
public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
public static SymbolAtom UseRule = SymbolTable.getSymbol("use-rule");
public static SymbolAtom RubyEventValidateCorrection = SymbolTable.getSymbol("rubyeventvalidate-correction");
public static SymbolAtom MsgId = SymbolTable.getSymbol("msg-id");
public static SymbolAtom RubyCallEventFunWithMsgCorrection = SymbolTable.getSymbol("rubycalleventfun-withmsg-correction");
public static SymbolAtom CurrentStatement = SymbolTable.getSymbol("*current-statement*");
public static SymbolAtom StubAddMethod = SymbolTable.getSymbol("stub+add-method");
public static SymbolAtom MappingTable = SymbolTable.getSymbol("*mapping-table*");
public static SymbolAtom SetCurrentCompleteName = SymbolTable.getSymbol("set-current-complete-name");
public static SymbolAtom RubyCallEventFunNoMigrateToStub = SymbolTable.getSymbol("rubycalleventfun-no-migrate-tostub");
public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
public static SymbolAtom IsMigratingUserControl = SymbolTable.getSymbol("*is-migrating-usercontrol?*");
public static SymbolAtom LogmUcEventNotSupported = SymbolTable.getSymbol("logm-ucevent-not-supported");
/// <summary>
/// The ampersand here is part of the key between two hyphens. The field name drops it and spells
/// out "And" instead, so the C# name and the key do not correspond letter by letter.
/// </summary>
public static SymbolAtom LogAndGetEwi = SymbolTable.getSymbol("log-&-get-ewi");
public static SymbolAtom LogmWinformsEventNotSupported = SymbolTable.getSymbol("logm-winforms-event-not-supported");
public static SymbolAtom IsAUserControl = SymbolTable.getSymbol("is-a-usercontrol?");
public static SymbolAtom ExtractVbType = SymbolTable.getSymbol("extract-vb-type");
public static SymbolAtom RsSetObjectName = SymbolTable.getSymbol("rs-setobjectname");
public static SymbolAtom ComName = SymbolTable.getSymbol("com-name");
/// <summary>
/// EvenName holds the key "even-name", spelled as shown. EventName, declared near the end, holds
/// "event-name", which is a different string.
/// </summary>
public static SymbolAtom EvenName = SymbolTable.getSymbol("even-name");
public static SymbolAtom TypeCompleteName = SymbolTable.getSymbol("type-complete-name");
public static SymbolAtom RubyCallEventFunNoMigrateToWfc = SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
public static SymbolAtom IsEmptySegment = SymbolTable.getSymbol("empty-segment?");
public static SymbolAtom GetEventWithoutRenamed = SymbolTable.getSymbol("get-event-withoutrenamed");
public static SymbolAtom GuessActiveXEventArgsName = SymbolTable.getSymbol("guessactivexeventargsname");
public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
public static SymbolAtom ConstructorName = SymbolTable.getSymbol("constructor-name");
public static SymbolAtom NewExp = SymbolTable.getSymbol("new-exp");
/// <summary>
/// The field is not named SymbolTable because, inside this class, a member with that simple name
/// would be found before the SymbolTable class. Every initializer's SymbolTable.getSymbol call
/// would then bind to a SymbolAtom field instead of the class, so renaming this field to
/// SymbolTable would break all the lookups.
/// </summary>
public static SymbolAtom SymbolTableRef = SymbolTable.getSymbol("*symbol-table*");
public static SymbolAtom GetType = SymbolTable.getSymbol("get-type");
public static SymbolAtom CompType = SymbolTable.getSymbol("comp-type");
public static SymbolAtom DefaultActiveXCallEventMigration = SymbolTable.getSymbol("default-activexcallevent-migration");
public static SymbolAtom CurrentControlArrayIndex = SymbolTable.getSymbol("*current-control-array-index*");
public static SymbolAtom ValInArraySymbol = SymbolTable.getSymbol(":valinarray");
public static SymbolAtom Sender = SymbolTable.getSymbol("sender");
public static SymbolAtom Owner = SymbolTable.getSymbol("owner");
public static SymbolAtom RubyCallEventChangeEventMigration = SymbolTable.getSymbol("rubycalleventchangeevent-migration");
public static SymbolAtom SetEventScrollRenamed = SymbolTable.getSymbol("set-eventscrollrenamed");
public static SymbolAtom NewName = SymbolTable.getSymbol("new-name");
public static SymbolAtom RubyCallEventScrollEventMigration = SymbolTable.getSymbol("rubycalleventscrollevent-migration");
public static SymbolAtom RubyCallMsFlexScrollCorrection = SymbolTable.getSymbol("rubycallmsflexscroll-correction");
public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
public static SymbolAtom SpecialLogEwiEvents = SymbolTable.getSymbol("special-log-ewi-events");
public static SymbolAtom DotWithSymbol = SymbolTable.getSymbol(":dot-with");
public static SymbolAtom FunRef = SymbolTable.getSymbol("fun-ref");
public static SymbolAtom Parameter = SymbolTable.getSymbol("parameter");
public static SymbolAtom Event = SymbolTable.getSymbol("event");
public static SymbolAtom Component = SymbolTable.getSymbol("component");
public static SymbolAtom RubyCallEventFormActivateCorrection = SymbolTable.getSymbol("rubycalleventformactivate-correction");
/// <summary>
/// AtSymbol holds the bare "@", and AddSymbol, MultiplySymbol, EqualsSymbol and QuestionSymbol,
/// declared later, hold colon forms such as ":+". Single-character punctuation keys are not
/// consistent about the colon.
/// </summary>
public static SymbolAtom AtSymbol = SymbolTable.getSymbol("@");
public static SymbolAtom CodeCorrectionFunctions = SymbolTable.getSymbol("codecorrectionfunctions");
public static SymbolAtom CodeCorrectionFunction = SymbolTable.getSymbol("codecorrectionfunction");
public static SymbolAtom EventCorrection = SymbolTable.getSymbol("eventcorrection");
public static SymbolAtom NewMethodNameText = SymbolTable.getSymbol("newmethodname");
public static SymbolAtom DefaultRubyCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
public static SymbolAtom DefaultRubyCallEventFunMapGrammar = SymbolTable.getSymbol("default-rubycalleventfun-mapgrammar");
public static SymbolAtom RubyCallEventNoArgsCorrection = SymbolTable.getSymbol("rubycalleventnoargs-correction");
public static SymbolAtom RubyCallEventDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");
public static SymbolAtom ConstructorParams = SymbolTable.getSymbol("constructor-params");
public static SymbolAtom NewEventArgsList = SymbolTable.getSymbol("new-event-args");
public static SymbolAtom ColArgs = SymbolTable.getSymbol("col-args");
public static SymbolAtom RubyCallEventChangeEventArgsCorrection = SymbolTable.getSymbol("rubycalleventchangeeventargs-correction");
/// <summary>
/// FunTypeRef holds "&amp;fun-type" and FunType, declared a little later, holds "fun-type". The
/// leading ampersand is the only difference between the two keys.
/// </summary>
public static SymbolAtom FunTypeRef = SymbolTable.getSymbol("&fun-type");
public static SymbolAtom Ret = SymbolTable.getSymbol("ret");
public static SymbolAtom LessThanOperator = SymbolTable.getSymbol("<");
public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
public static SymbolAtom SegmentRef = SymbolTable.getSymbol("segment-ref");
public static SymbolAtom Args1 = SymbolTable.getSymbol("args1");
public static SymbolAtom Args2 = SymbolTable.getSymbol("args2");
/// <summary>
/// ArgRef here, and DotRef, IdRef and TypeDotRef later, hold ampersand keys. DotSymbol and IdSymbol
/// hold the colon forms ":dot" and ":id", so the Ref and Symbol suffixes in this class track the
/// ampersand and colon prefixes respectively.
/// </summary>
public static SymbolAtom ArgRef = SymbolTable.getSymbol("&arg");
public static SymbolAtom IdName = SymbolTable.getSymbol("id-name");
public static SymbolAtom DotName = SymbolTable.getSymbol("dot-name");
public static SymbolAtom FArgs = SymbolTable.getSymbol("f-args");
public static SymbolAtom Ba = SymbolTable.getSymbol("ba");
public static SymbolAtom Decls1 = SymbolTable.getSymbol("decls1");
public static SymbolAtom Decls2 = SymbolTable.getSymbol("decls2");
public static SymbolAtom BackAssigns = SymbolTable.getSymbol("back-assigns");
public static SymbolAtom CallInfo = SymbolTable.getSymbol("call-info");
public static SymbolAtom ArgsName = SymbolTable.getSymbol("args-name");
public static SymbolAtom CorrectNames = SymbolTable.getSymbol("correct-names");
public static SymbolAtom FunType = SymbolTable.getSymbol("fun-type");
public static SymbolAtom CallArgsCorrection = SymbolTable.getSymbol("callargs-correction");
public static SymbolAtom RubyCallEventFspreadClickCorrection = SymbolTable.getSymbol("rubycallevent-fspread-click-correction");
public static SymbolAtom ButtonDown = SymbolTable.getSymbol("buttondown");
public static SymbolAtom RubyCallEventFspreadButtonClickedCorrection = SymbolTable.getSymbol("rubycallevent-fspread-button-clicked-correction");
public static SymbolAtom NewRowIsLast = SymbolTable.getSymbol("newrowislast");
public static SymbolAtom AllCellsHaveData = SymbolTable.getSymbol("allcellshavedata?");
public static SymbolAtom IsRowChanged = SymbolTable.getSymbol("rowchanged?");
public static SymbolAtom IsRowWasLast = SymbolTable.getSymbol("rowwaslast?");
public static SymbolAtom IsCancel = SymbolTable.getSymbol("cancel?");
public static SymbolAtom NewRow = SymbolTable.getSymbol("newrow");
public static SymbolAtom NewCol = SymbolTable.getSymbol("newcol");
public static SymbolAtom Row = SymbolTable.getSymbol("row");
public static SymbolAtom Col = SymbolTable.getSymbol("col");
public static SymbolAtom GetComponentId = SymbolTable.getSymbol("get-component-id");
public static SymbolAtom SpreadRef = SymbolTable.getSymbol("spread-ref");
public static SymbolAtom RubyCallEventFspreadLeaveRowCellCorrection = SymbolTable.getSymbol("rubycallevent-fspread-leave-row-cell-correction");
public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
public static SymbolAtom ChangeCallEventName = SymbolTable.getSymbol("change-calleventname");
public static SymbolAtom RubyCallEventToWfc = SymbolTable.getSymbol("rubycallevent-towfc");
public static SymbolAtom DateSelDate = SymbolTable.getSymbol("date-sel-date");
public static SymbolAtom StrSelDate = SymbolTable.getSymbol("str-sel-date");
public static SymbolAtom RestArgs = SymbolTable.getSymbol("rest-args");
public static SymbolAtom RealSelDate = SymbolTable.getSymbol("real-sel-date");
public static SymbolAtom Args = SymbolTable.getSymbol("args");
public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
/// <summary>
/// NewArgsValues holds "new-args", the hyphenated counterpart of NewArgs' "newargs".
/// NewEventArgsList's "new-event-args" is a third, longer key, and none of the three shares a full
/// string with another.
/// </summary>
public static SymbolAtom NewArgsValues = SymbolTable.getSymbol("new-args");
public static SymbolAtom RubyCallEventsMonthSelChangeCorrection = SymbolTable.getSymbol("rubycalleventssmonth-selchange-correction");
public static SymbolAtom Param = SymbolTable.getSymbol("param");
public static SymbolAtom RubyCallEventParamCancelEventCorrection = SymbolTable.getSymbol("rubycalleventparamcancelevent-correction");
public static SymbolAtom RubyCallEventParamValidateEventCorrection = SymbolTable.getSymbol("rubycalleventparamvalidateevent-correction");
public static SymbolAtom RubyCallEventParamDiffMsgCorrection = SymbolTable.getSymbol("rubycalleventparamdiffmsg-correction");
public static SymbolAtom NothingSymbol = SymbolTable.getSymbol(":nothing");
public static SymbolAtom Item = SymbolTable.getSymbol("item");
public static SymbolAtom RubyCallEventItemCheckCorrection = SymbolTable.getSymbol("rubycalleventitemcheck-correction");
public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
public static SymbolAtom LayoutDef = SymbolTable.getSymbol("layout-def");
public static SymbolAtom StringName = SymbolTable.getSymbol("string");
public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
public static SymbolAtom GenerateNewName = SymbolTable.getSymbol("generate-new-name");
public static SymbolAtom LayoutName = SymbolTable.getSymbol("layout-name");
public static SymbolAtom RubyCallEventInitColumnPropsCorrection = SymbolTable.getSymbol("rubycalleventinitcolumnprops-correction");
public static SymbolAtom RubyCallEventPaintCorrection = SymbolTable.getSymbol("rubycalleventpaint-correction");
public static SymbolAtom KeyAscii = SymbolTable.getSymbol("keyascii");
public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
public static SymbolAtom RubyCallEventKeyPressCorrection = SymbolTable.getSymbol("rubycalleventkeypress-correction");
public static SymbolAtom MultiplySymbol = SymbolTable.getSymbol(":*");
public static SymbolAtom AddSymbol = SymbolTable.getSymbol(":+");
public static SymbolAtom RubyCallEventKeyUpDownCorrection = SymbolTable.getSymbol("rubycalleventkeyup&down-correction");
public static SymbolAtom EqualsSymbol = SymbolTable.getSymbol(":==");
public static SymbolAtom QuestionSymbol = SymbolTable.getSymbol(":?");
public static SymbolAtom ParenSymbol = SymbolTable.getSymbol(":paren");
public static SymbolAtom ProcessShiftForRubyCallEventKeyUpDownCorrection = SymbolTable.getSymbol("process-shift-for-rubycalleventkeyup&down-correction");
public static SymbolAtom IsInteger = SymbolTable.getSymbol("integer?");
public static SymbolAtom IsConst = SymbolTable.getSymbol("is-const?");
/// <summary>
/// ArrowRes holds "-&gt;res", and Res holds plain "res". The arrow characters are part of the key,
/// so the two fields name different symbols.
/// </summary>
public static SymbolAtom ArrowRes = SymbolTable.getSymbol("->res");
public static SymbolAtom GetConstValue = SymbolTable.getSymbol("get-const-value");
public static SymbolAtom MapEnumElem = SymbolTable.getSymbol("map-enumelem");
public static SymbolAtom KeyCode = SymbolTable.getSymbol("keycode");
public static SymbolAtom ProcessKeyCodeForRubyCallEventKeyUpDownCorrection = SymbolTable.getSymbol("process-keycode-for-rubycalleventkeyup&down-correction");
public static SymbolAtom ChangeCallEventParams = SymbolTable.getSymbol("change-calleventparams");
public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
public static SymbolAtom IntegerSymbol = SymbolTable.getSymbol(":integer");
public static SymbolAtom ParamSymbol = SymbolTable.getSymbol(":param");
public static SymbolAtom NewSymbol = SymbolTable.getSymbol(":new");
public static SymbolAtom AxisY = SymbolTable.getSymbol("axis-y");
public static SymbolAtom NewY = SymbolTable.getSymbol("new-y");
public static SymbolAtom AxisX = SymbolTable.getSymbol("axis-x");
public static SymbolAtom GetScaleModeEvent = SymbolTable.getSymbol("get-scalemode-event");
public static SymbolAtom CoordPixel = SymbolTable.getSymbol("coord-pixel");
public static SymbolAtom GetScaleMode = SymbolTable.getSymbol("get-scalemode");
public static SymbolAtom DotRef = SymbolTable.getSymbol("&dot");
public static SymbolAtom CoordConv = SymbolTable.getSymbol("coord-conv");
public static SymbolAtom NewX = SymbolTable.getSymbol("new-x");
public static SymbolAtom RemoveRefOrOutMark = SymbolTable.getSymbol("remove-ref-or-out-mark");
public static SymbolAtom Y = SymbolTable.getSymbol("y");
public static SymbolAtom Shift = SymbolTable.getSymbol("shift");
public static SymbolAtom Button = SymbolTable.getSymbol("button");
public static SymbolAtom IsCtrlArrayIndex = SymbolTable.getSymbol("ctrl-array-index?");
public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
public static SymbolAtom GetEventComponent = SymbolTable.getSymbol("get-event-component");
public static SymbolAtom GetNoNull = SymbolTable.getSymbol("get-no-null");
public static SymbolAtom FunctionRef = SymbolTable.getSymbol("function-ref");
public static SymbolAtom Params = SymbolTable.getSymbol("params");
public static SymbolAtom FuncallSymbol = SymbolTable.getSymbol(":funcall");
public static SymbolAtom CallSymbol = SymbolTable.getSymbol(":call");
public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
public static SymbolAtom NewParam = SymbolTable.getSymbol("new-param");
public static SymbolAtom CompName = SymbolTable.getSymbol("comp-name");
public static SymbolAtom RubyCallEventMouseUpDownMoveCorrection = SymbolTable.getSymbol("rubycalleventmouseup&down&move-correction");
public static SymbolAtom ModifiedExpr = SymbolTable.getSymbol("modified-expr");
public static SymbolAtom StringContains = SymbolTable.getSymbol("string-contains?");
/// <summary>
/// ConstructorNameText holds "constructorname", ConstructorName holds "constructor-name", and
/// ConstructorSymbol holds ":constructor". Three spellings give three separate keys.
/// </summary>
public static SymbolAtom ConstructorNameText = SymbolTable.getSymbol("constructorname");
/// <summary>
/// IdNameText holds "idname", IdName holds "id-name", and IdSymbol and IdRef hold ":id" and
/// "&amp;id". Only the literal tells these four apart.
/// </summary>
public static SymbolAtom IdNameText = SymbolTable.getSymbol("idname");
public static SymbolAtom IsEqualValue = SymbolTable.getSymbol("equal?");
public static SymbolAtom SameExpr = SymbolTable.getSymbol("same-expr");
public static SymbolAtom RNumberExtended = SymbolTable.getSymbol("r-number-extended");
public static SymbolAtom Number = SymbolTable.getSymbol("number");
public static SymbolAtom IdRef = SymbolTable.getSymbol("&id");
public static SymbolAtom TypeDotRef = SymbolTable.getSymbol("&type-dot");
public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
public static SymbolAtom MapMouseButtonConstant = SymbolTable.getSymbol("map-mouse-button-constant");
public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
public static SymbolAtom CastSymbol = SymbolTable.getSymbol(":cast");
public static SymbolAtom MapMouseButtonConstant2 = SymbolTable.getSymbol("map-mouse-button-constant-2");
public static SymbolAtom Sch = SymbolTable.getSymbol("sch");
public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
/// <summary>
/// AssignSymbol holds ":=", and AddAssignOperator and EqualsSymbol hold ":+=" and ":==". These keys
/// differ by one character each, so a typo in any one of them yields a different key rather than an
/// error.
/// </summary>
public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
/// <summary>
/// FinallySymbol, CatchesSymbol and TrySymbol, with DefSymbol, DefListSymbol and SeqSymbol after
/// them, are all colon keys. The key for CatchesSymbol is the plural ":catches".
/// </summary>
public static SymbolAtom FinallySymbol = SymbolTable.getSymbol(":finally");
public static SymbolAtom CatchesSymbol = SymbolTable.getSymbol(":catches");
public static SymbolAtom TrySymbol = SymbolTable.getSymbol(":try");
public static SymbolAtom DefSymbol = SymbolTable.getSymbol(":def");
public static SymbolAtom DefListSymbol = SymbolTable.getSymbol(":def-list");
public static SymbolAtom SeqSymbol = SymbolTable.getSymbol(":seq");
public static SymbolAtom EventFieldRef = SymbolTable.getSymbol("event-field-ref");
public static SymbolAtom LocalVarName = SymbolTable.getSymbol("local-var-name");
public static SymbolAtom Body = SymbolTable.getSymbol("body");
/// <summary>
/// The key is spelled "reasign-event-field-in-finally", which differs from the field name's
/// spelling. It is the key's spelling that is passed to getSymbol.
/// </summary>
public static SymbolAtom ReassignEventFieldInFinally = SymbolTable.getSymbol("reasign-event-field-in-finally");
public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
public static SymbolAtom N = SymbolTable.getSymbol("n");
public static SymbolAtom S11 = SymbolTable.getSymbol("s11");
/// <summary>
/// VbEventsMappingTable holds "*vbevents-mapping-table*" and MappingTable, declared earlier, holds
/// "*mapping-table*". Both use asterisks but are different strings.
/// </summary>
public static SymbolAtom VbEventsMappingTable = SymbolTable.getSymbol("*vbevents-mapping-table*");
/// <summary>
/// The field is named TypeName rather than Type, and its key is plain "type". That key is distinct
/// from "type1" to "type4", "type-tem", "type-complete" and "type-complete-name".
/// </summary>
public static SymbolAtom TypeName = SymbolTable.getSymbol("type");
public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
public static SymbolAtom EventName = SymbolTable.getSymbol("event-name");
public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
public static SymbolAtom IsDefinedInMappingEvents = SymbolTable.getSymbol("isdefinedinmappingevents?");
public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
/// <summary>
/// MapSegment joins the segment group along with Segment, SegmentFirst, SegmentLength, SegmentRef,
/// SegmentFlatten, SegmentIncludes and IsEmptySegment. Their keys differ in word order, for example
/// "segment-first" but "empty-segment?".
/// </summary>
public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
public static SymbolAtom X = SymbolTable.getSymbol("x");
public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
public static SymbolAtom Result = SymbolTable.getSymbol("result");
/// <summary>
/// EvalDepthFirst holds "eval-depth-first", a longer key that begins with the same text as Eval's
/// "eval". The two are separate strings.
/// </summary>
public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// The last field holds "*deff-identation*", spelled as shown. Because it is the final initializer,
/// its getSymbol call is the last one made while the type initializes.
/// </summary>
public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
