/*
 * Gathers a fixed set of Kablok symbol atoms into public static fields of SymbolCatalog, each
 * field set by one call to Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol with a literal
 * name. No initializer reads another field or uses any value besides its own string, so the order
 * of the fields matters only for the order of the getSymbol calls. Those calls all run together as
 * static field initializers, in the order written, when the runtime initializes the type, which
 * happens no later than the first read of any one field. Apart from an empty constructor the class
 * declares only these fields, and since they are public and static they are reached through the
 * class name, as SymbolCatalog.DimTag, with no instance involved.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq {

using System;

//-------------------------------------------------------------------------------------------
[Serializable()]
public partial class SymbolCatalog {
  /// <summary>
  /// Does no work: the class keeps no per-instance state here, and an instance neither owns nor
  /// copies the static atoms. Serializing an instance under the Serializable attribute therefore
  /// writes none of them, because the formatter-based serializers that honour that attribute cover
  /// instance fields only. Creating an instance can still trigger the static initialization of the
  /// type, and with it every getSymbol call below.
  /// </summary>
  public SymbolCatalog() {
  }
  /// <summary>
  /// As the first initializer written, this getSymbol call runs before all the others; C# runs
  /// static field initializers in textual order. If any one of the calls throws, the runtime wraps
  /// the exception in TypeInitializationException and every later use of any field in this class
  /// throws again. One failing name therefore makes the whole catalog unusable, not just its own
  /// field.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOleFont = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ole-font?"));
  /// <summary>
  /// None of the fields is readonly, so an assignment to SymbolCatalog.IsToActiveX anywhere changes
  /// what every later reader of that field gets; the value set here is only the starting one, and
  /// nothing in the class guards or restores it.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActiveX = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontExpr = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-expr"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeInherits = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-inherits?"));
  /// <summary>
  /// The text holds both an arrow and a trailing question mark; C# gives '-', '&gt;' and '?' no
  /// special meaning inside a string literal, so the name reaches getSymbol exactly as typed, with
  /// no escaping.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOleFontToStdole = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ole-font->stdole-font?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-name"));
  /// <summary>
  /// Every field whose name ends in Tag holds a name that begins with an ampersand, as ObjectTag
  /// holds "&amp;object"; the reverse does not hold, since RenamesTo also holds an &amp;-name.
  /// Following that pairing keeps a field's text predictable from its name when new atoms are
  /// added.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency"));
  /// <summary>
  /// The field name drops the leading "get" and the words "based-on-variable-name" from its text,
  /// so a search for the field by its text finds nothing. VariableDeclarationTypeReplacement holds
  /// the same text without the trailing "-type-creation".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableDeclarationTypeReplacementCreation = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-variable-declaration-type-replacement-based-on-variable-name-type-creation"));
  /// <summary>
  /// NewTypeResult ("new-type-result") and TheNewType ("the-new-type") share words but are two
  /// separate names passed to getSymbol.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTypeResult = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type-result"));
  /// <summary>
  /// TypeReplacementFileName and TypeReplacementEnabled both hold asterisk-wrapped names built on
  /// "type-replacement-based-on-variable-name"; the second keeps a question mark inside the closing
  /// asterisk, so its text ends in "?*" rather than "*".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeReplacementFileName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-replacement-based-on-variable-name-file-name*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Info = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info"));
  /// <summary>
  /// UpgradeSolutionPath holds the bare "upgrade-solution-path", while SolutionPathValue holds the
  /// same words wrapped in asterisks; the two names differ only by those asterisks and are looked
  /// up separately.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeSolutionPath = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgrade-solution-path"));
  /// <summary>
  /// VbPrimitiveType, VbUserType, VbTypeObjectVariant and VbNumericType all start with "vb-" in
  /// their text; VbModifier follows the same prefix further down.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPrimitiveType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-primitive-type"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeReplacementEnabled = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-replacement-based-on-variable-name?*"));
  /// <summary>
  /// ProcessDeclarationTypeChangeActive holds this same text with "-active" added; the field names
  /// differ only by the final word, matching their texts.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessDeclarationTypeChange = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-declaration-for-type-change-based-on-variable-name"));
  /// <summary>
  /// The text is kept exactly as written, including "custumer"; any reference built from a
  /// differently spelled string passes a different argument to getSymbol.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbVariantObjectReplacement = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-variant-object-to-be-replaced-by-custumer-explicit-specified-type-based-on-variable-name"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolutionPathValue = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*upgrade-solution-path*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableDeclarationTypeReplacement = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-variable-declaration-type-replacement-based-on-variable-name"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringVarName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-var-name"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type"));
  /// <summary>
  /// VbTypeObjectVariant ("vb-type-object-variant") and VariantTag ("&amp;variant") both carry the
  /// word variant, but only the latter uses the ampersand form.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeObjectVariant = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type-object-variant"));
  /// <summary>
  /// Holds an &amp;-name although the field name does not end in Tag. RenamesFlag further down
  /// holds "renames?", a separate name for the same word.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesTo = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&renames-to"));
  /// <summary>
  /// SetInitializationValue ("set-initialization-value"), GetInitValue ("get-init-value") and
  /// InitializationValue ("initialization-value") spell the same idea three ways; the field names
  /// track the texts, with "init" kept short only in GetInitValue.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInitializationValue = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-initialization-value"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimExpression = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim-expression"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInitValue = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-init-value"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitializationValue = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initialization-value"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheNewType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-new-type"));
  /// <summary>
  /// WithEventsFlag holds "with-events?", while the next field, WithEventsTag, holds
  /// "&amp;with-events"; the two names share words but differ in prefix and suffix.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsFlag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with-events?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-events"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesFlag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames?"));
  /// <summary>
  /// DimTag ("&amp;dim") sits beside DimExpression ("dim-expression"), ResultDimExpression
  /// ("result-dim-expression") and DimArrayTag ("&amp;dim-array"); only the Tag fields carry the
  /// ampersand.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultDimExpression = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-dim-expression"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagCallingFromTyper = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag-calling-from-typer-environment"));
  /// <summary>
  /// The field name Declaration is longer than its text "decl"; Declarations, further down, holds
  /// the full word "declarations".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declaration = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessDeclarationTypeChangeActive = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-declaration-for-type-change-based-on-variable-name-active"));
  /// <summary>
  /// Three spellings of the hash idea live here: HashtableToSegment ("hashtable-&gt;segment", one
  /// word, with an arrow), HashTable ("hash-table", hyphenated) and Hash ("hash").
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableToSegment = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable->segment"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seg = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements"));
  /// <summary>
  /// The asterisk here closes the name only, unlike the names wrapped in asterisks on both sides.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashTable = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-table"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Hash = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash"));
  /// <summary>
  /// SegmentUniqueEqual is one of several segment names, alongside SegmentIncludes, SegmentRest,
  /// SegmentMinus, SegmentFirst, SegmentLength, MapSegment and IsEmptySegment; all but the last two
  /// begin their text with "segment-".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentUniqueEqual = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-unique-equal"));
  /// <summary>
  /// OptionalTag, AnyTag, ByValTag and ArgTag hold "&amp;optional", "&amp;any", "&amp;byval" and
  /// "&amp;arg"; the field names keep the same words with the Tag suffix added.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&any"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Opt = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opt"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg"));
  /// <summary>
  /// The field name drops the word "as" present in the text "add-byval-to-as-any-params".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddByValToAnyParams = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-byval-to-as-any-params"));
  /// <summary>
  /// The text ends in a question mark although the field name lacks the Is prefix;
  /// ForceZeroBasedOpt, SilentOpt, SegmentIncludes, EndsWith, StringContains, WithEventsFlag,
  /// RenamesFlag and TypeInherits follow the same pattern.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VerifyStart = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verify-start?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start"));
  /// <summary>
  /// Opt ("opt") and LenOpt ("len-opt") are separate names; SilentOpt and ForceZeroBasedOpt use
  /// "opt" inside a question-mark name.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LenOpt = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("len-opt"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateSubstring = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-substring"));
  /// <summary>
  /// AllowedToolbarControls holds the asterisk-wrapped "*allowed-contained-controls-for-toolbar*",
  /// and IsAllowedToolbarControl holds the same words ending in "?"; only the punctuation separates
  /// the two texts.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AllowedToolbarControls = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*allowed-contained-controls-for-toolbar*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAllowedToolbarControl = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("allowed-contained-controls-for-toolbar?"));
  /// <summary>
  /// UpgradingToolBar ("are-we-upgrading-a-tool-bar?") writes "tool-bar" with a hyphen, while
  /// UpgradingToolbarFlag ("*upgrading-toolbar?*") writes "toolbar" as one word.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradingToolBar = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("are-we-upgrading-a-tool-bar?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradingToolbarFlag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*upgrading-toolbar?*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type"));
  /// <summary>
  /// PutHashMultiple holds "puthash-multiple", while GetHashMultiPair holds "gethash-mult-pair";
  /// the texts are not mirror images, so one cannot be derived from the other by swapping put and
  /// get.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHashMultiple = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash-multiple"));
  /// <summary>
  /// TheDefinition ("the-definition") and Definition ("definition") are two separate names despite
  /// sharing the word.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheDefinition = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-definition"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Module = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryTypes = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-types*"));
  /// <summary>
  /// The field name reorders and shortens its text
  /// "get-type-name-this-a-valid-contained-control-in-toolbar-container"; a search by the field's
  /// words does not find the text.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetToolbarContainerTypeName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-name-this-a-valid-contained-control-in-toolbar-container"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHashMultiPair = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash-mult-pair"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Definition = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("definition"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceTypeName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-type-name"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInformationForNewControls = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-information-for-new-controls"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTypeName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type-name"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name"));
  /// <summary>
  /// ValidToolbarContainerControl holds the asterisk-wrapped
  /// "*valid-contained-control-in-toolbar-container*", and IsValidToolbarContainerControl holds
  /// "is-this-a-valid-contained-control-in-toolbar-container?", which adds "is-this-a-" and a
  /// question mark.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValidToolbarContainerControl = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*valid-contained-control-in-toolbar-container*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsValidToolbarContainerControl = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-this-a-valid-contained-control-in-toolbar-container?"));
  /// <summary>
  /// IsConst ("is-const?"), GetConstValue ("get-const-value") and TheConstValue ("the-const-value")
  /// share the word const; only the first carries a question mark.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConst = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-const?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstValue = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-const-value"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheConstValue = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-const-value"));
  /// <summary>
  /// The logging names use three different prefixes: "logm-" here and in LogPopupDefaultMenu,
  /// "log-" in LogEwi and LogInformation, and plain "log" run into the word in LogMessage
  /// ("logmessage").
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogErrorBehaviorDifferent = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintErrorWithoutComments = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-error-without-comments"));
  /// <summary>
  /// RsSetObjectType, RsSetPme, RsSetObjectName and RsSetPmeType hold lowercase texts with a single
  /// hyphen after "rs"; the rest of each text runs together, as in "rs-setobjecttype", while the
  /// field names capitalise each word.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetObjectType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjecttype"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetPme = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpme"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetObjectName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjectname"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetPmeType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpmetype"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheStyle = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-style"));
  /// <summary>
  /// ReduceConstExp ("reduce-const-exp") and SimplifierStyle ("simplifier-style") sit beside
  /// TheStyle ("the-style"); the style word appears in three separate names.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceConstExp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-const-exp"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifierStyle = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplifier-style"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetToolbarButtonTypeByStyle = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-toolbar-button-type-given-style"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest"));
  /// <summary>
  /// FirstValue ("first-value"), First ("first") and SegmentFirst ("segment-first") are separate
  /// names.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstValue = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-value"));
  /// <summary>
  /// PopWithExpressionStack, PushWithExpressionStack and GetFirstWithExpressionElement each spell
  /// "with-expression-stack" inside a longer text, while WithExpressionStack holds the
  /// asterisk-wrapped "*with-expression-stack*".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PopWithExpressionStack = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pop-from-with-expression-stack"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Element = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PushWithExpressionStack = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("push-in-with-expression-stack"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithExpressionStack = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-expression-stack*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstWithExpressionElement = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flags = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags"));
  /// <summary>
  /// ResultY ("resulty"), NewY ("newy"), ResultX ("resultx") and NewX ("newx") keep their texts as
  /// single lowercase words with no hyphen, unlike most multi-word names in the class.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultY = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resulty"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewY = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newy"));
  /// <summary>
  /// DefaultValueTag ("&amp;default-value") and SingleTag ("&amp;single") are ampersand names;
  /// SngValueTag, further down, holds the separate "&amp;sng-value".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultX = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultx"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewX = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newx"));
  /// <summary>
  /// The menu texts "addpopupcomponent", "ctxmenuname", "defaultmenu" and "migratepopup" run their
  /// words together, so their field names, which split the words, are not direct copies of the
  /// texts.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Menu = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("menu"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPopupComponent = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addpopupcomponent"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextMenuName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctxmenuname"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultMenu = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defaultmenu"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogPopupDefaultMenu = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-popupdefaultmenu"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratePopup = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migratepopup"));
  /// <summary>
  /// ParenTag ("&amp;paren") and ParenMarker (":paren") differ only in the leading character;
  /// OpenParen and CloseParen hold the hyphenated "open-paren" and "close-paren".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren"));
  /// <summary>
  /// P2 holds "p2"; P1 holds "p1" two fields later.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1"));
  /// <summary>
  /// FunRef ("fun-ref") and FunctionRef ("function-ref") are two separate names, not a short and
  /// long form of one.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunRef = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-ref"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Anything = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MatchFunctions = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("match-functions"));
  /// <summary>
  /// CharTag, ShortTag, ByteTag and IntegerTag hold the ampersand names "&amp;char", "&amp;short",
  /// "&amp;byte" and "&amp;integer"; IntegerMarker holds ":integer" and IsInteger holds "integer?",
  /// three spellings of the same word.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&char"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&short"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer"));
  /// <summary>
  /// Four equality-like names exist: EqualsOp ("="), AmpEqualsTag ("&amp;="), AssignOp (":=") and
  /// IsEqual ("equal?"); each is a separate argument to getSymbol.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsOp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("="));
  /// <summary>
  /// Holds a colon name, like the Marker fields, but without the Marker suffix; AssignOp is the
  /// other colon name that breaks that pattern.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharConstant = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char-constant"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param"));
  /// <summary>
  /// ParamMarker (":param") and NewMarker (":new") follow the rule that fields ending in Marker
  /// hold names beginning with a colon, which holds for every Marker field in the class.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Character = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("character"));
  /// <summary>
  /// GenerateStringMappingFunction and GenerateCollectionReferenceMappingFunction both end their
  /// text in "-mapping-function"; GenerateCollectionReferenceMappingWithItem drops "Function" from
  /// its field name although its text keeps "-function-with-item".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateStringMappingFunction = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-string-mapping-function"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ACast = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-cast"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCollectionReferenceMappingFunction = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-collection-reference-mapping-function"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEqualsTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&="));
  /// <summary>
  /// ZSymbol holds the one-letter name "z"; the field names FSymbol, SSymbol, PSymbol, NSymbol,
  /// YSymbol, CSymbol and XSymbol follow the same letter-plus-Symbol pattern for "f", "s", "p",
  /// "n", "y", "c" and "x".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecrementIndex = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decrement-index"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCollectionReferenceMappingWithItem = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-collection-reference-mapping-function-with-item"));
  /// <summary>
  /// PublicTag ("&amp;public") and AddPublicModifierIfNotPresent
  /// ("add-public-modifier-if-not-present") share the word public; only the Tag field carries the
  /// ampersand.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPublicModifierIfNotPresent = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-public-modifier-if-not-present"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbStringType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-string-type?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceZeroBasedOpt = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-zero-based-opt?"));
  /// <summary>
  /// The text contains a plus sign, "sw-feature+collection-spec-maps", which the field name drops
  /// along with the hyphens.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureCollectionSpecMaps = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+collection-spec-maps"));
  /// <summary>
  /// SwitchableFeatureManager holds an asterisk-wrapped name; IsFeatureOn holds "is-feature-on?".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long"));
  /// <summary>
  /// The text begins with an arrow, "-&gt;res"; the field name ArrowRes keeps that arrow as a word.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-type"));
  /// <summary>
  /// The field name keeps only the first and last words of
  /// "apply-index-mapping-for-string-and-integers-to-decrement"; DecrementIndex holds the separate
  /// "decrement-index".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyIndexMappingToDecrement = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-index-mapping-for-string-and-integers-to-decrement"));
  /// <summary>
  /// StringWithoutDots ("string-without-dots") and ChangeDotsToUnderscores
  /// ("change-dots-to-underscores") are separate names.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringWithoutDots = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-without-dots"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeDotsToUnderscores = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-dots-to-underscores"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LambdaCatch = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lambda-catch"));
  /// <summary>
  /// SilentOpt holds "silent-opt?"; the question mark is part of the text though absent from the
  /// field name.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SilentOpt = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("silent-opt?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InStatementMessage = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("in-statement-message"));
  /// <summary>
  /// CurrentSubName, ProjectName and CurrentModuleName hold asterisk-wrapped names; CurrentSub and
  /// CurrentSubRef, further down, hold "*current-sub*" and "current-sub".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FullErrorMessage = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-error-message"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*"));
  /// <summary>
  /// The field name does not share its last word with the text "lambda-a-ejecutar"; anyone looking
  /// for the field must search by the text as written.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LambdaExecute = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lambda-a-ejecutar"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanOp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteExceptionsReport = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write-exceptions-report"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalizeExceptionReporting = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finalize-exception-reporting"));
  /// <summary>
  /// StackTrace holds "stacktrace" as one word, while StackTraceText holds "stack-trace" with a
  /// hyphen; the field names do not show which is which.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTrace = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stacktrace"));
  /// <summary>
  /// ExceptionText holds "exceptionmessage" as one word, while the field named ExceptionMessage
  /// holds "exception-message" with a hyphen; the field name ExceptionMessage does not map to this
  /// text.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionText = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exceptionmessage"));
  /// <summary>
  /// ClosePort ("close-port"), AppendPort ("append-port") and CreateFilePort ("create-file-port")
  /// share the "-port" ending; ExceptionsLogPort holds the asterisk-wrapped
  /// "*exceptions-log-port*".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClosePort = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close-port"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLogLevelError = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-log-level-error"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogMessage = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logmessage"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTraceText = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stack-trace"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendPort = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-port"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?"));
  /// <summary>
  /// PathDirectory and PathDevice hold asterisk-wrapped names sharing the "*path-" start.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PathDirectory = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*path-directory*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PathDevice = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*path-device*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateFilePort = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-file-port"));
  /// <summary>
  /// TryCatch ("try-catch") and LambdaCatch ("lambda-catch") share the "-catch" ending.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatch = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessage = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-message"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format"));
  /// <summary>
  /// Wc holds "wc".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wc = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc"));
  /// <summary>
  /// ReportException holds "report-exception", while ReportExceptions holds the asterisk-wrapped
  /// "*report-exceptions*"; the field names differ only by a final s, but the texts also differ by
  /// the asterisks.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportException = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-exception"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportExceptions = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*report-exceptions*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionsLogPort = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*exceptions-log-port*"));
  /// <summary>
  /// ExceptionCounter holds the asterisk-wrapped "*exception-counter*", with the singular
  /// "exception" unlike ReportExceptions.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionCounter = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*exception-counter*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheSegment = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-segment"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempResult = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-result"));
  /// <summary>
  /// SimplifySegmentFromNopAndNestedSeqDots, SimplifyNestedSeqStatements, SimplifyNestedSeq,
  /// SimplifyNopStatements and SimplifySeqStatementsBase all begin their texts with "simplify-";
  /// SimplifyArithmeticExpression follows the same pattern further down.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifySegmentFromNopAndNestedSeqDots = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-segment-from-nop-and-nested-seq-dots"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyNestedSeqStatements = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-nested-seq-statements"));
  /// <summary>
  /// S0 holds "s0"; S1 and S2 hold "s1" and "s2".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyNestedSeq = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-nested-seq"));
  /// <summary>
  /// NopMarker holds ":nop".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinus = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheStatements = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-statements"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyNopStatements = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-nop-statements"));
  /// <summary>
  /// TrackLogInformation ("track-log-information") and LogInformation ("log-information") differ
  /// only by the leading "track-".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrackLogInformation = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("track-log-information"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogInformation = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-information"));
  /// <summary>
  /// ImplementsTag ("&amp;implements"), ImplementsElem ("implements-elem") and NewImplementsElement
  /// ("new-implements-element") share the word implements; ImplementsElem keeps "elem" short while
  /// NewImplementsElement spells "element" in full.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&implements"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsElem = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements-elem"));
  /// <summary>
  /// DeclarationsElements2 and DeclarationsElements1 hold "declarations-elements2" and
  /// "declarations-elements1"; the digit is part of each text.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationsElements2 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations-elements2"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationsElements1 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations-elements1"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewImplementsElement = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-implements-element"));
  /// <summary>
  /// ClassImplsElements ("class-impls-elements") and ClassImpls ("class-impls") differ only by the
  /// "-elements" ending.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassImplsElements = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-impls-elements"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declarations = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassImpls = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-impls"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair"));
  /// <summary>
  /// The field name keeps only "look for more implements" from
  /// "look-for-more-implements-on-declarations".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LookForMoreImplements = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("look-for-more-implements-on-declarations"));
  /// <summary>
  /// DefListMarker (":def-list") and DefMarker (":def") are two separate colon names.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableDimensions = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable-dimensions"));
  /// <summary>
  /// ArrayMarker (":array"), ArrayTag ("&amp;array") and VbRedimArrayMarker (":vb+redim-array") all
  /// carry the word array; the last one contains a plus sign.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModifier = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-modifier"));
  /// <summary>
  /// RPreserve holds "r-preserve"; RAdditiveOpEndingWithConstant, further down, also begins its
  /// text with "r-".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RPreserve = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-preserve"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers"));
  /// <summary>
  /// VarName ("var-name") and VariableName ("variable-name") are separate names; StringVarName
  /// holds "string-var-name".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pres = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pres"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbRedimArrayMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+redim-array"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def"));
  /// <summary>
  /// VariableType, VariableInitializationValue and VariableName hold "variable-type",
  /// "variable-initialization-value" and "variable-name".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable-type"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableInitializationValue = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable-initialization-value"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable-name"));
  /// <summary>
  /// The text is ":=", a colon name without the Marker suffix.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":="));
  /// <summary>
  /// SeqMarker (":seq") and SeqTag ("&amp;seq") differ only in their first character.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewLeft = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-left"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypedeclInit = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typedecl-init"));
  /// <summary>
  /// The field name shortens "declaration" to Decl and drops "from" and "to" from
  /// "perform-replacement-from-declaration-to-assignment".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformReplacementDeclToAssignment = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("perform-replacement-from-declaration-to-assignment"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifySeqStatementsBase = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-seq-statements-base"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodBody = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("methodbody"));
  /// <summary>
  /// The text "generateadditionallineswhentypesaccessed" is one unbroken lowercase word, so the
  /// field's capitalisation does not appear in it.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateAdditionalLinesWhenTypesAccessed = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generateadditionallineswhentypesaccessed"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Condition = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar"));
  /// <summary>
  /// BooleanTag holds "&amp;boolean", and BooleanMarker holds ":boolean".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type"));
  /// <summary>
  /// The field name drops "migration-for" from
  /// "process-if-condition-migration-for-special-scenarios".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessIfConditionMigrationSpecialScenarios = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-if-condition-migration-for-special-scenarios"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exps = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndsWith = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ends-with?"));
  /// <summary>
  /// The text is kept exactly as written, including "sufix"; the field name spells the word
  /// differently, so a search by field name does not find the text.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoclassSuffixStr = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*coclass-sufix-str*"));
  /// <summary>
  /// StringLength ("string-length") and Substring ("substring") are separate names;
  /// GenerateSubstring holds "generate-substring".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLength = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-length"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Substring = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("substring"));
  /// <summary>
  /// The four arithmetic operators each appear under four spellings: bare ("/", "*", "-", "+"),
  /// colon (":/", ":*", ":-", ":+"), ampersand ("&amp;/", "&amp;*", "&amp;-", "&amp;+") and percent
  /// ("%/", "%*", "%-", "%+"). For addition these are PlusOp, PlusMarker, AddTag and PercentAdd,
  /// four separate arguments to getSymbol.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&/"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplyTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubtractTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&-"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+"));
  /// <summary>
  /// NothingTag ("&amp;nothing") and NothingMarker (":nothing") differ only in their first
  /// character.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nothing"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing"));
  /// <summary>
  /// StringTag ("&amp;string") and FixStringMarker (":fix-string") carry the word string;
  /// StringMarker (":string"), StringName ("string") and IsString ("string?") make five spellings
  /// in all.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixStringMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":fix-string"));
  /// <summary>
  /// ParamListTag holds "&amp;param-list".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list"));
  /// <summary>
  /// CallTag ("&amp;call") and CallMarker (":call") differ only in their first character;
  /// FuncallMarker holds the separate ":funcall".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionRef = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-ref"));
  /// <summary>
  /// TypeDotTag holds "&amp;type-dot", separate from DotTag ("&amp;dot").
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringContains = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-contains?"));
  /// <summary>
  /// The field is named StringName, not String, and holds the bare "string"; the name avoids
  /// colliding with the C# keyword string.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string"));
  /// <summary>
  /// MeTag holds "&amp;me".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MeTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me"));
  /// <summary>
  /// NumericExpression ("numeric-expression") and TheNumber ("the-number") pair with
  /// StringExpression ("string-expression") and TheString ("the-string").
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumericExpression = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numeric-expression"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheNumber = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-number"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringExpression = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-expression"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheString = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-string"));
  /// <summary>
  /// The text ends in an arrow followed by an ampersand, "rescue-&gt;&amp;".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueToAmp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue->&"));
  /// <summary>
  /// DotMarker (":dot") and DotTag ("&amp;dot") differ only in their first character; DotWithMarker
  /// and DotWithTag repeat that pairing for "dot-with".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot-with"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall"));
  /// <summary>
  /// Ref holds "ref".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom First = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first"));
  /// <summary>
  /// ValInArrayMarker (":valinarray") and ValInArrayTag ("&amp;valinarray") keep the text as one
  /// lowercase word after the leading character.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&valinarray"));
  /// <summary>
  /// RestIndexes ("rest-indexes") and Index1 ("index1") are separate names; Index holds "index".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestIndexes = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-indexes"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index1 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index1"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseParen = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close-paren"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpenParen = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("open-paren"));
  /// <summary>
  /// CastMarker holds ":cast", while ACast holds "a-cast".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast"));
  /// <summary>
  /// FromType ("from-type") and ToType ("to-type") pair by their first word.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-type"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-type"));
  /// <summary>
  /// ConstructorMarker (":constructor") and ConstructorDotMarker (":constructor-dot") are two
  /// separate colon names.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params"));
  /// <summary>
  /// UserType holds "user-type", while VbUserType holds "vb-user-type".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("user-type"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorDotMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-dot"));
  /// <summary>
  /// IdMarker (":id"), IdTag ("&amp;id") and IdName ("id-name") carry the word id in three forms.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id"));
  /// <summary>
  /// RightSideName ("right-side-name") and LeftSide ("left-side") are not symmetric: only the first
  /// ends in "-name".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSideName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side-name"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side"));
  /// <summary>
  /// StringMarker, LongMarker, DoubleMarker, IntegerMarker and BooleanMarker hold the colon forms
  /// of type names whose ampersand forms are held by StringTag, LongTag, DoubleTag, IntegerTag and
  /// BooleanTag.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer"));
  /// <summary>
  /// IncVarSize holds the asterisk-wrapped "*inc-var-size*"; Size holds the bare "size".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncVarSize = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inc-var-size*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean"));
  /// <summary>
  /// GenerateCSharp holds the asterisk-wrapped "*generate-csharp*", all lowercase.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*"));
  /// <summary>
  /// NumberToString holds "number-&gt;string"; AstToString holds "ast-&gt;string" with the same
  /// arrow form.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append"));
  /// <summary>
  /// ThisMarker holds ":this".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnexpectedParam = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unexpected-param"));
  /// <summary>
  /// ReportErrorToConsole holds "report-error-to-console"; UnexpectedParam holds
  /// "unexpected-param".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AstToString = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ast->string"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first"));
  /// <summary>
  /// VariantTag holds "&amp;variant".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type"));
  /// <summary>
  /// InnerCollectionKeyType holds "inner-collection-key-type"; Col holds "col".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerCollectionKeyType = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-collection-key-type"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Col = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col"));
  /// <summary>
  /// The word type appears in many separate names: TypeTag ("&amp;type"), TypeSymbol ("type"),
  /// GetTypeSymbol ("get-type"), TheType ("the-type"), TypeName ("type-name") and TypeInherits
  /// ("type-inherits?").
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Target = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target"));
  /// <summary>
  /// The text ends in a question mark, "is-declared-in-current-module?".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDeclaredInCurrentModule = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-declared-in-current-module?"));
  /// <summary>
  /// Original ("original"), OriginalIndexes ("original-indexes") and OriginalStructure
  /// ("original-structure") share the first word; Target and TargetIndexes pair the same way.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Original = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetIndexes = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-indexes"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalIndexes = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-indexes"));
  /// <summary>
  /// IsRedim holds "redim?", while RedimTag holds "&amp;redim"; the two differ by prefix and
  /// suffix.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRedim = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("redim?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p"));
  /// <summary>
  /// The field is named SymbolTable, the same simple name as the
  /// Zenletia.Kablok.Runtime.parser.SymbolTable class every initializer calls. Inside this class an
  /// unqualified SymbolTable resolves to this field, because member lookup finds the field before
  /// the type, so the initializers must keep the fully qualified class name for getSymbol to bind.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*"));
  /// <summary>
  /// The field is GetTypeSymbol rather than GetType; a field named GetType would hide the inherited
  /// object.GetType method inside the class.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id"));
  /// <summary>
  /// CurrentSub holds the asterisk-wrapped "*current-sub*", while CurrentSubRef holds the bare
  /// "current-sub"; the field names do not follow the texts' pattern.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSub = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayRef = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-ref"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name"));
  /// <summary>
  /// OptionsBase holds the asterisk-wrapped "*options-base*", while TempOptionsBase holds the bare
  /// "temp-options-base".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionsBase = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*options-base*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempOptionsBase = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-options-base"));
  /// <summary>
  /// FixArrayIndexes holds "fix-array-indexes".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixArrayIndexes = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-array-indexes"));
  /// <summary>
  /// SubDeclTag holds "&amp;sub-decl".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl"));
  /// <summary>
  /// Sub1 and Sub2 hold "sub1" and "sub2", with the digit joined to the word.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sub1 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub1"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sub2 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub2"));
  /// <summary>
  /// SeqTag holds "&amp;seq"; Seq1, Seq2 and Seq3 hold "seq1", "seq2" and "seq3".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq1 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq1"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq2 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq2"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq3 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq3"));
  /// <summary>
  /// Sch2 holds "sch2"; Sch1 and Sch hold "sch1" and "sch".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch2 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch2"));
  /// <summary>
  /// CurrentStatement holds the asterisk-wrapped "*current-statement*", while Statement holds the
  /// bare "statement".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatement = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch1 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch1"));
  /// <summary>
  /// DimArrayTag holds "&amp;dim-array", and ToTag holds "&amp;to".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimArrayTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-array"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RedimTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&redim"));
  /// <summary>
  /// IsString holds "string?"; the question mark is part of the text.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubRef = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-sub"));
  /// <summary>
  /// ArrayName holds "array-name".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayName = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-name"));
  /// <summary>
  /// The text contains a digit, "contains-1-based-redim?", which the field name writes as OneBased.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainsOneBasedRedim = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contains-1-based-redim?"));
  /// <summary>
  /// PercentMultiply holds "%*", the percent form of the multiply operator.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentMultiply = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*"));
  /// <summary>
  /// NSymbol holds the one-letter name "n".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDivide = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSubtract = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentAdd = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+"));
  /// <summary>
  /// MultiplyMarker holds ":*", while MultiplyOp holds the bare "*".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplyMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplyOp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*"));
  /// <summary>
  /// Expr ("expr"), Exp ("exp"), Exps ("exps"), Exp1 ("exp1") and Exp2 ("exp2") are separate short
  /// names.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Func = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch"));
  /// <summary>
  /// PowerOp holds "^", the only spelling of that operator in the class; unlike the four arithmetic
  /// operators it has no colon, ampersand or percent form here.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PowerOp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^"));
  /// <summary>
  /// Exp holds "exp".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y"));
  /// <summary>
  /// MinusOp holds "-", and PlusOp holds "+".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusOp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusOp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1"));
  /// <summary>
  /// IsInteger holds "integer?".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInteger = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer?"));
  /// <summary>
  /// DivideMarker holds ":/".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/"));
  /// <summary>
  /// C2 holds "c2"; C1 holds "c1".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C2 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c2"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C1 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1"));
  /// <summary>
  /// DivideOp holds "/".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideOp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("/"));
  /// <summary>
  /// Round holds "round".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Round = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("round"));
  /// <summary>
  /// SimplifyArithmeticExpression holds "simplify-arithmetic-expression".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyArithmeticExpression = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c"));
  /// <summary>
  /// ParenMarker holds ":paren".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren"));
  /// <summary>
  /// The field name capitalises "Additive" and "Op" from the text
  /// "r-additiveop-ending-with-constant", where those two words are joined.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RAdditiveOpEndingWithConstant = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-additiveop-ending-with-constant"));
  /// <summary>
  /// MinusMarker holds ":-", and PlusMarker holds ":+".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusMarker = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+"));
  /// <summary>
  /// S1 holds "s1"; S2 holds "s2".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2"));
  /// <summary>
  /// LessThanOp holds "&lt;".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThanOp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<"));
  /// <summary>
  /// CoerceTag holds "&amp;coerce", and NegTag holds "&amp;neg".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoerceTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&coerce"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NegTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&neg"));
  /// <summary>
  /// Vb6NegativeNumericExpression and Vb6PositiveNumericExpression hold
  /// "vb6-negative-numeric-expression" and "vb6-possitive-numeric-expression"; the second text is
  /// kept exactly as written, so the field name's spelling does not match its text.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6NegativeNumericExpression = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-negative-numeric-expression"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6PositiveNumericExpression = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-possitive-numeric-expression"));
  /// <summary>
  /// DateValueTag, SngValueTag, DblValueTag, OctValueTag and HexValueTag all hold ampersand names
  /// ending in "-value".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateValueTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date-value"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SngValueTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sng-value"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DblValueTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dbl-value"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OctValueTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&oct-value"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HexValueTag = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&hex-value"));
  /// <summary>
  /// IsNumber ("number?"), NumberSymbol ("number"), NumberToString ("number-&gt;string") and
  /// TheNumber ("the-number") share the word number in four separate names.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNumber = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?"));
  /// <summary>
  /// GreaterOrEqualOp holds "&gt;=", while GreaterThanOp holds "&gt;".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqualOp = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">="));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number"));
  /// <summary>
  /// Segment holds the bare "segment".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment"));
  /// <summary>
  /// CallXOperator holds "callxoperator", one lowercase word.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure"));
  /// <summary>
  /// Functor holds "functor", and Rest holds "rest".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest"));
  /// <summary>
  /// MapSegment holds "map-segment", and NewRest holds "new-rest".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest"));
  /// <summary>
  /// XSymbol holds the one-letter name "x".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x"));
  /// <summary>
  /// Eval ("eval") and EvalDepthFirst ("eval-depth-first") are separate names; Result holds
  /// "result".
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result"));
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first"));
  /// <summary>
  /// Last in textual order, so its getSymbol call is the final one when the type is initialized,
  /// and a field added below it runs later still. An initializer that read another field of this
  /// class would see null for any field written further down, because those initializers have not
  /// run yet.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*"));
}
//------------------> End of Serializable Section --------------------------
}
