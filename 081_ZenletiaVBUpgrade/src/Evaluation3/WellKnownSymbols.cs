/*
 * Looks up a fixed set of Kablok runtime symbol names through SymbolTable.getSymbol, once per
 * name, and keeps each returned SymbolAtom in a public static field. C# code can then name an atom
 * by a field instead of passing a string literal each time. Every field gets its value from
 * exactly one getSymbol call with a lower-case literal, and no initializer reads another field.
 * The fields are not readonly, so assigning one anywhere changes the atom that every later reader
 * of that field sees. The class has no instance state.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.Evaluation3
{
    /// <summary>
    /// Serializing an instance writes no field data, because every field here is static and static
    /// fields are not part of an object's serialized state. The atoms are never carried inside such
    /// a payload.
    /// </summary>
    [Serializable()]
    public class WellKnownSymbols
    {
        /// <summary>
        /// Takes nothing and does nothing, so every instance is interchangeable with every other.
        /// The atoms belong to the type and are read as WellKnownSymbols.Field. C# does not let a
        /// static field be reached through an instance reference.
        /// </summary>
        public WellKnownSymbols()
        {
        }
        /// <summary>
        /// These initializers all run once, in the order written, before any field of the class is
        /// first read. With no static constructor, the runtime may run them earlier than that. If
        /// any one getSymbol call throws, the type fails to initialize and every later access to
        /// any field here throws TypeInitializationException, not just the failing one. To add an
        /// atom, append a field in the same form; getSymbol receives the literal exactly as
        /// written, whatever the field is called.
        /// </summary>
        public static SymbolAtom VbCallExpression = SymbolTable.getSymbol("vb-call-expression");
        public static SymbolAtom VbIdentifier = SymbolTable.getSymbol("vb-identifier");
        /// <summary>
        /// The field name drops parts of its string: the literal is wrapped in asterisks, contains
        /// "a", and ends in a question mark. Searching the codebase for the field name alone will
        /// not find uses written as the literal.
        /// </summary>
        public static SymbolAtom IsMigratingWebclass = SymbolTable.getSymbol("*is-migrating-a-webclass?*");
        /// <summary>
        /// Short fields such as Sch, Expr and Ident use the literal itself as the field name,
        /// capitalized. The longer fields further down do not always follow their strings this
        /// closely.
        /// </summary>
        public static SymbolAtom Sch = SymbolTable.getSymbol("sch");
        public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
        /// <summary>
        /// Several literals in this class are wrapped in asterisks, such as this one,
        /// MigratingEvent, ClassModules and CodeStats. Their field names never show the asterisks,
        /// so the literal is the only place the exact form is kept.
        /// </summary>
        public static SymbolAtom CurrentExpression = SymbolTable.getSymbol("*current-expression*");
        public static SymbolAtom TempDot = SymbolTable.getSymbol("temp-dot");
        public static SymbolAtom CloneDot = SymbolTable.getSymbol("clone-dot");
        /// <summary>
        /// The literal ends in a question mark that the field name leaves out. SetInsideCall,
        /// declared much further down, holds the matching set- name.
        /// </summary>
        public static SymbolAtom InsideCall = SymbolTable.getSymbol("inside-call?");
        /// <summary>
        /// This and the next three fields come as two set/query pairs, each with a set- name and a
        /// question-mark name. The field names keep the Set and Is prefixes, but only the strings
        /// carry the trailing question mark.
        /// </summary>
        public static SymbolAtom SetIsOutParam = SymbolTable.getSymbol("set-is-out-param");
        public static SymbolAtom IsOutParam = SymbolTable.getSymbol("is-out-param?");
        public static SymbolAtom SetIsRefParam = SymbolTable.getSymbol("set-is-ref-param");
        public static SymbolAtom IsRefParam = SymbolTable.getSymbol("is-ref-param?");
        public static SymbolAtom Ident = SymbolTable.getSymbol("ident");
        /// <summary>
        /// The literal begins with "&gt;&gt;" and the next one with "-&gt;". Neither prefix appears
        /// in the field name, so WithoutMap and ResWithoutMappingDots must be matched to their
        /// strings by reading the literal.
        /// </summary>
        public static SymbolAtom WithoutMap = SymbolTable.getSymbol(">>without-map");
        public static SymbolAtom ResWithoutMappingDots = SymbolTable.getSymbol("->res-without-mapping-dots");
        /// <summary>
        /// The literal contains an ampersand in the middle of the name. That character is passed to
        /// getSymbol unchanged; it is not a leading ampersand like the Amp fields below.
        /// </summary>
        public static SymbolAtom StubsRemoveRefOutParameters = SymbolTable.getSymbol("stubs-remove-ref&out-parameters");
        public static SymbolAtom SegReviewDeftypes = SymbolTable.getSymbol("seg-review-deftypes");
        /// <summary>
        /// Three atoms share the arguments-info stem: an update- name, a get- name and a plain
        /// actual- name. They are separate symbols, and getting one does not give the others.
        /// </summary>
        public static SymbolAtom UpdateArgumentsInfo = SymbolTable.getSymbol("update-arguments-info");
        public static SymbolAtom GetArgumentsInfo = SymbolTable.getSymbol("get-arguments-info");
        public static SymbolAtom ActualArgumentsInfo = SymbolTable.getSymbol("actual-arguments-info");
        public static SymbolAtom FunctionArgs = SymbolTable.getSymbol("function-args");
        /// <summary>
        /// OpenStackableContext, declared further down, holds the open- counterpart of this close-
        /// name. The two atoms are unrelated as far as this class goes; it only stores them.
        /// </summary>
        public static SymbolAtom CloseStackableContext = SymbolTable.getSymbol("close-stackable-context");
        public static SymbolAtom IsUsercontrolComponent = SymbolTable.getSymbol("is-usercontrol-component?");
        /// <summary>
        /// The literal starts with a colon, but the field name has no Keyword suffix, unlike most
        /// colon names here, such as ConstructorKeyword or CastKeyword. Searching by suffix alone
        /// misses it.
        /// </summary>
        public static SymbolAtom Nothing = SymbolTable.getSymbol(":nothing");
        public static SymbolAtom GetUcId = SymbolTable.getSymbol("get-uc-id");
        public static SymbolAtom NullCurrentStmt = SymbolTable.getSymbol("null-current-stmt");
        /// <summary>
        /// The literal is written as one run-together word ending in a question mark.
        /// ThisIsAnEvent, further down, is the same run-together word without the check prefix and
        /// without the question mark, and it is a different atom.
        /// </summary>
        public static SymbolAtom CheckIfThisIsAnEvent = SymbolTable.getSymbol("checkifthisisanevent?");
        public static SymbolAtom RaiseEventHasByrefArgs = SymbolTable.getSymbol("raiseevent-has-byref-args");
        public static SymbolAtom Stacktrace = SymbolTable.getSymbol("stacktrace");
        public static SymbolAtom ExceptionMessage = SymbolTable.getSymbol("exceptionmessage");
        /// <summary>
        /// Like WithoutMap, this literal starts with "&gt;&gt;", which the field name omits. Bang,
        /// further down, follows the same pattern.
        /// </summary>
        public static SymbolAtom ApplyEventArgs = SymbolTable.getSymbol(">>apply-event-args");
        public static SymbolAtom ArgsMap = SymbolTable.getSymbol("args-map");
        public static SymbolAtom GetExternalEventDeclMap = SymbolTable.getSymbol("getexternaleventdeclmap");
        public static SymbolAtom ExtensibilityMap = SymbolTable.getSymbol("extensibility-map");
        public static SymbolAtom RaiseEventExtractByrefArgs = SymbolTable.getSymbol("raiseevent-extract-byref-args");
        public static SymbolAtom TryCatch = SymbolTable.getSymbol("try-catch");
        public static SymbolAtom TempResultBackup = SymbolTable.getSymbol("temp-result-backup");
        public static SymbolAtom IsControlArray = SymbolTable.getSymbol("is-controlarray?");
        /// <summary>
        /// Four atoms use the bare word string: StringSymbol, StringKeyword with a colon, AmpString
        /// with an ampersand, and IsString with a question mark. Each is a distinct literal, so
        /// choose the field whose literal matches the form needed.
        /// </summary>
        public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
        public static SymbolAtom GetObjectTypeName = SymbolTable.getSymbol("get-object-type-name");
        public static SymbolAtom CompName = SymbolTable.getSymbol("compname");
        /// <summary>
        /// EventName and EventDisplayName hold "eventname" and "event-name". These two literals
        /// differ only by the hyphen. The field names do not reflect that, so check the literal
        /// before choosing one.
        /// </summary>
        public static SymbolAtom EventName = SymbolTable.getSymbol("eventname");
        public static SymbolAtom EventDisplayName = SymbolTable.getSymbol("event-name");
        public static SymbolAtom CompTypeName = SymbolTable.getSymbol("comp-type-name");
        public static SymbolAtom IsControlArrayCall = SymbolTable.getSymbol("is-control-array-call?");
        public static SymbolAtom FunType = SymbolTable.getSymbol("fun-type");
        public static SymbolAtom MapCallEvent = SymbolTable.getSymbol("map-call-event");
        public static SymbolAtom TempResult = SymbolTable.getSymbol("temp-result");
        public static SymbolAtom ThisIsAnEvent = SymbolTable.getSymbol("thisisanevent");
        /// <summary>
        /// MigratingEvent, InterfacesManager and the other asterisk-wrapped names keep their
        /// asterisks only in the literal. The same holds for IsMigratingWebclass,
        /// MigratingDatabaseExpression and the rest.
        /// </summary>
        public static SymbolAtom MigratingEvent = SymbolTable.getSymbol("*migrating-event*");
        public static SymbolAtom InterfacesManager = SymbolTable.getSymbol("*interfaces-manager*");
        /// <summary>
        /// The literal carries an "-if-needed" ending that the field name drops. A search for the
        /// full string will not turn up this field by name.
        /// </summary>
        public static SymbolAtom AdjustConflictingMemberCall = SymbolTable.getSymbol("adjust-conflicting-member-call-if-needed");
        public static SymbolAtom GetDotCompleteName = SymbolTable.getSymbol("get-dot-complete-name");
        public static SymbolAtom IsAVariable = SymbolTable.getSymbol("is-a-variable");
        public static SymbolAtom HashMultiElemIncludes = SymbolTable.getSymbol("hash-multi-elem-includes?");
        /// <summary>
        /// EqualsSign holds the single character "=", and GreaterThan, further down, holds "&gt;".
        /// These operator-like names are passed to getSymbol as ordinary strings, like any other
        /// literal.
        /// </summary>
        public static SymbolAtom EqualsSign = SymbolTable.getSymbol("=");
        public static SymbolAtom MappingResult = SymbolTable.getSymbol("mapping-result");
        public static SymbolAtom ClassModules = SymbolTable.getSymbol("*class-modules*");
        public static SymbolAtom FormsTable = SymbolTable.getSymbol("*forms-table*");
        /// <summary>
        /// Single-letter literals get a Symbol suffix in their field names: MSymbol, RSymbol,
        /// TSymbol, FSymbol, PSymbol, SSymbol, VSymbol, XSymbol and YSymbol. The suffix is only in
        /// C#; the literal is the bare letter.
        /// </summary>
        public static SymbolAtom MSymbol = SymbolTable.getSymbol("m");
        public static SymbolAtom IsDefinedInThisClass = SymbolTable.getSymbol("is-defined-in-this-class?");
        public static SymbolAtom LogmAspFunctionOutScope = SymbolTable.getSymbol("logm-asp-function-out-scope");
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        public static SymbolAtom CheckAspRequestQs = SymbolTable.getSymbol("check-asp-request-qs");
        public static SymbolAtom SupportTypingAssessment = SymbolTable.getSymbol("support-typing-assessment?");
        public static SymbolAtom CodeStats = SymbolTable.getSymbol("*code-stats*");
        public static SymbolAtom CheckParameterUsageStats = SymbolTable.getSymbol("checkparameterusagestats");
        public static SymbolAtom SetCurrentStmt = SymbolTable.getSymbol("set-current-stmt");
        public static SymbolAtom GetModifiedParameters = SymbolTable.getSymbol("get-modified-parameters");
        public static SymbolAtom ContextTool = SymbolTable.getSymbol("*context-tool*");
        /// <summary>
        /// OpenStackableContext pairs by name with CloseStackableContext above.
        /// </summary>
        public static SymbolAtom OpenStackableContext = SymbolTable.getSymbol("open-stackable-context");
        public static SymbolAtom RemoveNamedParameters = SymbolTable.getSymbol("*remove-named-parameters*");
        public static SymbolAtom TmpRemoveNamedParameters = SymbolTable.getSymbol("tmp-remove-named-parameters");
        public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        /// The field name and its literal are not spelled the same way letter for letter. The
        /// literal is the exact string handed to getSymbol, so any match elsewhere has to use that
        /// spelling, not the one the field name suggests.
        /// </summary>
        public static SymbolAtom LogmWasNotUpgraded = SymbolTable.getSymbol("logm-was-notupgrated");
        /// <summary>
        /// The literal contains "-&amp;-" between two words, which the field name renders as "And".
        /// Ewi and AddEwi, nearby, use the same stem without it.
        /// </summary>
        public static SymbolAtom LogAndGetEwi = SymbolTable.getSymbol("log-&-get-ewi");
        public static SymbolAtom Ewi = SymbolTable.getSymbol("ewi");
        public static SymbolAtom GetAncestorAllSources = SymbolTable.getSymbol("getancestorallsources");
        public static SymbolAtom ParentType = SymbolTable.getSymbol("parent-type");
        public static SymbolAtom PType = SymbolTable.getSymbol("p-type");
        public static SymbolAtom PTypeType = SymbolTable.getSymbol("p-typetype");
        public static SymbolAtom ParamType = SymbolTable.getSymbol("param-type");
        public static SymbolAtom AddEwi = SymbolTable.getSymbol("add-ewi");
        public static SymbolAtom AddEwiForSpecificParams = SymbolTable.getSymbol("add-ewi-for-specific-params");
        /// <summary>
        /// FRef, FunRef and FunctionRef hold "f-ref", "fun-ref" and "function-ref", which are three
        /// separate atoms. FunctionRefToRes and FuncDef follow the same abbreviated style and are
        /// separate as well.
        /// </summary>
        public static SymbolAtom FRef = SymbolTable.getSymbol("f-ref");
        public static SymbolAtom CurrentCall = SymbolTable.getSymbol("*current-call*");
        public static SymbolAtom GetComponentId = SymbolTable.getSymbol("get-component-id");
        public static SymbolAtom RenameEventCallIfNeeded = SymbolTable.getSymbol("renameeventcallifneeded");
        public static SymbolAtom Res = SymbolTable.getSymbol("res");
        public static SymbolAtom FactorizeNativeDeclarations = SymbolTable.getSymbol("*factorize-native-declarations*");
        public static SymbolAtom IsNative = SymbolTable.getSymbol("is-native?");
        public static SymbolAtom GetLibraryNameFromCompleteName = SymbolTable.getSymbol("get-library-name-from-complete-name");
        public static SymbolAtom ConvertNativeMethod = SymbolTable.getSymbol("convert-native-method");
        public static SymbolAtom GetId = SymbolTable.getSymbol("get-id");
        public static SymbolAtom FunctionId = SymbolTable.getSymbol("function-id");
        public static SymbolAtom CloneInfo = SymbolTable.getSymbol("clone-info");
        public static SymbolAtom Functions = SymbolTable.getSymbol("functions");
        public static SymbolAtom GetRenamedName = SymbolTable.getSymbol("get-renamed-name");
        public static SymbolAtom CompleteFunctionName = SymbolTable.getSymbol("complete-function-name");
        public static SymbolAtom ClonedFunction = SymbolTable.getSymbol("cloned-function");
        public static SymbolAtom RSymbol = SymbolTable.getSymbol("r");
        public static SymbolAtom FuncDef = SymbolTable.getSymbol("func-def");
        /// <summary>
        /// S1, Module2, Decl2, EPair, Module1 and Decl1 are short names that the literals spell the
        /// same way. They are declared with the 2 entries before the 1 entries; their order has no
        /// effect, since no initializer reads another field.
        /// </summary>
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        public static SymbolAtom Module2 = SymbolTable.getSymbol("module2");
        public static SymbolAtom Decl2 = SymbolTable.getSymbol("decl2");
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static SymbolAtom Module1 = SymbolTable.getSymbol("module1");
        public static SymbolAtom Decl1 = SymbolTable.getSymbol("decl1");
        public static SymbolAtom UserGlobals = SymbolTable.getSymbol("*user-globals*");
        public static SymbolAtom MissingMemberInClass = SymbolTable.getSymbol("missing-member-in-class?");
        public static SymbolAtom MatchFunctions = SymbolTable.getSymbol("match-functions");
        /// <summary>
        /// AmpAssign holds "&amp;=", where the ampersand is followed by an equals sign instead of a
        /// word. It is distinct from EqualsSign, which holds the bare "=".
        /// </summary>
        public static SymbolAtom AmpSet = SymbolTable.getSymbol("&set");
        public static SymbolAtom AmpAssign = SymbolTable.getSymbol("&=");
        public static SymbolAtom CurrentStatement = SymbolTable.getSymbol("*current-statement*");
        /// <summary>
        /// The literal joins two parts with a plus sign. The two reflection fields that follow drop
        /// an "sc+" prefix from their literals, so their field names start at the part after the
        /// plus.
        /// </summary>
        public static SymbolAtom SwFeatureReflectionHelper = SymbolTable.getSymbol("sw-feature+reflection-helper");
        public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");
        public static SymbolAtom IsFeatureOn = SymbolTable.getSymbol("is-feature-on?");
        public static SymbolAtom GetMemberFromReflection = SymbolTable.getSymbol("sc+get-member-from-reflection");
        public static SymbolAtom InvokeFromReflection = SymbolTable.getSymbol("sc+invoke-from-reflection");
        public static SymbolAtom Function = SymbolTable.getSymbol("function");
        public static SymbolAtom FunctionRefToRes = SymbolTable.getSymbol("function-ref-to-res");
        public static SymbolAtom MigrateCall = SymbolTable.getSymbol("migrate-call");
        public static SymbolAtom PpinfoControlArrays = SymbolTable.getSymbol("*ppinfo-control-arrays*");
        public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
        public static SymbolAtom GetCompleteNameSafe = SymbolTable.getSymbol("get-complete-name-safe");
        public static SymbolAtom IsControlArrayInForm = SymbolTable.getSymbol("is-control-array-in-form?");
        /// <summary>
        /// Bang, IsBang and BangKeyword hold "&gt;&gt;bang", "bang?" and ":bang". These are three
        /// separate atoms that differ only in the prefix or suffix on the same word.
        /// </summary>
        public static SymbolAtom Bang = SymbolTable.getSymbol(">>bang");
        public static SymbolAtom IsBang = SymbolTable.getSymbol("bang?");
        public static SymbolAtom BangKeyword = SymbolTable.getSymbol(":bang");
        public static SymbolAtom ConvertedFunctorReference = SymbolTable.getSymbol("converted-functor-reference");
        public static SymbolAtom TargetFunctor = SymbolTable.getSymbol("target-functor");
        /// <summary>
        /// Literals starting with an ampersand get an Amp prefix on their field names, as in
        /// AmpOptional, AmpObject and AmpCall. The rest of the field name follows the literal's
        /// words, as in AmpOptParam for "&amp;opt-param".
        /// </summary>
        public static SymbolAtom AmpOptional = SymbolTable.getSymbol("&optional");
        public static SymbolAtom IsToActivex = SymbolTable.getSymbol("is-to-activex?");
        public static SymbolAtom AType = SymbolTable.getSymbol("a-type");
        public static SymbolAtom VbUserType = SymbolTable.getSymbol("vb-user-type");
        public static SymbolAtom DefPropName = SymbolTable.getSymbol("def-prop-name");
        public static SymbolAtom MigratingDatabaseExpression = SymbolTable.getSymbol("*migrating-database-expression?*");
        public static SymbolAtom AddGetValue = SymbolTable.getSymbol("add-get-value?");
        public static SymbolAtom DefPropCut = SymbolTable.getSymbol("def-prop-cut");
        public static SymbolAtom IsUsercontrolEventCall = SymbolTable.getSymbol("isusercontroleventcall?");
        public static SymbolAtom ApplyFixByRef = SymbolTable.getSymbol("apply-fix-by-ref");
        public static SymbolAtom FixOptionalDefaultValues = SymbolTable.getSymbol("fix-optional-default-values");
        public static SymbolAtom NewFunctorReference = SymbolTable.getSymbol("new-functor-reference");
        public static SymbolAtom Left = SymbolTable.getSymbol("left");
        public static SymbolAtom GetIfHasMap = SymbolTable.getSymbol("get-if-has-map");
        /// <summary>
        /// Colon literals mostly get a Keyword suffix, as here and in CastKeyword, StringKeyword
        /// and NewKeyword. Nothing and the other exceptions above are the ones to watch for.
        /// </summary>
        public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom CastKeyword = SymbolTable.getSymbol(":cast");
        public static SymbolAtom AmpObject = SymbolTable.getSymbol("&object");
        public static SymbolAtom ForceTypes = SymbolTable.getSymbol("force-types");
        public static SymbolAtom FixArrayIndexes = SymbolTable.getSymbol("fix-array-indexes");
        public static SymbolAtom Func = SymbolTable.getSymbol("func");
        public static SymbolAtom PropertiesTable = SymbolTable.getSymbol("*properties-table*");
        public static SymbolAtom TSymbol = SymbolTable.getSymbol("t");
        public static SymbolAtom FSymbol = SymbolTable.getSymbol("f");
        /// <summary>
        /// AmpValInArray and ValInArrayKeyword, further down, differ only by ampersand versus colon
        /// on "valinarray". The same split exists for object, string, array and call.
        /// </summary>
        public static SymbolAtom AmpValInArray = SymbolTable.getSymbol("&valinarray");
        public static SymbolAtom StringKeyword = SymbolTable.getSymbol(":string");
        public static SymbolAtom CurlyKeyword = SymbolTable.getSymbol(":curly");
        public static SymbolAtom ObjectKeyword = SymbolTable.getSymbol(":object");
        public static SymbolAtom DimensionsKeyword = SymbolTable.getSymbol(":dimensions");
        public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
        public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
        public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
        public static SymbolAtom AmpOptParam = SymbolTable.getSymbol("&opt-param");
        /// <summary>
        /// IsByval holds "byval?" without any "is-", while AmpByval, further down, holds
        /// "&amp;byval". The Is prefix on a field name does not mean its literal starts with is-.
        /// </summary>
        public static SymbolAtom IsByval = SymbolTable.getSymbol("byval?");
        public static SymbolAtom ParamValue = SymbolTable.getSymbol("param-value");
        public static SymbolAtom ParamName = SymbolTable.getSymbol("param-name");
        public static SymbolAtom ArgNames = SymbolTable.getSymbol("argnames");
        public static SymbolAtom ArgValues = SymbolTable.getSymbol("argvalues");
        public static SymbolAtom PSymbol = SymbolTable.getSymbol("p");
        public static SymbolAtom GetDefaultPropsToScalar = SymbolTable.getSymbol("get-default-props-to-scalar");
        public static SymbolAtom ArgParams = SymbolTable.getSymbol("argparams");
        /// <summary>
        /// The literal ends in a question mark although the field name starts with Get. Keep the
        /// literal as it is when adding similar names.
        /// </summary>
        public static SymbolAtom GetMappingForWebclassPropException = SymbolTable.getSymbol("get-mapping-for-webclass-prop-exception?");
        public static SymbolAtom MigExcep = SymbolTable.getSymbol("mig-excep");
        public static SymbolAtom Base = SymbolTable.getSymbol("base");
        public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
        public static SymbolAtom BaseVar = SymbolTable.getSymbol("base-var");
        public static SymbolAtom FuncName = SymbolTable.getSymbol("func-name");
        public static SymbolAtom DefinitiveFunctorReference = SymbolTable.getSymbol("definitive-functor-reference");
        public static SymbolAtom CurrentSubName = SymbolTable.getSymbol("*current-sub-name*");
        /// <summary>
        /// Like ResWithoutMappingDots, this literal starts with "-&gt;". ResArrow holds the bare
        /// "-&gt;res" and Res holds "res", and these are three different atoms.
        /// </summary>
        public static SymbolAtom ResNoSecondaryEffects = SymbolTable.getSymbol("->res-no-secondary-effects");
        public static SymbolAtom ResIdName = SymbolTable.getSymbol("res-id-name");
        public static SymbolAtom FromUser = SymbolTable.getSymbol("from-user?");
        public static SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");
        public static SymbolAtom IsMapping = SymbolTable.getSymbol("is-mapping?");
        public static SymbolAtom Module = SymbolTable.getSymbol("module");
        public static SymbolAtom AmpJokerDot = SymbolTable.getSymbol("&joker-dot");
        public static SymbolAtom MapId = SymbolTable.getSymbol("map-id");
        /// <summary>
        /// DotWithKeyword and AmpDotWith hold ":dot-with" and "&amp;dot-with". DotKeyword and
        /// AmpDot hold ":dot" and "&amp;dot". Four atoms are built on the same word.
        /// </summary>
        public static SymbolAtom DotWithKeyword = SymbolTable.getSymbol(":dot-with");
        public static SymbolAtom WithExpressionStack = SymbolTable.getSymbol("*with-expression-stack*");
        public static SymbolAtom DotExpr = SymbolTable.getSymbol("dot-expr");
        public static SymbolAtom CloneToDot = SymbolTable.getSymbol("clone-to-dot");
        public static SymbolAtom ActivexWithGet = SymbolTable.getSymbol("activex-with-get");
        public static SymbolAtom RenamesLetSetGetProp = SymbolTable.getSymbol("renames-letsetget-prop");
        public static SymbolAtom ValInArrayKeyword = SymbolTable.getSymbol(":valinarray");
        public static SymbolAtom GlobalClasses = SymbolTable.getSymbol("*global-classes*");
        public static SymbolAtom GetGlobalName = SymbolTable.getSymbol("get-global-name");
        public static SymbolAtom ForceArgTypes = SymbolTable.getSymbol("force-arg-types");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        public static SymbolAtom GetModule = SymbolTable.getSymbol("get-module");
        public static SymbolAtom IsFromActivexManagedTlb = SymbolTable.getSymbol("is-from-activex-managed-tlb?");
        public static SymbolAtom IsFromUser = SymbolTable.getSymbol("is-from-user?");
        public static SymbolAtom MakePropName = SymbolTable.getSymbol("make-prop-name");
        public static SymbolAtom RenamingTable = SymbolTable.getSymbol("*renaming-table*");
        public static SymbolAtom GetRenamedReferenceName = SymbolTable.getSymbol("get-renamed-reference-name");
        public static SymbolAtom NewName = SymbolTable.getSymbol("new-name");
        public static SymbolAtom Self = SymbolTable.getSymbol("self");
        public static SymbolAtom Mapping = SymbolTable.getSymbol("mapping");
        public static SymbolAtom GetMapAllSources = SymbolTable.getSymbol("getmapallsources");
        /// <summary>
        /// The literal has no "is-" prefix even though the field name starts with Is; compare
        /// IsFromUser, whose literal does include it.
        /// </summary>
        public static SymbolAtom IsVbIntrinsicFunction = SymbolTable.getSymbol("vb-intrinsic-function?");
        public static SymbolAtom IsNotSupportedType = SymbolTable.getSymbol("is-not-supported-type?");
        public static SymbolAtom LoggedNotSupportedWarn = SymbolTable.getSymbol("*logged-not-supported-warn*");
        public static SymbolAtom RelocateArguments = SymbolTable.getSymbol("relocate-arguments");
        public static SymbolAtom AmpCall = SymbolTable.getSymbol("&call");
        public static SymbolAtom MapDot = SymbolTable.getSymbol("map-dot");
        public static SymbolAtom MappingTable = SymbolTable.getSymbol("*mapping-table*");
        public static SymbolAtom ResetMapDot = SymbolTable.getSymbol("reset-map-dot");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom Temp = SymbolTable.getSymbol("temp");
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        public static SymbolAtom IdName = SymbolTable.getSymbol("id-name");
        public static SymbolAtom MapCall = SymbolTable.getSymbol("map-call");
        public static SymbolAtom Ret = SymbolTable.getSymbol("ret");
        public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
        public static SymbolAtom SSymbol = SymbolTable.getSymbol("s");
        public static SymbolAtom InnerCollectionType = SymbolTable.getSymbol("inner-collection-type");
        public static SymbolAtom ReduceTypeDots = SymbolTable.getSymbol("reduce-type-dots");
        public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");
        public static SymbolAtom CollectionType = SymbolTable.getSymbol("collection-type");
        public static SymbolAtom Col = SymbolTable.getSymbol("col");
        /// <summary>
        /// GetCompleteName, GetCompleteNameSafe and GetCompleteNameSub hold "get-complete-name"
        /// plus a "-safe" or "-sub" ending. CompleteName and TheCompleteName, without the get-, are
        /// separate atoms too.
        /// </summary>
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom AmpUnresolvedType = SymbolTable.getSymbol("&unresolved-type");
        public static SymbolAtom TypeExpr = SymbolTable.getSymbol("type-expr");
        public static SymbolAtom Str = SymbolTable.getSymbol("str");
        public static SymbolAtom TheId = SymbolTable.getSymbol("the-id");
        public static SymbolAtom Else = SymbolTable.getSymbol("else");
        public static SymbolAtom AmpMe = SymbolTable.getSymbol("&me");
        public static SymbolAtom FormName = SymbolTable.getSymbol("form-name");
        public static SymbolAtom OuterType = SymbolTable.getSymbol("outer-type");
        public static SymbolAtom InnerType = SymbolTable.getSymbol("inner-type");
        public static SymbolAtom Idxs = SymbolTable.getSymbol("idxs");
        public static SymbolAtom GetFlattenType = SymbolTable.getSymbol("get-flatten-type");
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        public static SymbolAtom Param1 = SymbolTable.getSymbol("param1");
        public static SymbolAtom RestParams = SymbolTable.getSymbol("rest-params");
        public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
        public static SymbolAtom IsToActivexVerifyingInterface = SymbolTable.getSymbol("is-to-activex-verifying-interface?");
        public static SymbolAtom IsRefToActivex = SymbolTable.getSymbol("is-ref-to-activex?");
        public static SymbolAtom FuncType = SymbolTable.getSymbol("func-type");
        public static SymbolAtom IsRealProp = SymbolTable.getSymbol("is-real-prop?");
        public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
        public static SymbolAtom IsPropertyToSub = SymbolTable.getSymbol("is-property-to-sub?");
        public static SymbolAtom FunRef = SymbolTable.getSymbol("fun-ref");
        public static SymbolAtom GetLastLeftSide = SymbolTable.getSymbol("get-last-left-side");
        /// <summary>
        /// The field name shortens a much longer literal. Only the literal identifies the symbol,
        /// so reuse the full string when matching it elsewhere.
        /// </summary>
        public static SymbolAtom IsUnintelligibleCaseForVbPropertyToSub = SymbolTable.getSymbol("is-unintelligible-case-that-generates-property-to-sub-for-vb?");
        public static SymbolAtom Args = SymbolTable.getSymbol("args");
        public static SymbolAtom Vb6ByrefParam = SymbolTable.getSymbol("vb6-byref-param");
        public static SymbolAtom GetPropertyRef = SymbolTable.getSymbol("get-property-ref");
        public static SymbolAtom IsPropParamByref = SymbolTable.getSymbol("is-prop-param-byref");
        public static SymbolAtom StartsWith = SymbolTable.getSymbol("starts-with?");
        public static SymbolAtom EndsWith = SymbolTable.getSymbol("ends-with?");
        public static SymbolAtom PpinfoExistsIndexerName = SymbolTable.getSymbol("ppinfo-exists-indexer-name?");
        public static SymbolAtom IsARealProperty = SymbolTable.getSymbol("is-a-real-property?");
        public static SymbolAtom DefaultProperties = SymbolTable.getSymbol("*default-properties*");
        public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
        public static SymbolAtom Gethash = SymbolTable.getSymbol("gethash");
        public static SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
        /// <summary>
        /// ArgS1 and ArgS2 hold "arg-s1" and "arg-s2". S1 above holds the bare "s1", which is a
        /// different atom.
        /// </summary>
        public static SymbolAtom ArgS1 = SymbolTable.getSymbol("arg-s1");
        public static SymbolAtom ArgS2 = SymbolTable.getSymbol("arg-s2");
        public static SymbolAtom HasByrefParameters = SymbolTable.getSymbol("has-byref-parameters?");
        public static SymbolAtom TheCompleteName = SymbolTable.getSymbol("the-complete-name");
        public static SymbolAtom IsIndexer = SymbolTable.getSymbol("is-indexer?");
        public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
        public static SymbolAtom TypeExtends = SymbolTable.getSymbol("type-extends?");
        public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
        public static SymbolAtom SetInfo = SymbolTable.getSymbol("set-info");
        public static SymbolAtom AmpLong = SymbolTable.getSymbol("&long");
        public static SymbolAtom AmpByval = SymbolTable.getSymbol("&byval");
        public static SymbolAtom AmpArg = SymbolTable.getSymbol("&arg");
        public static SymbolAtom AmpString = SymbolTable.getSymbol("&string");
        public static SymbolAtom Other = SymbolTable.getSymbol("other");
        /// <summary>
        /// IsEqual holds "equal?" and IsString holds "string?". Both are question-mark names with
        /// no "is-" in the literal.
        /// </summary>
        public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
        public static SymbolAtom CompleteNameToTypeDot = SymbolTable.getSymbol("complete-name->type-dot");
        public static SymbolAtom AmpVariant = SymbolTable.getSymbol("&variant");
        public static SymbolAtom ResultType = SymbolTable.getSymbol("result-type");
        public static SymbolAtom IsString = SymbolTable.getSymbol("string?");
        /// <summary>
        /// Typename and TypeName differ in C# only by one capital letter, and their literals differ
        /// by a hyphen: "typename" and "type-name". Pick by literal, since the names are easy to
        /// confuse.
        /// </summary>
        public static SymbolAtom Typename = SymbolTable.getSymbol("typename");
        public static SymbolAtom GetConstValue = SymbolTable.getSymbol("get-const-value");
        public static SymbolAtom AmpParen = SymbolTable.getSymbol("&paren");
        public static SymbolAtom Chars = SymbolTable.getSymbol("chars");
        public static SymbolAtom NewClassName = SymbolTable.getSymbol("new-class-name");
        public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom ClassSymbol = SymbolTable.getSymbol("class");
        public static SymbolAtom IsAUsercontrol = SymbolTable.getSymbol("is-a-usercontrol?");
        public static SymbolAtom GetCompleteNameSub = SymbolTable.getSymbol("get-complete-name-sub");
        public static SymbolAtom IsCompleteNameFromOtherProject = SymbolTable.getSymbol("is-complete-name-from-other-project?");
        public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
        public static SymbolAtom TranslatingControlArrayScrollbar = SymbolTable.getSymbol("*translating-controlarray-scrollbar*");
        public static SymbolAtom NewFunctor = SymbolTable.getSymbol("new-functor");
        public static SymbolAtom GetDefaultPropForCall = SymbolTable.getSymbol("get-default-prop-for-call");
        /// <summary>
        /// IsEmptySegment holds "empty-segment?". Segment, SegmentFirst, SegmentLength and
        /// SegmentIncludes share the stem without a question mark, except SegmentIncludes, which
        /// ends in one.
        /// </summary>
        public static SymbolAtom IsEmptySegment = SymbolTable.getSymbol("empty-segment?");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom VbCallableType = SymbolTable.getSymbol("vb-callable-type");
        public static SymbolAtom GetFunctorType = SymbolTable.getSymbol("get-functor-type");
        public static SymbolAtom GetExpandedFunctionRef = SymbolTable.getSymbol("get-expanded-function-ref");
        public static SymbolAtom ExpandedFunctionRef = SymbolTable.getSymbol("expanded-function-ref");
        public static SymbolAtom Value = SymbolTable.getSymbol("value");
        public static SymbolAtom SetInhibitDefaultPropertyExpansion = SymbolTable.getSymbol("set-inhibit-default-property-expansion");
        public static SymbolAtom InhibitDefaultPropertyExpansion = SymbolTable.getSymbol("inhibit-default-property-expansion");
        public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
        public static SymbolAtom GreaterThan = SymbolTable.getSymbol(">");
        /// <summary>
        /// HasParams holds "params?", the same word as Params but with a question mark. A Has
        /// prefix on a field name maps to a trailing question mark here, not to a has- in the
        /// literal.
        /// </summary>
        public static SymbolAtom HasParams = SymbolTable.getSymbol("params?");
        public static SymbolAtom FunctorType = SymbolTable.getSymbol("functor-type");
        public static SymbolAtom Asp = SymbolTable.getSymbol("asp");
        public static SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-expression*");
        public static SymbolAtom GetExpr = SymbolTable.getSymbol("get-expr");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom GetStr2 = SymbolTable.getSymbol("get-str2");
        public static SymbolAtom VSymbol = SymbolTable.getSymbol("v");
        public static SymbolAtom SetContext = SymbolTable.getSymbol("setcontext");
        public static SymbolAtom Context = SymbolTable.getSymbol("context");
        /// <summary>
        /// IsNull and IsStatement, further down, hold "null?" and "statement?". The Is prefix
        /// stands in for the trailing question mark only.
        /// </summary>
        public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
        public static SymbolAtom GetFirstElementFromWithExpressionStack = SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
        public static SymbolAtom AmpWithJoker = SymbolTable.getSymbol("&with-joker");
        public static SymbolAtom AddRef = SymbolTable.getSymbol("add-ref");
        public static SymbolAtom RealRef = SymbolTable.getSymbol("real-ref");
        public static SymbolAtom Exps = SymbolTable.getSymbol("exps");
        public static SymbolAtom AmpDotWith = SymbolTable.getSymbol("&dot-with");
        public static SymbolAtom AmpId = SymbolTable.getSymbol("&id");
        public static SymbolAtom SetInsideCall = SymbolTable.getSymbol("set-inside-call");
        public static SymbolAtom FunctionRef = SymbolTable.getSymbol("function-ref");
        public static SymbolAtom IsStatement = SymbolTable.getSymbol("statement?");
        public static SymbolAtom AmpParamList = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom CallParams = SymbolTable.getSymbol("call-params");
        public static SymbolAtom AmpCallExplicit = SymbolTable.getSymbol("&call-explicit");
        public static SymbolAtom VbCallExplicitKeyword = SymbolTable.getSymbol(":vb-call-explicit");
        public static SymbolAtom CallExpression = SymbolTable.getSymbol("call-expression");
        public static SymbolAtom AmpStaticCall = SymbolTable.getSymbol("&static-call");
        /// <summary>
        /// ResArrow is the bare "-&gt;res". ToRes, a few fields below, holds "to-res", which is a
        /// different spelling of a similar idea and a different atom.
        /// </summary>
        public static SymbolAtom ResArrow = SymbolTable.getSymbol("->res");
        public static SymbolAtom ConstructorDotKeyword = SymbolTable.getSymbol(":constructor-dot");
        public static SymbolAtom ToRes = SymbolTable.getSymbol("to-res");
        public static SymbolAtom NewType = SymbolTable.getSymbol("new-type");
        public static SymbolAtom AmpDot = SymbolTable.getSymbol("&dot");
        /// <summary>
        /// This field holds an atom named "*symbol-table*". It is not the SymbolTable class that
        /// every initializer in this file calls.
        /// </summary>
        public static SymbolAtom SymbolTableName = SymbolTable.getSymbol("*symbol-table*");
        /// <summary>
        /// Inside this class, the name GetType refers to this static field, which hides the GetType
        /// method inherited from object. Code that needs an instance's runtime type has to call it
        /// through an object-typed reference.
        /// </summary>
        public static SymbolAtom GetType = SymbolTable.getSymbol("get-type");
        public static SymbolAtom SetType = SymbolTable.getSymbol("set-type");
        public static SymbolAtom GetStr = SymbolTable.getSymbol("get-str");
        /// <summary>
        /// TypeSymbol and IdSymbol hold the bare words "type" and "id". AmpType, AmpId and
        /// IdKeyword are the ampersand and colon forms and are separate atoms.
        /// </summary>
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol("id");
        public static SymbolAtom Item = SymbolTable.getSymbol("item");
        public static SymbolAtom AmpType = SymbolTable.getSymbol("&type");
        public static SymbolAtom AmpParamArray = SymbolTable.getSymbol("&param-array");
        /// <summary>
        /// Three ampersand names start with "&amp;array": this one, AmpArray and AmpParamArray's
        /// "&amp;param-array". Matching on a prefix would not tell them apart.
        /// </summary>
        public static SymbolAtom AmpArrayInconsistentDimensions = SymbolTable.getSymbol("&array-inconsistent-dimensions");
        public static SymbolAtom AmpArray = SymbolTable.getSymbol("&array");
        public static SymbolAtom AmpFunType = SymbolTable.getSymbol("&fun-type");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        /// <summary>
        /// Functor holds the bare word. FunctorType, GetFunctorType, NewFunctor and the several
        /// functor-reference fields above are all separate atoms.
        /// </summary>
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        /// <summary>
        /// Eval and EvalDepthFirst hold "eval" and "eval-depth-first", which are two distinct
        /// atoms. The class stores them like any other name, with no link between them.
        /// </summary>
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer to run in textual order. Its field name follows the
        /// literal's unusual spelling, so a search by either form finds the other.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
