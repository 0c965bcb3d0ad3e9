/// <summary>
/// Keeps a catalogue of symbol atoms as public static fields, each filled by passing its name
/// string to SymbolTable.getSymbol, so code elsewhere can name a symbol through a field instead of
/// respelling it. The initializers run one after another in the order written, as part of the
/// type's static initialization, which finishes before any of these fields is first read. If one
/// lookup throws, the runtime reports a TypeInitializationException and every later access to the
/// class fails the same way. No field is readonly, so a read returns whatever was last stored
/// there.
/// </summary>
[System.Serializable]
public class VbSymbols {
    /// <summary>
    /// All state lives in static fields, so an instance carries nothing: this constructor sets
    /// nothing, and serializing an instance under the Serializable attribute writes none of the
    /// atoms, because .NET serialization covers instance fields only.
    /// </summary>
    public VbSymbols() {}
    /// <summary>
    /// Every initializer reaches the lookup through a qualified name starting at Zenletia; C#
    /// resolves a simple name against the class's own members before namespaces, so adding a member
    /// called Zenletia to this class would change what all of these initializers bind to.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expression");
    /// <summary>
    /// Field names are the hyphenated string recast in Pascal case, as "vb-predefined-statement"
    /// becomes VbPredefinedStatement; where a field departs from that rule the string, not the
    /// field name, is what gets looked up, so search by the quoted string when tracing a symbol's
    /// uses.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPredefinedStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-predefined-statement");
    /// <summary>
    /// A leading "&amp;" in the string shows up as Amp in the field name and a leading ":" as
    /// Colon, so AmpDebugAssert looks up "&amp;debug-assert"; the prefix is part of the name passed
    /// in, so "&amp;debug-assert" and "debug-assert" would be two different lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDebugAssert = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&debug-assert");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDebugPrint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&debug-print");
    /// <summary>
    /// Inside the ":vb+" strings the plus signs become word breaks in the field name, so
    /// ":vb+debug+print" is ColonVbDebugPrint and the next field adds only a trailing "line"; one
    /// stray character in either string means a different name is looked up, with no compile-time
    /// check.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbDebugPrint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+debug+print");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbDebugPrintline = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+debug+printline");
    /// <summary>
    /// AmpWith and ColonWith share the stem "with" and differ only in the leading character, the
    /// same &amp;/: pairing seen in the debug fields above; later strings repeat the stem, such as
    /// "&amp;dot-with", ":dot-with" and "eliminate-dot-withs".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with");
    /// <summary>
    /// Long names are copied character for character into the string; nothing here shortens or
    /// normalizes them before the lookup, so every hyphen in
    /// "remove-with-checking-secondary-effects" must match exactly.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveWithCheckingSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-with-checking-secondary-effects");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatedBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translated-body");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EliminateDotWiths = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eliminate-dot-withs");
    /// <summary>
    /// Asterisks around a string are dropped from the field name, so "*with-expression-stack*" is
    /// WithExpressionStack; GetFirstElementFromWithExpressionStack further down looks up a
    /// separate, unstarred name that merely contains the same words.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-expression-stack*");
    /// <summary>
    /// Strings starting "logm-" and those starting "log-" are distinct prefixes, so
    /// LogmWithCommondialog, LogmObjNotUpgraded, LogmNothingNotDestroyObject and
    /// LogmChangeStatement share a spelling pattern that LogEwi and LogDifferentBehaviorEwi do not.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmWithCommondialog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-with-commondialog");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoggedNotSupportedWarn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*logged-not-supported-warn*");
    /// <summary>
    /// Here the word "prev" sits before the opening asterisk, "prev*logged-not-supported-warn*", so
    /// the string keeps an asterisk in its middle; because asterisks vanish from field names, this
    /// field and LoggedNotSupportedWarn just above differ only by Prev even though their strings
    /// differ in shape.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrevLoggedNotSupportedWarn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev*logged-not-supported-warn*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
    /// <summary>
    /// Inside this class the simple name Object now means this field rather than System.Object, so
    /// code added here that needs the type should use the object keyword; AmpObj ("&amp;obj"), Obj
    /// ("obj") and AmpObject ("&amp;object") are three further, separate lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&put");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbPut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+put");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
    /// <summary>
    /// StrictForceType, LongStrictForceType, ForceType, ForceTypes and ForceArgTypes each pass a
    /// different string, so picking one by a near-matching name selects a different atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrictForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strict-force-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&obj");
    /// <summary>
    /// Digits stay in both string and field name, as "type2" gives Type2; TypeKeyword ("type") and
    /// AmpType ("&amp;type") look up other names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongStrictForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("long-strict-force-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutputBuffer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("output-buffer");
    /// <summary>
    /// For seek, and likewise put, open, write and close, the "&amp;" form is declared directly
    /// before its ":vb+" partner; for assert, print and get, other fields sit between the two
    /// halves of the pair.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSeek = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seek");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbSeek = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+seek");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Position = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("position");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
    /// <summary>
    /// CloseStackableContext is declared well before OpenStackableContext; the order of declaration
    /// only fixes the order in which the two lookups run during initialization.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseStackableContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close-stackable-context");
    /// <summary>
    /// NullCurrentStmt ("null-current-stmt") and SetCurrentStmt further down keep the abbreviation
    /// "stmt" from their strings unchanged.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullCurrentStmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null-current-stmt");
    /// <summary>
    /// "-&gt;" at the start of a string becomes Arrow at the start of the field name:
    /// "-&gt;res-assignment" here and "-&gt;res" in ArrowRes; the two are separate lookups although
    /// one string begins with the other.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowResAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-assignment");
    /// <summary>
    /// A "?" can never appear in a C# identifier, so nothing in MissingMemberInClass shows that its
    /// string ends in "?"; the lookup uses "missing-member-in-class?" with the mark included.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MissingMemberInClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("missing-member-in-class?");
    /// <summary>
    /// A "+" after a short prefix becomes a word break, so "sc+set-member-from-reflection" gives
    /// ScSetMemberFromReflection; ScFunCall ("sc+fun-call") follows the same pattern.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScSetMemberFromReflection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+set-member-from-reflection");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-assignment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentOutAssignmentIfInvalid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment-out-assignment-if-invalid");
    /// <summary>
    /// Question-mark strings are named inconsistently: some fields add an Is prefix
    /// (IsControlOnForm, IsNull for "null?"), some keep the words as they are (ShouldExpandProp,
    /// Byval for "byval?"), and RecnumberIsSet appends IsSet for "recnumber?".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShouldExpandProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("should-expand-prop?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInhibitDefaultPropertyExpansion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inhibit-default-property-expansion");
    /// <summary>
    /// Within this class the simple name Func refers to this field, hiding the generic delegate
    /// type System.Func for any code added here; other classes still reach the field as
    /// VbSymbols.Func.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Func = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func");
    /// <summary>
    /// The one-letter word "a" in "*translating-a-set*" becomes a capital A, giving
    /// TranslatingASet; IsAUserClass and IsAStructOrEnum treat their hyphenated "a" the same way.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingASet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-a-set*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmObjNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-obj-not-upgraded");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlOnForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-control-on-form?");
    /// <summary>
    /// The "the-" names, TheName, TheFindResultValue, TheClassDefinition, TheClassName, TheCallType
    /// and TheCall, each pass their own string; "the-call" and "the-call-type" are separate lookups
    /// even though one starts with the other.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReferenceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValCompleteTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val-complete-type-name");
    /// <summary>
    /// Else, like Event, Ref, Lock and Params further on, compiles as a field name because it is
    /// capitalized; the lowercase spellings are C# keywords.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-comp-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
    /// <summary>
    /// GetStr2 looks up "get-str2" and GetStr further down looks up "get-str"; the digit is the
    /// only difference in both string and field name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAssignNothingException = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-assign-nothing-exception?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
    /// <summary>
    /// RsGetpme and RsSetpme differ by one letter in both field name and string ("rs-getpme",
    /// "rs-setpme"); RsGetrenamedidentifier shares the "rs-" prefix, which maps to Rs.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetpme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getpme");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmNothingNotDestroyObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-nothing-not-destroy-object");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetpme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpme");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFieldInfoFromClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-field-info-from-class");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheFindResultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-find-result-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAUserClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-user-class?");
    /// <summary>
    /// UserTypes and LibraryGlobals also come from asterisk-wrapped strings, "*user-types*" and
    /// "*library-globals*", so their field names show no sign of the asterisks.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-types*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-globals*");
    /// <summary>
    /// GethashMultiple and Gethash pass "gethash-multiple" and "gethash"; "gethash" is written as
    /// one word in both strings, so the field names capitalize only its first letter.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GethashMultiple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash-multiple");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheClassDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-class-definition");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-class-name");
    /// <summary>
    /// Three names here and below end in "manager*" ("*activex-components-manager*",
    /// "*selective-rules-manager*", "*switchable-feature-manager*"); all are asterisk-wrapped and
    /// lose the asterisks in their field names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexComponentsManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-components-manager*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsClassFromCompServer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-class-from-comp-server?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
    /// <summary>
    /// ValType ("val-type") and RefType ("ref-type") share only the "-type" ending; ValueType
    /// ("value-type") further down is a third, separate name, and ValCompleteTypeName another.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSetterType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-setter-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
    /// <summary>
    /// AmpDotWith and AmpDot are distinct even though "&amp;dot" is a prefix of "&amp;dot-with";
    /// their colon partners ColonDotWith and ColonDot appear far below, and neither colon string
    /// uses the ":vb+" form.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
    /// <summary>
    /// ReferenceObj, NewValue and NewReference share words with Value and Reference declared
    /// further down; each of the five passes its own string, so they are five separate lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReferenceObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference-obj");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-reference");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCurrentStmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-current-stmt");
    /// <summary>
    /// "*is-current-sub-a-function?*" has both asterisks and a question mark, all three of which
    /// drop out of IsCurrentSubAFunction; IsMigratingInitValue below is built the same way.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubAFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-current-sub-a-function?*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFunctionRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-function-ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsReturnValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-return-value?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Temp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp");
    /// <summary>
    /// A "+" in the middle of "sw-feature+free-com-objects" joins two parts into one name; the
    /// field name hides where it sat, so SwFeatureFreeComObjects alone does not show whether the
    /// string uses "+" or "-" there.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureFreeComObjects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+free-com-objects");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingInitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-init-value?*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChecksIfActivexNotStructNorEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checks-if-activex-not-struct-nor-enum");
    /// <summary>
    /// This field's name does not follow the spelling of its string "is-local-var-assigned?", so a
    /// search for a Pascal-cased form of that string will not find it; the lookup uses the quoted
    /// text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLotalteFenssigned = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-local-var-assigned?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddFreeComObjectsCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-free-com-objects-call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextTool = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*context-tool*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpenStackableContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("open-stackable-context");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ManualFill = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("manual-fill");
    /// <summary>
    /// Value and Reference are a plain pair of unprefixed names; NewValue and NewReference above
    /// look up "new-value" and "new-reference", not these.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUpgradeTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&upgrade-todo");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonUpgradeTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Num = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&todo");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":todo");
    /// <summary>
    /// Strings ("strings") and Str ("str") are unrelated lookups despite the shared start; the same
    /// holds for Comments and Comment below.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Strings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strings");
    /// <summary>
    /// The remark fields come in block, line and plain variants: "&amp;block-rem" with
    /// ":block-rem", "&amp;line-rem" with ":line-rem", and "&amp;rem", whose colon partner ColonRem
    /// is declared much later near the end.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpBlockRem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&block-rem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonBlockRem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":block-rem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLineRem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&line-rem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonLineRem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":line-rem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpRem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&rem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-comment-statement");
    /// <summary>
    /// The raise-event symbols are split: AmpRaiseEvent here and ColonRaiseEvent further down, with
    /// RaiseStatement, SetRaiseEvent ("set-raise-event?") and other raise-related names in between.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpRaiseEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&raise-event");
    /// <summary>
    /// Stacktrace and Exceptionmessage here, and StackTrace and ExceptionMessage further down,
    /// differ in C# only by letter case, which the language treats as distinct; the strings differ
    /// by a hyphen ("stacktrace" against "stack-trace"), so each pair reaches two separate names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stacktrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stacktrace");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exceptionmessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exceptionmessage");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-backup");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-arg-types");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ev = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ev");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
    /// <summary>
    /// S1 passes "s1" and S0 further down passes "s0"; the digit stays in both field name and
    /// string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-events*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-result");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModifiedParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-modified-parameters");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-ref");
    /// <summary>
    /// The strings for IsKeywordinconflictIncontext and RsGetrenamedidentifier run several words
    /// together, so the field names capitalize only at the hyphens that exist:
    /// "is-keywordinconflict-incontext" yields Keywordinconflict and Incontext as single words.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordinconflictIncontext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-keywordinconflict-incontext");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetrenamedidentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getrenamedidentifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-arg-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameArgsIfNecessary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-args-if-necessary");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetRaiseEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-raise-event?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Event = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RaiseStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("raise-statement");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelfParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self-param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonRaiseEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":raise-event");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventArgsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-args-type");
    /// <summary>
    /// ColonConstructorDot (":constructor-dot") and ColonConstructor (":constructor") are different
    /// lookups; the shorter one is declared near the end, beside the ":def" and ":seq" fields.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonConstructorDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsParts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-parts");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sender");
    /// <summary>
    /// ColonParam (":param"), Param ("param"), NewParam ("new-param") and SelfParam ("self-param")
    /// are four distinct names; only the colon prefix separates the first two.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCallType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-call-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BackAssigns = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("back-assigns");
    /// <summary>
    /// "isauserdefevent?" is one unbroken word plus a question mark, yet the field name
    /// IsAUserDefEvent inserts word breaks; IsDefinedInMappingEvents for
    /// "isdefinedinmappingevents?" does the same, so these names cannot be rebuilt from the strings
    /// by rule.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAUserDefEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isauserdefevent?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetUdeventUsercontrolparams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-udevent-usercontrolparams");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-type");
    /// <summary>
    /// EName and MName pass "e-name" and "m-name", a single-letter word before "name", capitalized
    /// like any other word; RIdentifier ("r-identifier") follows the same pattern.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-var-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-statement");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom I = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-name");
    /// <summary>
    /// GetCompleteNameSafe ("get-complete-name-safe") and GetCompleteName ("get-complete-name") are
    /// separate lookups; the shorter one is declared later, after EvaluateIsRefParamSafe.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsArgumentChangedToByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-argument-changed-to-byval?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPretranslatedExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
    /// <summary>
    /// Optional ("optional") and AmpOptional ("&amp;optional"), and Byval ("byval?") and AmpByval
    /// ("&amp;byval"), are four names; the bare Byval carries a question mark in its string while
    /// its "&amp;" partner does not, and DefaultValue ("default-value?") ends in one too.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Optional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("optional");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Byval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOptional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
    /// <summary>
    /// Segment-related names are spread through the class: SegmentRest, SegmentIncludes,
    /// EmptySegment, SegmentFirst, SegmentLength, SegmentFlatten, ConsSegment, MapSegment, Segment
    /// and the two segment-holder fields each pass their own string, and SegmentIncludes and
    /// EmptySegment both end in "?".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-argument");
    /// <summary>
    /// IterN, EverythingOk, ParametersLength, DeclarationArgumentsLength and the three call-params
    /// fields pass plain hyphenated names; CallParamsWorkingCopy ("call-params-working-copy") and
    /// CallParams ("call-params") differ only by the added words.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterN = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-n");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EverythingOk = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("everything-ok");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParametersLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parameters-length");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationArgumentsLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declaration-arguments-length");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNewParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-new-params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallParamsWorkingCopy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-params-working-copy");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlArrayCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-control-array-call?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RaiseCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("raise-call");
    /// <summary>
    /// "raiseevent" is one word in this string and in RaiseeventHasByrefArgs, so those fields read
    /// Raiseevent, while AmpRaiseEvent and ColonRaiseEvent come from "raise-event" with a hyphen.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RaiseeventExtractByrefArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("raiseevent-extract-byref-args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stack-trace");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-message");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-identifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-identifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param");
    /// <summary>
    /// IsRefParam passes "is-ref-param?"; EvaluateIsRefParamSafe passes
    /// "evaluate-is-ref-param?-safe", where the question mark sits mid-string and vanishes from the
    /// field name, and SetIsRefParam passes "set-is-ref-param" with no mark at all.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-param?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvaluateIsRefParamSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evaluate-is-ref-param?-safe");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefinedInMappingEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isdefinedinmappingevents?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEventValidForExtractByrefArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-event-valid-for-extract-byref-args?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvalidEventsForExtractByrefArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*invalid-events-for-extract-byref-args*");
    /// <summary>
    /// Vb6BackAssignableParamByref and ResBackAssignableParamByref share the ending
    /// "-back-assignable-param-byref" and differ only in their first word, "vb6" against "res".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6BackAssignableParamByref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-back-assignable-param-byref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResBackAssignableParamByref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-back-assignable-param-byref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunTypeArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-type-args");
    /// <summary>
    /// EventArgsType, EventArgsArgs and EventArgArgName differ in whether "args" or "arg" follows
    /// "event-", so similar field names map to three different strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventArgsArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-args-args");
    /// <summary>
    /// Arg1 ("arg1"), Arg ("arg"), AmpArg ("&amp;arg"), ArgName and ArgVarName are separate
    /// lookups; the digit in "arg1" is kept in the field name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg1");
    /// <summary>
    /// IsNull adds Is to a string that lacks it, "null?", while Equal for "equal?" does not.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsNameExceptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-name-exceptions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventArgArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-arg-arg-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Z = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
    /// <summary>
    /// Rest3, Rest2 and Rest1 are declared from three down to one, and Rest appears much later;
    /// declaration order only sets the order of their lookups during initialization.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest3");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateBackAssignEventargsStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-back-assign-eventargs-statements");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonValinarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot-with");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RaiseeventHasByrefArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("raiseevent-has-byref-args");
    /// <summary>
    /// "=" in a string shows up as Eq in the field name: "&amp;midb=" gives AmpMidbEq, "&amp;mid="
    /// AmpMidEq, "&amp;=" AmpEq and ":vb+mid=" ColonVbMidEq, while ":=" further down is named
    /// ColonEquals instead.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpMidbEq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&midb=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Length = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("length");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpMidEq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&mid=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbMidEq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mid=");
    /// <summary>
    /// StringName passes "string" with Name added to the field name; HandleName and SymbolTableName
    /// add Name the same way, GetTypeSymbol adds Symbol and TypeKeyword adds Keyword, so these five
    /// cannot be found by recasting their strings into Pascal case.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
    /// <summary>
    /// AmpNop and ColonNop bracket the Stringvar and mid-assignment fields; "&amp;nop" and ":nop"
    /// are an "&amp;"/":" pair without the "vb+" infix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nop");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stringvar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stringvar");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MidAssignmentUpgrade = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mid-assignment-upgrade");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonNop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
    /// <summary>
    /// Caret names the single character "^" by its shape; Plus ("+"), LessEqual ("&lt;="),
    /// ColonNotEqual (":&lt;&gt;") and ColonEquals (":=") likewise name operator strings in words,
    /// since those characters cannot appear in a C# identifier.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
    /// <summary>
    /// LeftUpgraded and LeftUpgradedCast, and MidAssignmentUpgrade and
    /// MidAssignmentReplaceInCasting around them, pass plain hyphenated names with no prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-upgraded");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftUpgradedCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-upgraded-cast");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MidAssignmentReplaceInCasting = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mid-assignment-replace-in-casting");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOpen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&open");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbOpen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+open");
    /// <summary>
    /// AmpNothing ("&amp;nothing") and ColonNothing (":nothing") form a pair declared far apart,
    /// with the file-modifier fields between them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nothing");
    /// <summary>
    /// FileModifiers, Rec, Handler, GetOtherArgs, Reclength, Pathname and the bare access, lock and
    /// mode words pass plain names; VbFileLock, VbFileAccess and VbFileMode are "vb-file-" names
    /// with hyphens, unlike the ":vb+" forms of the pairs below.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-modifiers");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rec = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rec");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handler = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handler");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOtherArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-other-args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reclength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reclength");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pathname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pathname");
    /// <summary>
    /// HadSharp passes "had-sharp?" while AmpHadSharp a few lines on passes "&amp;had-sharp";
    /// besides the prefix, only the bare form ends in a question mark.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HadSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("had-sharp?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
    /// <summary>
    /// Access ("access"), Lock ("lock") and Mode ("mode") are bare words; AmpLock and ColonVbLock
    /// further down look up "&amp;lock" and ":vb+lock", which are different names from Lock's.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Access = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lock");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFileLock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-file-lock");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFileAccess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-file-access");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFileMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-file-mode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpHadSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&had-sharp");
    /// <summary>
    /// From here the lock, access and mode kinds each come as an "&amp;" string directly followed
    /// by its ":vb+" partner, so AmpLockWrite pairs with ColonVbLockWrite and so on through
    /// AmpModeSeqIn.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLockWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&lock-write");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbLockWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-write");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLockRead = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&lock-read");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbLockRead = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-read");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLockReadWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&lock-read-write");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbLockReadWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-read-write");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLockShared = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&lock-shared");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbLockShared = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-shared");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAccessWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&access-write");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbAccessWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+access-write");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAccessRead = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&access-read");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbAccessRead = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+access-read");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAccessReadWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&access-read-write");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbAccessReadWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+access-read-write");
    /// <summary>
    /// The mode strings cover five kinds, random, binary, seq-app, seq-out and seq-in, against four
    /// lock kinds (write, read, read-write, shared) and three access kinds (write, read,
    /// read-write) above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpModeRandom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&mode-random");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbModeRandom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-random");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpModeBinary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&mode-binary");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbModeBinary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-binary");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpModeSeqApp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&mode-seq-app");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbModeSeqApp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-seq-app");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpModeSeqOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&mode-seq-out");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbModeSeqOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-seq-out");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpModeSeqIn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&mode-seq-in");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbModeSeqIn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-seq-in");
    /// <summary>
    /// AmpSetTime and AmpSetDate share a single partner, ColonVbSetDateTime, whose string
    /// ":vb+set-date/time" contains a "/" that disappears from the field name, so two "&amp;" names
    /// lead to one ":vb+" name here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSetTime = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set-time");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSetDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set-date");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbSetDateTime = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+set-date/time");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("date-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpErase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&erase");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbErase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+erase");
    /// <summary>
    /// ColonLineIf, ColonIsType, ColonNothing, ColonNotEqual, ColonAnd and ColonIf are colon names
    /// without "vb+"; ColonLineIf (":line-if") and ColonIf (":if") are separate lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonLineIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":line-if");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertedArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converted-arg");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonIsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":is-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonNothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonNotEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonAnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
    /// <summary>
    /// ArgAsArray and ArgRes are plain names sharing the "arg-" start with ArgName and ArgVarName.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgAsArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-as-array");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmChangeStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-change-statement");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
    /// <summary>
    /// AmpMove has no ":vb+move" partner among these fields, and Component after it is a bare name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpMove = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&move");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Component = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component");
    /// <summary>
    /// AmpName and ColonVbName pair "&amp;name" with ":vb+name"; Name ("name") earlier is a third,
    /// unprefixed lookup, and Newpath and Oldpath after them run "path" into the preceding word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Newpath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newpath");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Oldpath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oldpath");
    /// <summary>
    /// AmpWrite has two ":vb+" partners, ":vb+write" and ":vb+writeline", the same one-to-two
    /// layout as debug-print and print.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&write");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+write");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbWriteline = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+writeline");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUnlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unlock");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbUnlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+unlock");
    /// <summary>
    /// AmpTo ("&amp;to") is followed by End ("end") and Ini ("ini"); End is a bare word distinct
    /// from AmpEnd ("&amp;end") and ColonVbEnd (":vb+end") declared later.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ini = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ini");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&lock");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbLock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom State = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("state");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpWidth = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&width");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbWidth = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+width");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInput = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&input");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbInput = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+input");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbPrimitiveType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-primitive-type?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-type");
    /// <summary>
    /// "outputlist" is one word in both strings, so NewOutputlist and Outputlist capitalize only
    /// its first letter; OutputBuffer near the top is "output-buffer", a separate hyphenated name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewOutputlist = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-outputlist");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Outputlist = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("outputlist");
    /// <summary>
    /// AmpAssert and ColonVbAssert are split by AmpBoolean and ForceTypes; AmpDebugAssert near the
    /// top is a third, separate assert name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAssert = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&assert");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbAssert = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+assert");
    /// <summary>
    /// AmpPrint, ColonVbPrint and ColonVbPrintline are split by Equal ("equal?"), EmptySegment and
    /// SegmentFirst, unlike the debug-print triple, which is contiguous.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPrint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&print");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Equal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbPrint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+print");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbPrintline = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+printline");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
    /// <summary>
    /// GetPrintType, PrintType, PrintItems, VbPrintItem and AmpPrintItem all carry "print" in
    /// different strings; "print-items" and "&amp;print-item" differ in the plural as well as the
    /// prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPrintType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-print-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
    /// <summary>
    /// Handle passes "handle?", not "handle"; the plain "handle" string belongs to HandleName
    /// further down, so choosing between the two by field name alone picks the question-mark form
    /// here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintItems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-items");
    /// <summary>
    /// The print separators come in "&amp;"/":" pairs without "vb+": spc, tab, semi-colon and
    /// comma; AmpShort ("&amp;short") sits inside the tab pair and is unrelated to it, and
    /// AmpNewLine and AmpParen have no colon partners among these fields.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSpc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&spc");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonSpc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":spc");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTab = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&tab");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpShort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&short");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonTab = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":tab");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNewLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new-line");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSemiColon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&semi-colon");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonSemiColon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":semi-colon");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPrintItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-print-item");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpComma = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&comma");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonComma = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":comma");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPrintItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&print-item");
    /// <summary>
    /// AmpVariant, AmpString, AmpByte, AmpInteger, AmpLong, AmpShort and AmpBoolean each pass an
    /// "&amp;" string named after a type; AmpInteger alone has a colon partner, ColonInteger
    /// (":integer").
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLineInp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&line-inp");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbLineInp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+line-inp");
    /// <summary>
    /// Within this class the simple name Buffer means this field, hiding System.Buffer for any code
    /// added here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Buffer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buffer");
    /// <summary>
    /// AmpGet and ColonVbGet are split by a dozen fields; AType ("a-type") and ColonCast (":cast")
    /// come right after AmpGet.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&get");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-elements");
    /// <summary>
    /// ResultGet, ResultBackup and Result are three separate lookups that only share the word
    /// "result".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-get");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-constant");
    /// <summary>
    /// MakeDotnetParamByrefForceTempvar keeps "dotnet" and "tempvar" as single words from its
    /// string, and MakeParamByref ("make-param-byref") further down is a shorter, separate name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeDotnetParamByrefForceTempvar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-dotnet-param-byref-force-tempvar");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefParameter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-parameter");
    /// <summary>
    /// "&gt;&gt;" at the start of a string becomes Arrow at the end of the field name, so
    /// "&gt;&gt;segment-holder" is SegmentHolderArrow, the opposite placement from the "-&gt;"
    /// fields; WithoutMapArrow ("&gt;&gt;without-map") follows the same rule, and SegmentHolder is
    /// the plain "segment-holder".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentHolderArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>segment-holder");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentHolder = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-holder");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAStructOrEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct-or-enum?");
    /// <summary>
    /// Within this class the simple name ValueType means this field, hiding System.ValueType for
    /// any code added here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+get");
    /// <summary>
    /// ColonDef (":def") and ColonDefList (":def-list") are separate names even though one starts
    /// with the other.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDefList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-ref-param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpArrayVariableParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-array-variable-param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
    /// <summary>
    /// The colon names from ColonCurly to ColonDot carry no "vb+" infix; ColonDot matches AmpDot
    /// near the top by stem only.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonCurly = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
    /// <summary>
    /// TmpArrayVariable ("tmp-array-variable") and TmpArrayVariableParam
    /// ("tmp-array-variable-param") differ only by the trailing word, and ConvertedVar pairs by
    /// stem with ConvertedArg above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpArrayVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-array-variable");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertedVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converted-var");
    /// <summary>
    /// DimensionsCount, Dimensions and ColonDimensions are three names around "dimensions", and
    /// AmpArray ("&amp;array") pairs by stem with ColonArray (":array") above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsCount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimensions-count");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimensions");
    /// <summary>
    /// "*generate-csharp*" loses its asterisks and treats "csharp" as one word, so the field is
    /// GenerateCsharp; ApplyCodeImprovements, FormatExpression and DeffIdentation below are other
    /// asterisk-wrapped names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
    /// <summary>
    /// ":funcall" is one word, so ColonFuncall has a lowercase c, unlike ScFunCall for
    /// "sc+fun-call"; both differ from Func ("func").
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonFuncall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeParamByref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-param-byref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeToObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type-to-object");
    /// <summary>
    /// SymbolTableName looks up "*symbol-table*"; as a field it has no tie in C# to the SymbolTable
    /// type named in every initializer, which is reached by its full namespace path.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
    /// <summary>
    /// The field GetTypeSymbol, not GetType, passes "get-type"; GetType is already the name of the
    /// method every class inherits from System.Object.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Varname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("varname");
    /// <summary>
    /// RecnumberIsSet passes "recnumber?" and Recnumber passes "recnumber"; the question mark alone
    /// separates the two strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecnumberIsSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("recnumber?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Recnumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("recnumber");
    /// <summary>
    /// AmpEnd ("&amp;end") and ColonVbEnd (":vb+end") are split by ApplyCodeImprovements, ColonId
    /// and ColonCall; ColonId and ColonCall pair by stem with AmpId and AmpCall declared earlier.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&end");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCodeImprovements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbEnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+end");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
    /// <summary>
    /// ConsSegment ("cons-segment") and ConsParts ("cons-parts") share only the "cons-" start.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle");
    /// <summary>
    /// AmpClose and ColonVbClose form an adjacent pair, and FileNumbers ("file-numbers") is a
    /// separate plain name after them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpClose = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&close");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbClose = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+close");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileNumbers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-numbers");
    /// <summary>
    /// AmpPoint has two partners that differ by a digit, ":vb6+point" in ColonVb6Point and
    /// ":vb+point" in ColonVbPoint, with WithoutMapArrow and ArrowRes declared between them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutMapArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVb6Point = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6+point");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonVbPoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+point");
    /// <summary>
    /// AmpType ("&amp;type") and TypeKeyword ("type") differ by the prefix; Type2, AType and the
    /// other type-named fields look up still other strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
    /// <summary>
    /// GetExpr passes "get-expr", while Exp earlier passes "exp"; the strings differ in their last
    /// letter as well as the prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
    /// <summary>
    /// AmpChdrive, AmpChdir, AmpBeep and AmpAppActivate have no ":vb+" partners among these fields;
    /// Drive and Path are bare names declared beside the first two.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpChdrive = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&chdrive");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Drive = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drive");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpChdir = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&chdir");
    /// <summary>
    /// Within this class the simple name Path means this field, so code added here that wants the
    /// framework's path helper has to write System.IO.Path in full.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Path = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpBeep = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&beep");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAppActivate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&app-activate");
    /// <summary>
    /// ColonRem (":rem") is the colon partner by stem of AmpRem, declared far above with the
    /// comment fields.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonRem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
    /// <summary>
    /// ToRes passes "to-res", separate from ArrowRes ("-&gt;res") despite the shared "res".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
    /// <summary>
    /// Jprint and Lprint pass single words, "jprint" and "lprint", capitalized only at the start,
    /// as is Callxoperator below.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Jprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("jprint");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithSeparator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with-separator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-line");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Title = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("title");
    /// <summary>
    /// Wait passes "wait?"; Title just above is the plain "title".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wait = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wait?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
    /// <summary>
    /// MapSegment ("map-segment") and NewRest ("new-rest") are separate from MapAssignment and
    /// Rest; each field here passes its own string even where names overlap by a word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
    /// <summary>
    /// X passes "x".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
    /// <summary>
    /// Eval ("eval") and EvalDepthFirst ("eval-depth-first") are separate lookups, with Result
    /// between them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
    /// <summary>
    /// DeffIdentation passes "*deff-identation*" as written, asterisks dropped from the field name;
    /// as the last field, its lookup is the final step of the class's static initialization.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}
