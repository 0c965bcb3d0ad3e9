/*
 * Makes a fixed set of parser symbols available as public static SymbolAtom fields, each set once
 * by passing a string literal to SymbolTable.getSymbol. C# runs these static initializers in the
 * order they are written, during type initialization and before any of these fields is first read.
 * Other code can then refer to a symbol through its field instead of repeating the spelling and
 * the lookup. The class has no methods or instance fields, so the fields hold all of its state,
 * and every part of the program that reads one shares the same value.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

/// <summary>
/// Serialization of an instance writes no member data, because serializers of this kind store
/// instance fields and never static ones. Deserializing an instance therefore neither restores nor
/// replaces any symbol held below.
/// </summary>
[Serializable]
public class SymbolRegistry
{
	/// <summary>
	/// The constructor sets nothing, so all instances are the same and none is needed to read a
	/// symbol; code can use SymbolRegistry.FieldName directly. Creating an instance does trigger
	/// type initialization if it has not yet run, but all the work happens in the static field
	/// initializers.
	/// </summary>
	public SymbolRegistry()
	{
	}

	/// <summary>
	/// The initializers run one after another, top to bottom, in a single type initialization. If
	/// any getSymbol call throws, the runtime wraps the error in a TypeInitializationException.
	/// Every later access to any field of this class then fails in the same way for the life of the
	/// application domain, not just access to the field that failed.
	/// </summary>
	public static SymbolAtom RubyObjectSymbol = SymbolTable.getSymbol("ruby-object");
	/// <summary>
	/// None of these fields is readonly. Assigning a new atom to one from anywhere in the program
	/// replaces the shared reference, and every later reader sees the new value. Code that keeps
	/// its own copy of the old reference keeps the old atom.
	/// </summary>
	public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
	public static SymbolAtom GetSymbol = SymbolTable.getSymbol("get");
	/// <summary>
	/// The C# field names only follow the strings roughly: punctuation is dropped and words are
	/// rearranged or shortened. When searching for where a symbol is built or matched, search by
	/// the quoted string, not by the field name.
	/// </summary>
	public static SymbolAtom TypeCompleteNameSymbol = SymbolTable.getSymbol("type-complete-name");
	public static SymbolAtom ReduceIfNecessarySymbol = SymbolTable.getSymbol("reduce-if-necessary");
	public static SymbolAtom GetUdeventUserControlParamsSymbol = SymbolTable.getSymbol("get-udevent-usercontrolparams");
	/// <summary>
	/// Leading and trailing asterisks are part of the string passed to getSymbol.
	/// "*user-libraries*" and "user-libraries" would be two different lookups, so the asterisks
	/// must stay exactly as written.
	/// </summary>
	public static SymbolAtom UserLibrariesSymbol = SymbolTable.getSymbol("*user-libraries*");
	public static SymbolAtom GetModuleSymbol = SymbolTable.getSymbol("get-module");
	public static SymbolAtom GetLastLeftSideSymbol = SymbolTable.getSymbol("get-last-left-side");
	/// <summary>
	/// The trailing question mark is part of the name. This field and any symbol spelled without
	/// the "?" are looked up separately.
	/// </summary>
	public static SymbolAtom SegmentIncludesSymbol = SymbolTable.getSymbol("segment-includes?");
	public static SymbolAtom CurrentEventArgsSymbol = SymbolTable.getSymbol("*current-event-args*");
	/// <summary>
	/// "eventname" here and "event-name" in EventNameSymbol further down differ only by the hyphen.
	/// They are two separate calls with two different strings, so the two fields must not be
	/// swapped for each other.
	/// </summary>
	public static SymbolAtom EventNameTagSymbol = SymbolTable.getSymbol("eventname");
	public static SymbolAtom GetEventArgsForEventSymbol = SymbolTable.getSymbol("get-event-args-for-event");
	public static SymbolAtom RetArgsSymbol = SymbolTable.getSymbol("ret-args");
	/// <summary>
	/// The string goes on past what the field name covers, ending in "-if-required". Someone
	/// searching for the field name text alone would not find where this spelling is used.
	/// </summary>
	public static SymbolAtom RemoveControlArrayFromTypeSymbol = SymbolTable.getSymbol("remove-control-array-from-type-if-required");
	/// <summary>
	/// "the-type" is a different string from "thetype" in TheTypeNoDashSymbol and "the-type-dot" in
	/// TheTypeDotSymbol. Each of the three fields holds the result of its own lookup.
	/// </summary>
	public static SymbolAtom TheTypeSymbol = SymbolTable.getSymbol("the-type");
	public static SymbolAtom GetUdeventUserControlParamsExternalTypeSymbol = SymbolTable.getSymbol("get-udevent-usercontrolparams-external-type");
	public static SymbolAtom UcEventSegmentSymbol = SymbolTable.getSymbol("uceventsegment");
	public static SymbolAtom PrepareInformationForUcArrayWrapperSymbol = SymbolTable.getSymbol("prepare-information-for-ucarraywrapper");
	public static SymbolAtom SegmentMinusSymbol = SymbolTable.getSymbol("segment-minus");
	public static SymbolAtom ParamsSegmentSymbol = SymbolTable.getSymbol("params-segment");
	public static SymbolAtom ReturnTypeSymbol = SymbolTable.getSymbol("return-type");
	/// <summary>
	/// The field's spelling is the single letter shown. Nothing else in this class gives it a
	/// meaning, so treat the quoted text as the only thing that defines it.
	/// </summary>
	public static SymbolAtom IndexTagSymbol = SymbolTable.getSymbol("i");
	/// <summary>
	/// Strings made only of punctuation, such as this one and "+", "^", "@" and ":=" further down,
	/// go through the same getSymbol call as word-like names. No special handling happens here.
	/// </summary>
	public static SymbolAtom MinusSymbol = SymbolTable.getSymbol("-");
	public static SymbolAtom SegmentRefSymbol = SymbolTable.getSymbol("segment-ref");
	public static SymbolAtom CurrentEventSymbol = SymbolTable.getSymbol("current-event");
	public static SymbolAtom SegmentIterateSymbol = SymbolTable.getSymbol("segment-iterate");
	public static SymbolAtom SegmentResultSymbol = SymbolTable.getSymbol("segment-result");
	/// <summary>
	/// "segment-length-uc" and "segment-length" in SegmentLengthSymbol are different strings, so
	/// they hold separate atoms even though the field names differ only by the suffix.
	/// </summary>
	public static SymbolAtom SegmentLengthUcSymbol = SymbolTable.getSymbol("segment-length-uc");
	public static SymbolAtom ToSegmentSymbol = SymbolTable.getSymbol("to-segment");
	public static SymbolAtom SegUserControlEventsSymbol = SymbolTable.getSymbol("segusercontrolevents");
	public static SymbolAtom UserTypesSymbol = SymbolTable.getSymbol("*user-types*");
	public static SymbolAtom UserControlNameSymbol = SymbolTable.getSymbol("usercontrolname");
	/// <summary>
	/// "gethash-multiple" and "gethash" in GethashSymbol are two distinct spellings, and each is
	/// looked up on its own.
	/// </summary>
	public static SymbolAtom GethashMultipleSymbol = SymbolTable.getSymbol("gethash-multiple");
	public static SymbolAtom MhtUserControlEventsSymbol = SymbolTable.getSymbol("mhtusercontrolevents");
	public static SymbolAtom GetUdeventUserControlSymbol = SymbolTable.getSymbol("get-udevent-usercontrol");
	public static SymbolAtom EventNameSymbol = SymbolTable.getSymbol("event-name");
	/// <summary>
	/// "string" here and "string?" in IsStringSymbol differ only by the question mark, so they are
	/// two different lookups.
	/// </summary>
	public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
	/// <summary>
	/// "user-control-name" here, "usercontrolname" in UserControlNameSymbol and
	/// "get-usercontrol-name" in GetUserControlNameSymbol are three separate strings. The field
	/// names alone do not show which spelling each one holds.
	/// </summary>
	public static SymbolAtom UserControlNameKeySymbol = SymbolTable.getSymbol("user-control-name");
	public static SymbolAtom UserControlEventsSymbol = SymbolTable.getSymbol("*user-control-events*");
	public static SymbolAtom FillUserControlEventsSegmentSymbol = SymbolTable.getSymbol("fill-user-control-events-segment");
	public static SymbolAtom GetUserControlNameSymbol = SymbolTable.getSymbol("get-usercontrol-name");
	public static SymbolAtom IsFromUserLibrarySymbol = SymbolTable.getSymbol("is-from-user-library?");
	public static SymbolAtom AncestorFullNameSymbol = SymbolTable.getSymbol("ancestor-full-name");
	/// <summary>
	/// The string has no hyphens, unlike the field name it sits under, so a hyphenated search for
	/// it would miss.
	/// </summary>
	public static SymbolAtom GetAncestorAllSourcesSymbol = SymbolTable.getSymbol("getancestorallsources");
	public static SymbolAtom AncestorTypeSymbol = SymbolTable.getSymbol("ancestor-type");
	public static SymbolAtom VbPrimitiveTypeSymbol = SymbolTable.getSymbol("vb-primitive-type");
	public static SymbolAtom GetOnlyTypeSymbol = SymbolTable.getSymbol("get-only-type");
	public static SymbolAtom ReduceTypeDotsSymbol = SymbolTable.getSymbol("reduce-type-dots");
	public static SymbolAtom IsStringSymbol = SymbolTable.getSymbol("string?");
	public static SymbolAtom ReduceSymbol = SymbolTable.getSymbol("reduce");
	public static SymbolAtom TheTypeDotSymbol = SymbolTable.getSymbol("the-type-dot");
	public static SymbolAtom TypeLibSymbol = SymbolTable.getSymbol("type-lib");
	/// <summary>
	/// A leading ampersand is kept in the string. "&amp;fun-type" and a plain "fun-type" would be
	/// different lookups, and the same holds for every other "&amp;" name below.
	/// </summary>
	public static SymbolAtom FunTypeSymbol = SymbolTable.getSymbol("&fun-type");
	/// <summary>
	/// "s" here, "s0" in ScopeTagZero, "s1" in ScopeTagOne and "s2" in ScopeTagTwo are four
	/// different strings, each fetched separately. Only the quoted text tells them apart.
	/// </summary>
	public static SymbolAtom ScopeTagSymbol = SymbolTable.getSymbol("s");
	public static SymbolAtom TheTypeNoDashSymbol = SymbolTable.getSymbol("thetype");
	public static SymbolAtom TypeNameSymbol = SymbolTable.getSymbol("type-name");
	public static SymbolAtom ItemSymbol = SymbolTable.getSymbol("item");
	public static SymbolAtom IsAUserControlSymbol = SymbolTable.getSymbol("is-a-usercontrol?");
	public static SymbolAtom PuthashSymbol = SymbolTable.getSymbol("puthash");
	public static SymbolAtom ListSymbol = SymbolTable.getSymbol("list");
	public static SymbolAtom WithEventsTableSymbol = SymbolTable.getSymbol("*with-events-table*");
	public static SymbolAtom ControlNameSymbol = SymbolTable.getSymbol("control-name");
	public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
	public static SymbolAtom TmpTypeSymbol = SymbolTable.getSymbol("tmp-type");
	public static SymbolAtom RenameUserControlWithEventsTableSymbol = SymbolTable.getSymbol("rename-usercontrol-with-events-table");
	/// <summary>
	/// A leading colon is kept in the string. ":base" and "base" would be different lookups, and
	/// this holds for every colon-prefixed field, such as ":this", ":constructor" and ":dot".
	/// </summary>
	public static SymbolAtom BaseKeywordSymbol = SymbolTable.getSymbol(":base");
	public static SymbolAtom MyBaseNameSymbol = SymbolTable.getSymbol("mybasename");
	public static SymbolAtom BodySymbol = SymbolTable.getSymbol("body");
	/// <summary>
	/// The id-related spellings are all distinct: "id-name2" here, "id-name" in IdNameSymbol,
	/// "idname" in IdNameCompactSymbol, "id" in IdSymbol, "&amp;id" in IdAmpSymbol and ":id" in
	/// IdKeywordSymbol. Picking the wrong field gives a different atom.
	/// </summary>
	public static SymbolAtom IdName2Symbol = SymbolTable.getSymbol("id-name2");
	public static SymbolAtom IsVb7SupportedSymbol = SymbolTable.getSymbol("is-vb7-supported?");
	public static SymbolAtom IsControlOnFormSymbol = SymbolTable.getSymbol("is-control-on-form?");
	public static SymbolAtom MeNameSymbol = SymbolTable.getSymbol("mename");
	public static SymbolAtom IdNameSymbol = SymbolTable.getSymbol("id-name");
	public static SymbolAtom IdSymbol = SymbolTable.getSymbol("id");
	public static SymbolAtom WithRestSymbol = SymbolTable.getSymbol("with-rest");
	/// <summary>
	/// "&amp;with" and "with-rest" on the line above share no symbol, since each comes from its own
	/// string.
	/// </summary>
	public static SymbolAtom WithAmpSymbol = SymbolTable.getSymbol("&with");
	public static SymbolAtom PsetSymbol = SymbolTable.getSymbol("&pset");
	public static SymbolAtom ScaleSymbol = SymbolTable.getSymbol("&scale");
	public static SymbolAtom LineSymbol = SymbolTable.getSymbol("&line");
	public static SymbolAtom ClassNameSymbol = SymbolTable.getSymbol("classname");
	public static SymbolAtom CircleSymbol = SymbolTable.getSymbol("&circle");
	public static SymbolAtom SchSymbol = SymbolTable.getSymbol("sch");
	/// <summary>
	/// Like "-" above, the caret and "@" on the lines that follow are one-character strings passed
	/// to the same lookup.
	/// </summary>
	public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
	public static SymbolAtom SourceSymbol = SymbolTable.getSymbol("source");
	public static SymbolAtom OtherSymbol = SymbolTable.getSymbol("other");
	public static SymbolAtom AtSymbol = SymbolTable.getSymbol("@");
	public static SymbolAtom DoRenameSquematorSymbol = SymbolTable.getSymbol("do-rename-squemator");
	public static SymbolAtom FirstSymbol = SymbolTable.getSymbol("first");
	public static SymbolAtom EnumDeclSymbol = SymbolTable.getSymbol("&enum-decl");
	public static SymbolAtom ValuesSymbol = SymbolTable.getSymbol("values");
	public static SymbolAtom TypeDeclSymbol = SymbolTable.getSymbol("&type-decl");
	public static SymbolAtom DimSymbol = SymbolTable.getSymbol("&dim");
	/// <summary>
	/// "varname" here and "var-name" in VarNameWordSymbol differ only by the hyphen, so they are
	/// looked up separately.
	/// </summary>
	public static SymbolAtom VarNameSymbol = SymbolTable.getSymbol("varname");
	/// <summary>
	/// These two spellings are fixed as written in the strings. The field names repeat them
	/// unchanged.
	/// </summary>
	public static SymbolAtom TipoSymbol = SymbolTable.getSymbol("tipo");
	public static SymbolAtom ModificadorDeTipoSymbol = SymbolTable.getSymbol("modificador-de-tipo");
	public static SymbolAtom DimListSymbol = SymbolTable.getSymbol("&dim-list");
	public static SymbolAtom UserControlAsDimSymbol = SymbolTable.getSymbol("usercontrolasdim?");
	public static SymbolAtom UserControlObjectSymbol = SymbolTable.getSymbol("&usercontrol-object");
	public static SymbolAtom ParentSymbol = SymbolTable.getSymbol("parent");
	public static SymbolAtom IsToActivexSymbol = SymbolTable.getSymbol("is-to-activex?");
	public static SymbolAtom DivideFormSymbol = SymbolTable.getSymbol("divide-form");
	public static SymbolAtom VbLogLevelInfoSymbol = SymbolTable.getSymbol("vb-log-level-info");
	public static SymbolAtom RemoveScopeSymbol = SymbolTable.getSymbol("remove-scope");
	/// <summary>
	/// The surrounding asterisks are part of this string too, the same as for the other
	/// asterisk-wrapped names in this class.
	/// </summary>
	public static SymbolAtom SelectiveRulesManagerSymbol = SymbolTable.getSymbol("*selective-rules-manager*");
	public static SymbolAtom ApplyRulesSymbol = SymbolTable.getSymbol("apply-rules");
	public static SymbolAtom SetModifierSymbol = SymbolTable.getSymbol("set-modifier");
	public static SymbolAtom WfcObjectSymbol = SymbolTable.getSymbol(":wfc-object");
	public static SymbolAtom SimplifySegmentFromNopSymbol = SymbolTable.getSymbol("simplify-segment-from-nop-and-nested-seq-dots");
	public static SymbolAtom IsSegmentSymbol = SymbolTable.getSymbol("segment?");
	public static SymbolAtom IsFromActivexSymbol = SymbolTable.getSymbol("is-from-activex?");
	public static SymbolAtom IsNotSupportedTypeSymbol = SymbolTable.getSymbol("is-not-supported-type?");
	public static SymbolAtom FilepathTableSymbol = SymbolTable.getSymbol("*filepath-table*");
	public static SymbolAtom CurrentFileNameSymbol = SymbolTable.getSymbol("*current-file-name*");
	public static SymbolAtom GethashSymbol = SymbolTable.getSymbol("gethash");
	public static SymbolAtom SourceProjectDirectorySymbol = SymbolTable.getSymbol("*source-project-directory*");
	public static SymbolAtom GetCompleteNameSafeSymbol = SymbolTable.getSymbol("get-complete-name-safe");
	public static SymbolAtom VbLogLevelErrorSymbol = SymbolTable.getSymbol("vb-log-level-error");
	public static SymbolAtom LogMessageSymbol = SymbolTable.getSymbol("logmessage");
	public static SymbolAtom StoreOcxStatePropsSymbol = SymbolTable.getSymbol("store-ocx-state-props");
	public static SymbolAtom AvoidCutNamespacesSymbol = SymbolTable.getSymbol("*avoid-cut-namespaces*");
	public static SymbolAtom TmpAvoidCutNamespacesSymbol = SymbolTable.getSymbol("tmp-avoid-cut-namespaces");
	/// <summary>
	/// This string has asterisks in the middle, not only at the ends, and the whole text, asterisks
	/// included, is what getSymbol receives.
	/// </summary>
	public static SymbolAtom AddCurrentFormActivexNotAddCtrlArraySymbol = SymbolTable.getSymbol("add-*current-form-activex*-not-add-ctrlarray");
	public static SymbolAtom IsActivexControlArraySymbol = SymbolTable.getSymbol("is-activex-controlarray?");
	/// <summary>
	/// "isactivex?" here and "is-activex?" in IsActivexCheckSymbol differ only by the hyphen. They
	/// are separate atoms, so the two fields cannot be swapped.
	/// </summary>
	public static SymbolAtom IsActivexFlagSymbol = SymbolTable.getSymbol("isactivex?");
	/// <summary>
	/// Besides its outer asterisks, this string also contains an ampersand in the middle. Every
	/// character is passed to getSymbol as written.
	/// </summary>
	public static SymbolAtom RubyEventScrollChangeFlagsSymbol = SymbolTable.getSymbol("*rubyeventscroll&change-flags*");
	public static SymbolAtom CheckScrollAndChangeEventsSymbol = SymbolTable.getSymbol("checkscrollandchangeevents");
	public static SymbolAtom BuildCallRenamesSymbol = SymbolTable.getSymbol("build-call-renames");
	public static SymbolAtom FinishFileSymbol = SymbolTable.getSymbol("finish-file");
	public static SymbolAtom DoRenameClassNameReferenceSymbol = SymbolTable.getSymbol("do-rename-class-name-reference-to-mybase-or-me");
	public static SymbolAtom GenerateCsharpSymbol = SymbolTable.getSymbol("*generate-csharp*");
	public static SymbolAtom CurrentModuleEventHandlersSymbol = SymbolTable.getSymbol("*current-module-event-handlers*");
	public static SymbolAtom ChangeDimsToPropsWithEventsSymbol = SymbolTable.getSymbol("change-dims-to-props-with-events");
	public static SymbolAtom SegmentFlattenSymbol = SymbolTable.getSymbol("segment-flatten");
	public static SymbolAtom ElseSymbol = SymbolTable.getSymbol("else");
	public static SymbolAtom DoRenameUserControlReferenceSymbol = SymbolTable.getSymbol("do-rename-usercontrol-reference-to-class-name-or-me");
	public static SymbolAtom ReorganizeCodeFromFormSymbol = SymbolTable.getSymbol("reorganize-code-from-form");
	public static SymbolAtom NewDeclarationsSymbol = SymbolTable.getSymbol("new-declarations");
	public static SymbolAtom NewClassImplsSymbol = SymbolTable.getSymbol("new-class-impls");
	public static SymbolAtom LookForMoreImplementsSymbol = SymbolTable.getSymbol("look-for-more-implements-on-declarations");
	public static SymbolAtom BefSymbol = SymbolTable.getSymbol("bef");
	public static SymbolAtom ClassImplsSymbol = SymbolTable.getSymbol("class-impls");
	public static SymbolAtom ImplementsSymbol = SymbolTable.getSymbol("&implements");
	public static SymbolAtom ImplementsElemSymbol = SymbolTable.getSymbol("implements-elem");
	public static SymbolAtom ClassImplSymbol = SymbolTable.getSymbol("class-impl");
	public static SymbolAtom IsEmptySegmentSymbol = SymbolTable.getSymbol("empty-segment?");
	public static SymbolAtom NewLocalVariableDeclarationsSymbol = SymbolTable.getSymbol("*new-local-variable-declarations*");
	public static SymbolAtom AdvanceFileSymbol = SymbolTable.getSymbol("advance-file");
	public static SymbolAtom StatSymbol = SymbolTable.getSymbol("stat");
	public static SymbolAtom PlusSymbol = SymbolTable.getSymbol("+");
	public static SymbolAtom AdvanceControlSymbol = SymbolTable.getSymbol("*advance-control*");
	public static SymbolAtom InitFileSymbol = SymbolTable.getSymbol("init-file");
	public static SymbolAtom DefaultSubNameSymbol = SymbolTable.getSymbol("*default-sub-name*");
	public static SymbolAtom CollectInformationForSpecialControlsSymbol = SymbolTable.getSymbol("collectinformationfor-specialcontrols-generate-objects");
	public static SymbolAtom MigratedTypeSymbol = SymbolTable.getSymbol("migratedtype");
	public static SymbolAtom CurrentClassDefinitionSymbol = SymbolTable.getSymbol("*current-class-definition*");
	public static SymbolAtom TmpCurrentClassDefinitionSymbol = SymbolTable.getSymbol("tmp-current-class-definition");
	public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
	public static SymbolAtom IsAPropWithLetSymbol = SymbolTable.getSymbol("is-a-prop-with-let");
	public static SymbolAtom IsAPropWithSetSymbol = SymbolTable.getSymbol("is-a-prop-with-set");
	public static SymbolAtom BelongActivexSkeletonSymbol = SymbolTable.getSymbol("belong-activex-skeleton?");
	public static SymbolAtom IsActivexCheckSymbol = SymbolTable.getSymbol("is-activex?");
	public static SymbolAtom IsAPropDefaultSymbol = SymbolTable.getSymbol("is-a-prop-default");
	public static SymbolAtom HasActivexDefaultPropertySymbol = SymbolTable.getSymbol("has-activex-default-property?");
	public static SymbolAtom UserTypeSymbol = SymbolTable.getSymbol("user-type");
	public static SymbolAtom ThisKeywordSymbol = SymbolTable.getSymbol(":this");
	/// <summary>
	/// "constructor" and ":constructor" on the next line differ only by the leading colon and are
	/// looked up separately.
	/// </summary>
	public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol("constructor");
	public static SymbolAtom ConstructorKeywordSymbol = SymbolTable.getSymbol(":constructor");
	public static SymbolAtom IdNameCompactSymbol = SymbolTable.getSymbol("idname");
	public static SymbolAtom RemoveSubstrSymbol = SymbolTable.getSymbol("remove-substr");
	public static SymbolAtom RNameSymbol = SymbolTable.getSymbol("r-name");
	public static SymbolAtom RenNameSymbol = SymbolTable.getSymbol("ren-name");
	public static SymbolAtom TopLevelRenameIfNecessarySymbol = SymbolTable.getSymbol("top-level-rename-if-necessary");
	public static SymbolAtom IsKeywordInConflictInContextSymbol = SymbolTable.getSymbol("is-keywordinconflict-incontext");
	/// <summary>
	/// ":dot" here, "&amp;dot" in DotSymbol and "&amp;type-dot" in TypeDotSymbol are different
	/// strings, so each field holds its own atom.
	/// </summary>
	public static SymbolAtom DotKeywordSymbol = SymbolTable.getSymbol(":dot");
	public static SymbolAtom LeftSideSymbol = SymbolTable.getSymbol("left-side");
	public static SymbolAtom RenName2Symbol = SymbolTable.getSymbol("ren-name2");
	public static SymbolAtom RenName1Symbol = SymbolTable.getSymbol("ren-name1");
	public static SymbolAtom NewNameSymbol = SymbolTable.getSymbol("new-name");
	public static SymbolAtom TranslatingPropsFromFormSymbol = SymbolTable.getSymbol("*translating-props-from-form*");
	public static SymbolAtom DotSymbol = SymbolTable.getSymbol("&dot");
	/// <summary>
	/// Arrow-style names such as "-&gt;change" here and "-&gt;res" below are ordinary strings to
	/// getSymbol. The "-&gt;" prefix is part of the name.
	/// </summary>
	public static SymbolAtom ChangeArrowSymbol = SymbolTable.getSymbol("->change");
	/// <summary>
	/// "&amp;seq" here and ":seq" in SeqKeywordSymbol differ only by their first character, and
	/// each is its own lookup.
	/// </summary>
	public static SymbolAtom SeqSymbol = SymbolTable.getSymbol("&seq");
	public static SymbolAtom ResArrowSymbol = SymbolTable.getSymbol("->res");
	public static SymbolAtom PropertiesSettingsStatementsSymbol = SymbolTable.getSymbol("propertiessettingsstatements");
	public static SymbolAtom InitializeCodeGenerationSymbol = SymbolTable.getSymbol("*initialize-code-generation*");
	public static SymbolAtom ResetLocalScopeSymbol = SymbolTable.getSymbol("reset-local-scope");
	public static SymbolAtom IdsUpgradingMsgSymbol = SymbolTable.getSymbol("ids-upgrading-msg");
	public static SymbolAtom RsUpdateStatusSymbol = SymbolTable.getSymbol("rs-update-status");
	public static SymbolAtom IdsLayoutSymbol = SymbolTable.getSymbol("ids-layout");
	public static SymbolAtom GetStringResSymbol = SymbolTable.getSymbol("get-string-res");
	public static SymbolAtom CurrentSubNameSymbol = SymbolTable.getSymbol("*current-sub-name*");
	public static SymbolAtom SetTypeSymbol = SymbolTable.getSymbol("set-type");
	public static SymbolAtom MeSymbol = SymbolTable.getSymbol("&me");
	public static SymbolAtom GetCompleteNameSymbol = SymbolTable.getSymbol("get-complete-name");
	public static SymbolAtom BagSymbol = SymbolTable.getSymbol("bag");
	public static SymbolAtom SetInfoSymbol = SymbolTable.getSymbol("set-info");
	public static SymbolAtom NameForPropsSymbol = SymbolTable.getSymbol("nameforprops");
	/// <summary>
	/// "&amp;option-base-0", "&amp;option-base-1" two lines down and "*options-base*" between them
	/// are three separate strings.
	/// </summary>
	public static SymbolAtom OptionBase0Symbol = SymbolTable.getSymbol("&option-base-0");
	public static SymbolAtom OptionsBaseSymbol = SymbolTable.getSymbol("*options-base*");
	public static SymbolAtom OptionBase1Symbol = SymbolTable.getSymbol("&option-base-1");
	public static SymbolAtom RemoveUserDefinedPropsSymbol = SymbolTable.getSymbol("remove-userdefined-props");
	public static SymbolAtom CurrentFormHasResourcesSymbol = SymbolTable.getSymbol("*currentformhasresources*");
	public static SymbolAtom DefaultFlag1Symbol = SymbolTable.getSymbol("default-flag1");
	public static SymbolAtom CurrentFormIsMdiChildSymbol = SymbolTable.getSymbol("*current-form-is-mdichild*");
	public static SymbolAtom CurrentFormHasActivexControlArraysSymbol = SymbolTable.getSymbol("*current-form-has-activexcontrolarrays*");
	public static SymbolAtom CurrentFormMenuStuffSymbol = SymbolTable.getSymbol("*current-form-menu-stuff*");
	public static SymbolAtom DisposeMethodVarsSymbol = SymbolTable.getSymbol("*dispose-method-vars*");
	public static SymbolAtom DisposeMethodStatementsSymbol = SymbolTable.getSymbol("*dispose-method-statements*");
	public static SymbolAtom NewMethodStatementsSymbol = SymbolTable.getSymbol("*new-method-statements*");
	public static SymbolAtom MscomctllibListviewKeySymbol = SymbolTable.getSymbol("*mscomctllib-listview-key*");
	public static SymbolAtom ControlArrayIndexesRuntSymbol = SymbolTable.getSymbol("*controlarrayindexesrunt*");
	public static SymbolAtom MakehashEqualSymbol = SymbolTable.getSymbol("makehash-equal");
	public static SymbolAtom ControlArrayIndexesSymbol = SymbolTable.getSymbol("*controlarrayindexes*");
	public static SymbolAtom WfcControlArrayMembersInitializationSymbol = SymbolTable.getSymbol("*wfc-controlarraymembersinitialization*");
	public static SymbolAtom CurrentFormActivexSymbol = SymbolTable.getSymbol("*current-form-activex*");
	public static SymbolAtom IsMigratingUserControlSymbol = SymbolTable.getSymbol("*is-migrating-usercontrol?*");
	public static SymbolAtom IsMigratingAFormSymbol = SymbolTable.getSymbol("*is-migrating-a-form?*");
	public static SymbolAtom RsSetDesigntimeModeFlagSymbol = SymbolTable.getSymbol("rs-setdesigntimemodeflag");
	/// <summary>
	/// "&amp;type" here and "type" in TypeSymbol differ only by the ampersand and are fetched
	/// separately.
	/// </summary>
	public static SymbolAtom TypeAmpSymbol = SymbolTable.getSymbol("&type");
	public static SymbolAtom IsEqualSymbol = SymbolTable.getSymbol("equal?");
	public static SymbolAtom GetDatabindingsInfoSymbol = SymbolTable.getSymbol("get-databindings-info");
	public static SymbolAtom DataBindingsSymbol = SymbolTable.getSymbol("data-bindings");
	public static SymbolAtom ResetMappingFlagsSymbol = SymbolTable.getSymbol("reset-mappingflags");
	public static SymbolAtom BeforeSymbol = SymbolTable.getSymbol("before");
	public static SymbolAtom AfterSymbol = SymbolTable.getSymbol("after");
	public static SymbolAtom UserControlInterfaceForControlContainerSymbol = SymbolTable.getSymbol("*user-control-interface-for-controlcontainer*");
	public static SymbolAtom ObjLengthSymbol = SymbolTable.getSymbol("obj-length");
	public static SymbolAtom SegmentLengthSymbol = SymbolTable.getSymbol("segment-length");
	public static SymbolAtom DeclLengthSymbol = SymbolTable.getSymbol("decl-length");
	public static SymbolAtom PublicSymbol = SymbolTable.getSymbol("&public");
	public static SymbolAtom IdAmpSymbol = SymbolTable.getSymbol("&id");
	public static SymbolAtom TypeDotSymbol = SymbolTable.getSymbol("&type-dot");
	public static SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol("*symbol-table*");
	public static SymbolAtom AddGlobalVarSymbol = SymbolTable.getSymbol("add-global-var");
	public static SymbolAtom IsAVariableSymbol = SymbolTable.getSymbol("is-a-variable");
	public static SymbolAtom PropertiesTableSymbol = SymbolTable.getSymbol("*properties-table*");
	public static SymbolAtom PutPropCharacSymbol = SymbolTable.getSymbol("put-prop-charac");
	public static SymbolAtom CheckForUserControlUsedAsVariableNameSymbol = SymbolTable.getSymbol("check-for-usercontrol-used-as-variable-name");
	public static SymbolAtom UserControlUsedAsVariableNameSymbol = SymbolTable.getSymbol("*usercontrol-used-as-variable-name*");
	public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
	public static SymbolAtom IsNullSymbol = SymbolTable.getSymbol("null?");
	public static SymbolAtom DefaultFontPropSymbol = SymbolTable.getSymbol("default-font-prop");
	/// <summary>
	/// This field has no "Symbol" suffix, unlike most others, but it is the same kind of public
	/// static SymbolAtom filled by the same lookup.
	/// </summary>
	public static SymbolAtom ScopeTagTwo = SymbolTable.getSymbol("s2");
	public static SymbolAtom FontValueSymbol = SymbolTable.getSymbol("font-value");
	public static SymbolAtom FontValuesSymbol = SymbolTable.getSymbol("fontvalues");
	public static SymbolAtom GlobalUserControlUsingToolboxBitmapSymbol = SymbolTable.getSymbol("*global-usercontrol-using-a-toolboxbitmap*");
	public static SymbolAtom ScopeTagZero = SymbolTable.getSymbol("s0");
	public static SymbolAtom ScopeTagOne = SymbolTable.getSymbol("s1");
	public static SymbolAtom VbPropSymbol = SymbolTable.getSymbol("&vb-prop");
	public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
	public static SymbolAtom FlagSymbol = SymbolTable.getSymbol("flag");
	public static SymbolAtom GetClassModifierSymbol = SymbolTable.getSymbol("get-class-modifier");
	public static SymbolAtom ModifierSymbol = SymbolTable.getSymbol("modifier");
	public static SymbolAtom ActivexComponentsManagerSymbol = SymbolTable.getSymbol("*activex-components-manager*");
	public static SymbolAtom AnalyzeClassAttributesSymbol = SymbolTable.getSymbol("analyze-class-attributes");
	public static SymbolAtom WfcControlPropertiesStackSymbol = SymbolTable.getSymbol("*wfc-control-properties-stack*");
	public static SymbolAtom TempWfcControlPropertiesStackSymbol = SymbolTable.getSymbol("temp-wfc-control-properties-stack");
	public static SymbolAtom OpSymbol = SymbolTable.getSymbol("op");
	public static SymbolAtom DeclarationsSymbol = SymbolTable.getSymbol("declarations");
	public static SymbolAtom AttributesSymbol = SymbolTable.getSymbol("attributes");
	public static SymbolAtom ObjectsSymbol = SymbolTable.getSymbol("objects");
	public static SymbolAtom PropertiesSymbol = SymbolTable.getSymbol("properties");
	public static SymbolAtom IsUserHintsPresentSymbol = SymbolTable.getSymbol("is-user-hints-present?");
	public static SymbolAtom CurrentModuleNameSymbol = SymbolTable.getSymbol("*current-module-name*");
	public static SymbolAtom AddNamespaceSymbol = SymbolTable.getSymbol("add-namespace");
	public static SymbolAtom ScopeInfoManagerSymbol = SymbolTable.getSymbol("*scope-info-manager*");
	public static SymbolAtom AddScopeSymbol = SymbolTable.getSymbol("add-scope");
	public static SymbolAtom ReportManagerSymbol = SymbolTable.getSymbol("*report-manager*");
	public static SymbolAtom SetModuleKindSymbol = SymbolTable.getSymbol("set-module-kind");
	public static SymbolAtom AmpersandProcessContainerFormUserControlElementsSymbol = SymbolTable.getSymbol("ampersand-process-container-form-usercontrol-elements");
	public static SymbolAtom ClearPopupMenuComponentsSymbol = SymbolTable.getSymbol("clearpopupmenucomponents");
	public static SymbolAtom ToResSymbol = SymbolTable.getSymbol("to-res");
	public static SymbolAtom ExtentionSymbol = SymbolTable.getSymbol("extention");
	public static SymbolAtom ObjectTypeSymbol = SymbolTable.getSymbol("object-type");
	public static SymbolAtom ElementsSymbol = SymbolTable.getSymbol("elements");
	/// <summary>
	/// ":=" is passed whole, colon included, so it is a different name from "=".
	/// </summary>
	public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
	public static SymbolAtom VbArgKeywordSymbol = SymbolTable.getSymbol(":vb-arg");
	public static SymbolAtom VoidKeywordSymbol = SymbolTable.getSymbol(":void");
	public static SymbolAtom NopKeywordSymbol = SymbolTable.getSymbol(":nop");
	public static SymbolAtom ReturnKeywordSymbol = SymbolTable.getSymbol(":return");
	/// <summary>
	/// The colon-prefixed fields from here through ":def-list" are all set by plain getSymbol calls
	/// with their exact strings. The colon is what separates each one from any unprefixed spelling.
	/// </summary>
	public static SymbolAtom SeqKeywordSymbol = SymbolTable.getSymbol(":seq");
	public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
	public static SymbolAtom FuncallKeywordSymbol = SymbolTable.getSymbol(":funcall");
	public static SymbolAtom AttributeKeywordSymbol = SymbolTable.getSymbol(":attribute");
	public static SymbolAtom AttributeListKeywordSymbol = SymbolTable.getSymbol(":attribute-list");
	public static SymbolAtom VbSubDeclKeywordSymbol = SymbolTable.getSymbol(":vb-sub-decl");
	public static SymbolAtom PublicModifierKeywordSymbol = SymbolTable.getSymbol(":public-modifier");
	public static SymbolAtom VbPropertyKeywordSymbol = SymbolTable.getSymbol(":vb-property");
	public static SymbolAtom NothingKeywordSymbol = SymbolTable.getSymbol(":nothing");
	public static SymbolAtom DefKeywordSymbol = SymbolTable.getSymbol(":def");
	public static SymbolAtom PrivateModifierKeywordSymbol = SymbolTable.getSymbol(":private-modifier");
	public static SymbolAtom DefListKeywordSymbol = SymbolTable.getSymbol(":def-list");
	public static SymbolAtom LogmDesignOnlyPropertySymbol = SymbolTable.getSymbol("logm-design-only-property");
	/// <summary>
	/// The ampersand here sits in the middle of the name, and the string is looked up exactly as
	/// written.
	/// </summary>
	public static SymbolAtom LogAndGetEwiSymbol = SymbolTable.getSymbol("log-&-get-ewi");
	public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
	public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
	public static SymbolAtom GetNewVarNameSymbol = SymbolTable.getSymbol("get-new-var-name");
	public static SymbolAtom VarNameWordSymbol = SymbolTable.getSymbol("var-name");
	public static SymbolAtom ObjectKeywordSymbol = SymbolTable.getSymbol(":object");
	public static SymbolAtom ResTypeSymbol = SymbolTable.getSymbol("res-type");
	public static SymbolAtom AddDesignerOnlyPropertyToCurrentClassSymbol = SymbolTable.getSymbol("add-designer-only-property-to-current-class");
	public static SymbolAtom DesignerOnlyPropertiesSymbol = SymbolTable.getSymbol("*designer-only-properties*");
	/// <summary>
	/// "segment", "segment?" in IsSegmentSymbol, "map-segment" and "segment-flatten" are all
	/// separate strings. Only the exact text decides which atom a field holds.
	/// </summary>
	public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
	public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
	public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
	public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
	public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
	public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
	public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
	/// <summary>
	/// Like the other short names, this field's meaning is defined only by its quoted string here.
	/// </summary>
	public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
	public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
	public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
	public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
	/// This is the last initializer to run during type initialization. Its spelling is kept
	/// exactly, because getSymbol receives this text and any change to the string would produce a
	/// different name.
	/// </summary>
	public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
}
