/*
 * Gives C# code named handles to atoms of the Kablok runtime's symbol table. Each public static
 * field is filled once, at type initialization, by passing one fixed symbol name to getSymbol on
 * the aliased runtime SymbolTable class, so other C# code can read a field instead of repeating
 * the string. The class has no instance fields and no methods beyond an empty constructor, so it
 * works only as a shared holder of SymbolAtom values. The initializers do not depend on one
 * another and run one after another in the order they are written. The text handed to getSymbol,
 * not the C# field name, decides which name is requested, and the two often differ in spelling,
 * hyphens and punctuation.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using KablokSymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;

namespace Zenletia.VBUpgrade.Evaluation2
{
	/// <summary>
	/// Serialization covers instance fields only, and this class declares none, so a serialized
	/// SymbolCatalog carries no data. The static atoms are not written out; after deserialization,
	/// readers see whatever this process's own type initialization stored.
	/// </summary>
	[Serializable()]
	public class SymbolCatalog
	{
		/// <summary>
		/// Every field below is static, so a constructed SymbolCatalog has no state of its own.
		/// Callers read the atoms through the class name, and all of them share one set of values.
		/// </summary>
		public SymbolCatalog()
		{
		}

		/// <summary>
		/// Static field initializers run in textual order, from this field to the last one, no
		/// later than the first read of any static field of the class. If one getSymbol call
		/// throws, the runtime wraps the exception in a TypeInitializationException. Every later
		/// access to any field of SymbolCatalog then fails the same way, not only the field whose
		/// initializer threw.
		/// </summary>
		public static SymbolAtom SymbolTable = KablokSymbolTable.getSymbol("symbol-table");

		public static SymbolAtom UsageTable = KablokSymbolTable.getSymbol("usage-table");

		/// <summary>
		/// The string is pairvalt, one trailing letter longer than the pairval held by PairVal
		/// further down. The two fields request different names and are easy to mix up when
		/// reading.
		/// </summary>
		public static SymbolAtom PairValt = KablokSymbolTable.getSymbol("pairvalt");

		/// <summary>
		/// A leading &amp; in the symbol text is dropped from this C# name, while AmpVoid and
		/// similar fields spell it as Amp. The &amp; is still part of the string passed to
		/// getSymbol, so the requested name is &amp;joker-dot, not joker-dot.
		/// </summary>
		public static SymbolAtom JokerDot = KablokSymbolTable.getSymbol("&joker-dot");

		public static SymbolAtom GetLibraryName = KablokSymbolTable.getSymbol("get-library-name");

		public static SymbolAtom FieldName = KablokSymbolTable.getSymbol("field-name");

		public static SymbolAtom FirstElement = KablokSymbolTable.getSymbol("first-element");

		public static SymbolAtom NewMemberType = KablokSymbolTable.getSymbol("new-member-type");

		public static SymbolAtom NewMemberName = KablokSymbolTable.getSymbol("new-member-name");

		/// <summary>
		/// TypeDot holds type-dot. AmpTypeDot holds &amp;type-dot, and TypeDotLeftSide and
		/// TypeDotDefinition extend the same stem, so the four fields request four distinct
		/// strings.
		/// </summary>
		public static SymbolAtom TypeDot = KablokSymbolTable.getSymbol("type-dot");

		public static SymbolAtom TypeDotDefinition = KablokSymbolTable.getSymbol("type-dot-definition");

		public static SymbolAtom AddNewLibraryTypeMember = KablokSymbolTable.getSymbol("add-new-library-type-member");

		public static SymbolAtom CloneStructure = KablokSymbolTable.getSymbol("clone-structure");

		public static SymbolAtom NewTypeDefinition = KablokSymbolTable.getSymbol("new-type-definition");

		/// <summary>
		/// The base-type-definition and base-type names, held by this field and BaseType, differ
		/// only by the trailing word. They sit next to the new-type-* family, where NewTypeName and
		/// NewTypeCompleteName likewise differ only by one inserted word.
		/// </summary>
		public static SymbolAtom BaseTypeDefinition = KablokSymbolTable.getSymbol("base-type-definition");

		public static SymbolAtom NewTypeLeftSideName = KablokSymbolTable.getSymbol("new-type-left-side-name");

		public static SymbolAtom NewTypeComplete = KablokSymbolTable.getSymbol("new-type-complete");

		public static SymbolAtom NewTypeRightSideName = KablokSymbolTable.getSymbol("new-type-right-side-name");

		public static SymbolAtom NewTypeName = KablokSymbolTable.getSymbol("new-type-name");

		public static SymbolAtom NewTypeCompleteName = KablokSymbolTable.getSymbol("new-type-complete-name");

		public static SymbolAtom BaseType = KablokSymbolTable.getSymbol("base-type");

		public static SymbolAtom CreateNewLibraryType = KablokSymbolTable.getSymbol("create-new-library-type");

		public static SymbolAtom ToSegment = KablokSymbolTable.getSymbol("to-segment");

		public static SymbolAtom TypeDefinition = KablokSymbolTable.getSymbol("type-definition");

		public static SymbolAtom GetTypeDefinitionSegment = KablokSymbolTable.getSymbol("get-type-definition-segment");

		/// <summary>
		/// The setfirst and first atoms pair with setsecond and second held by SetSecond and Second
		/// further down. The setter strings are written without a hyphen, so a search for set-first
		/// will not match.
		/// </summary>
		public static SymbolAtom SetFirst = KablokSymbolTable.getSymbol("setfirst");

		public static SymbolAtom First = KablokSymbolTable.getSymbol("first");

		/// <summary>
		/// A To prefix in these C# names does not map to a single spelling. Here and in
		/// ToSymbolTable, ToModule, ToLocal, ToTypeDefinition and ToMultipleHashtable it stands for
		/// a leading &gt;&gt;. In ToRes it stands for -&gt;. In CompleteNameToExp or IdToType it
		/// stands for an inner -&gt;. In ToSegment it is the literal word to-. Read the string to
		/// know which.
		/// </summary>
		public static SymbolAtom ToUsageTable = KablokSymbolTable.getSymbol(">>usage-table");

		public static SymbolAtom Reset = KablokSymbolTable.getSymbol("reset");

		public static SymbolAtom Num = KablokSymbolTable.getSymbol("num");

		/// <summary>
		/// A trailing ? often becomes a P suffix in the C# name, as with PublicP for public? and
		/// IntegerP for integer?. This field holds hasusage?, yet its name has no P, and
		/// IsMigratingUserControl likewise omits it for a name ending in ?*. Check the string
		/// before assuming the text carries a question mark or not.
		/// </summary>
		public static SymbolAtom HasUsage = KablokSymbolTable.getSymbol("hasusage?");

		public static SymbolAtom Second = KablokSymbolTable.getSymbol("second");

		public static SymbolAtom UseName = KablokSymbolTable.getSymbol("usename");

		public static SymbolAtom SetSecond = KablokSymbolTable.getSymbol("setsecond");

		/// <summary>
		/// The pair and pairval atoms sit beside PairValt, which holds pairvalt. Three strings
		/// share the pair stem and differ only at the end.
		/// </summary>
		public static SymbolAtom Pair = KablokSymbolTable.getSymbol("pair");

		public static SymbolAtom PairVal = KablokSymbolTable.getSymbol("pairval");

		/// <summary>
		/// Single-letter fields such as V and K request names made of that one lower-case letter.
		/// Renaming the C# field changes nothing about which atom it holds. Changing the letter in
		/// the string makes it request a different name.
		/// </summary>
		public static SymbolAtom V = KablokSymbolTable.getSymbol("v");

		public static SymbolAtom K = KablokSymbolTable.getSymbol("k");

		public static SymbolAtom Control = KablokSymbolTable.getSymbol("control");

		public static SymbolAtom Key = KablokSymbolTable.getSymbol("key");

		/// <summary>
		/// Key holds key, while this field holds correctedkey, run together without a hyphen.
		/// </summary>
		public static SymbolAtom CorrectedKey = KablokSymbolTable.getSymbol("correctedkey");

		public static SymbolAtom StoreUsage = KablokSymbolTable.getSymbol("storeusage");

		public static SymbolAtom Rep = KablokSymbolTable.getSymbol("rep");

		/// <summary>
		/// The string here is typeinfo, with no hyphen. TypeInfoRecord further down holds the
		/// hyphenated type-info. The C# names do not show that difference, so pick between them by
		/// the string.
		/// </summary>
		public static SymbolAtom TypeInfo = KablokSymbolTable.getSymbol("typeinfo");

		public static SymbolAtom GetMultiHashMemberType = KablokSymbolTable.getSymbol("getmultihashmembertype");

		public static SymbolAtom HashStructure = KablokSymbolTable.getSymbol("hash-structure");

		public static SymbolAtom GetInternalRep = KablokSymbolTable.getSymbol("getinternalrep");

		/// <summary>
		/// Three fields request names built on symbol-table: SymbolTable with the bare text, this
		/// one with a &gt;&gt; prefix, and GlobalSymbolTable with surrounding asterisks. Because
		/// the strings differ, these are three separate getSymbol requests, and swapping one field
		/// for another changes which name the C# code refers to.
		/// </summary>
		public static SymbolAtom ToSymbolTable = KablokSymbolTable.getSymbol(">>symbol-table");

		public static SymbolAtom ComponentRef = KablokSymbolTable.getSymbol("component-ref");

		public static SymbolAtom EndsWith = KablokSymbolTable.getSymbol("ends-with?");

		public static SymbolAtom StringLength = KablokSymbolTable.getSymbol("string-length");

		/// <summary>
		/// Operator names are plain strings as well. This field, Plus, GreaterOrEqual, GreaterThan
		/// and LessThan request atoms named by the characters -, +, &gt;=, &gt; and &lt; alone.
		/// </summary>
		public static SymbolAtom Minus = KablokSymbolTable.getSymbol("-");

		public static SymbolAtom Substring = KablokSymbolTable.getSymbol("substring");

		/// <summary>
		/// This field spells the &amp; of &amp;void as Amp, as AmpPrivate, AmpGlobal, AmpInteger
		/// and several others below also do. JokerDot is one field that drops the &amp; from its
		/// name instead.
		/// </summary>
		public static SymbolAtom AmpVoid = KablokSymbolTable.getSymbol("&void");

		public static SymbolAtom TypeOfEventsInterfaceType = KablokSymbolTable.getSymbol("typeofeventsinterfacetype");

		public static SymbolAtom InterfaceOriginalName = KablokSymbolTable.getSymbol("interface-original-name");

		public static SymbolAtom InterfaceName = KablokSymbolTable.getSymbol("interface-name");

		public static SymbolAtom ExternLibraryName = KablokSymbolTable.getSymbol("extern-library-name");

		/// <summary>
		/// Surrounding asterisks in the text leave no mark on the C# name, here and in
		/// DefiningAClass, CurrentLibraryName, ProjectDefinition and the other *...* fields. A
		/// field's name therefore cannot tell whether its atom's name has asterisks. Where both
		/// forms occur, separate fields hold them: ArgumentsInfo and ArgumentsInfoGlobal,
		/// SymbolTable and GlobalSymbolTable.
		/// </summary>
		public static SymbolAtom ActiveXEventInterface = KablokSymbolTable.getSymbol("*activex-event-interface*");

		public static SymbolAtom EventName = KablokSymbolTable.getSymbol("event-name");

		public static SymbolAtom Component = KablokSymbolTable.getSymbol("component");

		public static SymbolAtom GetEventArgs = KablokSymbolTable.getSymbol("get-event-args");

		public static SymbolAtom CompleteTypeName = KablokSymbolTable.getSymbol("complete-type-name");

		/// <summary>
		/// In this field's name, To stands for the -&gt; in the middle of complete-name-&gt;exp.
		/// CompleteNameToTypeDot and CompleteNameToDot follow the same pattern.
		/// </summary>
		public static SymbolAtom CompleteNameToExp = KablokSymbolTable.getSymbol("complete-name->exp");

		/// <summary>
		/// Two nearby strings differ in both prefix and ending. This one is component-in-type?,
		/// while IsComponentInType holds is-component-in-type with no question mark. The P suffix
		/// on this C# name is the only visible sign of which one ends in ?.
		/// </summary>
		public static SymbolAtom ComponentInTypeP = KablokSymbolTable.getSymbol("component-in-type?");

		public static SymbolAtom IsComponentInType = KablokSymbolTable.getSymbol("is-component-in-type");

		public static SymbolAtom CompleteLeftSideName = KablokSymbolTable.getSymbol("complete-left-side-name");

		public static SymbolAtom CompleteLeftSideType = KablokSymbolTable.getSymbol("complete-left-side-type");

		public static SymbolAtom GetLowerCompleteName = KablokSymbolTable.getSymbol("get-lower-complete-name");

		/// <summary>
		/// The digit is part of the text, so complete-type-name, complete-type-name1 and
		/// complete-type-name2 are three separate names, held by CompleteTypeName,
		/// CompleteTypeName1 and this field. The declaration order puts 2 before 1, which has no
		/// effect because no initializer reads another field.
		/// </summary>
		public static SymbolAtom CompleteTypeName2 = KablokSymbolTable.getSymbol("complete-type-name2");

		public static SymbolAtom CompleteTypeName1 = KablokSymbolTable.getSymbol("complete-type-name1");

		public static SymbolAtom IsInterfaceImplementedByClass = KablokSymbolTable.getSymbol("is-interface-implemented-by-class?");

		/// <summary>
		/// The short seg string is distinct from segment, segment? and seg-info, held by Segment,
		/// SegmentP and SegInfo further down.
		/// </summary>
		public static SymbolAtom Seg = KablokSymbolTable.getSymbol("seg");

		public static SymbolAtom SegmentHasA = KablokSymbolTable.getSymbol("segment-has-a?");

		public static SymbolAtom LowestNumericType = KablokSymbolTable.getSymbol("lowest-numeric-type");

		public static SymbolAtom GetLowestNumericType = KablokSymbolTable.getSymbol("get-lowest-numeric-type");

		public static SymbolAtom Expressions = KablokSymbolTable.getSymbol("expressions");

		public static SymbolAtom HighestNumericType = KablokSymbolTable.getSymbol("highest-numeric-type");

		public static SymbolAtom GetHighestNumericType = KablokSymbolTable.getSymbol("get-highest-numeric-type");

		public static SymbolAtom SkeletonEval = KablokSymbolTable.getSymbol("skeleton-eval");

		public static SymbolAtom AddGlobalClass = KablokSymbolTable.getSymbol("add-global-class");

		public static SymbolAtom AddGlobalType = KablokSymbolTable.getSymbol("add-global-type");

		public static SymbolAtom AmpPrivate = KablokSymbolTable.getSymbol("&private");

		public static SymbolAtom ArgDecls = KablokSymbolTable.getSymbol("arg-decls");

		public static SymbolAtom Arg = KablokSymbolTable.getSymbol("arg");

		public static SymbolAtom GetArgType = KablokSymbolTable.getSymbol("get-arg-type");

		public static SymbolAtom IterSegment = KablokSymbolTable.getSymbol("iter-segment");

		public static SymbolAtom AddGlobalSub = KablokSymbolTable.getSymbol("add-global-sub");

		/// <summary>
		/// Both solve-aliases? here and solve-aliases in SolveAliases further down are requested,
		/// and only the trailing ? tells them apart. The P suffix on this name marks it.
		/// </summary>
		public static SymbolAtom SolveAliasesP = KablokSymbolTable.getSymbol("solve-aliases?");

		public static SymbolAtom DefiningAClass = KablokSymbolTable.getSymbol("*defining-a-class*");

		public static SymbolAtom CurrentLibraryName = KablokSymbolTable.getSymbol("*current-library-name*");

		public static SymbolAtom AmpGlobal = KablokSymbolTable.getSymbol("&global");

		public static SymbolAtom Modifiers = KablokSymbolTable.getSymbol("modifiers");

		public static SymbolAtom PublicP = KablokSymbolTable.getSymbol("public?");

		public static SymbolAtom UpdatingSymbolTable = KablokSymbolTable.getSymbol("*updating-symbol-table*");

		public static SymbolAtom UpdateHashDefinition = KablokSymbolTable.getSymbol("updatehash-definition");

		public static SymbolAtom ProjectDefinition = KablokSymbolTable.getSymbol("*project-definition*");

		public static SymbolAtom PutHashDefinition = KablokSymbolTable.getSymbol("puthash-definition");

		public static SymbolAtom LibraryTmpTable = KablokSymbolTable.getSymbol("*library-tmp-table*");

		public static SymbolAtom Put = KablokSymbolTable.getSymbol("put");

		/// <summary>
		/// The *processing-activex* atom is one of several ActiveX-related names. Others are
		/// IsActiveXLibraryP, IsToActiveXP, IsFromActiveXP and IsCompleteNameFromActiveXP, each a
		/// separate string with its own ? ending.
		/// </summary>
		public static SymbolAtom ProcessingActiveX = KablokSymbolTable.getSymbol("*processing-activex*");

		public static SymbolAtom AddGlobalVar = KablokSymbolTable.getSymbol("add-global-var");

		public static SymbolAtom AllSkeletonsLoaded = KablokSymbolTable.getSymbol("*all-skeletons-loaded*");

		public static SymbolAtom LocalTypesToBeProcessed = KablokSymbolTable.getSymbol("*local-types-to-be-processed*");

		public static SymbolAtom AnotherType = KablokSymbolTable.getSymbol("another-type");

		public static SymbolAtom PreProcessType = KablokSymbolTable.getSymbol("pre-process-type");

		public static SymbolAtom UserEventsDefined = KablokSymbolTable.getSymbol("*user-events-defined*");

		public static SymbolAtom AmpExtends = KablokSymbolTable.getSymbol("&extends");

		public static SymbolAtom AmpClass = KablokSymbolTable.getSymbol("&class");

		public static SymbolAtom AmpSkeleton = KablokSymbolTable.getSymbol("&skeleton");

		public static SymbolAtom FileName = KablokSymbolTable.getSymbol("file-name");

		public static SymbolAtom Skeleton = KablokSymbolTable.getSymbol("skeleton");

		public static SymbolAtom Typelib = KablokSymbolTable.getSymbol("typelib");

		public static SymbolAtom OutProcessSkeleton = KablokSymbolTable.getSymbol("out-process-skeleton");

		public static SymbolAtom ProcessSkeleton = KablokSymbolTable.getSymbol("process-skeleton");

		public static SymbolAtom GenerateDeclarations = KablokSymbolTable.getSymbol("generate-declarations");

		/// <summary>
		/// The string here begins with -&gt;, not with the &gt;&gt; that ToUsageTable and
		/// ToSymbolTable carry, although all three C# names start with To.
		/// </summary>
		public static SymbolAtom ToRes = KablokSymbolTable.getSymbol("->res");

		public static SymbolAtom GetImplicitDeclarations = KablokSymbolTable.getSymbol("get-implicit-declarations");

		public static SymbolAtom Var = KablokSymbolTable.getSymbol("var");

		public static SymbolAtom NotifyVar2 = KablokSymbolTable.getSymbol("notify-var2");

		public static SymbolAtom FieldRef = KablokSymbolTable.getSymbol("field-ref");

		public static SymbolAtom NotifyVariable = KablokSymbolTable.getSymbol("notify-variable");

		public static SymbolAtom ConstType = KablokSymbolTable.getSymbol("const-type");

		public static SymbolAtom ConstName = KablokSymbolTable.getSymbol("const-name");

		public static SymbolAtom NotifyDeclaredConst = KablokSymbolTable.getSymbol("notify-declared-const");

		/// <summary>
		/// The = of string=? appears as the word Equals in the C# name, followed by P for the
		/// trailing ?. AmpEquals further down maps &amp;= in the same way.
		/// </summary>
		public static SymbolAtom StringEqualsP = KablokSymbolTable.getSymbol("string=?");

		public static SymbolAtom IsKeywordInConflictInContext = KablokSymbolTable.getSymbol("is-keywordinconflict-incontext");

		public static SymbolAtom ProcessingSubBody = KablokSymbolTable.getSymbol("*processing-sub-body*");

		public static SymbolAtom InterfacesManager = KablokSymbolTable.getSymbol("*interfaces-manager*");

		public static SymbolAtom TranslatingInterfaceP = KablokSymbolTable.getSymbol("translating-interface?");

		public static SymbolAtom GeneratingStubs = KablokSymbolTable.getSymbol("*generating-stubs*");

		public static SymbolAtom IsMigratingUserControl = KablokSymbolTable.getSymbol("*is-migrating-usercontrol?*");

		public static SymbolAtom MigratingArgs = KablokSymbolTable.getSymbol("*migrating-args*");

		/// <summary>
		/// The name is-shadowable-prop? keeps the is- prefix from the string and marks the ? with
		/// P. Fields named Is... are not always predicates in their string, as IsComponentInType
		/// shows.
		/// </summary>
		public static SymbolAtom IsShadowablePropP = KablokSymbolTable.getSymbol("is-shadowable-prop?");

		public static SymbolAtom AccessType = KablokSymbolTable.getSymbol("access-type");

		public static SymbolAtom PmeClass = KablokSymbolTable.getSymbol("pme-class");

		public static SymbolAtom AmpPmeSignature = KablokSymbolTable.getSymbol("&pme-signature");

		public static SymbolAtom GetConflictResolutionScheme = KablokSymbolTable.getSymbol("get-conflict-resolution-scheme");

		public static SymbolAtom VerifyWcWordP = KablokSymbolTable.getSymbol("verify-wc-word?");

		/// <summary>
		/// The text is rs-getrenamedidentifier, with the words after the first hyphen joined. The
		/// C# name splits them by capitals, so hyphenation cannot be recovered from the field name.
		/// </summary>
		public static SymbolAtom RsGetRenamedIdentifier = KablokSymbolTable.getSymbol("rs-getrenamedidentifier");

		public static SymbolAtom ExtensibilityLocalRenaming = KablokSymbolTable.getSymbol("extensibility-local-renaming");

		public static SymbolAtom NewVarName = KablokSymbolTable.getSymbol("new-var-name");

		public static SymbolAtom ModuleVar = KablokSymbolTable.getSymbol("module-var");

		public static SymbolAtom NotifyDeclaredVar = KablokSymbolTable.getSymbol("notify-declared-var");

		/// <summary>
		/// Despite the Minus in its name, this field requests the word segment-minus, a different
		/// string from the single - held by Minus.
		/// </summary>
		public static SymbolAtom SegmentMinus = KablokSymbolTable.getSymbol("segment-minus");

		public static SymbolAtom RemoveVarFromLocalScope = KablokSymbolTable.getSymbol("remove-var-from-local-scope");

		public static SymbolAtom VarType = KablokSymbolTable.getSymbol("var-type");

		public static SymbolAtom DeclareVar = KablokSymbolTable.getSymbol("declare-var");

		public static SymbolAtom AnyName = KablokSymbolTable.getSymbol("anyname");

		public static SymbolAtom OriginalVar = KablokSymbolTable.getSymbol("original-var");

		public static SymbolAtom SetRenamesLocalVar = KablokSymbolTable.getSymbol("set-renames-local-var");

		public static SymbolAtom NewName = KablokSymbolTable.getSymbol("new-name");

		public static SymbolAtom RenamesLocalVar = KablokSymbolTable.getSymbol("renames-local-var");

		public static SymbolAtom LocalRenames = KablokSymbolTable.getSymbol("*local-renames*");

		public static SymbolAtom LocalConstsValues = KablokSymbolTable.getSymbol("*local-consts-values*");

		public static SymbolAtom DeclaredVars = KablokSymbolTable.getSymbol("*declared-vars*");

		public static SymbolAtom ResetLocalScope = KablokSymbolTable.getSymbol("reset-local-scope");

		public static SymbolAtom Clone = KablokSymbolTable.getSymbol("clone");

		public static SymbolAtom TestType = KablokSymbolTable.getSymbol("test-type");

		public static SymbolAtom UnknownTypeP = KablokSymbolTable.getSymbol("unknown-type?");

		public static SymbolAtom TypeNameToCheck = KablokSymbolTable.getSymbol("type-name-to-check");

		public static SymbolAtom ReferenceToCompleteName = KablokSymbolTable.getSymbol("reference->complete-name");

		public static SymbolAtom GetDotCompleteName = KablokSymbolTable.getSymbol("get-dot-complete-name");

		/// <summary>
		/// Both is-intrinsic? and intrinsic?, held by this field and IntrinsicP, are requested.
		/// They differ only by the is- prefix.
		/// </summary>
		public static SymbolAtom IsIntrinsicP = KablokSymbolTable.getSymbol("is-intrinsic?");

		public static SymbolAtom IntrinsicP = KablokSymbolTable.getSymbol("intrinsic?");

		public static SymbolAtom ModuleRef = KablokSymbolTable.getSymbol("module-ref");

		public static SymbolAtom TypeDotLeftSide = KablokSymbolTable.getSymbol("type-dot-left-side");

		public static SymbolAtom GetTypedotCompleteName = KablokSymbolTable.getSymbol("get-typedot-complete-name");

		public static SymbolAtom TypedFunctions = KablokSymbolTable.getSymbol("*typed-functions*");

		public static SymbolAtom Map = KablokSymbolTable.getSymbol("map");

		public static SymbolAtom InsideCallP = KablokSymbolTable.getSymbol("inside-call?");

		public static SymbolAtom TheTypeDefinition = KablokSymbolTable.getSymbol("the-type-definition");

		public static SymbolAtom LeftSideName = KablokSymbolTable.getSymbol("left-side-name");

		public static SymbolAtom LeftType = KablokSymbolTable.getSymbol("left-type");

		public static SymbolAtom PpInfoExistsEnumNameP = KablokSymbolTable.getSymbol("ppinfo-exists-enum-name?");

		public static SymbolAtom PpInfoGetEnumClassName = KablokSymbolTable.getSymbol("ppinfo-get-enum-class-name");

		public static SymbolAtom GetMostRight = KablokSymbolTable.getSymbol("get-most-right");

		public static SymbolAtom TheModule = KablokSymbolTable.getSymbol("the-module");

		public static SymbolAtom Content = KablokSymbolTable.getSymbol("content");

		public static SymbolAtom GetTypeDotInfo = KablokSymbolTable.getSymbol("get-type-dot-info");

		public static SymbolAtom IsMappingP = KablokSymbolTable.getSymbol("is-mapping?");

		public static SymbolAtom Right = KablokSymbolTable.getSymbol("right");

		public static SymbolAtom Str = KablokSymbolTable.getSymbol("str");

		public static SymbolAtom CompleteNameToTypeDot = KablokSymbolTable.getSymbol("complete-name->type-dot");

		public static SymbolAtom IsCompleteNameFromOtherProjectP = KablokSymbolTable.getSymbol("is-complete-name-from-other-project?");

		public static SymbolAtom GetCompleteNameWithProject = KablokSymbolTable.getSymbol("get-complete-name-with-project");

		public static SymbolAtom Cn = KablokSymbolTable.getSymbol("cn");

		public static SymbolAtom OldForSub = KablokSymbolTable.getSymbol("old-for-sub");

		public static SymbolAtom GetCompleteNameSub = KablokSymbolTable.getSymbol("get-complete-name-sub");

		/// <summary>
		/// This field's &amp;unresolved and &amp;unresolved-type, held by AmpUnresolvedType, are
		/// separate names sharing a stem.
		/// </summary>
		public static SymbolAtom AmpUnresolved = KablokSymbolTable.getSymbol("&unresolved");

		public static SymbolAtom MustRecordMethodTypeAccesses = KablokSymbolTable.getSymbol("*must-record-method-type-accesses*");

		public static SymbolAtom TypesAccessedInCurrentMethod = KablokSymbolTable.getSymbol("*types-accessed-in-current-method*");

		public static SymbolAtom Flags = KablokSymbolTable.getSymbol("flags");

		public static SymbolAtom FullDot = KablokSymbolTable.getSymbol("full-dot");

		public static SymbolAtom Library = KablokSymbolTable.getSymbol("library");

		public static SymbolAtom LibraryInfo = KablokSymbolTable.getSymbol("library-info");

		public static SymbolAtom LeftSideCompleteName = KablokSymbolTable.getSymbol("left-side-complete-name");

		public static SymbolAtom AmpWithJoker = KablokSymbolTable.getSymbol("&with-joker");

		public static SymbolAtom AmpWithExpression = KablokSymbolTable.getSymbol("&with-expression");

		public static SymbolAtom Primitive = KablokSymbolTable.getSymbol("primitive");

		public static SymbolAtom Lprint = KablokSymbolTable.getSymbol("lprint");

		public static SymbolAtom Other = KablokSymbolTable.getSymbol("other");

		public static SymbolAtom Expression = KablokSymbolTable.getSymbol("expression");

		public static SymbolAtom GetModuleSafe = KablokSymbolTable.getSymbol("get-module-safe");

		/// <summary>
		/// The s0, s1, s2 and s3 atoms are held by S0, S1, S2 and this field, declared far apart
		/// and out of order. Each is its own string, so their order in the class has no effect on
		/// the values.
		/// </summary>
		public static SymbolAtom S3 = KablokSymbolTable.getSymbol("s3");

		public static SymbolAtom GetEventInterfaceType = KablokSymbolTable.getSymbol("get-event-interface-type");

		public static SymbolAtom EventInterfaceType = KablokSymbolTable.getSymbol("event-interface-type");

		public static SymbolAtom LeftSideTypeCompleteName = KablokSymbolTable.getSymbol("left-side-type-complete-name");

		public static SymbolAtom Reference = KablokSymbolTable.getSymbol("reference");

		public static SymbolAtom RightSideName = KablokSymbolTable.getSymbol("right-side-name");

		/// <summary>
		/// LeftSideType holds the hyphenated left-side-type. LeftSideTypeJoined holds leftsidetype,
		/// and LeftSideTypeCompleteNameJoined holds leftsidetypecompletename, the run-together form
		/// of the name LeftSideTypeCompleteName requests here.
		/// </summary>
		public static SymbolAtom LeftSideType = KablokSymbolTable.getSymbol("left-side-type");

		public static SymbolAtom Table = KablokSymbolTable.getSymbol("table");

		public static SymbolAtom IsActiveXLibraryP = KablokSymbolTable.getSymbol("is-activex-library?");

		public static SymbolAtom C = KablokSymbolTable.getSymbol("c");

		public static SymbolAtom FunctionRef = KablokSymbolTable.getSymbol("function-ref");

		public static SymbolAtom GetInstanceCompleteName = KablokSymbolTable.getSymbol("get-instance-complete-name");

		public static SymbolAtom IsIntToShortForcedP = KablokSymbolTable.getSymbol("is-int-to-short-forced?");

		/// <summary>
		/// The &amp;short and force-int-to-short names live in AmpShort and ForceIntToShort.
		/// IsIntToShortForcedP holds a third related string, is-int-to-short-forced?.
		/// </summary>
		public static SymbolAtom AmpShort = KablokSymbolTable.getSymbol("&short");

		public static SymbolAtom GetTypeAdjusted = KablokSymbolTable.getSymbol("get-type-adjusted");

		public static SymbolAtom IsControlArrayP = KablokSymbolTable.getSymbol("is-controlarray?");

		public static SymbolAtom SolveAliases = KablokSymbolTable.getSymbol("solve-aliases");

		public static SymbolAtom IsToActiveXP = KablokSymbolTable.getSymbol("is-to-activex?");

		public static SymbolAtom FixActiveXOriginalType = KablokSymbolTable.getSymbol("fix-activex-original-type");

		public static SymbolAtom FixActiveXStructElements = KablokSymbolTable.getSymbol("fix-activex-struct-elements");

		public static SymbolAtom IsAStructElementP = KablokSymbolTable.getSymbol("is-a-struct-element?");

		public static SymbolAtom GetArrayDimensions = KablokSymbolTable.getSymbol("getarraydimensions");

		public static SymbolAtom Td = KablokSymbolTable.getSymbol("td");

		/// <summary>
		/// The digit makes resultant-type2 a different name from resultant-type held by
		/// ResultantType, even though the two share everything else.
		/// </summary>
		public static SymbolAtom ResultantType2 = KablokSymbolTable.getSymbol("resultant-type2");

		public static SymbolAtom IsLocalVarP = KablokSymbolTable.getSymbol("is-local-var?");

		/// <summary>
		/// Rest1 and Rest2 hold rest1 and rest2. Rest, RestArgs, ArgRest, RightRest and NewRest
		/// further down each request their own variant of the rest stem, and no two of these
		/// strings are equal.
		/// </summary>
		public static SymbolAtom Rest1 = KablokSymbolTable.getSymbol("rest1");

		public static SymbolAtom AmpSubDecl = KablokSymbolTable.getSymbol("&sub-decl");

		public static SymbolAtom Rest2 = KablokSymbolTable.getSymbol("rest2");

		public static SymbolAtom PropertiesTable = KablokSymbolTable.getSymbol("*properties-table*");

		public static SymbolAtom TranslatingPropGet = KablokSymbolTable.getSymbol("*translating-prop-get*");

		public static SymbolAtom RestArgs = KablokSymbolTable.getSymbol("rest-args");

		public static SymbolAtom ArgInfo = KablokSymbolTable.getSymbol("arg-info");

		public static SymbolAtom CurrentSub = KablokSymbolTable.getSymbol("*current-sub*");

		public static SymbolAtom FunType = KablokSymbolTable.getSymbol("fun-type");

		public static SymbolAtom ResultantType = KablokSymbolTable.getSymbol("resultant-type");

		public static SymbolAtom TopScope = KablokSymbolTable.getSymbol("top-scope");

		public static SymbolAtom SetScopeType = KablokSymbolTable.getSymbol("set-scope-type");

		public static SymbolAtom ScopeInfoManager = KablokSymbolTable.getSymbol("*scope-info-manager*");

		public static SymbolAtom GetInfoRec = KablokSymbolTable.getSymbol("get-info-rec");

		public static SymbolAtom ApplyDeftypes = KablokSymbolTable.getSymbol("apply-deftypes");

		public static SymbolAtom Asp = KablokSymbolTable.getSymbol("asp");

		public static SymbolAtom AmpNew = KablokSymbolTable.getSymbol("&new");

		public static SymbolAtom AmpStaticCall = KablokSymbolTable.getSymbol("&static-call");

		public static SymbolAtom VbPrimitiveType = KablokSymbolTable.getSymbol("vb-primitive-type");

		public static SymbolAtom AmpParamList = KablokSymbolTable.getSymbol("&param-list");

		public static SymbolAtom P = KablokSymbolTable.getSymbol("p");

		public static SymbolAtom TypedP = KablokSymbolTable.getSymbol("typed?");

		public static SymbolAtom VbParam = KablokSymbolTable.getSymbol("vb-param");

		public static SymbolAtom VbExpression = KablokSymbolTable.getSymbol("vb-expression");

		/// <summary>
		/// The eq? string here is separate from equal? in EqualP further down. The C# names keep
		/// the same word difference as the strings.
		/// </summary>
		public static SymbolAtom EqP = KablokSymbolTable.getSymbol("eq?");

		public static SymbolAtom SetType = KablokSymbolTable.getSymbol("set-type");

		public static SymbolAtom Params = KablokSymbolTable.getSymbol("params");

		public static SymbolAtom VbChar = KablokSymbolTable.getSymbol("vb-char");

		public static SymbolAtom AmpChar = KablokSymbolTable.getSymbol("&char");

		public static SymbolAtom VbString = KablokSymbolTable.getSymbol("vb-string");

		public static SymbolAtom AmpString = KablokSymbolTable.getSymbol("&string");

		public static SymbolAtom VbNumber = KablokSymbolTable.getSymbol("vb-number");

		/// <summary>
		/// One base word can appear as several atoms: integer? here and &amp;integer in AmpInteger.
		/// The string word does the same across String, StringP, AmpString and VbString, which
		/// request string, string?, &amp;string and vb-string.
		/// </summary>
		public static SymbolAtom IntegerP = KablokSymbolTable.getSymbol("integer?");

		public static SymbolAtom AmpInteger = KablokSymbolTable.getSymbol("&integer");

		public static SymbolAtom GreaterOrEqual = KablokSymbolTable.getSymbol(">=");

		public static SymbolAtom AmpLong = KablokSymbolTable.getSymbol("&long");

		public static SymbolAtom Plus = KablokSymbolTable.getSymbol("+");

		public static SymbolAtom MaxLong = KablokSymbolTable.getSymbol("max-long");

		public static SymbolAtom AmpDouble = KablokSymbolTable.getSymbol("&double");

		public static SymbolAtom VbBoolean = KablokSymbolTable.getSymbol("vb-boolean");

		public static SymbolAtom AmpBoolean = KablokSymbolTable.getSymbol("&boolean");

		public static SymbolAtom OtherExpression = KablokSymbolTable.getSymbol("other-expression");

		/// <summary>
		/// The digit makes this get-type2, a different name from the get-type held by GetType
		/// further down.
		/// </summary>
		public static SymbolAtom GetType2 = KablokSymbolTable.getSymbol("get-type2");

		public static SymbolAtom IncVarSize = KablokSymbolTable.getSymbol("*inc-var-size*");

		public static SymbolAtom IsAStructP = KablokSymbolTable.getSymbol("is-a-struct?");

		public static SymbolAtom IsTypeCompleteNameToActiveXP = KablokSymbolTable.getSymbol("is-type-complete-name-to-activex?");

		public static SymbolAtom ForceIntToShort = KablokSymbolTable.getSymbol("force-int-to-short");

		public static SymbolAtom ArgTypes = KablokSymbolTable.getSymbol("arg-types");

		public static SymbolAtom FunctorType = KablokSymbolTable.getSymbol("functor-type");

		public static SymbolAtom Exp = KablokSymbolTable.getSymbol("exp");

		public static SymbolAtom GetDefaultPropForDot = KablokSymbolTable.getSymbol("get-default-prop-for-dot");

		public static SymbolAtom DotType = KablokSymbolTable.getSymbol("dot-type");

		public static SymbolAtom TypeReduced = KablokSymbolTable.getSymbol("type-reduced");

		public static SymbolAtom AnythingElse = KablokSymbolTable.getSymbol("anything-else");

		public static SymbolAtom GetDotType = KablokSymbolTable.getSymbol("get-dot-type");

		public static SymbolAtom ParentType = KablokSymbolTable.getSymbol("parent-type");

		public static SymbolAtom IsCompleteNameFromActiveXP = KablokSymbolTable.getSymbol("is-complete-name-from-activex?");

		public static SymbolAtom IsMigratingAWebClass = KablokSymbolTable.getSymbol("*is-migrating-a-webclass?*");

		public static SymbolAtom IsTypeP = KablokSymbolTable.getSymbol("is-type?");

		public static SymbolAtom IdToType = KablokSymbolTable.getSymbol("id->type");

		public static SymbolAtom GetDotType2 = KablokSymbolTable.getSymbol("get-dot-type2");

		public static SymbolAtom PpInfoExistsTypeP = KablokSymbolTable.getSymbol("ppinfo-exists-type?");

		public static SymbolAtom IsARealPropertyP = KablokSymbolTable.getSymbol("is-a-real-property?");

		public static SymbolAtom PpInfoGetPropertyType = KablokSymbolTable.getSymbol("ppinfo-get-property-type");

		public static SymbolAtom PpInfoGetType = KablokSymbolTable.getSymbol("ppinfo-get-type");

		public static SymbolAtom PropCompleteName = KablokSymbolTable.getSymbol("prop-complete-name");

		public static SymbolAtom UserLibraries = KablokSymbolTable.getSymbol("*user-libraries*");

		public static SymbolAtom GlobalClasses = KablokSymbolTable.getSymbol("*global-classes*");

		public static SymbolAtom RightSidePotentialModule = KablokSymbolTable.getSymbol("right-side-potential-module");

		public static SymbolAtom Anything = KablokSymbolTable.getSymbol("anything");

		public static SymbolAtom GetTypeFromPreprocess = KablokSymbolTable.getSymbol("get-type-from-preprocess");

		public static SymbolAtom Reduce = KablokSymbolTable.getSymbol("reduce");

		public static SymbolAtom ResultingTypeName = KablokSymbolTable.getSymbol("resulting-type-name");

		public static SymbolAtom ResultingType = KablokSymbolTable.getSymbol("resulting-type");

		public static SymbolAtom AnyOtherType = KablokSymbolTable.getSymbol("any-other-type");

		public static SymbolAtom ResolveTypeInLibrary = KablokSymbolTable.getSymbol("resolve-type-in-library");

		public static SymbolAtom AmpPublic = KablokSymbolTable.getSymbol("&public");

		public static SymbolAtom AccessLevel = KablokSymbolTable.getSymbol("access-level");

		public static SymbolAtom Pme = KablokSymbolTable.getSymbol("pme");

		public static SymbolAtom ModsDef = KablokSymbolTable.getSymbol("mods-def");

		public static SymbolAtom StoreAccessModifier = KablokSymbolTable.getSymbol("store-access-modifier");

		public static SymbolAtom DotExp = KablokSymbolTable.getSymbol("dot-exp");

		public static SymbolAtom NotPublicPme = KablokSymbolTable.getSymbol("*not-public-pme*");

		public static SymbolAtom SeekRes = KablokSymbolTable.getSymbol("seek-res");

		public static SymbolAtom B = KablokSymbolTable.getSymbol("b");

		public static SymbolAtom PmeName = KablokSymbolTable.getSymbol("pme-name");

		public static SymbolAtom GetStr = KablokSymbolTable.getSymbol("get-str");

		public static SymbolAtom IsPublicIdP = KablokSymbolTable.getSymbol("is-public-id?");

		public static SymbolAtom InheritanceTable = KablokSymbolTable.getSymbol("*inheritance-table*");

		public static SymbolAtom DefP = KablokSymbolTable.getSymbol("def?");

		public static SymbolAtom IsDefinedInThisClass = KablokSymbolTable.getSymbol("is-defined-in-this-class?");

		public static SymbolAtom CharacterType = KablokSymbolTable.getSymbol("character-type");

		public static SymbolAtom GetFieldType = KablokSymbolTable.getSymbol("get-field-type");

		/// <summary>
		/// The C# name adds Record, but the string is just the hyphenated type-info. TypeInfo,
		/// declared earlier, holds typeinfo without the hyphen.
		/// </summary>
		public static SymbolAtom TypeInfoRecord = KablokSymbolTable.getSymbol("type-info");

		public static SymbolAtom Field = KablokSymbolTable.getSymbol("field");

		public static SymbolAtom IsDefinedInThisSpecificClass = KablokSymbolTable.getSymbol("is-defined-in-this-specific-class?");

		/// <summary>
		/// Def holds def, DefP holds def?, and GlobalDef holds global-def. Each is a separate
		/// getSymbol request.
		/// </summary>
		public static SymbolAtom Def = KablokSymbolTable.getSymbol("def");

		public static SymbolAtom AmpTypeDot = KablokSymbolTable.getSymbol("&type-dot");

		public static SymbolAtom CheckFormSpecialCond = KablokSymbolTable.getSymbol("check-form-special-cond");

		public static SymbolAtom OtherType = KablokSymbolTable.getSymbol("other-type");

		public static SymbolAtom GetTypeInfoForNameResolution = KablokSymbolTable.getSymbol("get-type-info-for-name-resolution");

		public static SymbolAtom TypeExtendsP = KablokSymbolTable.getSymbol("type-extends?");

		public static SymbolAtom TranslatingPropsFromForm = KablokSymbolTable.getSymbol("*translating-props-from-form*");

		public static SymbolAtom MigratingEvent = KablokSymbolTable.getSymbol("*migrating-event*");

		public static SymbolAtom FormPmeP = KablokSymbolTable.getSymbol("form-pme?");

		public static SymbolAtom IsFormSpecialCondition = KablokSymbolTable.getSymbol("is-form-special-condition?");

		public static SymbolAtom ConsSegment = KablokSymbolTable.getSymbol("cons-segment");

		public static SymbolAtom AddTypeForcedToPublic = KablokSymbolTable.getSymbol("add-type-forced-to-public");

		public static SymbolAtom IsTypeForcedToPublicP = KablokSymbolTable.getSymbol("is-type-forced-to-public?");

		public static SymbolAtom TypesForcedToPublic = KablokSymbolTable.getSymbol("types-forced-to-public");

		public static SymbolAtom GetOnlyType = KablokSymbolTable.getSymbol("get-only-type");

		public static SymbolAtom GetDefaultPropForCall = KablokSymbolTable.getSymbol("get-default-prop-for-call");

		public static SymbolAtom ArgRest = KablokSymbolTable.getSymbol("arg-rest");

		public static SymbolAtom SegmentRef = KablokSymbolTable.getSymbol("segment-ref");

		public static SymbolAtom ArgIndex = KablokSymbolTable.getSymbol("arg-index");

		public static SymbolAtom GreaterThan = KablokSymbolTable.getSymbol(">");

		public static SymbolAtom IsArgumentByvalP = KablokSymbolTable.getSymbol("is-argument-byval?");

		public static SymbolAtom R1 = KablokSymbolTable.getSymbol("r1");

		public static SymbolAtom R2 = KablokSymbolTable.getSymbol("r2");

		public static SymbolAtom ByvalP = KablokSymbolTable.getSymbol("byval?");

		public static SymbolAtom StartsWithP = KablokSymbolTable.getSymbol("starts-with?");

		public static SymbolAtom StringReplace = KablokSymbolTable.getSymbol("string-replace");

		public static SymbolAtom ProjectNameQualification = KablokSymbolTable.getSymbol("project-name-qualification");

		public static SymbolAtom ArgumentsValue = KablokSymbolTable.getSymbol("arguments-value");

		public static SymbolAtom SubDecl = KablokSymbolTable.getSymbol("sub-decl");

		public static SymbolAtom AmpByval = KablokSymbolTable.getSymbol("&byval");

		public static SymbolAtom Mod = KablokSymbolTable.getSymbol("mod");

		public static SymbolAtom Val = KablokSymbolTable.getSymbol("val");

		public static SymbolAtom UserHintValue = KablokSymbolTable.getSymbol("user-hint-value");

		public static SymbolAtom FeatureName = KablokSymbolTable.getSymbol("feature-name");

		public static SymbolAtom ProjectName = KablokSymbolTable.getSymbol("*project-name*");

		public static SymbolAtom ReadFromString = KablokSymbolTable.getSymbol("read-from-string");

		/// <summary>
		/// The C# prefix and the string's prefix differ here: this field requests
		/// crsprojectinfo-getpath, and QualaraProjectInfoGetOption pairs with
		/// crsprojectinfo-getoption in the same way. A text search for the field name's spelling
		/// will not match the atom's name.
		/// </summary>
		public static SymbolAtom QualaraProjectInfoGetPath = KablokSymbolTable.getSymbol("crsprojectinfo-getpath");

		public static SymbolAtom PrjPath = KablokSymbolTable.getSymbol("prj-path");

		public static SymbolAtom GetProject = KablokSymbolTable.getSymbol("getproject");

		public static SymbolAtom QualaraProjectInfoGetOption = KablokSymbolTable.getSymbol("crsprojectinfo-getoption");

		public static SymbolAtom SolName = KablokSymbolTable.getSymbol("sol-name");

		public static SymbolAtom LoadUserHints = KablokSymbolTable.getSymbol("load-user-hints");

		public static SymbolAtom UpdateByrefUserHints = KablokSymbolTable.getSymbol("update-byref-user-hints");

		public static SymbolAtom Value = KablokSymbolTable.getSymbol("value");

		public static SymbolAtom ArgCompleteName = KablokSymbolTable.getSymbol("arg-complete-name");

		public static SymbolAtom AddByrefUserHint = KablokSymbolTable.getSymbol("add-byref-user-hint");

		public static SymbolAtom ByrefUserHints = KablokSymbolTable.getSymbol("byref-user-hints");

		public static SymbolAtom ByrefUserHintsLoadedP = KablokSymbolTable.getSymbol("byref-user-hints-loaded?");

		public static SymbolAtom UserGlobalClasses = KablokSymbolTable.getSymbol("*user-global-classes*");

		public static SymbolAtom ArgumentsInfo = KablokSymbolTable.getSymbol("arguments-info");

		public static SymbolAtom TranslatingProp = KablokSymbolTable.getSymbol("*translating-prop*");

		public static SymbolAtom PropName = KablokSymbolTable.getSymbol("prop-name");

		public static SymbolAtom GetLeftSide = KablokSymbolTable.getSymbol("get-left-side");

		public static SymbolAtom LeftPath = KablokSymbolTable.getSymbol("left-path");

		public static SymbolAtom SubName = KablokSymbolTable.getSymbol("sub-name");

		public static SymbolAtom UpdateArgumentsInfo = KablokSymbolTable.getSymbol("update-arguments-info");

		public static SymbolAtom ReturnType = KablokSymbolTable.getSymbol("return-type");

		public static SymbolAtom NewArgDefs = KablokSymbolTable.getSymbol("new-arg-defs");

		public static SymbolAtom CompleteNameToDot = KablokSymbolTable.getSymbol("complete-name->dot");

		public static SymbolAtom FullName = KablokSymbolTable.getSymbol("full-name");

		public static SymbolAtom FunRef = KablokSymbolTable.getSymbol("fun-ref");

		public static SymbolAtom GetArgumentsInfo = KablokSymbolTable.getSymbol("get-arguments-info");

		public static SymbolAtom Args1 = KablokSymbolTable.getSymbol("args1");

		public static SymbolAtom Args2 = KablokSymbolTable.getSymbol("args2");

		public static SymbolAtom Opt = KablokSymbolTable.getSymbol("opt");

		/// <summary>
		/// Four fields build on byval: this one holds byval, ByvalP holds byval?, AmpByval holds
		/// &amp;byval, and IsArgumentByvalP holds is-argument-byval?. IsArgumentChangedToByvalP
		/// adds a fifth, longer name.
		/// </summary>
		public static SymbolAtom Byval = KablokSymbolTable.getSymbol("byval");

		public static SymbolAtom Default = KablokSymbolTable.getSymbol("default");

		public static SymbolAtom ArgName = KablokSymbolTable.getSymbol("arg-name");

		public static SymbolAtom AmpOptional = KablokSymbolTable.getSymbol("&optional");

		public static SymbolAtom CompleteSubName = KablokSymbolTable.getSymbol("complete-sub-name");

		public static SymbolAtom IsArgumentChangedToByvalP = KablokSymbolTable.getSymbol("is-argument-changed-to-byval?");

		/// <summary>
		/// The gethash-multiple string here, gethash-mult-pair in GethashMultPair and plain gethash
		/// in Gethash are three distinct names. Mult and Multiple in the C# names follow the
		/// abbreviation in each string.
		/// </summary>
		public static SymbolAtom GethashMultiple = KablokSymbolTable.getSymbol("gethash-multiple");

		public static SymbolAtom GlobalDef = KablokSymbolTable.getSymbol("global-def");

		public static SymbolAtom IsGlobalClassP = KablokSymbolTable.getSymbol("is-global-class?");

		public static SymbolAtom RString = KablokSymbolTable.getSymbol("r-string");

		public static SymbolAtom ExposedUserTypes = KablokSymbolTable.getSymbol("*exposed-user-types*");

		public static SymbolAtom ExposedTypeP = KablokSymbolTable.getSymbol("exposed-type?");

		public static SymbolAtom IsPublicClassP = KablokSymbolTable.getSymbol("is-public-class?");

		public static SymbolAtom IsLibraryP = KablokSymbolTable.getSymbol("is-library?");

		public static SymbolAtom RegisterModule = KablokSymbolTable.getSymbol("register-module");

		public static SymbolAtom UserModules = KablokSymbolTable.getSymbol("user-modules");

		public static SymbolAtom Puthash = KablokSymbolTable.getSymbol("puthash");

		public static SymbolAtom RegisterUserClass = KablokSymbolTable.getSymbol("register-user-class");

		public static SymbolAtom UserClasses = KablokSymbolTable.getSymbol("user-classes");

		public static SymbolAtom ForSub = KablokSymbolTable.getSymbol("for-sub");

		public static SymbolAtom MakehashEqual = KablokSymbolTable.getSymbol("makehash-equal");

		/// <summary>
		/// The C# name adds Global where the string adds asterisks. Plain arguments-info lives in
		/// ArgumentsInfo, so the two fields request different names.
		/// </summary>
		public static SymbolAtom ArgumentsInfoGlobal = KablokSymbolTable.getSymbol("*arguments-info*");

		public static SymbolAtom SetInfo = KablokSymbolTable.getSymbol("set-info");

		public static SymbolAtom NewModule = KablokSymbolTable.getSymbol("new-module");

		public static SymbolAtom NewMappingP = KablokSymbolTable.getSymbol("new-mapping?");

		public static SymbolAtom NewType = KablokSymbolTable.getSymbol("new-type");

		public static SymbolAtom TheType = KablokSymbolTable.getSymbol("the-type");

		public static SymbolAtom GetInfo = KablokSymbolTable.getSymbol("get-info");

		public static SymbolAtom CheckDuplicatedTypedef = KablokSymbolTable.getSymbol("check-duplicated-typedef");

		public static SymbolAtom RightSide = KablokSymbolTable.getSymbol("right-side");

		public static SymbolAtom OriginalType = KablokSymbolTable.getSymbol("original-type");

		public static SymbolAtom LibraryTypes = KablokSymbolTable.getSymbol("*library-types*");

		public static SymbolAtom UserTypes = KablokSymbolTable.getSymbol("*user-types*");

		public static SymbolAtom GetTypeInfo = KablokSymbolTable.getSymbol("get-type-info");

		public static SymbolAtom ListStar = KablokSymbolTable.getSymbol("list*");

		public static SymbolAtom HashTableEqual = KablokSymbolTable.getSymbol("hash-table-equal");

		public static SymbolAtom DummyToOriginalTypeTable = KablokSymbolTable.getSymbol("*dummy-to-original-type-table*");

		/// <summary>
		/// This static field shares its name with System.String, which the using System directive
		/// brings in. Inside SymbolCatalog the simple name String now means this SymbolAtom, so
		/// code added to this class that needs the type must write string or System.String.
		/// </summary>
		public static SymbolAtom String = KablokSymbolTable.getSymbol("string");

		/// <summary>
		/// These atoms run words together without hyphens. LeftSide here holds leftside, while
		/// LeftSideOnly further down holds left-side. Likewise DotExpression holds dotexp but
		/// DotExp holds dot-exp. Each of these pairs requests two distinct strings.
		/// </summary>
		public static SymbolAtom ExpandedMostLeftSide = KablokSymbolTable.getSymbol("expandedmostleftside");

		public static SymbolAtom GetLastLeftSide = KablokSymbolTable.getSymbol("get-last-left-side");

		public static SymbolAtom MostLeftSide = KablokSymbolTable.getSymbol("mostleftside");

		public static SymbolAtom LeftSide = KablokSymbolTable.getSymbol("leftside");

		public static SymbolAtom ExpandedName = KablokSymbolTable.getSymbol("expandedname");

		public static SymbolAtom DotExpression = KablokSymbolTable.getSymbol("dotexp");

		public static SymbolAtom DotExpType = KablokSymbolTable.getSymbol("dotexptype");

		public static SymbolAtom AmpMe = KablokSymbolTable.getSymbol("&me");

		public static SymbolAtom FormatExpression = KablokSymbolTable.getSymbol("*format-expression*");

		public static SymbolAtom GetExpr = KablokSymbolTable.getSymbol("get-expr");

		public static SymbolAtom Memb = KablokSymbolTable.getSymbol("memb");

		public static SymbolAtom ExpandedExpressionType = KablokSymbolTable.getSymbol("expandedexpressiontype");

		public static SymbolAtom GetDefaultPropAllSources = KablokSymbolTable.getSymbol("getdefaultpropallsources");

		public static SymbolAtom DefaultProp = KablokSymbolTable.getSymbol("defaultprop");

		public static SymbolAtom LeftSideTypeCompleteNameJoined = KablokSymbolTable.getSymbol("leftsidetypecompletename");

		public static SymbolAtom Obj = KablokSymbolTable.getSymbol("obj");

		public static SymbolAtom LeftSideTypeJoined = KablokSymbolTable.getSymbol("leftsidetype");

		public static SymbolAtom GetDefaultPropAllSourcesUntilMemberPresent = KablokSymbolTable.getSymbol("getdefaultpropallsourcesuntilmemberpresent");

		public static SymbolAtom T = KablokSymbolTable.getSymbol("t");

		public static SymbolAtom IsUserModuleP = KablokSymbolTable.getSymbol("is-user-module?");

		public static SymbolAtom IdExp = KablokSymbolTable.getSymbol("idexp");

		public static SymbolAtom GetRightSide = KablokSymbolTable.getSymbol("get-right-side");

		/// <summary>
		/// The moddefinition string is written without a hyphen. It is unrelated in spelling to
		/// ModsDef, which holds mods-def, and to Definition, which holds definition.
		/// </summary>
		public static SymbolAtom ModDefinition = KablokSymbolTable.getSymbol("moddefinition");

		public static SymbolAtom GetDefaultContext = KablokSymbolTable.getSymbol("getdefaultcontext");

		public static SymbolAtom UserClassP = KablokSymbolTable.getSymbol("userclass?");

		public static SymbolAtom GetFullyQualifiedName = KablokSymbolTable.getSymbol("get-fully-qualified-name");

		public static SymbolAtom MapP = KablokSymbolTable.getSymbol("map?");

		public static SymbolAtom NewSymbolName = KablokSymbolTable.getSymbol("new-symbol-name");

		public static SymbolAtom SymbolName = KablokSymbolTable.getSymbol("symbol-name");

		public static SymbolAtom Info = KablokSymbolTable.getSymbol("info");

		public static SymbolAtom FixArrayInfoDimensions = KablokSymbolTable.getSymbol("fix-array-info-dimensions");

		public static SymbolAtom VbIdReference = KablokSymbolTable.getSymbol("vb-id-reference");

		public static SymbolAtom GetCompleteNameSafe = KablokSymbolTable.getSymbol("get-complete-name-safe");

		public static SymbolAtom Args = KablokSymbolTable.getSymbol("args");

		public static SymbolAtom FType = KablokSymbolTable.getSymbol("f-type");

		public static SymbolAtom VbType = KablokSymbolTable.getSymbol("vb-type");

		/// <summary>
		/// Getter and setter names come in pairs: get-is-ptrparam and set-is-ptrparam, then the
		/// inparam and outparam pairs below. Each pair is two separate atoms, and the words after
		/// is- are joined in the strings.
		/// </summary>
		public static SymbolAtom GetIsPtrParam = KablokSymbolTable.getSymbol("get-is-ptrparam");

		public static SymbolAtom SetIsPtrParam = KablokSymbolTable.getSymbol("set-is-ptrparam");

		public static SymbolAtom GetIsInParam = KablokSymbolTable.getSymbol("get-is-inparam");

		public static SymbolAtom SetIsInParam = KablokSymbolTable.getSymbol("set-is-inparam");

		public static SymbolAtom TheArg = KablokSymbolTable.getSymbol("the-arg");

		public static SymbolAtom GetIsOutParam = KablokSymbolTable.getSymbol("get-is-outparam");

		public static SymbolAtom SetIsOutParam = KablokSymbolTable.getSymbol("set-is-outparam");

		public static SymbolAtom A = KablokSymbolTable.getSymbol("a");

		public static SymbolAtom ArgType = KablokSymbolTable.getSymbol("arg-type");

		public static SymbolAtom AName = KablokSymbolTable.getSymbol("a-name");

		public static SymbolAtom Mods = KablokSymbolTable.getSymbol("mods");

		public static SymbolAtom AmpArg = KablokSymbolTable.getSymbol("&arg");

		public static SymbolAtom NewArg = KablokSymbolTable.getSymbol("new-arg");

		public static SymbolAtom FullSymbolName = KablokSymbolTable.getSymbol("full-symbol-name");

		public static SymbolAtom GetArraySizes = KablokSymbolTable.getSymbol("getarraysizes");

		public static SymbolAtom ArraySizes = KablokSymbolTable.getSymbol("array-sizes");

		public static SymbolAtom AType = KablokSymbolTable.getSymbol("a-type");

		public static SymbolAtom FixArrayTypeDimensions = KablokSymbolTable.getSymbol("fix-array-type-dimensions");

		public static SymbolAtom NullP = KablokSymbolTable.getSymbol("null?");

		public static SymbolAtom LibraryGlobals = KablokSymbolTable.getSymbol("*library-globals*");

		public static SymbolAtom UserGlobals = KablokSymbolTable.getSymbol("*user-globals*");

		public static SymbolAtom IsModuleP = KablokSymbolTable.getSymbol("is-module?");

		public static SymbolAtom AmpType = KablokSymbolTable.getSymbol("&type");

		public static SymbolAtom ToModule = KablokSymbolTable.getSymbol(">>module");

		public static SymbolAtom IsMigratingAForm = KablokSymbolTable.getSymbol("*is-migrating-a-form?*");

		public static SymbolAtom LoadingUserSkeletons = KablokSymbolTable.getSymbol("*loading-user-skeletons*");

		public static SymbolAtom ModuleTmpTable = KablokSymbolTable.getSymbol("*module-tmp-table*");

		public static SymbolAtom IgnoreLocalScopeP = KablokSymbolTable.getSymbol("ignore-local-scope?");

		/// <summary>
		/// The segment? string here is separate from segment in Segment, empty-segment? in
		/// EmptySegmentP and segment-includes? in SegmentIncludesP.
		/// </summary>
		public static SymbolAtom SegmentP = KablokSymbolTable.getSymbol("segment?");

		public static SymbolAtom CurrentExpression = KablokSymbolTable.getSymbol("*current-expression*");

		public static SymbolAtom RightRest = KablokSymbolTable.getSymbol("right-rest");

		/// <summary>
		/// The C# name adds Only, but the string is left-side, the hyphenated form. LeftSide holds
		/// leftside, and Left holds left.
		/// </summary>
		public static SymbolAtom LeftSideOnly = KablokSymbolTable.getSymbol("left-side");

		public static SymbolAtom Flag = KablokSymbolTable.getSymbol("flag");

		public static SymbolAtom CurrentSubName = KablokSymbolTable.getSymbol("*current-sub-name*");

		public static SymbolAtom Definition = KablokSymbolTable.getSymbol("definition");

		public static SymbolAtom VarName = KablokSymbolTable.getSymbol("var-name");

		public static SymbolAtom LocalScope = KablokSymbolTable.getSymbol("*local-scope*");

		public static SymbolAtom Lib = KablokSymbolTable.getSymbol("lib");

		public static SymbolAtom GetCurrentContextExpression = KablokSymbolTable.getSymbol("get-current-context-expression");

		public static SymbolAtom Bib = KablokSymbolTable.getSymbol("bib");

		public static SymbolAtom Temp2 = KablokSymbolTable.getSymbol("temp2");

		public static SymbolAtom Temp = KablokSymbolTable.getSymbol("temp");

		public static SymbolAtom GetIdInfo = KablokSymbolTable.getSymbol("get-id-info");

		public static SymbolAtom ClassModuleDotExpressionP = KablokSymbolTable.getSymbol("class-module-dot-expression?");

		public static SymbolAtom Sch = KablokSymbolTable.getSymbol("sch");

		public static SymbolAtom Sth = KablokSymbolTable.getSymbol("sth");

		public static SymbolAtom CallLibraryP = KablokSymbolTable.getSymbol("call-library?");

		public static SymbolAtom S0 = KablokSymbolTable.getSymbol("s0");

		public static SymbolAtom Type2 = KablokSymbolTable.getSymbol("type2");

		public static SymbolAtom Type1 = KablokSymbolTable.getSymbol("type1");

		public static SymbolAtom Name = KablokSymbolTable.getSymbol("name");

		public static SymbolAtom HasMoreThanOneApplicableDefP = KablokSymbolTable.getSymbol("has-more-than-one-applicable-def?");

		public static SymbolAtom IsUserClassP = KablokSymbolTable.getSymbol("is-user-class?");

		/// <summary>
		/// The modulename string is written without a hyphen. ModuleNameKey holds module-name, and
		/// CurrentModuleName holds *current-module-name*, so three fields cover three spellings of
		/// nearly the same words.
		/// </summary>
		public static SymbolAtom ModuleName = KablokSymbolTable.getSymbol("modulename");

		public static SymbolAtom GetGloballyAccessibleDefinitionInfo = KablokSymbolTable.getSymbol("get-globally-accessible-definition-info");

		public static SymbolAtom Res = KablokSymbolTable.getSymbol("res");

		public static SymbolAtom GetGloballyAccessibleIdInfo = KablokSymbolTable.getSymbol("get-globally-accessible-id-info");

		public static SymbolAtom SegmentLength = KablokSymbolTable.getSymbol("segment-length");

		public static SymbolAtom LessThan = KablokSymbolTable.getSymbol("<");

		public static SymbolAtom ModuleNameKey = KablokSymbolTable.getSymbol("module-name");

		public static SymbolAtom GethashMultPair = KablokSymbolTable.getSymbol("gethash-mult-pair");

		public static SymbolAtom Else = KablokSymbolTable.getSymbol("else");

		public static SymbolAtom S1 = KablokSymbolTable.getSymbol("s1");

		public static SymbolAtom S2 = KablokSymbolTable.getSymbol("s2");

		public static SymbolAtom Epair = KablokSymbolTable.getSymbol("epair");

		public static SymbolAtom IsAEnumP = KablokSymbolTable.getSymbol("is-a-enum?");

		public static SymbolAtom F = KablokSymbolTable.getSymbol("f");

		public static SymbolAtom AmpEquals = KablokSymbolTable.getSymbol("&=");

		public static SymbolAtom ContextTool = KablokSymbolTable.getSymbol("*context-tool*");

		public static SymbolAtom GetCurrentContext = KablokSymbolTable.getSymbol("get-current-context");

		public static SymbolAtom HashTable = KablokSymbolTable.getSymbol("hash-table");

		public static SymbolAtom Gethash = KablokSymbolTable.getSymbol("gethash");

		public static SymbolAtom SegInfo = KablokSymbolTable.getSymbol("seg-info");

		public static SymbolAtom GetMultPairIdInfo = KablokSymbolTable.getSymbol("get-mult-pair-id-info");

		public static SymbolAtom BlockInheritanceRecursion = KablokSymbolTable.getSymbol("*block-inheritance-recursion*");

		public static SymbolAtom CurrentClassDefinition = KablokSymbolTable.getSymbol("*current-class-definition*");

		public static SymbolAtom GetTypeInfoFromClass = KablokSymbolTable.getSymbol("get-type-info-from-class");

		public static SymbolAtom StringAppend = KablokSymbolTable.getSymbol("string-append");

		public static SymbolAtom MultipleHashtable = KablokSymbolTable.getSymbol("multiple-hashtable");

		public static SymbolAtom Hash = KablokSymbolTable.getSymbol("hash");

		/// <summary>
		/// TypeDef holds type-def. TypeDefinition, ToTypeDefinition and TheTypeDefinition hold
		/// type-definition, &gt;&gt;type-definition and the-type-definition, four distinct strings
		/// in all.
		/// </summary>
		public static SymbolAtom TypeDef = KablokSymbolTable.getSymbol("type-def");

		public static SymbolAtom ToTypeDefinition = KablokSymbolTable.getSymbol(">>type-definition");

		public static SymbolAtom Elements = KablokSymbolTable.getSymbol("elements");

		public static SymbolAtom TypeName = KablokSymbolTable.getSymbol("type-name");

		public static SymbolAtom Get = KablokSymbolTable.getSymbol("get");

		public static SymbolAtom GetTypeInfoFromClass2 = KablokSymbolTable.getSymbol("get-type-info-from-class2");

		/// <summary>
		/// The *with-expression-stack* string here and get-first-element-from-with-expression-stack
		/// in the next-but-several field share the inner words, but the first has asterisks and the
		/// second has none.
		/// </summary>
		public static SymbolAtom WithExpressionStack = KablokSymbolTable.getSymbol("*with-expression-stack*");

		public static SymbolAtom EmptySegmentP = KablokSymbolTable.getSymbol("empty-segment?");

		public static SymbolAtom Vb6RefToCurrentProject = KablokSymbolTable.getSymbol("vb6-ref-to-current-project");

		public static SymbolAtom IsReflectionHelperActiveP = KablokSymbolTable.getSymbol("is-reflection-helper-active?");

		public static SymbolAtom AmpUnresolvedType = KablokSymbolTable.getSymbol("&unresolved-type");

		public static SymbolAtom AmpVariant = KablokSymbolTable.getSymbol("&variant");

		public static SymbolAtom AmpObject = KablokSymbolTable.getSymbol("&object");

		public static SymbolAtom IsDesignMode = KablokSymbolTable.getSymbol("*is-design-mode*");

		public static SymbolAtom IsAUserControlP = KablokSymbolTable.getSymbol("is-a-usercontrol?");

		public static SymbolAtom ReduceTypeDots = KablokSymbolTable.getSymbol("reduce-type-dots");

		public static SymbolAtom IsDefinedInAnyClassP = KablokSymbolTable.getSymbol("is-defined-in-any-class?");

		public static SymbolAtom TypeCompleteName = KablokSymbolTable.getSymbol("type-complete-name");

		public static SymbolAtom Item = KablokSymbolTable.getSymbol("item");

		public static SymbolAtom MissingMemberInClassP = KablokSymbolTable.getSymbol("missing-member-in-class?");

		public static SymbolAtom AmpDot = KablokSymbolTable.getSymbol("&dot");

		public static SymbolAtom Left = KablokSymbolTable.getSymbol("left");

		public static SymbolAtom R = KablokSymbolTable.getSymbol("r");

		public static SymbolAtom AmpDotWith = KablokSymbolTable.getSymbol("&dot-with");

		public static SymbolAtom Expr = KablokSymbolTable.getSymbol("expr");

		public static SymbolAtom GetFirstElementFromWithExpressionStack = KablokSymbolTable.getSymbol("get-first-element-from-with-expression-stack");

		public static SymbolAtom AmpId = KablokSymbolTable.getSymbol("&id");

		public static SymbolAtom VbUserType = KablokSymbolTable.getSymbol("vb-user-type");

		public static SymbolAtom Id = KablokSymbolTable.getSymbol("id");

		/// <summary>
		/// The new modifier states that this static field hides the object.GetType method
		/// SymbolCatalog inherits. Within this class, and through the SymbolCatalog type, the name
		/// GetType means this atom for get-type. To get the runtime Type of a SymbolCatalog
		/// instance, convert it to object before calling GetType.
		/// </summary>
		public static new SymbolAtom GetType = KablokSymbolTable.getSymbol("get-type");

		public static SymbolAtom GetInnerType = KablokSymbolTable.getSymbol("get-inner-type");

		public static SymbolAtom ClassType = KablokSymbolTable.getSymbol("class-type");

		public static SymbolAtom GetLeftFullName = KablokSymbolTable.getSymbol("get-left-full-name");

		public static SymbolAtom SegmentIncludesP = KablokSymbolTable.getSymbol("segment-includes?");

		/// <summary>
		/// The &gt;&gt;multiple-hashtable string here differs from multiple-hashtable in
		/// MultipleHashtable only by the leading &gt;&gt;.
		/// </summary>
		public static SymbolAtom ToMultipleHashtable = KablokSymbolTable.getSymbol(">>multiple-hashtable");

		public static SymbolAtom IsEnumP = KablokSymbolTable.getSymbol("is-enum?");

		public static SymbolAtom Bag = KablokSymbolTable.getSymbol("bag");

		public static SymbolAtom MappingP = KablokSymbolTable.getSymbol("mapping?");

		public static SymbolAtom CompleteName = KablokSymbolTable.getSymbol("complete-name");

		public static SymbolAtom Parent = KablokSymbolTable.getSymbol("parent");

		public static SymbolAtom ClassName = KablokSymbolTable.getSymbol("class-name");

		public static SymbolAtom GetAncestorAllSources = KablokSymbolTable.getSymbol("getancestorallsources");

		public static SymbolAtom IdName = KablokSymbolTable.getSymbol("id-name");

		public static SymbolAtom ClassDefinition = KablokSymbolTable.getSymbol("class-definition");

		public static SymbolAtom GetBag = KablokSymbolTable.getSymbol("get-bag");

		public static SymbolAtom Whatever = KablokSymbolTable.getSymbol("whatever");

		public static SymbolAtom GetFieldInfoFromClass = KablokSymbolTable.getSymbol("get-field-info-from-class");

		public static SymbolAtom AmbiguousUserControlEvents = KablokSymbolTable.getSymbol("ambiguous-user-control-events");

		public static SymbolAtom AmbiguousFormEvents = KablokSymbolTable.getSymbol("ambiguous-form-events");

		public static SymbolAtom GetCompleteName = KablokSymbolTable.getSymbol("get-complete-name");

		public static SymbolAtom IsFromUserLibraryP = KablokSymbolTable.getSymbol("is-from-user-library?");

		public static SymbolAtom ReportErrorToConsole = KablokSymbolTable.getSymbol("report-error-to-console");

		public static SymbolAtom IsFromCurrentProjectP = KablokSymbolTable.getSymbol("is-from-current-project?");

		public static SymbolAtom AmpArray = KablokSymbolTable.getSymbol("&array");

		public static SymbolAtom S = KablokSymbolTable.getSymbol("s");

		public static SymbolAtom IsFromActiveXP = KablokSymbolTable.getSymbol("is-from-activex?");

		public static SymbolAtom IsVbNativeP = KablokSymbolTable.getSymbol("is-vb-native?");

		public static SymbolAtom AmpFunType = KablokSymbolTable.getSymbol("&fun-type");

		/// <summary>
		/// The C# name adds Symbol, but the string is the single word type.
		/// </summary>
		public static SymbolAtom TypeSymbol = KablokSymbolTable.getSymbol("type");

		public static SymbolAtom AmpValInArray = KablokSymbolTable.getSymbol("&valinarray");

		public static SymbolAtom AmpCall = KablokSymbolTable.getSymbol("&call");

		public static SymbolAtom Unexpected = KablokSymbolTable.getSymbol("unexpected");

		public static SymbolAtom IsFromUserP = KablokSymbolTable.getSymbol("is-from-user?");

		public static SymbolAtom Vb6Ref = KablokSymbolTable.getSymbol("vb6-ref");

		public static SymbolAtom ToLocal = KablokSymbolTable.getSymbol(">>local");

		public static SymbolAtom CurrentModuleName = KablokSymbolTable.getSymbol("*current-module-name*");

		/// <summary>
		/// This field's equal? and eq? in EqP are separate strings, as are string? in StringP and
		/// string=? in StringEqualsP.
		/// </summary>
		public static SymbolAtom EqualP = KablokSymbolTable.getSymbol("equal?");

		public static SymbolAtom StringP = KablokSymbolTable.getSymbol("string?");

		public static SymbolAtom Module = KablokSymbolTable.getSymbol("module");

		public static SymbolAtom Ref = KablokSymbolTable.getSymbol("ref");

		/// <summary>
		/// The asterisks are part of this string, *symbol-table*, which sets it apart from
		/// symbol-table in SymbolTable and &gt;&gt;symbol-table in ToSymbolTable.
		/// </summary>
		public static SymbolAtom GlobalSymbolTable = KablokSymbolTable.getSymbol("*symbol-table*");

		public static SymbolAtom GetModule = KablokSymbolTable.getSymbol("get-module");

		public static SymbolAtom IsDeclaredInCurrentModuleP = KablokSymbolTable.getSymbol("is-declared-in-current-module?");

		public static SymbolAtom Segment = KablokSymbolTable.getSymbol("segment");

		public static SymbolAtom CallXOperator = KablokSymbolTable.getSymbol("callxoperator");

		public static SymbolAtom OriginalStructure = KablokSymbolTable.getSymbol("original-structure");

		public static SymbolAtom Functor = KablokSymbolTable.getSymbol("functor");

		public static SymbolAtom Rest = KablokSymbolTable.getSymbol("rest");

		public static SymbolAtom MapSegment = KablokSymbolTable.getSymbol("map-segment");

		public static SymbolAtom NewRest = KablokSymbolTable.getSymbol("new-rest");

		public static SymbolAtom X = KablokSymbolTable.getSymbol("x");

		public static SymbolAtom Eval = KablokSymbolTable.getSymbol("eval");

		public static SymbolAtom Result = KablokSymbolTable.getSymbol("result");

		public static SymbolAtom EvalDepthFirst = KablokSymbolTable.getSymbol("eval-depth-first");

		/// <summary>
		/// This field is the last initializer to run. The atom is requested by this exact text, so
		/// changing even one letter of the string requests a different name, while renaming the C#
		/// field alone leaves the atom unchanged.
		/// </summary>
		public static SymbolAtom DeffIdentation = KablokSymbolTable.getSymbol("*deff-identation*");
	}
}
