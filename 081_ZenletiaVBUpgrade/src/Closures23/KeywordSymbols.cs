/*
 * Holds a table of public static SymbolAtom fields, each set by passing a fixed name string to
 * SymbolTable.getSymbol. The class has no methods or instance state, so other code reaches these
 * atoms only by reading the fields. All the initializers run together, top to bottom, the first
 * time any static member of the class is touched. Nothing in the class calls getSymbol again after
 * that. Because the fields are not readonly, an assignment from anywhere else changes the atom
 * that every later reader sees.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Closures23
{
    /// <summary>
    /// The serializer skips static fields, so a serialized instance of this class carries no data.
    /// The atoms are rebuilt by the static initializers in whatever process loads the type.
    /// </summary>
    [Serializable]
    public class KeywordSymbols
    {		
		/// <summary>
		/// Static field initializers run as one type initializer, in declaration order. If any
		/// getSymbol call here throws, type initialization fails, and each later access to the
		/// class throws TypeInitializationException, even for fields that were already assigned.
		/// </summary>
		public static SymbolAtom VbStatement = SymbolTable.getSymbol("vb-statement");
		public static SymbolAtom VbModule = SymbolTable.getSymbol("vb-module");
		/// <summary>
		/// The asterisks in "*format-expression*" are part of the string handed to getSymbol, while
		/// the field name drops them. To match these fields to symbols used elsewhere, search by
		/// the string, not by the field name. The same holds for the other asterisk-wrapped names
		/// further down.
		/// </summary>
		public static SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-expression*");
		public static SymbolAtom GetExpr = SymbolTable.getSymbol("get-expr");
		/// <summary>
		/// The leading ampersand in "&amp;rem" is part of the looked-up name. RemMarker and a
		/// lookup of plain "rem" are therefore separate getSymbol calls with different strings.
		/// </summary>
		public static SymbolAtom RemMarker = SymbolTable.getSymbol("&rem");
		public static SymbolAtom UpgradeTodoMarker = SymbolTable.getSymbol("&upgrade-todo");
		public static SymbolAtom SeqMarker = SymbolTable.getSymbol("&seq");
		public static SymbolAtom CompErrorStat = SymbolTable.getSymbol("comp-error-stat");
		public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
		public static SymbolAtom Other = SymbolTable.getSymbol("other");
		public static SymbolAtom Num = SymbolTable.getSymbol("num");
		public static SymbolAtom ErrorNum = SymbolTable.getSymbol("error-num");
		public static SymbolAtom LogmSyntaxParseError = SymbolTable.getSymbol("logm-syntax-parse-error");
		public static SymbolAtom DisplayLog = SymbolTable.getSymbol("display-log");
		public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
		/// <summary>
		/// Here the field name does not echo the string: IndexSymbol is looked up as the single
		/// letter "i". SAtom, S0Atom, S1Atom, S2Atom and XAtom likewise stand for "s", "s0", "s1",
		/// "s2" and "x".
		/// </summary>
		public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("i");
		public static SymbolAtom SegmentRef = SymbolTable.getSymbol("segment-ref");
		public static SymbolAtom Elem = SymbolTable.getSymbol("elem");
		public static SymbolAtom IterN = SymbolTable.getSymbol("iter-n");
		public static SymbolAtom Attrs = SymbolTable.getSymbol("attrs");
		public static SymbolAtom Opts = SymbolTable.getSymbol("opts");
		public static SymbolAtom Attribs = SymbolTable.getSymbol("attribs");
		public static SymbolAtom Decls = SymbolTable.getSymbol("decls");
		public static SymbolAtom SegmentReverse = SymbolTable.getSymbol("segment-reverse");
		public static SymbolAtom DivideModuleElements2 = SymbolTable.getSymbol("divide-module-elements2");
		public static SymbolAtom VbModuleMarker = SymbolTable.getSymbol("&vb-module");
		public static SymbolAtom RemoveScope = SymbolTable.getSymbol("remove-scope");
		public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
		public static SymbolAtom ApplyRules = SymbolTable.getSymbol("apply-rules");
		public static SymbolAtom DivideModuleElements = SymbolTable.getSymbol("divide-module-elements");
		public static SymbolAtom ActivexComponentsManager = SymbolTable.getSymbol("*activex-components-manager*");
		public static SymbolAtom AddMethodsForModule = SymbolTable.getSymbol("add-methods-for-module");
		public static SymbolAtom AdvanceFile = SymbolTable.getSymbol("advance-file");
		public static SymbolAtom Stat = SymbolTable.getSymbol("stat");
		public static SymbolAtom ProcessStatement = SymbolTable.getSymbol("process-statement");
		/// <summary>
		/// Names beginning with ":", such as ":extends", keep the colon in the lookup string.
		/// Several of them, like ":cc-if" and ":option-strict", sit next to an "&amp;" counterpart
		/// with the same stem.
		/// </summary>
		public static SymbolAtom ExtendsKeyword = SymbolTable.getSymbol(":extends");
		public static SymbolAtom ClassKeyword = SymbolTable.getSymbol(":class");
		public static SymbolAtom PutOptions = SymbolTable.getSymbol("put-options");
		public static SymbolAtom ModuleIncludeKeyword = SymbolTable.getSymbol(":module-include");
		public static SymbolAtom ModuleNameKeyword = SymbolTable.getSymbol(":module-name");
		public static SymbolAtom ModuleHeaderKeyword = SymbolTable.getSymbol(":module-header");
		public static SymbolAtom ModuleKeyword = SymbolTable.getSymbol(":module");
		/// <summary>
		/// The trailing question mark is part of the name passed to getSymbol, here and in
		/// "number?", "equal?", "equals?", "char-alphabetic?", "empty-segment?", "is-feature-on?"
		/// and "is-user-hints-present?". All of their fields start with Is except EqualsPredicate.
		/// </summary>
		public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
		public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
		public static SymbolAtom NewVisibility = SymbolTable.getSymbol("new-visibility");
		public static SymbolAtom CmNewClassName = SymbolTable.getSymbol("cm-new-class-name");
		public static SymbolAtom CustomMappingsGetInfoForTypeDecl = SymbolTable.getSymbol("custom-mappings-get-info-for-type-decl");
		public static SymbolAtom CustomMappingForModule = SymbolTable.getSymbol("custom-mapping-for-module");
		public static SymbolAtom ModuleModifiers = SymbolTable.getSymbol("module-modifiers");
		public static SymbolAtom Component = SymbolTable.getSymbol("component");
		public static SymbolAtom RenamingTable = SymbolTable.getSymbol("*renaming-table*");
		public static SymbolAtom GetRenamedName = SymbolTable.getSymbol("get-renamed-name");
		public static SymbolAtom TopLevelRenameIfNecessary = SymbolTable.getSymbol("top-level-rename-if-necessary");
		public static SymbolAtom NewModuleName = SymbolTable.getSymbol("new-module-name");
		public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
		public static SymbolAtom AdvanceControl = SymbolTable.getSymbol("*advance-control*");
		public static SymbolAtom InitFile = SymbolTable.getSymbol("init-file");
		public static SymbolAtom Options = SymbolTable.getSymbol("options");
		public static SymbolAtom Attributes = SymbolTable.getSymbol("attributes");
		public static SymbolAtom Declarations = SymbolTable.getSymbol("declarations");
		public static SymbolAtom FinalResult = SymbolTable.getSymbol("final-result");
		public static SymbolAtom ScopeInfoManager = SymbolTable.getSymbol("*scope-info-manager*");
		public static SymbolAtom AddScope = SymbolTable.getSymbol("add-scope");
		public static SymbolAtom IsUserHintsPresent = SymbolTable.getSymbol("is-user-hints-present?");
		public static SymbolAtom AddNamespace = SymbolTable.getSymbol("add-namespace");
		public static SymbolAtom AddImport = SymbolTable.getSymbol("add-import");
		public static SymbolAtom VbAttributeMarker = SymbolTable.getSymbol("&vb-attribute");
		public static SymbolAtom SAtom = SymbolTable.getSymbol("s");
		public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
		public static SymbolAtom GetName = SymbolTable.getSymbol("get-name");
		public static SymbolAtom Extention = SymbolTable.getSymbol("extention");
		public static SymbolAtom Elements = SymbolTable.getSymbol("elements");
		public static SymbolAtom VbModuleElement = SymbolTable.getSymbol("vb-module-element");
		public static SymbolAtom VbCompilationErrorComp = SymbolTable.getSymbol("vb-compilation-error-comp");
		public static SymbolAtom VbOption = SymbolTable.getSymbol("vb-option");
		public static SymbolAtom VbDeclaration = SymbolTable.getSymbol("vb-declaration");
		public static SymbolAtom VbAttribute = SymbolTable.getSymbol("vb-attribute");
		public static SymbolAtom VbExpression = SymbolTable.getSymbol("vb-expression");
		public static SymbolAtom DeftypeMarker = SymbolTable.getSymbol("&deftype");
		public static SymbolAtom LogmDeftypeRemoved = SymbolTable.getSymbol("logm-deftype-removed");
		/// <summary>
		/// In "log-&amp;-get-ewi" the ampersand sits inside the name rather than at the front. The
		/// string is passed to getSymbol as written.
		/// </summary>
		public static SymbolAtom LogAndGetEwi = SymbolTable.getSymbol("log-&-get-ewi");
		public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
		public static SymbolAtom GetOriginalDeclRange = SymbolTable.getSymbol("get-original-decl-range");
		public static SymbolAtom S0Atom = SymbolTable.getSymbol("s0");
		public static SymbolAtom Character1 = SymbolTable.getSymbol("character1");
		public static SymbolAtom Character0 = SymbolTable.getSymbol("character0");
		public static SymbolAtom GetDeclRange = SymbolTable.getSymbol("get-decl-range");
		public static SymbolAtom Typename = SymbolTable.getSymbol("typename");
		public static SymbolAtom GetTargetType = SymbolTable.getSymbol("get-target-type");
		/// <summary>
		/// ObjectMarker through BooleanMarker form a run of "&amp;"-prefixed names that are looked
		/// up one after another at type initialization. Adding a marker here only adds one more
		/// getSymbol call to that sequence.
		/// </summary>
		public static SymbolAtom ObjectMarker = SymbolTable.getSymbol("&object");
		public static SymbolAtom VariantMarker = SymbolTable.getSymbol("&variant");
		public static SymbolAtom DateMarker = SymbolTable.getSymbol("&date");
		public static SymbolAtom DecimalMarker = SymbolTable.getSymbol("&decimal");
		public static SymbolAtom DoubleMarker = SymbolTable.getSymbol("&double");
		public static SymbolAtom SingleMarker = SymbolTable.getSymbol("&single");
		public static SymbolAtom CurrencyMarker = SymbolTable.getSymbol("&currency");
		public static SymbolAtom LongMarker = SymbolTable.getSymbol("&long");
		public static SymbolAtom IntegerMarker = SymbolTable.getSymbol("&integer");
		public static SymbolAtom ByteMarker = SymbolTable.getSymbol("&byte");
		public static SymbolAtom StringMarker = SymbolTable.getSymbol("&string");
		public static SymbolAtom BooleanMarker = SymbolTable.getSymbol("&boolean");
		public static SymbolAtom GetOriginalDecl = SymbolTable.getSymbol("get-original-decl");
		public static SymbolAtom DeftypesTable = SymbolTable.getSymbol("*deftypes-table*");
		public static SymbolAtom Letter = SymbolTable.getSymbol("letter");
		public static SymbolAtom CharUpcase = SymbolTable.getSymbol("char-upcase");
		public static SymbolAtom Puthash = SymbolTable.getSymbol("puthash");
		public static SymbolAtom IterSegment = SymbolTable.getSymbol("iter-segment");
		public static SymbolAtom HasCurrentModuleDeftypes = SymbolTable.getSymbol("*has-current-module-deftypes*");
		public static SymbolAtom SkeletonEval = SymbolTable.getSymbol("skeleton-eval");
		public static SymbolAtom TypeAtom = SymbolTable.getSymbol("type");
		public static SymbolAtom Letters = SymbolTable.getSymbol("letters");
		/// <summary>
		/// The conditional-compilation pairs do not all share one stem. CcElsifMarker looks up
		/// "&amp;cc-elsif" while CcElseIfKeyword looks up ":cc-else-if". The if, else, end-if and
		/// const pairs use the same stem with both prefixes.
		/// </summary>
		public static SymbolAtom CcEndIfMarker = SymbolTable.getSymbol("&cc-end-if");
		public static SymbolAtom CcEndIfKeyword = SymbolTable.getSymbol(":cc-end-if");
		public static SymbolAtom CcElseMarker = SymbolTable.getSymbol("&cc-else");
		public static SymbolAtom CcElseKeyword = SymbolTable.getSymbol(":cc-else");
		public static SymbolAtom CcElsifMarker = SymbolTable.getSymbol("&cc-elsif");
		public static SymbolAtom CcElseIfKeyword = SymbolTable.getSymbol(":cc-else-if");
		public static SymbolAtom CcIfMarker = SymbolTable.getSymbol("&cc-if");
		public static SymbolAtom IsNumber = SymbolTable.getSymbol("number?");
		public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom CcIfKeyword = SymbolTable.getSymbol(":cc-if");
		public static SymbolAtom IsCharAlphabetic = SymbolTable.getSymbol("char-alphabetic?");
		public static SymbolAtom Char2 = SymbolTable.getSymbol("char2");
		public static SymbolAtom Char1 = SymbolTable.getSymbol("char1");
		/// <summary>
		/// The "+" characters joining the words are part of the string given to getSymbol. They are
		/// looked up as written, not split into separate names.
		/// </summary>
		public static SymbolAtom SwFeatureAdvancedPreprocessorDirectives = SymbolTable.getSymbol("sw-feature+advanced+preprocessor+directives");
		public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");
		public static SymbolAtom IsFeatureOn = SymbolTable.getSymbol("is-feature-on?");
		public static SymbolAtom RightSide = SymbolTable.getSymbol("right-side");
		public static SymbolAtom Trim = SymbolTable.getSymbol("trim");
		public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
		public static SymbolAtom S2Atom = SymbolTable.getSymbol("s2");
		public static SymbolAtom RightChar = SymbolTable.getSymbol("right-char");
		public static SymbolAtom LeftChar = SymbolTable.getSymbol("left-char");
		public static SymbolAtom S1Atom = SymbolTable.getSymbol("s1");
		public static SymbolAtom PropDigit = SymbolTable.getSymbol("prop-digit");
		/// <summary>
		/// IsEqual looks up "equal?" and EqualsPredicate looks up "equals?". The strings differ by
		/// one letter, so the two fields give different atoms.
		/// </summary>
		public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
		public static SymbolAtom Right = SymbolTable.getSymbol("right");
		public static SymbolAtom StringAtom = SymbolTable.getSymbol("string");
		public static SymbolAtom Left = SymbolTable.getSymbol("left");
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static SymbolAtom StrNotEquals = SymbolTable.getSymbol("str-not-equals");
		public static SymbolAtom EqualsPredicate = SymbolTable.getSymbol("equals?");
		public static SymbolAtom StrEquals = SymbolTable.getSymbol("str-equals");
		public static SymbolAtom GenerateProcessDirectiveCondition = SymbolTable.getSymbol("generate-process-directive-condition");
		public static SymbolAtom Cond = SymbolTable.getSymbol("cond");
		public static SymbolAtom ProcessDirectiveCondition = SymbolTable.getSymbol("process-directive-condition");
		public static SymbolAtom CcConstMarker = SymbolTable.getSymbol("&cc-const");
		public static SymbolAtom CcConstKeyword = SymbolTable.getSymbol(":cc-const");
		public static SymbolAtom ExtensibilityRenamingDirectives = SymbolTable.getSymbol("extensibility-renaming-directives");
		public static SymbolAtom SpecStmt = SymbolTable.getSymbol("*spec-stmt*");
		public static SymbolAtom Name = SymbolTable.getSymbol("name");
		public static SymbolAtom Value = SymbolTable.getSymbol("value");
		public static SymbolAtom VbDirective = SymbolTable.getSymbol("vb-directive");
		/// <summary>
		/// The option fields come in "&amp;option-..." and ":option-..." pairs: base-0, base-1,
		/// cmp-database, cmp-bin, cmp-txt, strict and explicit. OptionsBase and OptionCompareText
		/// use asterisk-wrapped names instead.
		/// </summary>
		public static SymbolAtom OptionBase0Marker = SymbolTable.getSymbol("&option-base-0");
		public static SymbolAtom OptionBase0Keyword = SymbolTable.getSymbol(":option-base-0");
		public static SymbolAtom OptionBase1Marker = SymbolTable.getSymbol("&option-base-1");
		public static SymbolAtom OptionBase1Keyword = SymbolTable.getSymbol(":option-base-1");
		public static SymbolAtom OptionsBase = SymbolTable.getSymbol("*options-base*");
		public static SymbolAtom OptionCmpDatabaseMarker = SymbolTable.getSymbol("&option-cmp-database");
		public static SymbolAtom OptionCmpDatabaseKeyword = SymbolTable.getSymbol(":option-cmp-database");
		public static SymbolAtom OptionCmpBinMarker = SymbolTable.getSymbol("&option-cmp-bin");
		public static SymbolAtom OptionCmpBinKeyword = SymbolTable.getSymbol(":option-cmp-bin");
		public static SymbolAtom OptionCmpTxtMarker = SymbolTable.getSymbol("&option-cmp-txt");
		public static SymbolAtom OptionCmpTxtKeyword = SymbolTable.getSymbol(":option-cmp-txt");
		public static SymbolAtom OptionCompareText = SymbolTable.getSymbol("*option-compare-text*");
		public static SymbolAtom OptionStrictMarker = SymbolTable.getSymbol("&option-strict");
		public static SymbolAtom OptionStrictKeyword = SymbolTable.getSymbol(":option-strict");
		public static SymbolAtom OptionExplicitMarker = SymbolTable.getSymbol("&option-explicit");
		public static SymbolAtom IsEmptySegment = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom ArrowRes = SymbolTable.getSymbol("->res");
		public static SymbolAtom OptionExplicitKeyword = SymbolTable.getSymbol(":option-explicit");
		public static SymbolAtom OnOff = SymbolTable.getSymbol("on-off");
		/// <summary>
		/// OptionPrivModMarker has no ":option-priv-mod" counterpart in this class, unlike the
		/// other option markers above.
		/// </summary>
		public static SymbolAtom OptionPrivModMarker = SymbolTable.getSymbol("&option-priv-mod");
		/// <summary>
		/// NopKeyword has no "&amp;nop" partner in this class.
		/// </summary>
		public static SymbolAtom NopKeyword = SymbolTable.getSymbol(":nop");
		public static SymbolAtom ToResSymbol = SymbolTable.getSymbol("to-res");
		public static SymbolAtom Lprint = SymbolTable.getSymbol("lprint");
		public static SymbolAtom GetStr = SymbolTable.getSymbol("get-str");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XAtom = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer in the type initializer. Once it returns, every field in
		/// the class has been assigned before ordinary code outside the initializer can read any of
		/// them.
		/// </summary>
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
