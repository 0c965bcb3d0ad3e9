/*
 * Builds a fixed set of named parser symbols when the type is initialized. Every public static
 * field is set by calling Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol with a constant
 * name string and is exposed as a SymbolAtom that other code can read directly. Declared order is
 * the order of the getSymbol calls, because C# runs static field initializers top to bottom. No
 * member of this class reads or writes the fields after that. They are not readonly, so an
 * assignment from any caller replaces the atom that every later reader sees. The using directive
 * brings in SerializableAttribute; all other types are written with their full namespace.
 */
using System;

namespace Zenletia.VBUpgrade.Closures18 {
	[Serializable()]
	public partial class MappingSymbols {
		/// <summary>
		/// The constructor passes straight to the object constructor and sets nothing, because
		/// every field declared in this file is static. An instance therefore carries no data of
		/// its own, and the symbol lookups belong to the type's static initialization rather than
		/// to this constructor. The class is marked Serializable, which affects instances only.
		/// Static fields are never part of serialized state, so serializing or deserializing an
		/// instance neither saves nor restores any of these atoms.
		/// </summary>
		public MappingSymbols() : base() {}
		/// <summary>
		/// No static constructor is declared, so the runtime may run these initializers at any
		/// point before the first static field is read. This is the first getSymbol call in that
		/// run. If any call throws, the type initializer fails and every later use of the class
		/// raises TypeInitializationException. This field passes the bare words. MappingTableStar
		/// adds asterisks and MappingTableArrow adds a &gt;&gt; prefix, so the three strings differ
		/// and the fields are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping-table");
		/// <summary>
		/// The trailing question mark is part of the string handed to getSymbol, so a lookup of the
		/// same words without it receives different text. The same holds for every other name
		/// ending in a question mark, such as StringPredicate, NullPredicate and EqualPredicate.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromOleColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-ole-color");
		/// <summary>
		/// Look up uses of this atom by the passed text, not by the field name. The string keeps an
		/// "a" segment between "dot" and "propcolor" that the field name DotPropColor leaves out.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotPropColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-a-propcolor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapColorProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-color-prop");
		/// <summary>
		/// Names wrapped in asterisks are passed with the asterisks included, so getSymbol receives
		/// the full string. A lookup of the bare words would get a different argument. This applies
		/// to every starred name in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-classes*");
		/// <summary>
		/// This holds the starred "*definstmapping*". GetDefInstMapping further down passes the
		/// unstarred "getdefinstmapping", a separate string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefInstMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*definstmapping*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*specialconstructor*");
		/// <summary>
		/// This field and DefaultPropertiesList differ only in their strings. This one passes
		/// "*default-properties*" with hyphens, and the next passes "*defaultproperties*" without
		/// them. Callers must choose the field whose text matches the name they need.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*default-properties*");
		/// <summary>
		/// This is the hyphen-free partner of DefaultProperties. The field name's "List" suffix has
		/// no counterpart in the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropertiesList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*defaultproperties*");
		/// <summary>
		/// This is one of several "...allsources" names, alongside GetAncestorAllSources,
		/// GetTypeMapsAllSources, GetMapAllSources and GetSpecialConstructorAllSources. Each passes
		/// its own lower-case string with no separators.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultpropallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetActivexManagedMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-activex-managed-map");
		/// <summary>
		/// SymbolR1 and SymbolR2 hold the atoms for the short names "r1" and "r2". The field names
		/// only add a Symbol prefix to the passed text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolR1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolR2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r2");
		/// <summary>
		/// This field passes "target-name". TargetFunName further down passes "target-fun-name", so
		/// the two are different strings despite similar field names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-name");
		/// <summary>
		/// This is one of three type-map strings: this one, TypeMaps with "*typemaps*", and
		/// TypeMapsTable with "*type-maps-table*". All three are starred but spelled differently,
		/// so each gets its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMapsTableToActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-maps-table-to-activex*");
		/// <summary>
		/// The string has no hyphen inside the asterisks, unlike the table names on either side.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMaps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typemaps*");
		/// <summary>
		/// CustomMappingsGetInfoForType and CustomMapping pass "custom-mappings-..." and
		/// "custom-mapping". One is plural and one is singular, so they are separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMappingsGetInfoForType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-info-for-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mapping");
		/// <summary>
		/// The string and the field share this spelling, which differs from the one used in
		/// ExtensibilityMap and GetExtensibilityMap. Each string must be kept exactly as written,
		/// because getSymbol receives exactly these characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensiblitySteps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensiblity-steps-for-type");
		/// <summary>
		/// This holds "type-has-mapping?". TypeHasMap passes "type-has-map?" and HasMap passes
		/// "has-map?", so these three predicate names are three distinct strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeHasMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-has-mapping?");
		/// <summary>
		/// The starred "*inheritance-table*" and the starred "*inheritance*" held by Inheritance
		/// are separate strings, even though one name is a prefix of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InheritanceTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inheritance-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcessType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-process-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Inheritance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inheritance*");
		/// <summary>
		/// The string ends in the digit 2. GetAncestorAllSources, declared later, passes the same
		/// text without it, so the two fields get separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAncestorAllSources2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-length");
		/// <summary>
		/// The argument is the single character "&gt;". No other field in this class passes an
		/// operator character on its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		/// <summary>
		/// GetActivexManagedName and GetActivexManagedMap, declared above, share the
		/// "get-activex-managed-" prefix and differ only in the last word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetActivexManagedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-activex-managed-name");
		/// <summary>
		/// This passes the hyphenated "*activex-to-intrinsic*". ActivexToIntrinsicTable passes
		/// "*activextointrinsic*" without hyphens, so the two fields are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexToIntrinsic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-to-intrinsic*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PairSeek = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pair-seek");
		/// <summary>
		/// The hyphenated "*type-maps-table*" is the shorter form of the string held by
		/// TypeMapsTableToActivex.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMapsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-maps-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexToIntrinsicTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activextointrinsic*");
		/// <summary>
		/// The passed string has an extra "s" after "in" that the field name
		/// GetActivexToIntrinsicAllSources does not have. The string, not the field name, is what
		/// getSymbol receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetActivexToIntrinsicAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getactivextoinstrinsicallsources");
		/// <summary>
		/// The starred "*classnotsupported*" has no hyphens. NotSupportedClasses, declared later,
		/// passes the hyphenated "*not-supported-classes*".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*classnotsupported*");
		/// <summary>
		/// Key, Mapping and similar one-word fields pass plain lower-case words with no asterisks,
		/// colons or prefixes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping");
		/// <summary>
		/// GetExprRes passes "get-expr-res". GetExpr, declared later, passes "get-expr", so neither
		/// string contains the other as a separate atom here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-expression");
		/// <summary>
		/// The "r-" prefix also appears in RType and RString. Each of these fields passes its own
		/// full hyphenated string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-identifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeTem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-tem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InfoType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info-type");
		/// <summary>
		/// The verb-style name "extend-type-info" is separate from the one-word "extend" held by
		/// Extend.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendTypeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend-type-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNativeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-native-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("native-name");
		/// <summary>
		/// This holds "avoid-counts?", ending in a question mark. AvoidCountsArrow passes
		/// "&gt;&gt;avoid-counts", so the two differ in both prefix and suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AvoidCountsFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("avoid-counts?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneratingStatistics = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generating-statistics*");
		/// <summary>
		/// The asterisks here sit inside the string, around the words after "add-information-to-".
		/// They are passed to getSymbol as ordinary characters, exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInformationToPmeQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-information-to-*pme-query-propertiesmethods*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SupportTypingAssessment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("support-typing-assessment?");
		/// <summary>
		/// The starred "*code-stats*" is separate from "*generating-statistics*" held by
		/// GeneratingStatistics.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*code-stats*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddVbaAssessmentMapAccessStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addvbaassessmentmapaccessstats");
		/// <summary>
		/// This holds the starred "*is-customer-specific-maps-enabled*". IsCustomMapsEnabled passes
		/// "*is-custom-maps-enabled*", so these two flags are distinct strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCustomerSpecificMapsEnabled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-customer-specific-maps-enabled*");
		/// <summary>
		/// This passes "completename" with no hyphen. CompleteName passes "complete-name", and
		/// GetCompleteName, GetCompleteNameSafe and TypeCompleteName pass longer forms, so each
		/// field maps to its own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("completename");
		/// <summary>
		/// This holds the customer-specific lambda name. CustomMappingsGetLambda holds the
		/// "custom-mappings-..." form, and the two strings share only their tail.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomerSpecificMappingsGetLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("customer-specific-mappings-get-lambda-for-reference");
		/// <summary>
		/// The string is "ktableres" as a single lower-case word, and the field keeps its letters
		/// in the same order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KTableRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ktableres");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Whatever = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("whatever");
		/// <summary>
		/// SymbolStr1, SymbolStr2 and SymbolStr pass "str1", "str2" and "str". The numbered forms
		/// are declared before the plain one, so their lookups run first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolStr1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolStr2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
		/// <summary>
		/// Find and Instr pass the plain words "find" and "instr". Their field names carry no
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Find = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Instr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instr");
		/// <summary>
		/// This and OriginalControlCompleteName each pass one full hyphenated name ending in
		/// "complete-name". Neither reuses the atom held by CompleteName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AliasCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalControlCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-control-complete-name");
		/// <summary>
		/// AddMapAlias passes "add-map-alias" and GetMapAlias passes "get-map-alias". They are two
		/// separate strings that share the "map-alias" suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddMapAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-map-alias");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type-name");
		/// <summary>
		/// The leading colon is part of the argument, so this atom is looked up as ":vb-sub-decl".
		/// SubDecl passes "sub-decl" with no colon and no "vb-".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		/// <summary>
		/// This passes the four-letter "imps". The field name is that word capitalized.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-name");
		/// <summary>
		/// The string ends in a question mark like other predicate names. IsFromActivexManagedTlb,
		/// declared later, follows the same form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUserLibrary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user-library?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SearchEventMigrationFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("search-event-migration-fun");
		/// <summary>
		/// RubyEventMigrationFunNoMigrate and RubyCallEventFunNoMigrate pass strings that both end
		/// in "-no-migrate-towfc". Their middle segments differ.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMigrationFunNoMigrate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
		/// <summary>
		/// DefaultActivexMigrationFun passes "default-activex-migrationfun".
		/// DefaultActivexCallEventMigration passes "default-activexcallevent-migration". The
		/// hyphens fall in different places in the two strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultActivexMigrationFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-activex-migrationfun");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-decl");
		/// <summary>
		/// The predicate "match-args?" is followed by Args2 and then Args1. Initializers run in
		/// declared order, so the "args2" lookup happens before the "args1" lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MatchArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("match-args?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args1");
		/// <summary>
		/// GetDotType, GetDotLeftSide and GetDotCompleteName share the "get-dot-" prefix. Each
		/// passes its own complete string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-type");
		/// <summary>
		/// The string ends in the digit 2, written as "type-hash2". No field here passes an
		/// unnumbered form of it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeHash2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-hash2");
		/// <summary>
		/// This passes "type1". Together with SymbolT1 and SymbolT2, which pass "t1" and "t2",
		/// these are three separate numbered strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntrinsicTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("intrinsic-type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefinedInParentLibrary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-defined-in-parent-library?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventInterfaceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-interface-type");
		/// <summary>
		/// Initialized from getSymbol with the two-letter string "wc" exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc");
		/// <summary>
		/// This holds "external-map". MappingExternalMapFlag holds the starred predicate-like
		/// "*mapping-external-map?*", a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExternalMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("external-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e-name");
		/// <summary>
		/// GetEventDeclMap and GetExternalEventDeclMap pass the unhyphenated "geteventdeclmap" and
		/// "getexternaleventdeclmap". GetEventCallMap follows the same pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventDeclMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("geteventdeclmap");
		/// <summary>
		/// GetMapAlias passes "get-map-alias". It pairs with AddMapAlias only by name; each field
		/// performs its own getSymbol call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-map-alias");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventFunNoMigrate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
		/// <summary>
		/// CompName passes "comp-name". It is unrelated in text to ComponentInTypeForMap or
		/// GetComponentId.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultActivexCallEventMigration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-activexcallevent-migration");
		/// <summary>
		/// The two characters &gt;&gt; are part of the argument. ApplyEventDeclArrow passes
		/// "&gt;&gt;apply-event-decl", which differs only in its last word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventCallArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
		/// <summary>
		/// Res passes "res". ResExp, ResLog, KTableRes and ArrowRes pass longer strings containing
		/// those letters, each with its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
		/// <summary>
		/// The asterisks and the question mark both belong to the passed string
		/// "*mapping-external-map?*".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingExternalMapFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-external-map?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExternalEventDeclMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getexternaleventdeclmap");
		/// <summary>
		/// Initialized from getSymbol with the one-letter string "p".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventCallMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("geteventcallmap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddProjectReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-project-reference");
		/// <summary>
		/// ReadFromString and StringEquals pass "read-from-string" and "string=?". The equals sign
		/// and question mark in the second are ordinary characters of its name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadFromString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("read-from-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string=?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSupportCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support-code");
		/// <summary>
		/// This holds the starred "*is-custom-maps-enabled*". IsCustomerSpecificMapsEnabled holds
		/// the longer "customer-specific" form, so each flag name has its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCustomMapsEnabled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-custom-maps-enabled*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMappingsGetLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-lambda-for-reference");
		/// <summary>
		/// ExtensibilityMap and GetExtensibilityMap spell "extensibility" with the extra "i" that
		/// ExtensiblitySteps leaves out. The three strings are passed as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensibilityMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExtensibilityMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-extensibility-map");
		/// <summary>
		/// The leading ampersand is part of the argument "&amp;type-dot". It is not the same string
		/// as AmpDot's "&amp;dot" or AmpType's "&amp;type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		/// <summary>
		/// SymbolT2 is declared before SymbolT1, so getSymbol receives "t2" before "t1" during
		/// initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolT2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolT1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t1");
		/// <summary>
		/// EventName passes "event-name". GetEventName passes "get-event-name" and EName passes
		/// "e-name", all separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FullTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-type-name");
		/// <summary>
		/// This holds "has-map?", the shortest of the map predicates. TypeHasMap and TypeHasMapping
		/// add a "type-" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-map?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		/// <summary>
		/// Any and Anything pass "any" and "anything". They are two different words, each looked up
		/// on its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Any = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("any");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeHasMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-has-map?");
		/// <summary>
		/// This holds the starred "*mapping-table*". It sits between MappingTable's bare
		/// "mapping-table" and MappingTableArrow's "&gt;&gt;mapping-table".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTableStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-table*");
		/// <summary>
		/// This is the &gt;&gt; form of the mapping-table name and the last of the three
		/// mapping-table strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTableArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>mapping-table");
		/// <summary>
		/// ConsParams passes "cons-params". ConstructorParameters passes the spelled-out
		/// "constructor-parameters", which is a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constructor-parameters");
		/// <summary>
		/// ParamKeyword and NewKeyword pass ":param" and ":new". The colon is part of each string,
		/// so they are not the same as "param" or "new".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		/// <summary>
		/// GetSpecialConstructorAllSources passes "getspecialconstructorallsources". The starred
		/// SpecialConstructor and the hyphenated SpecialCons pass other spellings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSpecialConstructorAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getspecialconstructorallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialCons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-cons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-constructor");
		/// <summary>
		/// The colon form ":variant" is separate from the ampersand form "&amp;variant" held by
		/// AmpVariant.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-type");
		/// <summary>
		/// This passes "maptype" with no hyphen. MapTypeStatic passes "map-type" with a hyphen. The
		/// word "Static" in that field's name has no counterpart in its string, so choose between
		/// the two by the text they pass.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maptype");
		/// <summary>
		/// MapTypeSafe passes "map-type-safe". That is the hyphenated form, matching
		/// MapTypeStatic's string rather than this field's neighbour MapType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapTypeSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-type-safe");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");
		/// <summary>
		/// The "...allsources" string here is "gettypemapsallsources", written as one word with no
		/// separators.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeMapsAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypemapsallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Anything = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
		/// <summary>
		/// Despite its name, this field passes the hyphenated "map-type". MapType holds the
		/// unhyphenated "maptype".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapTypeStatic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Init = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");
		/// <summary>
		/// MapId passes "map-id". It shares only its first word with MapDot, MapExp and MapSegment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-id");
		/// <summary>
		/// MappingPredicate passes "mapping?" and IsMapping passes "is-mapping?". Mapping passes
		/// "mapping" with no question mark, so all three strings differ.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping?");
		/// <summary>
		/// The leading ampersand is part of "&amp;unresolved-type". It is passed unchanged, like
		/// every other ampersand name here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnresolvedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-mapping?");
		/// <summary>
		/// The starred "*reduced-expression*" is separate from the starred "*format-expression*"
		/// held by FormatExpression.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReducedExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*reduced-expression*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoggedNotSupportedWarn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*logged-not-supported-warn*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMappedActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-mapped-activex?");
		/// <summary>
		/// The characters "-&gt;" sit inside this string. ArrowRes passes "-&gt;res", where the
		/// same two characters start the name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side");
		/// <summary>
		/// LogConstNotUpgradedFunc and LogWasNotUpgraded pass different log names. ResLog passes
		/// "res-log".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogConstNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-const-not-upgraded-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-log");
		/// <summary>
		/// Starred flag-style names such as this one, IsMigratingUsercontrol, IsMigratingAForm and
		/// IsMigratingAWebclass are each passed with their asterisks and any question mark intact.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingPropsFromForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-props-from-form*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentInTypeForMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-in-type-for-map?");
		/// <summary>
		/// The string has both asterisks and a question mark, "*is-migrating-usercontrol?*".
		/// IsAUsercontrol passes "is-a-usercontrol?" without asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVb7Supported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb7-supported?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefinedInThisClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-defined-in-this-class?");
		/// <summary>
		/// ParentType passes "parent-type". It is unrelated in text to ParentLibrary-style names,
		/// such as the one IsDefinedInParentLibrary passes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-type");
		/// <summary>
		/// GetAncestorAllSources passes "getancestorallsources", the unnumbered partner of
		/// GetAncestorAllSources2. It is declared after the numbered form, so its lookup runs
		/// later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAncestorAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
		/// <summary>
		/// Extend passes the bare word "extend". ExtendTypeInfo passes "extend-type-info".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		/// <summary>
		/// GetDefInstMapping passes "getdefinstmapping". It has no asterisks, unlike
		/// DefInstMapping's "*definstmapping*".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefInstMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefinstmapping");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNotSupportedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-not-supported-type?");
		/// <summary>
		/// NotSupportedClasses passes the hyphenated starred "*not-supported-classes*".
		/// ClassNotSupported passes the unhyphenated starred "*classnotsupported*".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSupportedClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*not-supported-classes*");
		/// <summary>
		/// SegmentIncludes, SegmentRest, SegmentLength, SegmentFirst and EmptySegment each pass a
		/// different segment-related string. SegmentLength and SegmentFirst are declared later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		/// <summary>
		/// This is the &gt;&gt; form of the avoid-counts name. AvoidCountsFlag holds
		/// "avoid-counts?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AvoidCountsArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>avoid-counts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmapallsources");
		/// <summary>
		/// The string ends with "-strict?", and the question mark is part of the argument.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsClassMigToDiffClassStrict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-class-mig-to-diff-class-strict?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSupportedElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-supported-element?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name");
		/// <summary>
		/// FixCompleteNameForMapping passes "fix-complete-name-for-mapping". TmpCompleteName and
		/// TypeCompleteName, declared just above, pass shorter forms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixCompleteNameForMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-complete-name-for-mapping");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFormSpecialCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-form-special-condition?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-usercontrol?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetUsercontrolName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-usercontrol-name");
		/// <summary>
		/// Path passes "path". CompletePath passes "complete-path", declared later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Path = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
		/// <summary>
		/// GetBag passes "get-bag" and Bag passes "bag". These are two separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-bag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-definition");
		/// <summary>
		/// This is the &gt;&gt; form of "multiple-hashtable". MultipleHashtable holds the plain
		/// form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtableArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>multiple-hashtable");
		/// <summary>
		/// This passes "typename" with no hyphen. TypeNameKey passes "type-name" with one, so pick
		/// between the two fields by the text each passes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Temp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp");
		/// <summary>
		/// MapDot passes "map-dot". ResetMapDot passes "reset-map-dot", declared later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
		/// <summary>
		/// ExtractDot passes "extract-dot". ExtractVbType and ExtractedVbType pass two further
		/// forms that differ by "-ed".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		/// <summary>
		/// SetCurrentCompleteName and CurrentCompleteName pass "set-current-complete-name" and
		/// "current-complete-name". The setter name is declared first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCurrentCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-current-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-complete-name");
		/// <summary>
		/// The four "set-info-for-log-set-..." names and the shorter SetInfoForLog name are all
		/// separate strings. The same holds for ResetInfoForLog and InfoForLogStack.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfoForLogSetPmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info-for-log-set-pme-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfoForLogSetPme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info-for-log-set-pme");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfoForLogSetObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info-for-log-set-object-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfoForLogSetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info-for-log-set-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetInfoForLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-info-for-log");
		/// <summary>
		/// The four "rs-set..." strings are lower-case with no hyphen after "set". They are passed
		/// exactly so.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetPme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpme");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjectname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjecttype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetPmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpmetype");
		/// <summary>
		/// The starred "*properties-table*" differs from the table names with "mapping", "maps" and
		/// "forms" in them. Each starred table name is its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*properties-table*");
		/// <summary>
		/// PmeType passes "pme-type", and Pme and PmeName pass "pme" and "pme-name". RsSetPmeType
		/// passes "rs-setpmetype".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-type");
		/// <summary>
		/// With using System in effect, the simple name Object in an expression inside this class
		/// now binds to this static field rather than to System.Object. The keyword object, or
		/// System.Object written in full, still names the type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
		/// <summary>
		/// GetCompleteExp passes "get-complete-exp". It differs from GetCompleteName and
		/// GetCompleteSubexpName only in its last word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-exp");
		/// <summary>
		/// GetWithoutLeftSide passes "get-without-left-side". GetLeftSide and LeftSide pass other
		/// forms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetWithoutLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-without-left-side");
		/// <summary>
		/// Initialized from getSymbol with the one-letter string "e".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolE = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		/// <summary>
		/// This holds the hyphenated "stack-trace". Stacktrace, near the end of the class, holds
		/// "stacktrace" without the hyphen. The field names differ only in the capital T.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stack-trace");
		/// <summary>
		/// This holds "exception-message". ExceptionMessageName holds "exceptionmessage" without
		/// the hyphen, so these are two different atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-message");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractVbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-vb-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractedVbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extracted-vb-type");
		/// <summary>
		/// ObjectName and ObjectType pass "object-name" and "object-type". ObjectTypeName passes
		/// "object-type-name", and ObjType passes the shorter "obj-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");
		/// <summary>
		/// SetInfoForLog passes "set-info-for-log", the common prefix of the four longer set-info
		/// names above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfoForLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info-for-log");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetMapDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-map-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotInLoop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-in-loop");
		/// <summary>
		/// InfoForLogStack passes "info-for-log-stack". It is a separate string from every set-info
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InfoForLogStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info-for-log-stack");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-exp");
		/// <summary>
		/// IsFromActivexManagedTlb passes "is-from-activex-managed-tlb?".
		/// MapManagedTlbEnumElementIfApplies and MapManagedTlbEnumElement pass two map names that
		/// differ only by the "-if-applies" tail.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromActivexManagedTlb = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-activex-managed-tlb?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapManagedTlbEnumElementIfApplies = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-managed-tlb-enum-element-if-applies");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-name");
		/// <summary>
		/// StringWord passes "string". The field name carries the suffix Word, and AmpString passes
		/// "&amp;string".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringWord = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapManagedTlbEnumElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-managed-tlb-enum-element");
		/// <summary>
		/// AmpVoid, AmpObject and AmpFunType pass "&amp;void", "&amp;object" and "&amp;fun-type".
		/// The ampersand is part of each string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
		/// <summary>
		/// Else passes "else". It names no C# keyword here, because it is an identifier with a
		/// capital letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
		/// <summary>
		/// VbNumericType passes "vb-numeric-type". VbType and VbUserType pass "vb-type" and
		/// "vb-user-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCxProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-cx-prop");
		/// <summary>
		/// ControlExtendersTypes passes "control-extenders-types". ExtenderType, ExtenderName and
		/// ExtenderClass pass the singular "extender-..." forms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlExtendersTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-extenders-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
		/// <summary>
		/// MapRedefinedControlExt passes "map-redefined-control-ext". The field name keeps the
		/// shortened ending as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapRedefinedControlExt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-redefined-control-ext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		/// <summary>
		/// This holds the plain "multiple-hashtable". MultipleHashtableArrow holds the &gt;&gt;
		/// form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multiple-hashtable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Get = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
		/// <summary>
		/// AmpType passes "&amp;type". It is separate from both Type's "type" and TypeDot's
		/// "&amp;type-dot".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		/// <summary>
		/// IdType and IdTypeCont pass "id-type" and "id-type-cont". The second extends the first
		/// with "-cont".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdTypeCont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-type-cont");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectIdPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("project-id?");
		/// <summary>
		/// GetCompleteSubexpName and GetSubexpName pass "get-complete-subexp-name" and
		/// "get-subexp-name". Only the first contains "complete".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteSubexpName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-subexp-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharacterType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("character-type");
		/// <summary>
		/// The starred "*typed-functions*" is separate from the plain hyphenated "character-type"
		/// held just before it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypedFunctions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typed-functions*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSubexpName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-subexp-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementToRemove = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-to-remove");
		/// <summary>
		/// StringDowncase passes "string-downcase". It is separate from "string-append" and
		/// "string-length", held by StringAppend and StringLength.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringDowncase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-downcase");
		/// <summary>
		/// StandardFieldRemoveMap, StandardFunRemoveMap and StandardSubRemoveMap pass three strings
		/// that differ only in "field", "fun" and "sub".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldRemoveMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-remove-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmCustomMappingElementObsolete = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-custom-mapping-element-obsolete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		/// <summary>
		/// The ampersand form "&amp;call-explicit" is separate from the shorter "&amp;call" held by
		/// AmpCall.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCallExplicit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call-explicit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunRemoveMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-remove-map");
		/// <summary>
		/// CustomRemoveCurrentStatement passes "custom-remove-current-statement". CurrentStatement
		/// passes the starred "*current-statement*".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomRemoveCurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-remove-current-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardSubRemoveMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-remove-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Write = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write");
		/// <summary>
		/// SymbolMaps1 and SymbolMaps2 pass "maps1" and "maps2". Maps, declared later, passes
		/// "maps".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMaps1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMaps2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub");
		/// <summary>
		/// Map passes "map". Its field name is a common identifier, but it holds only the atom for
		/// that word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Map = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Maps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalImports = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-imports");
		/// <summary>
		/// The string is passed as "maped-type", exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maped-type");
		/// <summary>
		/// The starred "*dot-mapping-table*" is separate from "*mapping-table*" and the other
		/// mapping-table strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*dot-mapping-table*");
		/// <summary>
		/// TypeNameKey passes the hyphenated "type-name". TypeName passes "typename".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
		/// <summary>
		/// MapSubexpFromMappingTable passes "map-subexp-from-mapping-table". Its last two words are
		/// not the same string as any mapping-table field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSubexpFromMappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-subexp-from-mapping-table");
		/// <summary>
		/// This holds "new-func-name". NewFunName, declared later, holds "new-fun-name", so the two
		/// differ by one letter in both field name and string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewFuncName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-func-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardPrintFuncMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-print-func-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
		/// <summary>
		/// The plus sign is part of the argument "sc+field-ref". ScMethodCall passes
		/// "sc+method-call" with the same prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFieldRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+field-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardPrintFieldMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-print-field-map");
		/// <summary>
		/// The four forced-options names combine "sub" or "fun" with an optional "-dynamic-name"
		/// tail. All four are separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardSubArgsForcedOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-args-forced-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardSubArgsForcedOptionsDynamicName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-args-forced-options-dynamic-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunArgsForcedOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-args-forced-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunArgsForcedOptionsDynamicName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-args-forced-options-dynamic-name");
		/// <summary>
		/// StandardSubOptionsForInterface2 is declared before StandardSubOptionsForInterface, so
		/// the numbered lookup runs first. The fun-options pair further down reverses that order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardSubOptionsForInterface2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-options-for-interface2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardSubOptionsForInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-options-for-interface");
		/// <summary>
		/// StandardSubOptions and StandardSubOptionsDynamicName pass "standard-sub-options" and the
		/// same text with "-dynamic-name" appended.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardSubOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardSubOptionsDynamicName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-options-dynamic-name");
		/// <summary>
		/// The starred "*current-sub-name*" and CurrentModuleName's starred "*current-module-name*"
		/// are separate from unstarred names such as SubName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
		/// <summary>
		/// AmpSet passes "&amp;set". It is separate from every "set-..." string in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFullInterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-full-interface-name");
		/// <summary>
		/// GenerateExplicitInterfaceName passes "generate-explicit-interface-name".
		/// GenerateExplicitInterfaceDecls passes "generate-explicit-interface-decls?", which ends
		/// in a question mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateExplicitInterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-explicit-interface-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetComponentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-component-id");
		/// <summary>
		/// The starred "*renaming-table*" pairs in name only with GetRenamedName's
		/// "get-renamed-name".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name");
		/// <summary>
		/// StandardFunOptionsForInterface2 comes earlier than StandardFunOptionsForInterface, which
		/// is declared after several unrelated fields. Reordering them changes the order of the
		/// getSymbol calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptionsForInterface2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options-for-interface2");
		/// <summary>
		/// The starred "*generate-csharp*" is a separate string from the unstarred
		/// "generate-explicit-..." names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateExplicitInterfaceDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-explicit-interface-decls?");
		/// <summary>
		/// ExpInterDecls passes "exp-inter-decls?". It is distinct from the longer
		/// GenerateExplicitInterfaceDecls string just above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpInterDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-inter-decls?");
		/// <summary>
		/// Initialized from getSymbol with the one-letter string "c".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolC = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropertyToSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-property-to-sub?");
		/// <summary>
		/// MakePropName, TempMemberName, MemberName and InterfaceName each pass one hyphenated
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakePropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-prop-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempMemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-member-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-name");
		/// <summary>
		/// The string ends with a question mark, as in FromUser's "from-user?" and ExpWithArgs's
		/// "exp-with-args?" just below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActivexVerifyingInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex-verifying-interface?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromUser = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-user?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpWithArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-with-args?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptionsForInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options-for-interface");
		/// <summary>
		/// ThisKeyword, CastKeyword and ParenKeyword pass ":this", ":cast" and ":paren". Each colon
		/// is part of the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
		/// <summary>
		/// This name and the one held by CheckForSpecialCast both end in
		/// "-for-standard-x-options-for-interface" but begin differently. They are two separate
		/// strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastExpressionForStandardXOptionsForInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cast-expression-for-standard-x-options-for-interface");
		/// <summary>
		/// The four short s-names are declared in the order s3, s4, s1, s2, so getSymbol receives
		/// them in that order. SymbolS, further down, passes "s".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		/// <summary>
		/// Bag passes "bag". ImplementsTable passes "implements-table" with no asterisks, unlike
		/// most table names here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements-table");
		/// <summary>
		/// ImplementingMethodsToPreprocess passes "implementing-methods-to-preprocess". MethodName,
		/// ClassImplementing and AbstractClass pass short hyphenated names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementingMethodsToPreprocess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implementing-methods-to-preprocess");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassImplementing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-implementing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AbstractClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("abstract-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckForSpecialCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-for-special-cast-for-standard-x-options-for-interface");
		/// <summary>
		/// SegmentLength passes "segment-length". AdjustSegSize passes "adjustsegsize" as one word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdjustSegSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adjustsegsize");
		/// <summary>
		/// StandardFunOptions and StandardFunOptionsDynamicName come before and after the three
		/// fun-name fields. The three fields in between pass "original-fun-name", "target-fun-name"
		/// and "new-fun-name".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
		/// <summary>
		/// Initialized from getSymbol with the one-letter string "s".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalFunName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-fun-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetFunName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-fun-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewFunName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-fun-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptionsDynamicName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options-dynamic-name");
		/// <summary>
		/// The string is the ampersand form "&amp;pretranslated-exp". ReplacedType passes
		/// "replaced-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplacedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replaced-type");
		/// <summary>
		/// The field-options family includes the with-replaced-type, dif-obj, dynamic-name, webgui,
		/// removein-webgui, coord-conv, for-enum and control-excep forms. Each passes its own
		/// complete string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsWithReplacedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-with-replaced-type");
		/// <summary>
		/// IsEnum passes "is-enum?". IsEnumElement and IsAEnum, declared later, pass
		/// "is-enum-element?" and "is-a-enum?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsDifObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-dif-obj");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpectedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expected-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-name");
		/// <summary>
		/// The starred "*helpers*" is the only starred name in this stretch of fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
		/// <summary>
		/// Epair passes "epair" as one word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-arg-types");
		/// <summary>
		/// Initialized from getSymbol with the one-letter string "t".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolT = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultingFieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resulting-field-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalFieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-field-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsDynamicName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-dynamic-name");
		/// <summary>
		/// This is the &gt;&gt; form for event declarations and pairs by text with
		/// ApplyEventCallArrow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventDeclArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
		/// <summary>
		/// ValinarrayKeyword passes ":valinarray" and AmpValinarray passes "&amp;valinarray". They
		/// share the word but differ in the first character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValinarrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpValinarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-opt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WebguiFieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("webgui-field-name");
		/// <summary>
		/// StandardFieldOptionsWebgui passes "standard-field-options-webgui". WebguiFieldName
		/// passes "webgui-field-name".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsWebgui = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-webgui");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-opt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
		/// <summary>
		/// NopKeyword passes ":nop". It is the only colon name in this part of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		/// <summary>
		/// The plus sign belongs to the string "sw-feature+webguitest". SwitchableFeatureManager
		/// and IsFeatureOn pass "*switchable-feature-manager*" and "is-feature-on?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureWebguiTest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+webguitest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		/// <summary>
		/// The starred "*is-design-mode*" has no question mark, unlike the starred migrating flags.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
		/// <summary>
		/// The passed text is "standard-field-options-removein-webgui", with "removein" as one
		/// word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsRemoveInWebgui = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-removein-webgui");
		/// <summary>
		/// ConvertBasicBoundPropertyToPixel passes the long hyphenated name as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertBasicBoundPropertyToPixel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-basic-bound-property-to-pixel");
		/// <summary>
		/// Initialized from getSymbol with the one-letter string "z".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolZ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-y");
		/// <summary>
		/// GetScalemode passes "get-scalemode". CoordPixel and CoordConv pass "coord-pixel" and
		/// "coord-conv".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetScalemode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordPixel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-pixel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordConv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-conv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsCoordConv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-coord-conv");
		/// <summary>
		/// Initialized from getSymbol with the one-letter string "f".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolF = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
		/// <summary>
		/// The string ends in a question mark, "member-has-external-correction?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberHasExternalCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-has-external-correction?");
		/// <summary>
		/// Initialized from getSymbol with the one-letter string "n".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolN = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-name");
		/// <summary>
		/// GetCompleteNameSafe passes "get-complete-name-safe". GetCompleteName, declared later,
		/// passes "get-complete-name".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-type");
		/// <summary>
		/// AmpVariant passes "&amp;variant". VariantKeyword passes ":variant".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		/// <summary>
		/// GetMapType passes "get-map-type". It is separate from "maptype", "map-type" and
		/// "map-type-safe".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-map-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnumElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-element?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-constant");
		/// <summary>
		/// The starred "*is-migrating-a-form?*" and the starred "*forms-table*" after it are
		/// separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingAForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-form?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*forms-table*");
		/// <summary>
		/// Gethash and Puthash pass "gethash" and "puthash". NullPredicate passes "null?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
		/// <summary>
		/// Id passes "id". IdKeyword passes ":id" and AmpId passes "&amp;id", so the three fields
		/// hold three different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingAWebclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-webclass?*");
		/// <summary>
		/// The starred "*project-name*" is separate from the unstarred ProjectIdPredicate string
		/// "project-id?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-left-side");
		/// <summary>
		/// AmpCall passes "&amp;call" and AmpParamList passes "&amp;param-list". CallKeyword passes
		/// ":call".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		/// <summary>
		/// SymbolB is declared before SymbolA, so "b" is looked up before "a".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsForEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-for-enum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
		/// <summary>
		/// GetCompleteName passes "get-complete-name". It is separate from CompleteName's
		/// "complete-name" and CompleteNameSymbol's "completename".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		/// <summary>
		/// The starred "*interfaces-manager*" is followed by two predicate strings ending in a
		/// question mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfacesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAClassWithInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-class-with-interface?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RequiresAClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("requires-a-class?");
		/// <summary>
		/// The passed string is "*coclass-sufix-str*", spelled differently from the field name's
		/// "Suffix". Only the string reaches getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoclassSuffixStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*coclass-sufix-str*");
		/// <summary>
		/// StandardTypeOptionsWithInterfaceVerification and StandardTypeOptions, declared a few
		/// fields later, pass the long and short type-options strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardTypeOptionsWithInterfaceVerification = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-type-options-with-interface-verification");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
		/// <summary>
		/// SetOriginalType passes "set-original-type". OriginalType passes "original-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetOriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-original-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type-name");
		/// <summary>
		/// ConstructorKeyword passes ":constructor". It is separate from the unstarred and starred
		/// constructor names above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardTypeOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-type-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-exp");
		/// <summary>
		/// The starred "*maps-table*" is separate from "*mapping-table*" and "*type-maps-table*".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Puthash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-complete-name");
		/// <summary>
		/// StandardAxMapping passes "standard-ax-mapping". StandardExtender, declared later, passes
		/// "standard-extender".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardAxMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-ax-mapping");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialComponent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-component");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extender-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extender-name");
		/// <summary>
		/// This is the &gt;&gt; form "&gt;&gt;without-map".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutMapArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map");
		/// <summary>
		/// With using System in effect, the simple name Type in an expression inside this class
		/// binds to this static field rather than to System.Type. Where a type is expected, such as
		/// a declaration, Type still resolves to System.Type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		/// <summary>
		/// ForceType passes "force-type". ForceArgTypes passes "force-arg-types".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extender-class");
		/// <summary>
		/// DotKeyword passes ":dot" and CallKeyword passes ":call". These colon forms differ from
		/// AmpDot's "&amp;dot" and AmpCall's "&amp;call".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		/// <summary>
		/// Initialized from getSymbol with the one-letter string "y".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		/// <summary>
		/// AmpId passes "&amp;id". It is the third of the id strings, after Id's "id" and before
		/// IdKeyword's ":id".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		/// <summary>
		/// The string "empty-segment?" ends in a question mark, unlike the other segment strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewFieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-field-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardExtender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-extender");
		/// <summary>
		/// The string begins with "-&gt;", as in "-&gt;res". It is separate from Res's "res" and
		/// ResExp's "res-exp".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompletePath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-path");
		/// <summary>
		/// AssignKeyword passes ":=". AmpEquals, declared later, passes "&amp;=", so the two differ
		/// only in their first character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldOptionsForActivexModules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-options-for-activex-modules");
		/// <summary>
		/// IdKeyword passes ":id". FuncallKeyword passes ":funcall".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		/// <summary>
		/// Inside this class, the simple name SymbolTable in an expression binds to this field,
		/// whose type is SymbolAtom. The fully qualified Zenletia.Kablok.Runtime.parser.SymbolTable
		/// in every initializer keeps those calls on the parser class. Writing the short name there
		/// would refer to this field instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// A field introduced with this name hides the GetType method inherited from object within
		/// this class. Member lookup for GetType on MappingSymbols finds this atom. Code that needs
		/// the runtime type can still call GetType through an object-typed reference.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		/// <summary>
		/// GetInnerType passes "get-inner-type". InnerTypeName passes "inner-type-name".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
		/// <summary>
		/// EqualPredicate passes "equal?". StringEquals passes "string=?", another name ending in a
		/// question mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		/// <summary>
		/// The control-excep form ends the field-options family in this class. Its string is passed
		/// as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsControlExcep = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-control-excep");
		/// <summary>
		/// AmpEquals passes "&amp;=". AssignKeyword passes ":=".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		/// <summary>
		/// AmpDot passes "&amp;dot". TypeDot passes "&amp;type-dot" and DotKeyword passes ":dot".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
		/// <summary>
		/// MapTagProperty passes "map-tag-property". Tag and Instance pass the plain words "tag"
		/// and "instance".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapTagProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-tag-property");
		/// <summary>
		/// This holds "stacktrace" without a hyphen. StackTrace, declared earlier, holds
		/// "stack-trace", so the two fields differ only in the case of one letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stacktrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stacktrace");
		/// <summary>
		/// This holds "exceptionmessage" without a hyphen. ExceptionMessage holds
		/// "exception-message".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessageName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exceptionmessage");
		/// <summary>
		/// VbLogLevelError passes "vb-log-level-error". Format passes "format".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLogLevelError = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-log-level-error");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
		/// <summary>
		/// CompleteName passes "complete-name". It is separate from CompleteNameSymbol's
		/// "completename" and from the longer complete-name strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// LogMessage passes "logmessage" as one word. LogEwi passes "log-ewi".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logmessage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// MapLambda passes "map-lambda". TryCatch passes "try-catch".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-lambda");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");
		/// <summary>
		/// The string is passed as "apply-mapping-catched", exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyMappingCatched = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-mapping-catched");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// CallXOperator passes "callxoperator" as one word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		/// <summary>
		/// MapSegment passes "map-segment" and NewRest passes "new-rest". Rest passes "rest".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// Initialized from getSymbol with the one-letter string "x".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// Eval passes "eval". EvalDepthFirst passes "eval-depth-first" and is declared two fields
		/// later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer to run. Once it returns, every field in the class holds
		/// whatever its own getSymbol call returned. A field added after it would be looked up
		/// after this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
