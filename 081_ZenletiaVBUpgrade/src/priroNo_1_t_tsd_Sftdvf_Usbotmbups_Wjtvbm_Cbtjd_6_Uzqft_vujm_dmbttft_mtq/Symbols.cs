/*
 * Builds a fixed catalogue of interpreter symbol atoms. Each public static field of Symbols is
 * filled once, during type initialization, by passing a string literal to
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol and keeping the SymbolAtom it returns, so
 * an atom can be reached through a C# member name. No initializer reads another field of this
 * class, so each depends only on its own literal. The class holds no instance data, and every
 * field gets its value without an instance being created.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq {
    [System.Serializable]
    public partial class Symbols {
        /// <summary>
        /// The body is empty and assigns nothing. The atoms live in static fields, so every
        /// instance shares the same values and creating instances adds no getSymbol calls.
        /// </summary>
        public Symbols() {
        }
        /// <summary>
        /// Static field initializers run once per application domain, in the textual order of this
        /// file, as part of type initialization. The class has no static constructor, so the
        /// runtime may run them at any point before the first static field is read. Whatever work
        /// getSymbol does for all of these names therefore happens then, in one batch, rather than
        /// at each use.
        /// </summary>
        public static SymbolAtom MultipleHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "multiple-hashtable" );
        /// <summary>
        /// The fields are public and not readonly, so any code may assign a different atom to one
        /// of them, and every later reader sees that change for the rest of the process. Three
        /// distinct literals are built from the same words: renaming-table here,
        /// &gt;&gt;renaming-table in StructRenamingTable and *renaming-table* in
        /// GlobalRenamingTable. Only the punctuation tells them apart.
        /// </summary>
        public static SymbolAtom RenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "renaming-table" );
        /// <summary>
        /// The C# name splits words that the literal runs together: is-keywordinconflict-incontext
        /// becomes IsKeywordInConflictInContext. Searching interpreter text for a word of the C#
        /// name will not find the atom, so search for the exact literal instead. The same holds for
        /// getmapallsources, gettypemapsallsources and callxoperator.
        /// </summary>
        public static SymbolAtom IsKeywordInConflictInContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "is-keywordinconflict-incontext" );
        public static SymbolAtom RsGetRenamedIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "rs-getrenamedidentifier" );
        /// <summary>
        /// A Global prefix stands for the asterisks around the literal, as in
        /// *upgrading-iis-project* here, and it is the only sign of them in the C# name. All nine
        /// such fields follow this pattern, down to GlobalDeffIdentation at the end.
        /// </summary>
        public static SymbolAtom GlobalUpgradingIisProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*upgrading-iis-project*" );
        /// <summary>
        /// A Keyword prefix stands for a leading colon, so this atom is :id, not id. The plain form
        /// is Id and the ampersand form &amp;id is AmpersandId, giving three separate literals that
        /// differ only by their first character. KeywordConstructor follows the same rule.
        /// </summary>
        public static SymbolAtom KeywordId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":id" );
        public static SymbolAtom NameRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "name-res" );
        public static SymbolAtom MapRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "map-res" );
        /// <summary>
        /// Single-letter fields such as F, C, N, V, K, X and Y each map to the same letter in lower
        /// case. E1, E2, S1 and S2 likewise map to their lower-case spelling with the digit kept.
        /// </summary>
        public static SymbolAtom F = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "f" );
        public static SymbolAtom GetMapAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "getmapallsources" );
        public static SymbolAtom NameAccordingToMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "name-according-to-map" );
        public static SymbolAtom KeywordConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":constructor" );
        public static SymbolAtom Renames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "renames" );
        public static SymbolAtom GetTypeMapsAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "gettypemapsallsources" );
        public static SymbolAtom NameAccordingToType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "name-according-to-type" );
        public static SymbolAtom TopLevelRenameIfNecessary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "top-level-rename-if-necessary" );
        /// <summary>
        /// A Struct prefix stands for a leading &gt;&gt; in the literal. The five fields of this
        /// form are StructRenamingTable, StructModule, StructLocal, StructMultipleHashtable and
        /// StructTypeDefinition. Their plain counterparts, where present, are separate fields with
        /// separate literals.
        /// </summary>
        public static SymbolAtom StructRenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ">>renaming-table" );
        public static SymbolAtom GlobalGenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*generate-csharp*" );
        /// <summary>
        /// A Predicate suffix stands for a trailing question mark, as in use-brackets?. Every
        /// literal ending in ? follows this rule except *is-migrating-usercontrol?*, which is named
        /// with the Global prefix instead and keeps Is at the front.
        /// </summary>
        public static SymbolAtom UseBracketsPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "use-brackets?" );
        public static SymbolAtom NewIdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "new-id-name" );
        /// <summary>
        /// Module, GetModule, ModuleDef and this field hold four different literals (module,
        /// get-module, module-def and &gt;&gt;module). A shared word in their C# names does not
        /// mean a shared literal, so pick by the exact string.
        /// </summary>
        public static SymbolAtom StructModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ">>module" );
        public static SymbolAtom StructLocal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ">>local" );
        public static SymbolAtom GetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-module" );
        public static SymbolAtom OldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "old-name" );
        public static SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "id-name" );
        public static SymbolAtom Temp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "temp" );
        public static SymbolAtom VerifyLocalityPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "verify-locality?" );
        public static SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "id" );
        public static SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "report-error-to-console" );
        public static SymbolAtom RenameIfNecessary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "rename-if-necessary" );
        public static SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "segment-rest" );
        public static SymbolAtom RemoveLastRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "remove-last-rename" );
        public static SymbolAtom CurrentEntries = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "current-entries" );
        /// <summary>
        /// The numbered pairs are declared as rename2, context2, then rename1, context1. The digit
        /// in each C# name matches the digit in its literal, so the declaration order is no guide
        /// to the numbering.
        /// </summary>
        public static SymbolAtom Rename2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "rename2" );
        public static SymbolAtom Context2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "context2" );
        public static SymbolAtom Rename1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "rename1" );
        public static SymbolAtom Context1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "context1" );
        public static SymbolAtom ForceAddPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "force-add?" );
        /// <summary>
        /// string=? is a different literal from equal? in EqualPredicate and from = in
        /// NumericEqual. The C# names spell the equals sign as Equal, so read the literal to tell
        /// which of the three a field holds.
        /// </summary>
        public static SymbolAtom StringEqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "string=?" );
        public static SymbolAtom NewEntry = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "new-entry" );
        public static SymbolAtom DeclaredName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "declared-name" );
        public static SymbolAtom OldEntry = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "old-entry" );
        public static SymbolAtom ExtensibilityName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "extensibility-name" );
        public static SymbolAtom ParserName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "parser-name" );
        public static SymbolAtom BaseName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "base-name" );
        public static SymbolAtom AddRenaming = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "add-renaming" );
        public static SymbolAtom OriginalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "original-name" );
        /// <summary>
        /// add-rename differs from add-renaming in AddRenaming only by its ending, and the two C#
        /// names also differ only there, so a slip of one word selects the other atom.
        /// </summary>
        public static SymbolAtom AddRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "add-rename" );
        public static SymbolAtom ValidateRenamedId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "validate-renamed-id" );
        /// <summary>
        /// Fields named after a glyph hold only that glyph: Plus is +, GreaterThan is &gt;,
        /// NumericEqual is = and Caret is ^. These four are the only single-character literals here
        /// that are not letters.
        /// </summary>
        public static SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "+" );
        public static SymbolAtom Number = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "number" );
        /// <summary>
        /// An arrow -&gt; in the literal becomes To in the C# name, as here and in
        /// OptiHashToSegment and HashtableToSegment. ToSegment on its own is the plain to-segment,
        /// with no arrow.
        /// </summary>
        public static SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "number->string" );
        public static SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "new-name" );
        /// <summary>
        /// An Ampersand prefix stands for a leading &amp;. The three such fields are AmpersandId,
        /// AmpersandTypeDot and AmpersandType, and the last two differ only by the -dot ending of
        /// the literal.
        /// </summary>
        public static SymbolAtom AmpersandId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "&id" );
        public static SymbolAtom GetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-info" );
        public static SymbolAtom AName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "a-name" );
        public static SymbolAtom ValidNewNamePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "valid-new-name?" );
        /// <summary>
        /// The angle brackets of &lt;renames-list&gt; show up only as the Type suffix of
        /// RenamesListType. This is the only literal in the list wrapped in angle brackets.
        /// </summary>
        public static SymbolAtom RenamesListType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "<renames-list>" );
        public static SymbolAtom GlobalIsMigratingUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*is-migrating-usercontrol?*" );
        public static SymbolAtom GetAccessLevel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-access-level" );
        public static SymbolAtom GetConflictResolutionScheme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-conflict-resolution-scheme" );
        public static SymbolAtom GetSubSignature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-sub-signature" );
        public static SymbolAtom SerializeSignature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "serialize-signature" );
        public static SymbolAtom RsGetPmeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "rs-getpmename" );
        public static SymbolAtom FuncName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "func-name" );
        public static SymbolAtom GetFullInterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-full-interface-name" );
        public static SymbolAtom InterfaceCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "interface-complete-name" );
        public static SymbolAtom GlobalInterfacesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*interfaces-manager*" );
        public static SymbolAtom ImplementedClassPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "implemented-class?" );
        public static SymbolAtom InterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "interface-name" );
        public static SymbolAtom Method = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "method" );
        public static SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "decl" );
        public static SymbolAtom CheckDeclCsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "check-decl-cs-name" );
        public static SymbolAtom SearchKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "search-key" );
        public static SymbolAtom AddCsPendingName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "add-cs-pending-name" );
        public static SymbolAtom Vb6Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "vb6-ref" );
        public static SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-right-side" );
        public static SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-complete-name" );
        public static SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "ref" );
        /// <summary>
        /// The literal *symbol-table* is just the name of an atom. The field's type is SymbolAtom,
        /// so it does not hold the SymbolTable class that every initializer here calls.
        /// </summary>
        public static SymbolAtom GlobalSymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*symbol-table*" );
        /// <summary>
        /// The literal is get-type, but the field is named GetTypeSymbol. A static field called
        /// GetType would hide the GetType method every class inherits from object, which the
        /// compiler reports as a warning, and inside this class the simple name GetType would then
        /// mean the field.
        /// </summary>
        public static SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-type" );
        public static SymbolAtom ReferenceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "reference-type" );
        public static SymbolAtom IsTypePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "is-type?" );
        public static SymbolAtom GetRenamedReferenceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-renamed-reference-name" );
        public static SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "complete-name" );
        /// <summary>
        /// Inside this class the simple name String refers to this field rather than to the
        /// System.String type. Code placed in Symbols that needs the type must write string or
        /// System.String.
        /// </summary>
        public static SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "string" );
        public static SymbolAtom SingleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "single-name" );
        public static SymbolAtom GetRenamedCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-renamed-complete-name" );
        public static SymbolAtom DefaultName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "default-name" );
        public static SymbolAtom DataEnvironemt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "dataenvironemt" );
        public static SymbolAtom C = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "c" );
        public static SymbolAtom Rename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "rename" );
        public static SymbolAtom N = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "n" );
        public static SymbolAtom IsPendingNamePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "is-pending-name?" );
        public static SymbolAtom GetRenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-renamed-name" );
        public static SymbolAtom NullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "null?" );
        public static SymbolAtom OverrideCsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "override-cs-name" );
        public static SymbolAtom PrjName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "prj-name" );
        public static SymbolAtom AddPrjName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "add-prj-name" );
        public static SymbolAtom CsPendingNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "cs-pending-names" );
        public static SymbolAtom Renamings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "renamings" );
        public static SymbolAtom UserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "user-type" );
        public static SymbolAtom Component = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "component" );
        public static SymbolAtom Reference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "reference" );
        /// <summary>
        /// The run of fields from EventDecl to Form holds plain lower-case words with no prefix or
        /// punctuation. Each C# name is the literal in Pascal case with its hyphens removed, as in
        /// event-decl becoming EventDecl and usercontrol becoming UserControl.
        /// </summary>
        public static SymbolAtom EventDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "event-decl" );
        public static SymbolAtom EnumDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "enum-decl" );
        public static SymbolAtom TypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "type-decl" );
        public static SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "properties" );
        public static SymbolAtom Module = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "module" );
        public static SymbolAtom Const = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "const" );
        public static SymbolAtom Functions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "functions" );
        public static SymbolAtom Field = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "field" );
        public static SymbolAtom DataEnvironment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "dataenvironment" );
        public static SymbolAtom UserControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "usercontrol" );
        public static SymbolAtom Class = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "class" );
        public static SymbolAtom Form = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "form" );
        public static SymbolAtom Undefined = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "undefined" );
        public static SymbolAtom ExtensibilitySkeletonEval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "extensibility-skeleton-eval" );
        public static SymbolAtom Namespace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "namespace" );
        public static SymbolAtom ExtensibilityRenamingNamespace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "extensibility-renaming-namespace" );
        public static SymbolAtom ExtensibilityRenamingDirectives = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "extensibility-renaming-directives" );
        public static SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "class-name" );
        public static SymbolAtom ExtensibilityInterfaceRenaming = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "extensibility-interfacerenaming" );
        public static SymbolAtom ExtensibilityLocalRenaming = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "extensibility-local-renaming" );
        public static SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "modifiers" );
        public static SymbolAtom ActualName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "actual-name" );
        public static SymbolAtom Context = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "context" );
        public static SymbolAtom ExtensibilityRemaning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "extensibility-remaning" );
        public static SymbolAtom UpdateHashDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "updatehash-definition" );
        /// <summary>
        /// The literals write puthash as one word, while the C# names split it into PutHash.
        /// puthash-definition, puthash-multiple-first, puthash-multiple and puthash are four
        /// distinct literals spread through the list.
        /// </summary>
        public static SymbolAtom PutHashDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "puthash-definition" );
        public static SymbolAtom PutHashMultipleFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "puthash-multiple-first" );
        public static SymbolAtom EmptySegmentPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "empty-segment?" );
        public static SymbolAtom RemHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "remhash" );
        public static SymbolAtom E1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "e1" );
        public static SymbolAtom E2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "e2" );
        public static SymbolAtom V = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "v" );
        /// <summary>
        /// remhash-multiple and remhash in RemHash differ only by the -multiple ending. The same
        /// pairing holds for updatehash-multiple and updatehash-definition, which differ in their
        /// whole ending.
        /// </summary>
        public static SymbolAtom RemHashMultiple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "remhash-multiple" );
        public static SymbolAtom IsTypeDefinitionPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "is-type-definition?" );
        public static SymbolAtom IsMultipleHashtablePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "is-multiple-hashtable?" );
        public static SymbolAtom ValueOrig = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "valueorig" );
        public static SymbolAtom K = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "k" );
        public static SymbolAtom UpdateHashMultiple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "updatehash-multiple" );
        /// <summary>
        /// mult-hashtable, multiple-hashtable in MultipleHashtable and multihash in MultiHash are
        /// three different literals built from similar words. Each C# name keeps the abbreviation
        /// of its own literal, so match on the exact spelling.
        /// </summary>
        public static SymbolAtom MultHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "mult-hashtable" );
        public static SymbolAtom Flag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "flag" );
        public static SymbolAtom AddToMultipleHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "addto-multiplehash" );
        public static SymbolAtom PutHashMultiple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "puthash-multiple" );
        public static SymbolAtom Library = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "library" );
        public static SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "str" );
        public static SymbolAtom TypeElems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "type-elems" );
        public static SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "name" );
        /// <summary>
        /// The gethash family has four separate literals: gethash-mult-pair,
        /// gethash-multiple-module, gethash-multiple and gethash. The C# names keep the same Mult
        /// and Multiple difference as the strings.
        /// </summary>
        public static SymbolAtom GetHashMultPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "gethash-mult-pair" );
        public static SymbolAtom First = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "first" );
        public static SymbolAtom ModuleDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "module-def" );
        public static SymbolAtom GetHashMultipleModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "gethash-multiple-module" );
        public static SymbolAtom UniqueKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "unique-key" );
        public static SymbolAtom Key2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "key2" );
        public static SymbolAtom GetHashMultiple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "gethash-multiple" );
        public static SymbolAtom MultiHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "multihash" );
        public static SymbolAtom OptiHashToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "optihash->segment" );
        public static SymbolAtom StructMultipleHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ">>multiple-hashtable" );
        public static SymbolAtom NewHashStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "new-hash-structure" );
        public static SymbolAtom NewHashTableData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "new-hash-table-data" );
        public static SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sch" );
        public static SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "^" );
        public static SymbolAtom Data = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "data" );
        public static SymbolAtom ReplaceInformation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "replace-information" );
        public static SymbolAtom NewTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "new-type-complete-name" );
        public static SymbolAtom NewKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "new-key" );
        public static SymbolAtom HashTableData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "hash-table-data" );
        public static SymbolAtom CloneStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "clone-structure" );
        public static SymbolAtom AmpersandTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "&type-dot" );
        public static SymbolAtom StructTypeDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ">>type-definition" );
        public static SymbolAtom AmpersandType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "&type" );
        public static SymbolAtom EnumKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "enum-key" );
        public static SymbolAtom MultipleDefs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "multiple-defs" );
        public static SymbolAtom EnumDefRequiresRenamePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "enum-def-requires-rename?" );
        public static SymbolAtom HashtableToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "hashtable->segment" );
        public static SymbolAtom ToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "to-segment" );
        public static SymbolAtom SegmentPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "segment?" );
        public static SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "segment-length" );
        public static SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ">" );
        public static SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "key" );
        public static SymbolAtom Defs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "defs" );
        public static SymbolAtom IsThereMultipleDefsPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "is-there-multiple-defs?" );
        public static SymbolAtom GlobalProcessingActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*processing-activex*" );
        public static SymbolAtom ValueSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "value-segment" );
        public static SymbolAtom PutHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "puthash" );
        public static SymbolAtom GlobalRenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*renaming-table*" );
        public static SymbolAtom AddCsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "add-cs-name" );
        public static SymbolAtom EqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "equal?" );
        public static SymbolAtom GlobalCurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*current-module-name*" );
        public static SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "string-append" );
        public static SymbolAtom TmpKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "tmpkey" );
        public static SymbolAtom Put = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "put" );
        public static SymbolAtom SegmentReverse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "segment-reverse" );
        public static SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "bag" );
        public static SymbolAtom GetBag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-bag" );
        public static SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "gethash" );
        public static SymbolAtom Get = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get" );
        public static SymbolAtom HashTableCount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "hash-table-count" );
        public static SymbolAtom NumericEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "=" );
        public static SymbolAtom EmptyPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "empty?" );
        public static SymbolAtom Content = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "content" );
        public static SymbolAtom PutMultiple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "put-multiple" );
        public static SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "cons-segment" );
        public static SymbolAtom GetMultSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-mult-segment" );
        public static SymbolAtom Hash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "hash" );
        public static SymbolAtom SetHashStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "set-hash-structure" );
        public static SymbolAtom StringPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "string?" );
        public static SymbolAtom BooleanPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "boolean?" );
        public static SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "y" );
        public static SymbolAtom TheEpair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "the-epair" );
        public static SymbolAtom Definition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "definition" );
        public static SymbolAtom GetActualValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-actual-values" );
        public static SymbolAtom Values = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "values" );
        public static SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "value" );
        public static SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "s1" );
        public static SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "s2" );
        public static SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "epair" );
        /// <summary>
        /// Key1 and Value1 are declared together here, while Key2 and Key are declared much
        /// earlier. Each initializer reads only its own literal, so moving a declaration changes
        /// only when its getSymbol call runs within type initialization.
        /// </summary>
        public static SymbolAtom Key1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "key1" );
        public static SymbolAtom Value1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "value1" );
        public static SymbolAtom OtherKeys = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "other-keys" );
        public static SymbolAtom Anything = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "anything" );
        public static SymbolAtom GetMultiple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-multiple" );
        public static SymbolAtom ClrHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "clrhash" );
        public static SymbolAtom Clean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "clean" );
        /// <summary>
        /// makehash and makehash-equal are separate literals. In MakeHashEqual, the word Equal
        /// comes from the -equal ending, not from an = or ? in the literal as it does with
        /// NumericEqual and EqualPredicate.
        /// </summary>
        public static SymbolAtom MakeHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "makehash" );
        public static SymbolAtom MakeHashEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "makehash-equal" );
        public static SymbolAtom HashStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "hash-structure" );
        public static SymbolAtom CaseSensitivePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "case-sensitive?" );
        public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "segment" );
        public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "callxoperator" );
        public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "original-structure" );
        public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "functor" );
        public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "rest" );
        public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "map-segment" );
        public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "new-rest" );
        public static SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "x" );
        public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "eval" );
        public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "result" );
        public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "eval-depth-first" );
        /// <summary>
        /// This is the last initializer. A field added after it is initialized after it, and a
        /// field added anywhere in the list takes its place in the same textual order of static
        /// initialization.
        /// </summary>
        public static SymbolAtom GlobalDeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*deff-identation*" );
    }
}
