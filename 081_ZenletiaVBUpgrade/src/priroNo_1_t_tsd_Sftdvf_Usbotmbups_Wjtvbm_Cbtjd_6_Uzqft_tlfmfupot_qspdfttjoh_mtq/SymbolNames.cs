/*
 * Fetches, once, the symbol atoms that the upgrade code refers to by name and keeps each one in a
 * public static field. The text of each symbol goes to the parser's SymbolTable.getSymbol, and the
 * result is stored. No method runs here. The work is done by the static field initializers, which
 * C# runs top to bottom, in the order written, before any field of the class is first read.
 * Callers write SymbolNames.ProcessEnum instead of repeating a string literal, so the text spelled
 * here is what every reader gets. The only state is the static fields themselves, held by the type
 * and not by any instance.
 */
using System;
using System.Diagnostics;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq {
	/// <summary>
	/// Serialization writes only instance fields, and this class declares none. Serializing an
	/// instance therefore records no atoms. The atoms exist only in the static fields, which are
	/// filled by type initialization in each process.
	/// </summary>
	[Serializable]
	public class SymbolNames {
		/// <summary>
		/// Every field follows one pattern: getSymbol receives the exact text of a symbol, and its
		/// return value is stored. Because initializers run once per type initialization, each
		/// lookup happens once, not on every read. If getSymbol threw here or on any later line,
		/// the type would fail to initialize, and every later access to any field of SymbolNames
		/// would throw TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
		/// <summary>
		/// Text wrapped in asterisks is passed with the asterisks included, so this field holds the
		/// lookup for "*defining-a-class*" as written. Dropping the asterisks from the literal
		/// would look up a different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefiningAClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*defining-a-class*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadingRenamedClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*loading-renamed-class*");
		/// <summary>
		/// Unlike most texts here, this one is all lower case and joins its words without hyphens.
		/// The field name follows the same letters. Only the string decides which atom is fetched,
		/// so changing the field name alone leaves the lookup as it is.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetActiveXToInstrinsicAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getactivextoinstrinsicallsources");
		/// <summary>
		/// The Type suffix here comes from the last word of the text "upgrade-support-type". It
		/// does not come from a leading ampersand, which is what marks most other Type fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeSupportType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgrade-support-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalClassException = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-class-exception");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessAxSkeletonException = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-ax-skeleton-exception");
		/// <summary>
		/// LibraryName holds "library-name". The starred "*current-library-name*" further down is a
		/// different text and is stored in CurrentLibraryName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-name");
		/// <summary>
		/// Field names do not always echo their text. Else holds "else", GreaterThan holds "&gt;",
		/// LoopIndex holds "i" and StringName holds "string". To find the field for a symbol,
		/// search the string literals rather than the field names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		/// <summary>
		/// Most texts that start with an ampersand get a field with a Type suffix, as LongType does
		/// for "&amp;long". The ampersand is part of the looked-up text, so "&amp;long" and a plain
		/// "long" would be two separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		/// <summary>
		/// ByValType, OptionalType and ArgType follow the same suffix rule, although their texts
		/// name no data type. Here the suffix reflects only the leading ampersand in "&amp;byval",
		/// "&amp;optional" and "&amp;arg".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		/// <summary>
		/// Lines are not grouped by kind: ampersand, starred and plain texts are mixed. A new field
		/// can go anywhere. But because initializers run in textual order, an initializer that read
		/// another field declared below it would see null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalPropGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-prop-get");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
		/// <summary>
		/// SkeletonEvalSubDecl holds "skeleton-eval-sub-decl". ProcessSubDecl holds
		/// "process-sub-decl", and SubDeclType holds "&amp;sub-decl". These are three texts sharing
		/// one stem, and each is a lookup of its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-sub-decl");
		/// <summary>
		/// LoadAxSkeletons holds "load-axskeletons". LoadAxSkeletonsExceptions, declared further
		/// down, holds the longer "load-axskeletons-exceptions". The two are separate texts, not
		/// one lookup built from the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadAxSkeletons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-axskeletons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stack-trace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-message");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
		/// <summary>
		/// The "next" and "first" type-info texts sit apart in the list: VbTypelibGetFirstTypeInfo
		/// is declared a few lines below this one. Their position has no bearing on the lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypelibGetNextTypeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypelib-getnexttypeinfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-enum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessTypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-type-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessVbAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-vb-alias");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypelibGetFirstTypeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypelib-getfirsttypeinfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advance-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-types");
		/// <summary>
		/// The question mark inside the asterisks is part of the text "*asp-library-referenced?*".
		/// The field name drops both the stars and the question mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AspLibraryReferenced = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*asp-library-referenced?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureComsvcsLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+comsvcslib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		/// <summary>
		/// A trailing question mark stays in the text. Fields for such texts often begin with Is,
		/// as IsFeatureOn does for "is-feature-on?", but not always. StartsWith, SegmentIncludes,
		/// EnumRequiresRename, FindDuplicateNameForType, Renames1 and Renames2 also end in "?"
		/// without that prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingComplusPrj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-complus-prj*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddCsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-cs-name");
		/// <summary>
		/// VbTypelibKGetName, VbTypelibKGetRename and VbTypelibKGetAlias keep the "k" that follows
		/// "vbtypelib-" in their texts. VbTypeInfoKGetName and VbTypeInfoKGetRename further down
		/// use the "vbtypeinfo-" prefix instead. These are distinct strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypelibKGetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypelib-kgetname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypelibKGetRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypelib-kgetrename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypelibKGetAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypelib-kgetalias");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Typelib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typelib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypelibGetNumberOfTypeInfos = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypelib-getnumberoftypeinfos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentDispatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-dispatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumDispatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num-dispatch");
		/// <summary>
		/// This text is a single operator character. Nothing in the pattern limits texts to letters
		/// and hyphens, so any string getSymbol accepts can be stored the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadAxSkeletonsExceptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-axskeletons-exceptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessPropGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-prop-get");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessPropLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-prop-let");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessPropSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-prop-set");
		/// <summary>
		/// The part before the first hyphen, as in "cmethodinfo-getinvokekind",
		/// "cinterfaceinfo-getmethod" and "cvardefsinfo-getvar", is passed whole and in lower case.
		/// The field names split it into capitalised parts, which has no effect on the lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CMethodInfoGetInvokeKind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmethodinfo-getinvokekind");
		/// <summary>
		/// MethodType holds "method-type", with no ampersand. Its Type suffix comes from the text's
		/// own last word, as with SkeletonType, StrType and TmpType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CInterfaceInfoGetMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cinterfaceinfo-getmethod");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CInterfaceInfoGetNumMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cinterfaceinfo-getnummethods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num-methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CVarDefsInfoGetVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cvardefsinfo-getvar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessDim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-dim");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CVarDefsInfoGetNumVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cvardefsinfo-getnumvars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterN = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-n");
		/// <summary>
		/// LoopIndex holds the atom for the single letter "i". The field name plays no part in the
		/// lookup, so renaming the field leaves the text unchanged, and changing the literal
		/// changes the atom every user of the field receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoopIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetDispatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-getdispatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dispatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dispatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-getevents");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Events = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("events");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-getmethods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-getvars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vars");
		/// <summary>
		/// IdType holds "&amp;id", and TypeDotType holds "&amp;type-dot". TypeType, further down,
		/// holds "&amp;type". The three share the ampersand convention but are separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-implements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Methods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CInterfaceInfoKGetClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cinterfaceinfo-kgetclassname");
		/// <summary>
		/// StrType breaks the ampersand rule: its text "str-type" has none, and the suffix is
		/// simply the text's last word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-implements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoIsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-isglobal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoGetTypeKind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-gettypekind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessSkeletonElems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-skeleton-elems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeMapsAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypemapsallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoKGetRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-kgetrename");
		/// <summary>
		/// Skeleton holds "skeleton". SkeletonMarkerType holds "&amp;skeleton", Skeletons holds
		/// "skeletons", and ActiveXSkeletonType holds "&amp;activex-skeleton". Each is its own
		/// lookup, so choosing a field by a similar-looking name can fetch a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Skeleton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeInfoKGetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtypeinfo-kgetname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessAtxSkeleton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-atx-skeleton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AliasesActiveXTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*aliases-activex-table*");
		/// <summary>
		/// AlName holds "al-name". AliasName, IsAlias and AliasType below hold "alias-name",
		/// "alias?" and "&amp;alias", and VbAliasType holds "&amp;vb-alias". These are separate
		/// texts even though the field names look alike.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("al-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advance-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAliasType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-alias");
		/// <summary>
		/// TypeDeclType holds "&amp;type-decl". TypeDecl holds "type-decl", TypeDeclName holds
		/// "type-decl-name", and TypeDeclTmpSegment holds "*type-decl-tmp-segment*". The enum-decl
		/// fields follow the same pattern with "enum-decl".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDeclType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumDeclType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&enum-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessSkeleton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-skeleton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Member = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamedActiveXName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renamed-activex-name*");
		/// <summary>
		/// VbCtrlFlag holds "vbctrl-flag". VbCtrFlag, further down, holds "vbctr-flag". The texts
		/// differ by one letter, so the two fields are two lookups with different texts, not two
		/// names for one lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCtrlFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbctrl-flag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXModulesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-modules-table*");
		/// <summary>
		/// IdsLoadingTypeLibMsg holds "ids-loading-type-lib-msg". IdsLoadingUserTypeLibMsg, further
		/// down, adds "user-" to the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsLoadingTypeLibMsg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-loading-type-lib-msg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activex-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BasicSkeletonsLoaded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*basic-skeletons-loaded*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		/// <summary>
		/// The field name drops the asterisks of "*advance-control*". From its name alone it cannot
		/// be told apart from AdvanceBlock and AdvanceFile, whose texts have no asterisks. Check
		/// the literal before choosing among them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*advance-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Skeletons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeletons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXSkeletonType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&activex-skeleton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AliasType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&alias");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AliasName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BasicSkeletonsEnv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*basic-skeletons-env*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadCompiled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-compiled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MySkeleton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("my-skeleton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpSkeletons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-skeletons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotWebclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-webclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbWcAttributeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-wc-attribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestWcDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-wc-def");
		/// <summary>
		/// Renames2 is declared before Renames1. Declaration order only decides when each lookup
		/// runs, not which text it uses. IsRenames ("renames?") and Renames ("renames") further
		/// down are two more distinct texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Renames2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames2?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&extends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Renames1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames1?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradingIisProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*upgrading-iis-project*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingWebclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-webclass?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcNameInUrl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wc-nameinurl*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartsWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("starts-with?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
		/// <summary>
		/// PropLetType, PropSetType and PropGetType hold the ampersand texts "&amp;prop-let",
		/// "&amp;prop-set" and "&amp;prop-get". ProcessPropLet, ProcessPropSet and ProcessPropGet
		/// hold the unrelated "process-prop-" texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropLetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-let");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropSetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-set");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropGetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-get");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainsPropertyToMethodWithName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contains-property-to-method-with-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonMarkerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&skeleton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		/// <summary>
		/// DefaultSubName and CurrentSubName both hold starred texts. The asterisks are kept in the
		/// lookup, as for every starred name in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*default-sub-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddAspAutoInstanceObjsOrig = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addaspautoinstanceobjsorig");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-globals*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-definition*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassContent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-content");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&global");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-globals*");
		/// <summary>
		/// PuthashMultiple holds "puthash-multiple", and UpdatehashMultiple holds
		/// "updatehash-multiple". Puthash, further down, holds plain "puthash", and
		/// MultipleHashtable holds "&gt;&gt;multiple-hashtable". Each is looked up by its full
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PuthashMultiple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash-multiple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmpty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-types*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdatehashMultiple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("updatehash-multiple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckForMethodNameWithSimilarNameToProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-for-method-name-with-similar-name-to-property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Element = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumRequiresRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-requires-rename?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParserName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parser-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumDeclName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-decl-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindDuplicateNameForType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-duplicate-name-for-type?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDeclName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-decl-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamed-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Put = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-activex*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalTypesToBeProcessed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-types-to-be-processed*");
		/// <summary>
		/// The arrow is part of the text. ToSkeletonEval ("-&gt;skeleton-eval") and SkeletonEval
		/// ("skeleton-eval") look up different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToSkeletonEval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->skeleton-eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserEventsDefined = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-events-defined*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasCurrentModuleDeftypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*has-current-module-deftypes*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingAGlobalClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-a-global-class*");
		/// <summary>
		/// This field is named SymbolTable, the same simple name as the class every initializer
		/// calls. Inside this class the simple name SymbolTable resolves to this SymbolAtom field.
		/// A call written as SymbolTable.getSymbol would therefore not reach the parser class,
		/// which is why every initializer names the class by its full namespace path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassContents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-contents");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadingUserSkeletons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*loading-user-skeletons*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFiles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-files*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFileModules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-file-modules*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*file-names*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Puthash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddRenaming = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-renaming");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Module = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
		/// <summary>
		/// The text reads "extensibility-remaning" and differs from "extensibility-rename" on the
		/// next line. Lookup is by exact text, so the literal has to keep this spelling to keep
		/// fetching the same atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensibilityRemaning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-remaning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensibilityRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-rename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		/// <summary>
		/// PpinfoStandardFieldOptions holds "ppinfo-standard-field-options", and
		/// StandardFieldOptions holds the same words without the "ppinfo-" prefix. They are two
		/// separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoStandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-standard-field-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoPutMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-put-map");
		/// <summary>
		/// ProjectName holds the starred "*project-name*". ProjectDefinition, declared earlier,
		/// holds "*project-definition*".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardTypeOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-type-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoPutTypeMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-put-type-map");
		/// <summary>
		/// RenamesToType holds "&amp;renames-to", and RenName holds "ren-name". Neither shares a
		/// text with the Renames fields or with RenamedName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesToType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&renames-to");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ren-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCtrFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbctr-flag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRenames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Renames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsLoadingUserTypeLibMsg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-loading-user-type-lib-msg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsUpdateStatus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-update-status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// StringName holds the plain text "string". IsString holds "string?", StringType holds
		/// "&amp;string", and StringAppend holds "string-append". These are four distinct texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		/// <summary>
		/// ModuleName holds "module-name". CurrentModuleName holds "*current-module-name*", and
		/// OldModuleName holds "old-module-name". Module holds plain "module".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumDeclTmpSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*enum-decl-tmp-segment*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDeclTmpSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-decl-tmp-segment*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleEventDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-event-definition*");
		/// <summary>
		/// The leading "&gt;&gt;" is part of the text. MultipleHashtable and PuthashMultiple share
		/// a word but are separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>multiple-hashtable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentLibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-library-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		/// <summary>
		/// LocalTypesToBeProcessed and GlobalTypesToBeProcessed hold starred texts.
		/// OldTypesToBeProcessed, two lines below, holds "old-types-to-be-processed" without
		/// asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocalTypesToBeProcessed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-types-to-be-processed*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleTmpTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*module-tmp-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryTmpTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-tmp-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-module-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldTypesToBeProcessed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-types-to-be-processed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-events*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutProcessSkeleton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("out-process-skeleton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		/// <summary>
		/// MapSegment holds "map-segment". The other segment texts, "segment", "cons-segment",
		/// "iter-segment", "empty-segment?" and "segment-includes?", are stored in their own
		/// fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// As the last initializer in textual order, this lookup runs after every other one. A
		/// lookup that throws anywhere above stops type initialization before this line is reached.
		/// The text "*deff-identation*" is passed exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
