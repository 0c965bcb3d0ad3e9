/*
 * Builds a fixed catalog of symbol atoms. Each atom is looked up once by its exact text through
 * SymbolTable.getSymbol and kept in a public static field, so other code can name the atom by
 * field instead of repeating the string. All 278 fields, from the "&dot" entry down to the
 * "*deff-identation*" entry, are set by static initializers that run in declaration order during
 * type initialization. The runtime finishes that initialization before any field is first read. No
 * initializer reads another field, so inside this class no value depends on another.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;

    /// <summary>
    /// Serialization covers instance fields only, and this class declares none. A serialized
    /// instance therefore carries no data, and the static atoms are neither written nor restored by
    /// it. After deserialization the fields still hold whatever the current application domain set
    /// during type initialization.
    /// </summary>
    [System.Serializable()]
    public class SymbolCatalog {
        /// <summary>
        /// Does no work. Every member is static, so an instance holds nothing and reading a field
        /// does not need one. Calling this constructor is not what fills the fields; type
        /// initialization does that, before the first read of any of them.
        /// </summary>
        public SymbolCatalog() {
        }

        /// <summary>
        /// Static field initializers run in textual order, so this getSymbol call is the first one
        /// made and the call for "*deff-identation*" at the bottom is the last. If any call throws,
        /// the whole type initializer fails. From then on, every access to any field of
        /// SymbolCatalog raises TypeInitializationException for the rest of the application domain,
        /// not just access to the field whose lookup failed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        /// <summary>
        /// None of the fields is readonly. Assigning a different atom to one replaces it for every
        /// reader that comes after the assignment, in any class, because there is one copy per
        /// application domain. This is the first of many texts wrapped in asterisks; the asterisks
        /// are part of the literal passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalConstsValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-consts-values*");
        /// <summary>
        /// The text here is "is-a-const?", while IsConstantValue further down uses "is-a-constant".
        /// The two field names differ only by the Value suffix, so choose by the literal each one
        /// carries, not by the name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-const?");
        /// <summary>
        /// "skeleton-eval-dim" here and "process-dim" a few fields down share the "dim" stem.
        /// Several later stems, such as vb-alias, enum-decl, prop-set, prop-let, prop-get,
        /// sub-decl, implements and class, also have a "skeleton-eval-" text near a "process-"
        /// text. Nothing in this class links the fields of a stem; they are separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalDim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-dim");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
        /// <summary>
        /// This text uses a plain "get" after "cvarinfo-". Other getter-like fields
        /// (CVarInfoGetValue, CVarInfoGetName, VbTypeInfoGetAlias, VbTypeInfoGetName,
        /// VbTypeInfoGetRename, VbTypeInfoGetOriginalName, CMethodInfoGetName,
        /// CMethodInfoGetRename) carry "kget" in their text even though their field names read Get.
        /// A new field must copy the literal exactly rather than derive it from the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CVarInfoGetVarKind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cvarinfo-getvarkind");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarKind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-kind");
        /// <summary>
        /// Six fields carry a Keyword suffix (VarKeyword, ElseKeyword, EnumKeyword, GetKeyword,
        /// TypeKeyword, NameKeyword), and each text is just the bare word. The suffix exists only
        /// in the C# name and is not part of what getSymbol receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with-events?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessDim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-dim");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
        /// <summary>
        /// Sixteen fields end in Marker, and they are exactly the ones whose text begins with an
        /// ampersand: dot, long, boolean, integer, private, fun-type, ambiguous-scalar, uint32,
        /// void, arg, variant, public, type-dot, id, type and event-interface-info. Keeping that
        /// suffix for any new ampersand text preserves this one-to-one naming.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
        /// <summary>
        /// Texts ending in "-table*" are held by AliasesTable, ActiveXModulesTable, RenamingTable,
        /// ModuleTmpTable, PropertiesTable, WithEventsTable, InheritanceTable, FormsTable,
        /// MappingTable and SymbolTableMap. The last of these breaks the pattern in its field name
        /// only; its text is "*symbol-table*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AliasesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*aliases-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-types*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-info");
        /// <summary>
        /// "skeleton-eval-vb-alias", "vbtypeinfo-kgetalias" and "process-vb-alias" sit on three
        /// consecutive fields. As everywhere in this class, their order changes only the order of
        /// the lookups, never the value any field receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalVbAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-vb-alias");
        /// <summary>
        /// The field name reads GetAlias, but the literal has "kgetalias". A lookup made elsewhere
        /// with "vbtypeinfo-getalias" passes a different string to getSymbol than this field did.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-kgetalias");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessVbAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-vb-alias");
        /// <summary>
        /// "add-type-decl-info" is a different literal from "*type-decl-info*", which TypeDeclInfo
        /// holds further down. One has a verb prefix and no asterisks; the other is
        /// asterisk-wrapped. Keep each field tied to its own literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddTypeDeclInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-type-decl-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-type-name");
        /// <summary>
        /// Three texts in this class end in "-activex?" with different stems: "is-to-activex?"
        /// here, "is-complete-name-from-activex?" on IsCompleteNameFromActiveX, and
        /// "is-type-complete-name-to-activex?" on IsTypeCompleteNameToActiveX. Their field names
        /// follow the same stems.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasFuncInitialize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-func-initialize?");
        /// <summary>
        /// Three neighbouring texts start with "*processing-type-decl". They differ in what
        /// follows: "-initialization*", "*" alone, and "-name*". Each literal is passed whole, so
        /// the shorter text "*processing-type-decl*" is never built by trimming a longer one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingTypeDeclInitialization = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-type-decl-initialization*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingTypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-type-decl*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingTypeDeclName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-type-decl-name*");
        /// <summary>
        /// "skeleton-type-decl" has no "eval" in it, unlike the other "skeleton-eval-" texts in
        /// this class. It is followed by "type-name", "type-decl" and "process-type-decl", which
        /// complete the type-decl stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonTypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-type-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessTypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-type-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCompleteNameFromActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-complete-name-from-activex?");
        /// <summary>
        /// "custom-mappings-get-info-for-type" and "custommaps-new-name" on the next field spell
        /// their prefixes differently, one hyphenated and one run together. A search for either
        /// prefix alone will not find both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMappingsGetInfoForType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-info-for-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMapsNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custommaps-new-name");
        /// <summary>
        /// This begins the first of several texts prefixed "ppinfo-". Some of them have a partner
        /// field holding the same text without the prefix; these two do not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoExistsEnumName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-exists-enum-name?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoGetTargetEnumClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-get-target-enum-class-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name");
        /// <summary>
        /// EnumNameMap2 is declared before EnumNameMap1. Because no initializer depends on another,
        /// swapping them would change only which getSymbol call runs first, not the atom either
        /// field ends up holding.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumNameMap2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-name-map2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumNameMap1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-name-map1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXModulesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-modules-table*");
        /// <summary>
        /// The text is the single character "=". EqualsSign is only the C# name chosen for it;
        /// MinusSign, further down, likewise holds "-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasSpaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-spaces?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSpaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-spaces");
        /// <summary>
        /// The text runs "keywordinconflict" and "incontext" together with only two hyphens, so it
        /// does not match a fully hyphenated spelling of the same words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordInConflictInContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-keywordinconflict-incontext");
        /// <summary>
        /// This is the first pair whose texts differ only by a leading "ppinfo-":
        /// "ppinfo-standard-field-options-for-enum" here and "standard-field-options-for-enum"
        /// next. The same pattern appears in StandardFieldOptions, StandardFieldOptionsDynamicName,
        /// StandardSubArgsForcedOptions, StandardFunArgsForcedOptions, StandardSubOptions and
        /// StandardFunOptions. In each pair, the field names differ by the PpInfo prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoStandardFieldOptionsForEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-standard-field-options-for-enum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsForEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-for-enum");
        /// <summary>
        /// "rs-getrenamedidentifier" has only one hyphen, after "rs". "get-renamed-name" on
        /// GetRenamedName is a separate literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetRenamedIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getrenamedidentifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpRenames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-renames");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-module-name");
        /// <summary>
        /// Segment1 and Segment2 hold the two-character texts "s1" and "s2". Their field names are
        /// longer than the literals, so code that writes the literal directly must use the short
        /// form shown here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNewAccess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-access?");
        /// <summary>
        /// The text starts with "&gt;&gt;" rather than a letter, ampersand or asterisk. It is the
        /// only literal in the class with that opening.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDefinitionArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>type-definition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGlobalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-global-type");
        /// <summary>
        /// The field name reads GetValue, but the literal has "kgetvalue", following the "kget"
        /// spelling noted for the other getter-like texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CVarInfoGetValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cvarinfo-kgetvalue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadFromString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("read-from-string");
        /// <summary>
        /// Plain "get" again: "cvarinfo-getvartype". Within the "cvarinfo-" texts, "getvarkind" and
        /// "getvartype" use "get", while "kgetvalue" and "kgetname" use "kget".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CVarInfoGetVarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cvarinfo-getvartype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddCsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-cs-name");
        /// <summary>
        /// "cvarinfo-kgetname" is separate from "var-name" on the next field and from
        /// "cmethodinfo-kgetname" and "vbtypeinfo-kgetname" elsewhere. All four contain "name", but
        /// none is a substring of another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CVarInfoGetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cvarinfo-kgetname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
        /// <summary>
        /// IndexSymbol holds the one-letter text "i". As with "s", "s1", "s2" and "x", the field
        /// name does not appear in the literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
        /// <summary>
        /// "cvardefsinfo-getvar" here and "cvardefsinfo-getnumvars" a few fields down share the
        /// "cvardefsinfo-" prefix. Both use plain "get".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CVarDefsInfoGetVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cvardefsinfo-getvar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-var");
        /// <summary>
        /// "iter-n", "elems-info", "num-elems" and, later, "elems" are four distinct literals built
        /// from overlapping words. Each field refers only to its own exact string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterN = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-n");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElemsInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elems-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CVarDefsInfoGetNumVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cvardefsinfo-getnumvars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumElems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num-elems");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheTypeEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type-enum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoStandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-standard-field-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
        /// <summary>
        /// The field name spells DefiningAClass, while the literal is "old-definig-a-class".
        /// getSymbol receives the literal exactly as written here, which differs from the
        /// "*defining-a-class*" text held by DefiningAClass further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldDefiningAClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-definig-a-class");
        /// <summary>
        /// "skeleton-eval-enum-decl" opens a run that reaches "process-enum". Note that the process
        /// text ends in "enum", not "enum-decl", even though EnumDecl earlier holds "enum-decl".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalEnumDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-enum-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-getvars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elems");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAccess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-enum");
        /// <summary>
        /// The "is-a-prop-" texts have fields whose names drop the "a": IsPropWithSet,
        /// IsPropValueByRef, IsPropDefault, IsPropWithGet, IsPropWithLet and IsPropWithoutLet. Keep
        /// the "is-a-" spelling in any literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-set");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalPropSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-prop-set");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessPropSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-prop-set");
        /// <summary>
        /// "*module-tmp-table*" is asterisk-wrapped, while "temp-module-name" on TempModuleName and
        /// "tmp-renames" on TmpRenames are not. The three spell the short form as "tmp" or "temp"
        /// differently.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleTmpTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*module-tmp-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddActiveXPropertyRenaming = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-activex-property-renaming");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropValueByRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-value-byref");
        /// <summary>
        /// SlotS holds the one-letter text "s". It is a different literal from "s1" and "s2".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SlotS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        /// <summary>
        /// "byval?" is a single run of letters plus "?", whereas "param-byref?" on the next field
        /// and "is-a-prop-value-byref" earlier each add their own prefix. No two of them share a
        /// complete literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsByVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamByRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-byref?");
        /// <summary>
        /// "skeleton-eval-prop-let" begins the prop-let stem, which reaches "process-prop-let".
        /// Between them sit "get-without-last-param", "get-last-param" and "last-param".
        /// "last-param-opt", held by LastParamOpt, is yet another separate literal further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalPropLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-prop-let");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetWithoutLastParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-without-last-param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLastParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-last-param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessPropLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-prop-let");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGlobalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-global-var");
        /// <summary>
        /// The ampersand text here is "&amp;ambiguous-scalar", the longest Marker literal apart
        /// from "&amp;event-interface-info".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmbiguousScalarMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ambiguous-scalar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropDefault = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-get");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-let");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-variable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstantValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-constant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashMultiElemIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-multi-elem-includes?");
        /// <summary>
        /// "is-a-prop-without-let" and "is-a-prop-with-let" differ only by "out". Both exist as
        /// separate fields, so pick by the literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithoutLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-without-let");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*properties-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutPropCharac = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-prop-charac");
        /// <summary>
        /// "verify-webclass-exception" runs "webclass" together as one word inside an otherwise
        /// hyphenated text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VerifyWebClassException = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verify-webclass-exception");
        /// <summary>
        /// "skeleton-eval-prop-get" and "process-prop-get" sit together. This completes the set,
        /// alongside the prop-set and prop-let pairs above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalPropGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-prop-get");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessPropGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-prop-get");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastParamOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-param-opt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUserLibrary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user-library?");
        /// <summary>
        /// Texts containing "ole-color" appear three times: "generate-ole-color-mapping" here, then
        /// "change-args-ole-color" and "set-mapping-ole-color". The word order differs in each.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateOleColorMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-ole-color-mapping");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeCompleteNameToActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-complete-name-to-activex?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoStandardFieldOptionsDynamicName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-standard-field-options-dynamic-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondForOverrideProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond-for-override-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsDynamicName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-dynamic-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-name");
        /// <summary>
        /// "skeleton-eval-common-property-part" has no matching "process-" text in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalCommonPropertyPart = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-common-property-part");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeDots = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-type-dots");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGlobalSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-global-sub");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAccessLevel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-access-level");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StoreAccessModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("store-access-modifier");
        /// <summary>
        /// "seg-review-deftypes" and "review-deftypes" differ only by the leading "seg-". They are
        /// held in separate fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegReviewDeftypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg-review-deftypes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReviewDeftypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("review-deftypes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Uint32Marker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&uint32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsVbControlExtender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends-vbcontrolextender");
        /// <summary>
        /// The field name spells Intrinsic, while the literal spells "instrinsic".
        /// GetActiveXToInstrinsicAllSources keeps "Instrinsic" in both its field name and its text.
        /// The literal, not the field name, is what getSymbol matched.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVb6ActiveXToIntrinsic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb6activex-to-instrinsic?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeArgsOleColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-args-ole-color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetMappingOleColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-mapping-ole-color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDeclsToInterfaceInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-decls-to-interface-info");
        /// <summary>
        /// Texts ending in "allsources" are written without hyphens: "getdefaultpropallsources",
        /// "gettypemapsallsources" and "getactivextoinstrinsicallsources". A hyphenated spelling
        /// would be a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultpropallsources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*default-properties*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoStandardSubArgsForcedOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-standard-sub-args-forced-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardSubArgsForcedOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-args-forced-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoStandardFunArgsForcedOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-standard-fun-args-forced-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunArgsForcedOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-args-forced-options");
        /// <summary>
        /// This is the asterisk-wrapped counterpart of the "add-type-decl-info" literal held by
        /// AddTypeDeclInfo.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDeclInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-decl-info*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoStandardSubOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-standard-sub-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardSubOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoStandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-standard-fun-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
        /// <summary>
        /// "ppinfo-put-map" and "ppinfo-put-type-map" further down differ by "type-". Both lack a
        /// partner without the prefix in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoPutMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-put-map");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
        /// <summary>
        /// The field name and its text do not share a prefix: the literal begins "crsprojectinfo-".
        /// Searching for the field's leading word in symbol texts will not find it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoSetStartupModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-setstartupmodule");
        /// <summary>
        /// This literal is one unbroken run of letters with no hyphens or punctuation.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgumentKeepInternalProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbargumentkeepinternalproperties");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Before = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newarg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("thearg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-element");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInActiveXLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-in-activex-lib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variant-activex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateVariantArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("updatevariantarg");
        /// <summary>
        /// "skeleton-eval-sub-decl" opens a long run that ends at "process-sub-decl". In between
        /// are the "cmethodinfo-" texts and plain words like "args", "type" and "modifiers".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CMethodInfoGetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmethodinfo-kgetname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CMethodInfoGetRetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmethodinfo-getrettype");
        /// <summary>
        /// The literal contains "-&gt;" between "celemdesc" and "ktype". The field name drops the
        /// arrow and keeps "KType".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CElemDescKType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("celemdesc->ktype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
        /// <summary>
        /// "cmethodinfo-isdefault" and "cmethodinfo-isextender" use "is" with no hyphen after the
        /// prefix. "default?" and "is-extender?" on the following fields are separate literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CMethodInfoIsDefault = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmethodinfo-isdefault");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefault = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CMethodInfoIsExtender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmethodinfo-isextender");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsExtender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-extender?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CMethodInfoGetRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmethodinfo-kgetrename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Right = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
        /// <summary>
        /// "add-implements-into-implements-table" is followed by "interface-name",
        /// "*interfaces-manager*" and "add-class-with-interface", before
        /// "skeleton-eval-implements". Only the manager text carries asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImplementsIntoImplementsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-implements-into-implements-table");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfacesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddClassWithInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-class-with-interface");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-implements");
        /// <summary>
        /// Generic texts such as "list", "gethash", "puthash", "eval", "equal?", "null?",
        /// "string?", "string-append" and "read-from-string" are held here like any other literal.
        /// This class does nothing with them beyond the lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom List = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-events-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
        /// <summary>
        /// "*basic-skeletons-loaded*" and "*loading-user-skeletons*" both mention skeletons but are
        /// unrelated literals with different word order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BasicSkeletonsLoaded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*basic-skeletons-loaded*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
        /// <summary>
        /// "*processing-a-global-class*", "*global-classes*" and "*user-global-classes*" are three
        /// separate asterisk-wrapped literals. They overlap in words but not in full text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingAGlobalClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-a-global-class*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-classes*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-module-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessSkeletonElems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-skeleton-elems");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefiningAClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*defining-a-class*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserGlobalClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-global-classes*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadingRenamedClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*loading-renamed-class*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InheritanceTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inheritance-table*");
        /// <summary>
        /// SymbolTableMap holds the atom for the text "*symbol-table*". It is a field of this
        /// class, not the SymbolTable type whose getSymbol call produced every atom here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcessType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-process-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadingUserSkeletons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*loading-user-skeletons*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*forms-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameForMdiForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*name-for-mdi-form*");
        /// <summary>
        /// This text and the next combine both conventions, asterisks around the whole and a "?"
        /// just before the closing asterisk. The "?" is inside the wrapping, not after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingAForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-form?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUserControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassModules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*class-modules*");
        /// <summary>
        /// "empty-segment?" is one of several "segment" texts, together with "cons-segment",
        /// "map-segment" and the bare "segment". Each is a separate literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXEventInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-event-interface*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventInterfaceInfoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&event-interface-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceOriginalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-original-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceFullName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-full-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExternLibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extern-library-name");
        /// <summary>
        /// "*processing-activex*" and "*activex-event-interface*" are asterisk-wrapped.
        /// "extern-library-name" between them is not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-activex*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardTypeOptionsWithInterfaceVerification = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-type-options-with-interface-verification");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMappedActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-mapped-activex?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeMapsAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypemapsallsources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeHasMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-has-mapping?");
        /// <summary>
        /// "*renamed-activex-name*" is asterisk-wrapped. "new-name" and "name" nearby are separate
        /// literals without asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamedActiveXName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renamed-activex-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetActiveXToInstrinsicAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getactivextoinstrinsicallsources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
        /// <summary>
        /// "*current-library-name*" is wrapped in asterisks, but "current-library-complete-name" on
        /// the next field is not. The two are different literals even though one contains the
        /// other's words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentLibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-library-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentLibraryCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-library-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardTypeOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-type-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpInfoPutTypeMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-put-type-map");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeSupportType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgrade-support-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-type");
        /// <summary>
        /// "skeleton-eval-class" opens the run of "vbtypeinfo-" texts that ends at "process-class".
        /// "vbtypeinfo-isglobal" uses "is" without a "k", unlike the "kget" texts in the same run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-getevents");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildInterfaceInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-interface-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEventInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-interface?");
        /// <summary>
        /// "vbtypeinfo-kgetoriginalname" uses "kget". "original-name" on the next field and
        /// "original-structure" further down are separate literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetOriginalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-kgetoriginalname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-getextends");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsParent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-kgetrename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRenames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-kgetname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Skeleton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoIsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-isglobal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-class");
        /// <summary>
        /// "segment", "callxoperator", "original-structure", "functor", "rest", "map-segment" and
        /// "new-rest" follow one another. "callxoperator" runs its words together, unlike its
        /// neighbours.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// XSymbol holds the one-letter text "x". As with the other short texts, the field name
        /// does not appear in the literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        /// <summary>
        /// "eval-depth-first" is a separate literal from the bare "eval" held by Eval two fields
        /// above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer to run. Once it returns, every field in the class holds the
        /// atom its getSymbol call produced, and type initialization is complete.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
