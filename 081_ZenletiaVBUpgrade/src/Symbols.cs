[global::System.Serializable]
public partial class Symbols {
	/// <summary>
	/// Each field is set by one call to SymbolTable.getSymbol with a literal name. C# runs these
	/// initializers in textual order, once, during static initialization of Symbols and before any
	/// field is read. No initializer reads another field, so reordering lines only changes the
	/// order of the getSymbol calls. If one call throws, static initialization fails, and every
	/// later access to any field of Symbols throws TypeInitializationException. A single bad entry
	/// therefore disables the whole table.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNull = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-null");
	/// <summary>
	/// Fields with a Vb prefix hold strings that start with "vb6-", as here and in VbNull. They
	/// also hold strings that start with "vb-", as in VbArgument and VbType. Vb6-prefixed fields
	/// such as Vb6AssignableParamByRef hold "vb6-" names too. The field prefix does not tell which
	/// string prefix is used, so check the literal. This name is the one held by
	/// Vb6AssignableParamByRef plus "-tofixedlengthstring", so the two are separate lookups.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAssignableParamByRefToFixedLengthString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-assignable-param-byref-tofixedlengthstring");
	/// <summary>
	/// Every field is public, static and not readonly, so any code can assign it a different atom.
	/// Later readers then see the replacement, while code that copied the reference earlier keeps
	/// the old atom. The Serializable attribute on the class covers instance state only. Static
	/// fields are never written by a serializer, so none of these atoms travel with a serialized
	/// Symbols object.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbBackAssignableParamByRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-back-assignable-param-byref");
	/// <summary>
	/// Vb6NamesReference further down holds "vb6-names-reference", and this literal adds "simple-".
	/// The two fields differ by more than their Vb and Vb6 prefixes and look up different names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSimpleNamesReference = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-simple-names-reference");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fw = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fw");
	/// <summary>
	/// This field holds the bare "&gt;=". GreaterOrEqualSymbol holds "&amp;&gt;=" and
	/// GreaterOrEqualMarker holds ":&gt;=". The three field names are close, but each passes a
	/// different string. Picking the wrong one looks up another name, and the compiler gives no
	/// error.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanOrEqualSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">=");
	/// <summary>
	/// The trailing "?" of the literal does not appear in the field name. Only the string decides
	/// what getSymbol is asked for, so renaming the field leaves the lookup unchanged, while
	/// editing the literal changes it.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetFrameworkAtLeast = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-framework-greater-than-or-equal-to?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFrameworkVersionIndex = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-framework-version-index");
	/// <summary>
	/// The asterisks around this name and the next one are part of the literal. The same words
	/// without them would be a different lookup.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FrameworkVersions = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*framework-versions*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NetFrameworkVersion = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*net-framework-version*");
	/// <summary>
	/// Each migration target has its own field and literal, and MigrationToNewNetPlatform below is
	/// looked up separately from the per-version names. A target that is not listed here has no
	/// atom in this class until a field and literal are added.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationToNetFramework48 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-net-framework-4-8?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationToNetCore = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-net-core?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationToNet5 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-net-5?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationToNet6 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-net-6?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationToNet7 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-net-7?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationToNet8 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-net-8?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationToNewNetPlatform = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-new-net-platform?");
	/// <summary>
	/// This literal has no hyphens, unlike most names here. "convert-string-to-long" would be a
	/// different lookup. StringToNumber further down spells its conversion with "-&gt;", where this
	/// name uses the word "to".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertStringToLong = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convertstringtolong");
	/// <summary>
	/// IsEnum ("is-enum?"), IsAEnum ("is-a-enum?"), IsEnumShortName ("is-enum-short-name?") and
	/// IsEnumElement ("is-enum-element?") are four separate names. The similar field names hide how
	/// small the differences are.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnum = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-ref");
	/// <summary>
	/// ArrayRef holds "array-ref". ArrayMarker (":array"), ArraySymbol ("&amp;array") and
	/// ArrayInconsistentDimensionsSymbol are separate names built on the same word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-ref");
	/// <summary>
	/// StandardFieldOptions and StandardFunOptions differ in one word. StandardMap ("standard-map")
	/// and StandardNoMap ("standard-no-map") below are also separate from NoMap, which holds the
	/// plain "no-map".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOpt = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-opt");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
	/// <summary>
	/// GetRefKind, RefKind, RefName, GetRef and SetRef each pass their own literal. Only GetRef and
	/// SetRef differ in a single leading word, so editing one by pattern can easily change the
	/// wrong one.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRefKind = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-ref-kind");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefKind = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-kind");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardMap = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-map");
	/// <summary>
	/// LogWasNotUpgraded, LogWasNotUpgradedType and LogWasNotUpgradedFunc share one stem and differ
	/// only by suffix. The three literals are separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-ref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardNoMap = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-no-map");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-type");
	/// <summary>
	/// The "&amp;"-prefixed type names are grouped here from byte to integer. "&amp;single"
	/// (SingleSymbol), "&amp;object" (ObjectSymbol) and "&amp;variant" (VariantSymbol) are declared
	/// far below and lack the TypeSymbol suffix, so a search by that suffix misses them. LongMarker
	/// and IntegerMarker near the end hold ":long" and ":integer", which are different names from
	/// "&amp;long" and "&amp;integer".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeToDbType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type-to-dbtype");
	/// <summary>
	/// GetInnerType holds "get-inner-type". InnerType holds "inner-type", and OrigArrayType holds
	/// "origarraytype" with no hyphens. The literals, not the field names, show which spelling each
	/// lookup uses.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
	/// <summary>
	/// GetReducedType, Reduce ("reduce") and ReduceTypeDots ("reduce-type-dots") are three separate
	/// names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetReducedType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-reduced-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
	/// <summary>
	/// The next four predicates on where an element comes from each pass a full literal of their
	/// own. IsUserNonSharedFileElement and IsSharedFileElement differ by "user-non-" inside the
	/// string, not only in their field names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUserLibrary = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user-library?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromCurrentProject = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-current-project?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserNonSharedFileElement = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-user-non-shared-file-element?");
	/// <summary>
	/// SharedFileModules holds an asterisk-wrapped name. VbInconsistentExpressionFromSharedFile,
	/// further down, holds a plain hyphenated name that also contains "shared-file".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFileModules = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-file-modules*");
	/// <summary>
	/// GetModuleSafe ("get-module-safe") and GetModule ("get-module") are separate names. The same
	/// pairing exists between GetCompleteNameSafe and GetCompleteName, so dropping "-safe" from
	/// either literal would point it at its partner.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModuleSafe = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module-safe");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSharedFileElement = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-shared-file-element?");
	/// <summary>
	/// IsDefaultValue holds "default-value?". DefaultValue holds "default-value" and
	/// DefaultValueSymbol holds "&amp;default-value". The three differ only by a trailing "?" or a
	/// leading "&amp;", and each is its own lookup.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefaultValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubOptionalParamWithNoDefault = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-current-sub-optional-param-with-no-default-value?");
	/// <summary>
	/// SubDeclSymbol ("&amp;sub-decl"), InterfaceSubDeclSymbol ("&amp;interface-sub-decl") and
	/// VbSubDeclMarker (":vb-sub-decl") share "sub-decl" but differ in prefix and leading words.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
	/// <summary>
	/// The digit is part of the literal, so Args1 ("args1"), Args2 ("args2") and Args ("args") are
	/// three different names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args1");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args2");
	/// <summary>
	/// ParamName holds "param-name" and NewParamName holds "new-param-name". Param ("param"),
	/// Params ("params") and IsParams ("params?") are further separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgument = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-argument");
	/// <summary>
	/// Arg holds "arg" and ArgSymbol holds "&amp;arg". TheArg holds "thearg" without a hyphen,
	/// while TheArgument holds "the-arg" with one. The longer field name does not mean the longer
	/// literal.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
	/// <summary>
	/// CurrentSub ("*current-sub*") and CurrentSubName ("*current-sub-name*") differ inside the
	/// asterisks. IsCurrentSubParam and IsCurrentSubOptionalParamWithNoDefault are plain, unwrapped
	/// names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSub = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-current-sub-param?");
	/// <summary>
	/// OriginalType ("original-type"), GetTypeBeforeTyping and OriginalStructure
	/// ("original-structure") are unrelated literals despite the overlap in their field names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolsDiffTypeDeclInVb6 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbols-diff-type-decl-in-vb6*");
	/// <summary>
	/// Fields named Shift hold names that begin with "&gt;&gt;": ShiftLocal, ShiftModule,
	/// ShiftConstantsInfoEntry, ShiftWithoutMap and ShiftMultipleHashtable. The word stands for
	/// those two characters and has nothing to do with C# bit shifting. ShiftModule's
	/// "&gt;&gt;module" is also different from Module's "module" and RefModule's "ref-module".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftLocal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>local");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeBeforeTyping = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-before-typing");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftModule = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>module");
	/// <summary>
	/// UserTypes ("*user-types*") and UserGlobals ("*user-globals*") differ only in the word inside
	/// the asterisks.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-types*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefModule = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-module");
	/// <summary>
	/// IsCurrentProjectModule ("is-current-project-module?") and IsFromCurrentProject
	/// ("is-from-current-project?") share "current-project" but are separate lookups.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentProjectModule = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-current-project-module?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parent = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefaultInstanceReference = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-default-instance-reference?");
	/// <summary>
	/// NumericCharsString and NumericChar differ by "s-string". StringLength, TheString
	/// ("the-string"), Str ("str"), GetStr ("get-str"), String ("string"), IsString ("string?") and
	/// RString ("r-string") are further distinct names around "string".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumericCharsString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numeric-chars-string");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyOtherValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("any-other-value");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNumFromStr = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-num-from-str");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLength = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-length");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-string");
	/// <summary>
	/// IsDot holds "dot?". Dot ("dot"), DotSymbol ("&amp;dot"), DotMarker (":dot"), PctDotMarker
	/// ("%dot") and DotWithSymbol ("&amp;dot-with") are other names built on the same word. They
	/// differ only in prefix or suffix, so choosing by field name instead of literal can select the
	/// wrong one.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumericChar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numeric-char");
	/// <summary>
	/// Substr ("substr") and RemoveSubstr ("remove-substr") share a stem but are separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Substr = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("substr");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSubstr = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-substr");
	/// <summary>
	/// GetLastLeftSide ("get-last-left-side"), GetLeftSide ("get-left-side") and LeftSide
	/// ("left-side") differ by their leading words.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLastLeftSide = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-last-left-side");
	/// <summary>
	/// LibName ("lib-name"), NativeLibName ("native-lib-name") and GetNativeLibraryName
	/// ("get-native-library-name") are separate names. The last spells out "library" where the
	/// first two use "lib".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lib-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLibrary = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-library?");
	/// <summary>
	/// Element ("element"), Elem ("elem") and ElementType ("element-type") are three lookups. The
	/// short and long spellings are not aliases of each other here.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Element = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element");
	/// <summary>
	/// Const-related names are spread across the class: GetConstDeclarationValue,
	/// LookForConstDeclaration, IsConstDeclaration ("const-declaration?"), GetConstValue, IsConst
	/// ("is-const?"), IsConstId ("is-const-id", no "?"), IsConstExpression and IsAConstant. Only
	/// the literal shows whether a name ends in "?".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstDeclarationValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-const-declaration-value");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elem = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
	/// <summary>
	/// GlobalConstsValues and LocalConstsValues differ only in their first word inside the
	/// asterisks.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalConstsValues = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-consts-values*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocalConstsValues = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-consts-values*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LookForConstDeclaration = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("look-for-const-declaration");
	/// <summary>
	/// EmptySymbol holds "&amp;empty". IsEmptySegment holds "empty-segment?", a separate name, not
	/// a test built on this one.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&empty");
	/// <summary>
	/// Field names turn "-&gt;" into "To", as in StringToNumber, NumberToString,
	/// SpecialNumberToNumber and CompleteNameToDot. But ToRes holds "to-res" while ToResult holds
	/// "-&gt;res". The field name alone does not show whether a literal starts with "to-" or
	/// "-&gt;".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumber = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Digits = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("digits");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropDigit = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-digit");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Round = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("round");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialNumberToNumber = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-number->number");
	/// <summary>
	/// GetIntLiteralValue ("get-int-literal-value") and GetLiteralValue ("get-literal-value")
	/// differ by "int-".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIntLiteralValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-int-literal-value");
	/// <summary>
	/// NegSymbol holds "&amp;neg". MinusSymbol ("-"), MinusMarker (":-") and MinusOperatorSymbol
	/// ("&amp;-") are three more names around "-", so four literals sit close together here.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NegSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&neg");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom N = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
	/// <summary>
	/// RLiteral, Literal1, Literal2, Literal ("literal") and VbLiteral ("vb-literal") are separate
	/// names. The digits in "literal1" and "literal2" are part of the strings.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLiteral = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-literal");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Literal2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("literal2");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RNumber = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-number");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Literal1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("literal1");
	/// <summary>
	/// Exp2 ("exp2") and Exp1 ("exp1") carry their digit inside the literal. Exp ("exp"), Exps
	/// ("exps"), Expr ("expr") and Expression ("expression") are further distinct spellings.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");
	/// <summary>
	/// NativeOperation ("native-operation"), VbOperation ("vb-operation") and
	/// VbOperationToNativeOperation ("vb-operation-&gt;native-operation") are three names. The last
	/// contains the other two as pieces of its own literal, not as references to them.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeOperation = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("native-operation");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetValueFromEnumMember = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-value-from-enum-member");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLiteralValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-literal-value");
	/// <summary>
	/// MinusSymbol holds the bare "-", with no "&amp;" or ":" prefix, despite its Symbol suffix.
	/// The "&amp;"-prefixed form is MinusOperatorSymbol further down.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOperationToNativeOperation = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-operation->native-operation");
	/// <summary>
	/// VbIdentifier ("vb-identifier"), VbIdReference ("vb-id-reference") and Ident ("ident") are
	/// separate names. The field names expand and shorten "id" inconsistently.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIdentifier = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-identifier");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJokerSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ident = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ident");
	/// <summary>
	/// FormatExpression holds an asterisk-wrapped name. Format further down holds the plain
	/// "format", so the two are separate lookups.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
	/// <summary>
	/// GetExpr ("get-expr") and GetCompleteExp ("get-complete-exp") use "expr" and "exp"
	/// respectively, and the field names keep that difference.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
	/// <summary>
	/// CompleteNameToDot, CompleteNameToTypeDot, CompleteNameToType and CompleteNameToExp all start
	/// with "complete-name-&gt;". They differ only in the part after the arrow.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToDot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->dot");
	/// <summary>
	/// NewId, GenerateId ("generate-id") and TryId ("try-id") are three separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewId = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-id");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SearchResult = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("search-result");
	/// <summary>
	/// IsConstId holds "is-const-id" without a trailing "?". The Is prefix of a field here does not
	/// guarantee a "?" in the literal.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstId = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-const-id");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstDeclaration = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-declaration?");
	/// <summary>
	/// VerifyCurrentConstantIsPrivate and VerifyCurrentConstantIsPublic, three lines below, differ
	/// only in "private" and "public" inside otherwise equal literals.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VerifyCurrentConstantIsPrivate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verify-if-current-constant-is-private?");
	/// <summary>
	/// The literal is one name made of the asterisk-wrapped table name followed by "-value-exist?".
	/// It is one lookup, not a combination of PpinfoConstantsTable with another symbol.
	/// PpinfoConstantsTable itself holds only the asterisk-wrapped part.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoConstantsTableValueExist = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ppinfo-constants-table*-value-exist?");
	/// <summary>
	/// Like the line above, this literal embeds the asterisk-wrapped table name and appends
	/// "-get-modifier" to it as a single string.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoConstantsTableGetModifier = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ppinfo-constants-table*-get-modifier");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VerifyCurrentConstantIsPublic = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verify-if-current-constant-is-public?");
	/// <summary>
	/// GlobalSymbol ("&amp;global"), PrivateSymbol ("&amp;private") and PublicSymbol
	/// ("&amp;public") are the "&amp;" forms. PublicModifierMarker (":public-modifier") and
	/// PctPublicMarker ("%public") are different names, not aliases of PublicSymbol.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&global");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
	/// <summary>
	/// CurrentModuleNameLetters holds "current-module-name-letters" without asterisks, while
	/// CurrentModuleName holds "*current-module-name*". ModuleNameLetters and NameLetters are
	/// shorter separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleNameLetters = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-module-name-letters");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifier = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifier");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoConstantsTable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ppinfo-constants-table*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleNameLetters = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-name-letters");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameLetters = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name-letters");
	/// <summary>
	/// This literal starts with "&gt;&gt;" like the other Shift fields. What follows is
	/// "constants-info-entry", which matches no other literal here.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftConstantsInfoEntry = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>constants-info-entry");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reason = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reason");
	/// <summary>
	/// This follows the constants-table pattern above: the asterisk-wrapped enums qualification
	/// table name and a suffix in one literal. PpinfoEnumsQualificationTable holds only the wrapped
	/// part.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoEnumsQualificationTableValueExist = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ppinfo-enums-qualification-table*-value-exist?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoEnumsQualificationTableGetModifier = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ppinfo-enums-qualification-table*-get-modifier");
	/// <summary>
	/// The "2" comes after the "?" inside the literal, so this name is the one held by
	/// VerifyCurrentEnumOrStructIsPublic with "2" appended. Dropping the digit would point this
	/// field at that other name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VerifyCurrentEnumOrStructIsPublic2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verify-if-current-enum-or-struct-is-public?2");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoEnumsQualificationTable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ppinfo-enums-qualification-table*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
	/// <summary>
	/// PpinfoGetEnumAccessModifier holds "ppinfo-get-enum-access-modifier" with no asterisks,
	/// unlike the ppinfo table names just above, which wrap "ppinfo-…-table" in them.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoGetEnumAccessModifier = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-get-enum-access-modifier");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VerifyCurrentEnumOrStructIsPublic = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verify-if-current-enum-or-struct-is-public?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstRes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-res");
	/// <summary>
	/// GetCompleteExp and GetCompleteName ("get-complete-name") differ by one word, and
	/// GetCompleteNameSafe adds "-safe" to the second.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteExp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-exp");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOperation = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-operation");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Op = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("op");
	/// <summary>
	/// Param holds "param". ParamMarker (":param"), PctParamMarker ("%param"), Params ("params")
	/// and IsParams ("params?") are four further names on the same word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-expression?");
	/// <summary>
	/// PublicModifierMarker, VbSubDeclMarker and BlankLineMarker hold ":"-prefixed names, as the
	/// Marker fields do across this class. Fields that also start with Pct hold "%"-prefixed names
	/// instead.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicModifierMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":public-modifier");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":blank-line");
	/// <summary>
	/// ResultantCompleteDecl ("resultant-complete-decl"), ResultantBody ("resultant-body") and
	/// ResultantExps ("resultant-exps") share only their first word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantCompleteDecl = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-complete-decl");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ewi = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantBody = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-body");
	/// <summary>
	/// ArgListSymbol ("&amp;arg-list") and ParamListSymbol ("&amp;param-list") are separate "&amp;"
	/// names. ParamList ("param-list") is the unprefixed form of the second.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgListSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceSubDeclSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&interface-sub-decl");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-info");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddToImplementsIncluded = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-to-implements-included");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
	/// <summary>
	/// This literal runs "newenum" and "getenumerator" together without inner hyphens.
	/// IsNewEnumForCollections holds "is-a-newenum-for-collections?", whose "a-" the field name
	/// leaves out.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeNewEnumToGetEnumerator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-newenum-to-getenumerator");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
	/// <summary>
	/// ClassModules holds "*class-modules*". Class ("class") and PctClassMarker ("%class") are
	/// separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassModules = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*class-modules*");
	/// <summary>
	/// VbAttributeSymbol holds "&amp;vb-attribute" and VbAttribute holds "vb-attribute". Attributes
	/// ("attributes"), Attr ("attr"), Atts ("atts") and AttrMods ("attr-mods") are further distinct
	/// spellings.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttributeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-attribute");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNewEnumForCollections = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-newenum-for-collections?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Collection = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collection");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveEnumeratorCasting = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-enumerator-casting");
	/// <summary>
	/// The trailing "&lt;-" of this literal appears as "Back" in the field name. ChangeEnumerator
	/// holds the same name without it, and ChangeLocalEnumeratorReturn is another separate name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeEnumeratorBack = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-enumerator<-");
	/// <summary>
	/// DefMarker holds ":def". DefValue ("def-value") is an unrelated plain name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo");
	/// <summary>
	/// ChangeLocalEnumeratorReturn, ChangeEnumerator and RemoveEnumeratorCasting share "enumerator"
	/// but none is built from another.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeLocalEnumeratorReturn = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-local-enumerator-return");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeEnumerator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-enumerator");
	/// <summary>
	/// WithExpressionSymbol holds "&amp;with-expression". WithExpressionStack holds
	/// "*with-expression-stack*" and GetFirstElementFromWithExpressionStack holds a plain name, so
	/// the three differ in prefix, asterisks and length.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithExpressionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-expression");
	/// <summary>
	/// EliminateDotWiths ("eliminate-dot-withs") uses the plural "withs". DotWithSymbol
	/// ("&amp;dot-with") uses the singular with the other word order.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EliminateDotWiths = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eliminate-dot-withs");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prefix = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryId = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-id");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Counter = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateId = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-id");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSelectionMode = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-selection-mode");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstUpcase = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-upcase");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttrMods = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attr-mods");
	/// <summary>
	/// Pct in a field name stands for the "%" that starts its literal. The Pct fields here and
	/// below ("%with-events", "%param", "%new", "%id", "%dot", "%=", "%seq" and so on) are separate
	/// from the ":" and "&amp;" forms of the same words.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctWithEventsMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%with-events");
	/// <summary>
	/// The "+" is an ordinary character of this name, and the field name drops it.
	/// SwFeatureTrueDbGridLib, SwFeatureAdoCommon and SwFeatureDefaultOptionalValue use the same
	/// "sw-feature+" form, each with its own literal.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureSspanelToLabel = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+sspanel-to-label");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom More = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("more");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m2");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctParamMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctNewMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctIdMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Form = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctDotMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
	/// <summary>
	/// PctEqualMarker holds "%=". EqualSymbol ("&amp;="), EqualsMarker (":=="), EqualsSymbol
	/// ("&amp;==") and Equal ("equal?") are four more names around equality. "Equal" and "Equals"
	/// in the field names track a single versus doubled "=".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctEqualMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m1");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctSeqMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attr = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attr");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctMethodMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctUserTypeMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
	/// <summary>
	/// PanelName ("panel-name") and PanelsToLabel ("*panels-to-label*") differ in plural and in
	/// asterisks. SwFeatureSspanelToLabel uses "sspanel" and "to-label" in a third name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PanelName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("panel-name");
	/// <summary>
	/// PctVarMarker ("%var"), PctVariableMarker ("%variable") and PctVariableListMarker
	/// ("%variable-list") are three names. The short and long spellings are not interchangeable.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctVarMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctVariableMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctPublicMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctVariableListMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctClassMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PanelsToLabel = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*panels-to-label*");
	/// <summary>
	/// MapDataSource2 holds "map-data-source-2", with a hyphen before the digit.
	/// GetDefaultPropsToScalar2 and GetDotType2 append their digit directly, so the form of a
	/// numbered literal cannot be inferred from its field name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapDataSource = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-data-source");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForElemMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-elem");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each");
	/// <summary>
	/// GetNewVarName ("get-new-var-name") and VarName ("var-name") are separate names. PctVarMarker
	/// uses "var" in a "%" name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColId = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col-id");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureTrueDbGridLib = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+truedbgridlib");
	/// <summary>
	/// CallMarker (":call"), CallSymbol ("&amp;call"), Call ("call"), FuncallMarker (":funcall"),
	/// CallParams and CurrentCall ("*current-call*") all build on "call" but are different
	/// literals.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureAdoCommon = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+adocommon");
	/// <summary>
	/// EqualSymbol holds "&amp;=" with a single "=". EqualsSymbol holds "&amp;==", so the "s" in
	/// the field name marks the doubled character.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDataControlRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-datacontrol-ref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbRecordsetRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-recordset-ref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResX = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-x");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlTypeCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-type-complete-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementOpt = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-opt");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapDataSource2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-data-source-2");
	/// <summary>
	/// StringUpcase ("string-upcase"), CharUpcase ("char-upcase") and FirstUpcase ("first-upcase")
	/// share only their last word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringUpcase = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-upcase");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapShortcut = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-shortcut");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom List = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Itemdata = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("itemdata");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
	/// <summary>
	/// The "&amp;" inside this literal sits mid-name and appears as "And" in the field name. It is
	/// not the leading "&amp;" that most Symbol fields carry.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapItemdataAndList = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-itemdata&list");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-name");
	/// <summary>
	/// FuncallMarker holds ":funcall" as one word. CallMarker holds ":call", so the two are
	/// separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
	/// <summary>
	/// IsRefTo ("is-ref-to?"), IsRefToAFunction and IsRefToAClass are three predicates. The shorter
	/// literal is not a prefix lookup of the longer ones, because each passes its full string.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefTo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapScale = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-scale");
	/// <summary>
	/// MapTwips, MapVerticalTwips and MapHorizontalTwips hold three names. MapHorizontalHimetric
	/// and Himetrics ("himetrics") use "himetric" in singular and plural, so each spelling is its
	/// own lookup.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapTwips = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-twips");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapVerticalTwips = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-vertical-twips");
	/// <summary>
	/// SlashSymbol holds the bare "/", while DivideSymbol holds "&amp;/" and SlashMarker holds
	/// ":/". StarSymbol ("*"), MultiplySymbol ("&amp;*") and StarMarker (":*") follow the same
	/// split. The Symbol suffix does not by itself mean an "&amp;" prefix.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SlashSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("/");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Twips = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("twips");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wc = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc");
	/// <summary>
	/// IsNumber holds "number?", Number holds "number" and RNumber holds "r-number". The three
	/// differ only by a "?" or an "r-" prefix.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNumber = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapHorizontalTwips = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-horizontal-twips");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ceiling = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ceiling");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Himetrics = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("himetrics");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapHorizontalHimetric = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-horizontal-himetric");
	/// <summary>
	/// The vertical and horizontal pixels-per-inch names are asterisk-wrapped and differ only in
	/// their last word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PixelsPerInchVertical = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*pixelsperinch-vertical*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PixelsPerInchHorizontal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*pixelsperinch-horizontal*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Clean = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clean");
	/// <summary>
	/// SplitFlatGenerations ("split-flat-generations") and SplitGenerations ("split-generations")
	/// differ by "flat-". Generations ("generations") is the bare word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitFlatGenerations = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split-flat-generations");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Generations = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generations");
	/// <summary>
	/// Singular and plural forms are separate names here: Initialization and Initializations,
	/// Declaration and Declarations. Inits, Decls, Decl1 and RestDecls are yet more spellings.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Initialization = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initialization");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Inits = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inits");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declaration = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declaration");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Initializations = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initializations");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declarations = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitGenerations = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split-generations");
	/// <summary>
	/// ArgTypes holds "arg-types" and ArgTypeName holds "arg-type", while the field named ArgType
	/// holds "argtype" with no hyphen. The field whose name matches the hyphenated literal most
	/// closely is not the one that holds it.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgTypes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-types");
	/// <summary>
	/// ReturnType ("return-type") and RetType ("ret-type") are separate names. The abbreviation is
	/// part of the literal.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataEnvironmentsAndElements = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-environments-and-elements*");
	/// <summary>
	/// Seg holds "seg", a separate name from Segment ("segment") and the segment-prefixed names
	/// near the end.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seg = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIndexer = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-indexer?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDataEnvironmentElement = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-data-environment-element?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyFixByRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-fix-by-ref");
	/// <summary>
	/// RelocateArguments holds "relocate-arguments" and RelocateArgs holds "relocate-args". The two
	/// spellings are different lookups.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RelocateArguments = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("relocate-arguments");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionArgs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-args");
	/// <summary>
	/// ModifiedParameters ("modified-parameters") and GetModifiedParameters
	/// ("get-modified-parameters") differ by "get-".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiedParameters = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modified-parameters");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUcArraySupportedEvent = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-this-an-ucarray-supported-event?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckIfThisIsAnEvent = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkifthisisanevent?");
	/// <summary>
	/// IsControlArray holds "is-controlarray?" without an inner hyphen. IsControlArrayCheck holds
	/// "is-control-array?" with one. Swapping the two fields changes which name is looked up.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlArray = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-controlarray?");
	/// <summary>
	/// ComponentName holds "compname". ComponentNameKey holds "comp-name", and ComponentType holds
	/// "comp-type" with a hyphen. The hyphen, not the field suffix, separates the first two.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compname");
	/// <summary>
	/// EventNameText holds "eventname" and EventName holds "event-name". Again only the hyphen
	/// distinguishes the two literals.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventNameText = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventname");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentNameKey = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallParams = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-params");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-param");
	/// <summary>
	/// IsEventSupported ("is-event-supported?") and IsUcArraySupportedEvent
	/// ("is-this-an-ucarray-supported-event?") are unrelated literals. The second has words that
	/// its field name leaves out.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEventSupported = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-event-supported?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlArrayCheck = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-control-array?");
	/// <summary>
	/// IsEventFromUser holds "is-event-from-user?" and EventIsFromUser holds "event-is-from-user?".
	/// The words are the same in a different order, and IsFromUser ("is-from-user?") is a third
	/// name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEventFromUser = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-event-from-user?");
	/// <summary>
	/// IsEvent holds "is-event?". CheckIfThisIsAnEvent holds "checkifthisisanevent?" with no
	/// hyphens, and DoYouHaveThisEvent is another separate predicate.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEvent = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-event?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModifiedParameters = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-modified-parameters");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
	/// <summary>
	/// HasOptParams ("has-opt-params?") and HasNotOptionalArgs ("has-not-optional-args?") use
	/// different abbreviations and nouns. They are not negations of one another by name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasOptParams = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-opt-params?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventIsFromUser = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-is-from-user?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AncestorName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestor-name");
	/// <summary>
	/// HasMapAtThisLevel holds "hasmapatthislevel?" and LookMapAtOtherLevels holds
	/// "lookmapatotherlevels", both without hyphens. HasMap holds the hyphenated "has-map?".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasMapAtThisLevel = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hasmapatthislevel?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtends = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends?");
	/// <summary>
	/// TranslatingPropsFromForm and MigratingEvent hold asterisk-wrapped names. FormPme
	/// ("form-pme?") and Form ("form") are plain names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingPropsFromForm = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-props-from-form*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratingEvent = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*migrating-event*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormPme = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-pme?");
	/// <summary>
	/// GetUsercontrolName ("get-usercontrol-name") and IsAUsercontrol ("is-a-usercontrol?") write
	/// "usercontrol" as one word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetUsercontrolName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-usercontrol-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Path = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
	/// <summary>
	/// GetBag ("get-bag") and Bag ("bag") are separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBag = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-bag");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDefinition = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-definition");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSubexpName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-subexp-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-complete-name");
	/// <summary>
	/// Names ending in "-ref" are spread across the class: DotRef, IdRef, ControlRef, ProjectRef,
	/// QualifiedRef, ModifiedRef, NewRef, AddRef and CloneRef. Ref holds the bare "ref".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-ref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-ref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeLibName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("native-lib-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNativeLibraryName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-native-library-name");
	/// <summary>
	/// CompleteNativeFuncName ("complete-native-func-name") and NativeFuncName ("native-func-name")
	/// differ by "complete-".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNativeFuncName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-native-func-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeFuncName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("native-func-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIfNativeFunctionHasMap = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-if-native-function-has-map");
	/// <summary>
	/// GetMapAllSources holds "getmapallsources" and GetDefaultPropAllSources and
	/// GetAncestorAllSources are likewise unhyphenated. AncestorAllSources holds
	/// "ancestor-all-sources" with hyphens, so the two ancestor names are separate lookups.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAllSources = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmapallsources");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ancestor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-complete-name");
	/// <summary>
	/// LookMapAtOtherLevels has no "?" and no hyphens, unlike HasMapAtThisLevel, which ends in "?".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LookMapAtOtherLevels = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lookmapatotherlevels");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ADecl = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-decl");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamContextRes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-context-res");
	/// <summary>
	/// Values2 ("values2") and Values1 ("values1") carry their digits inside the literal. Values,
	/// AllValues and RestValues are separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values2");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values1");
	/// <summary>
	/// ArgNameText holds "argname", while ArgName holds "arg-name". The Text suffix marks only
	/// which field got the unhyphenated spelling.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgNameText = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argname");
	/// <summary>
	/// Val ("val"), NewVal ("new-val") and NewValue ("new-value") are three literals. The
	/// abbreviation is part of the string.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AllValues = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("all-values");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argtype");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
	/// <summary>
	/// IsIntrinsic holds "intrinsic?", while IsIntrinsicFlag holds "is-intrinsic?". The field
	/// without Flag holds the literal without "is-".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIntrinsic = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("intrinsic?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RelocateArgs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("relocate-args");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheArg = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("thearg");
	/// <summary>
	/// GetDefaultFromArg holds "getdefaultfromarg" with no hyphens. Similar names such as
	/// GetDefaultPropOfType are hyphenated.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultFromArg = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultfromarg");
	/// <summary>
	/// IsOpt holds "opt?" and Opt holds "opt". OptParamSymbol ("&amp;opt-param") and OptionalSymbol
	/// ("&amp;optional") spell the word differently, and each is its own lookup.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOpt = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opt?");
	/// <summary>
	/// NothingSymbol ("&amp;nothing") and NothingMarker (":nothing") differ only in their first
	/// character.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nothing");
	/// <summary>
	/// Five literals around ActiveX exist here: IsActivex ("is-activex?"), ActivexFlag
	/// ("activex?"), ActivexCheck ("isactivex?"), IsToActivex ("is-to-activex?") and ToActivex
	/// ("to-activex?"). SetToActivex ("set-to-activex") is a sixth. The field names do not follow
	/// the literal spellings in a single pattern.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActivex = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
	/// <summary>
	/// GetIsPtrParam holds "get-is-ptrparam" and GetIsOutParam holds "get-is-outparam", with the
	/// last two words joined. IsOutParam ("is-out-param?") and SetIsOutParam ("set-is-out-param")
	/// hyphenate them.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIsPtrParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-is-ptrparam");
	/// <summary>
	/// SetExpression ("set-expression") and NewExpression ("new-expression") are separate names, as
	/// is the asterisk-wrapped FormatExpression.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-expression");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixForVariantPtrAndInParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-for-variant-ptr-and-in-param");
	/// <summary>
	/// ArgParamArraySymbol holds "&amp;arg-paramarray" with "paramarray" joined. ParamArraySymbol
	/// holds "&amp;param-array" and ParamArray holds "param-array", both hyphenated.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgParamArraySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-paramarray");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamArray = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-array");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIsOutParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-is-outparam");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeParamByRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-param-byref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamArrayType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-array-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
	/// <summary>
	/// GtSymbol holds the bare "&gt;". GreaterSymbol holds "&amp;&gt;" and GreaterMarker holds
	/// ":&gt;", so the field that looks like the main one holds the unprefixed literal.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GtSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamArraySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-array");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
	/// <summary>
	/// ObjectMarker holds ":object" and ObjectSymbol holds "&amp;object". NewMarker (":new") and
	/// PctNewMarker ("%new") pair the same way for "new".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
	/// <summary>
	/// OrigArrayType holds "origarraytype" as one word, while InnerType on the next line is
	/// hyphenated.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigArrayType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("origarraytype");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptParamSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&opt-param");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NamedParameterMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":named-parameter");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheArgument = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-arg");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decls = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
	/// <summary>
	/// IsCompleteNameFromOtherProject ends in "?" like most Is names. The next field,
	/// IsIntrinsicFlag, pairs with IsIntrinsic, which holds a different literal.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCompleteNameFromOtherProject = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-complete-name-from-other-project?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIntrinsicFlag = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-intrinsic?");
	/// <summary>
	/// IsKeywordInConflictInContext holds "is-keywordinconflict-incontext", with no trailing "?"
	/// and partly joined words, so it does not follow the Is-name pattern seen elsewhere.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordInConflictInContext = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-keywordinconflict-incontext");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetRenamedIdentifier = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getrenamedidentifier");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParamName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param-name");
	/// <summary>
	/// CurrentCall holds "*current-call*", a separate name from Call ("call") and CallParams
	/// ("call-params").
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentCall = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-call*");
	/// <summary>
	/// GetDotCompleteName ("get-dot-complete-name") and DotCompleteName ("dot-complete-name")
	/// differ by "get-".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-complete-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-complete-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestDecls = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-decls");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestValues = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-values");
	/// <summary>
	/// The "?" sits inside the asterisks in this literal. TmpMustExtDefProp holds
	/// "tmp-must-ext-def-prop", an abbreviated and unrelated name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MustExtractDefaultProp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*must-extract-default-prop?*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpMustExtDefProp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-must-ext-def-prop");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeVerifyingByRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type-verifying-byref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgDecl = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-decl");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
	/// <summary>
	/// LeftSideTypeGlobal holds "*left-side-type*" and LeftSideTypeName holds "left-side-type".
	/// ProjectNameGlobal and ProjectName pair the same way, but there the plain literal has no
	/// suffix in its field name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSideTypeGlobal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*left-side-type*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("color-complete-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl1");
	/// <summary>
	/// ArgTypeName is the field that holds "arg-type". Search by the literal, not by a field named
	/// ArgType, to find it.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgTypeName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-type");
	/// <summary>
	/// ToActivex holds "to-activex?", and IsToActivex holds "is-to-activex?". The Is prefix is the
	/// only difference between their literals.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToActivex = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-activex?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateArgs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translate-args");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpandTypeDefaultProps = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expand-type-default-props");
	/// <summary>
	/// SourceType, SameType, TargetType, TempType, NewType, OtherType, DefaultType, TransType and
	/// PrimitiveType each hold their own "-type" name. None is derived from another.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SameType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("same-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
	/// <summary>
	/// TypeDot holds "type-dot" and TypeDotSymbol holds "&amp;type-dot". TypeDotToDot holds
	/// "type-dot-&gt;dot", a separate name that contains the first as text.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-dot");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateGetPrimitiveValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-get-primitive-value");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewExpandedExp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-expanded-exp");
	/// <summary>
	/// CastMarker holds ":cast". ExplicitCoerceSymbol holds "&amp;explicit-coerce", a different
	/// word for a separate name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
	/// <summary>
	/// OrigExp ("orig-exp"), ExpandedExp ("expanded-exp") and NewExpandedExp ("new-expanded-exp")
	/// differ by their leading words.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigExp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-exp");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpandedExp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expanded-exp");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
	/// <summary>
	/// Names about default properties include GetDefaultPropOfType, GetDefaultPropForDot,
	/// GetDefaultPropForCall, GetDefaultPropsToScalar and its "2" variant, GetOneDefaultProperty,
	/// GetDefaultPropAllSources and DefaultProp. They vary between "prop", "props" and "property",
	/// and each spelling is a separate literal.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropOfType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-prop-of-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FalseExp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("false-exp");
	/// <summary>
	/// FalseExp ("false-exp"), TrueExp ("true-exp") and BoolExp ("bool-exp") share the "-exp"
	/// suffix. IifSymbol ("&amp;iif") is an "&amp;" name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueExp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("true-exp");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoolExp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bool-exp");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IifSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&iif");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
	/// <summary>
	/// Here "Global" is the start of the literal itself. In ProjectNameGlobal and
	/// LeftSideTypeGlobal, "Global" in the field name marks an asterisk-wrapped literal instead.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalSecureGetOriginalTypeFromType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-secure-get-original-type-from-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExplicitCoerceSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&explicit-coerce");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-expression");
	/// <summary>
	/// The "2" is appended directly to "scalar" in this literal, with no hyphen, unlike
	/// "map-data-source-2".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar2");
	/// <summary>
	/// MultipleHashtable holds "multiple-hashtable" and ShiftMultipleHashtable holds
	/// "&gt;&gt;multiple-hashtable". HashTableEqual spells "hash-table" with a hyphen, and GetHash
	/// holds "gethash" without one.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multiple-hashtable");
	/// <summary>
	/// RestArgs ("rest-args"), Rest ("rest") and NewRest ("new-rest") are separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestArgs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-args");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeHash = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-hash");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrimitiveType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("primitive-type");
	/// <summary>
	/// RightSideName ("right-side-name"), GetRightSide ("get-right-side") and Right ("right") are
	/// three names. Left and GetLeftSide mirror them only partly.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSideName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-var");
	/// <summary>
	/// PropWithLet holds "prop-with-let". IsAPropWithLet holds "is-a-prop-with-let", so the
	/// Is-prefixed field is a longer literal, not a predicate form of this one.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropWithLet = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-with-let");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTypeName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r2");
	/// <summary>
	/// DefaultSymbol holds "default" with no leading "&amp;", despite the Symbol suffix.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
	/// <summary>
	/// The "2" is appended directly to "type" in this literal.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotType2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-type2");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSideTypeName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubExp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-exp");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Anything = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropForDot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-prop-for-dot");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
	/// <summary>
	/// Content ("content") and Contents ("contents") differ by one letter and are separate lookups.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Content = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("content");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsParams = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params?");
	/// <summary>
	/// AncestorAllSources is hyphenated. GetAncestorAllSources further down holds the unhyphenated
	/// "getancestorallsources".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AncestorAllSources = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestor-all-sources");
	/// <summary>
	/// CompleteTypeName holds "complete-type-name", while TypeCompleteName holds
	/// "type-complete-name". The same words in reversed order form two separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteTypeName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-type-name");
	/// <summary>
	/// NewFunRef holds "new-fun-ref", separate from FunRef ("fun-ref") and FunctionRef
	/// ("function-ref").
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewFunRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-fun-ref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-list");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropForCall = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-prop-for-call");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasNotOptionalArgs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-not-optional-args?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultProp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-prop");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropAllSources = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultpropallsources");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
	/// <summary>
	/// GetFlattenType holds "get-flatten-type". SegmentFlatten holds "segment-flatten", which puts
	/// "flatten" in a different position.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFlattenType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-flatten-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOneDefaultProperty = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-one-default-property");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expression");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VerifyBoolean = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verify-boolean");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-type");
	/// <summary>
	/// IsType holds "type?" while IsTypeCheck holds "is-type?". Type ("type"), TypeSymbol
	/// ("&amp;type"), SetType ("set-type") and SetIsType ("set-is-type") are four further names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trans-type");
	/// <summary>
	/// SkeletonEval holds "skeleton-eval" and ToSkeletonEval holds "-&gt;skeleton-eval". The To
	/// prefix stands for the leading arrow.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEval = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToSkeletonEval = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->skeleton-eval");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAUsercontrol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-usercontrol?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-ref");
	/// <summary>
	/// Inside Symbols, the simple name ValueType refers to this field and hides System.ValueType.
	/// Code in this class that means the framework type has to qualify it, as the initializers here
	/// do with global::.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
	/// <summary>
	/// AssignSymbol holds ":=", which starts with ":" even though the field name ends in Symbol
	/// rather than Marker.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
	/// <summary>
	/// ToResAssignment, ToResNoSecondaryEffects, ToResInSequence, ToResWithoutMappingDots and
	/// ToResRefAsType all start with "-&gt;res-". ToResult holds "-&gt;res" alone, while ToRes
	/// holds "to-res".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResAssignment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-assignment");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoMap = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("no-map");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessStatement = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-statement");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResNoSecondaryEffects = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-no-secondary-effects");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropertyToSub = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-property-to-sub?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayInconsistentDimensionsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array-inconsistent-dimensions");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArraySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
	/// <summary>
	/// Call holds "call" and FunRef holds "fun-ref". FunctionRef and NewFunRef elsewhere are
	/// separate "-ref" names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-ref");
	/// <summary>
	/// ProcessingTypeDecl and ProcessingTypeDeclName differ only by "-name" inside the asterisks.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingTypeDecl = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-type-decl*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingTypeDeclName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-type-decl-name*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNativeType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-native-type?");
	/// <summary>
	/// GetConstValue holds "get-const-value". GetConstDeclarationValue holds a longer, separate
	/// name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-const-value");
	/// <summary>
	/// ParamListSymbol holds "&amp;param-list", the "&amp;" form. ParamList holds the plain
	/// "param-list".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
	/// <summary>
	/// SegmentFlatten is one of several "segment-" names: SegmentFirst, SegmentRest, SegmentLength
	/// and SegmentIncludes ("segment-includes?"). Only the last ends in "?".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLiteral = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-literal");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Literal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("literal");
	/// <summary>
	/// From here to PlusSymbol, each operator appears twice in adjacent fields: a ":"-prefixed
	/// literal in a Marker field and an "&amp;"-prefixed literal in a Symbol field. Following the
	/// pattern for another operator means adding both fields.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqualMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>=");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqualSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&>=");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqualMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<=");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqualSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&<=");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&>");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&<");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&<>");
	/// <summary>
	/// EqualsMarker and EqualsSymbol hold a doubled "=". EqualSymbol ("&amp;=") and PctEqualMarker
	/// ("%=") hold a single one, so these pairs are not interchangeable.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&==");
	/// <summary>
	/// The logical operators not, xor, or and and each have a ":" form and an "&amp;" form. Unlike
	/// the arithmetic ones, none of them has a bare-name field.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XorMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":xor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&xor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&or");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&and");
	/// <summary>
	/// SlashMarker holds ":/" and its partner DivideSymbol holds "&amp;/". This pair uses two
	/// different words in its field names, and SlashSymbol holds the bare "/".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SlashMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&/");
	/// <summary>
	/// StarMarker holds ":*" and its partner MultiplySymbol holds "&amp;*". StarSymbol holds the
	/// bare "*".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&*");
	/// <summary>
	/// The "&amp;" form of minus is MinusOperatorSymbol on the next line, not MinusSymbol, which
	/// holds the bare "-".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusOperatorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&-");
	/// <summary>
	/// PlusSymbol on the next line holds "&amp;+". Plus, near the end, holds the bare "+".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6FunctorHavingWithoutMap = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-functor-having-withoutmap");
	/// <summary>
	/// IsEnumShortName ("is-enum-short-name?"), Item ("item"), EName ("e-name"), EnumName
	/// ("enum-name") and EnumType ("enum-type") are separate names. "e-" and "enum-" are distinct
	/// prefixes inside the literals.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnumShortName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-short-name?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot");
	/// <summary>
	/// CompleteNameToTypeDot holds "complete-name-&gt;type-dot". TypeDotToDot holds
	/// "type-dot-&gt;dot", so the two arrow names chain through "type-dot" only as text.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToTypeDot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->type-dot");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-type");
	/// <summary>
	/// ProjectNameGlobal holds "*project-name*", while ProjectName further down holds the plain
	/// "project-name".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectNameGlobal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiedRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modified-ref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotToDot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-dot->dot");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdResult = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-result");
	/// <summary>
	/// Vb6RefToCurrentProject ("vb6-ref-to-current-project") and ProjectRef ("project-ref") are
	/// separate names that both contain "project".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6RefToCurrentProject = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-ref-to-current-project");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("project-ref");
	/// <summary>
	/// AddModuleQualification and ApplyModuleQualification are asterisk-wrapped names that differ
	/// in their first word. AddModuleQualificationIfNeeded holds a separate plain name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddModuleQualification = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*add-module-qualification*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyModuleQualification = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-module-qualification*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualifiedRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("qualified-ref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUser = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user?");
	/// <summary>
	/// IsAStruct ("is-a-struct?"), StructName ("struct-name") and IsAStructElement
	/// ("is-a-struct-element?") are three names. The element predicate is not built from the
	/// shorter one.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAStruct = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualifiedType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("qualified-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom De = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("de");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prj = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prj");
	/// <summary>
	/// NewDataenvName ("new-dataenv-name"), IsDataenv ("is-dataenv?") and GetDataenvQualification
	/// write "dataenv" as one word. IsDataEnvironmentElement and DataEnvironmentsAndElements spell
	/// it out.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDataenvName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-dataenv-name");
	/// <summary>
	/// IsDesignMode holds "*is-design-mode*", an asterisk-wrapped name with no "?". The Is prefix
	/// of this field does not signal a "?" literal.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
	/// <summary>
	/// CodeStats holds "*code-stats*" and CountStatement holds "countstatement" with no hyphen.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeStats = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*code-stats*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CountStatement = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("countstatement");
	/// <summary>
	/// ValInArrayMarker holds ":valinarray" and ValInArraySymbol holds "&amp;valinarray". The two
	/// differ only in their first character.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
	/// <summary>
	/// CaretSymbol holds the bare "^" and has no ":" or "&amp;" partner in this class.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
	/// <summary>
	/// RemoveNestedNops ("remove-nested-nops") uses the plural. NopMarker holds ":nop".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveNestedNops = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-nested-nops");
	/// <summary>
	/// SeqMarker (":seq"), SeqSymbol ("&amp;seq") and PctSeqMarker ("%seq") are three names on the
	/// same word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantExps = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-exps");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionsSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expressions-segment");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
	/// <summary>
	/// ToResInSequence writes "sequence" in full, while the other sequence names use "seq".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResInSequence = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-in-sequence");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTyped = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typed?");
	/// <summary>
	/// ApplyCodeImprovements holds "*apply-code-improvements*" and ToCodeImprovements holds
	/// "-&gt;code-improvements". CiIsCandidate and CiProcessCandidate use "ci-" in their literals.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCodeImprovements = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiIsCandidate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-is-candidate?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Contents = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contents");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-ref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiProcessCandidate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-process-candidate");
	/// <summary>
	/// SetCurrentCompleteName, CurrentCompleteName and TmpCurrentCompleteName hold plain names
	/// without asterisks. They differ only by their leading word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCurrentCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-current-complete-name");
	/// <summary>
	/// MappingTable holds "*mapping-table*", separate from IsMapping ("mapping?").
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-table*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-complete-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpCurrentCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-current-complete-name");
	/// <summary>
	/// ToRes holds "to-res", with "to-" spelled as a word. ToResult, ten lines down, holds
	/// "-&gt;res" with an arrow.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnexpectedStructure = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unexpected-structure");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToCodeImprovements = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->code-improvements");
	/// <summary>
	/// WithExpressionStack, GetFirstElementFromWithExpressionStack and WithExpressionSymbol each
	/// hold a different literal built on "with-expression".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithExpressionStack = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-expression-stack*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
	/// <summary>
	/// ShiftWithoutMap holds "&gt;&gt;without-map", separate from Vb6FunctorHavingWithoutMap, which
	/// writes "withoutmap" as one word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftWithoutMap = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResWithoutMappingDots = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-without-mapping-dots");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResult = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
	/// <summary>
	/// IsForcedToComInterop ("is-forced-to-com-interop?") and ForceToComInterop
	/// ("force-to-com-interop") differ in verb form and in the trailing "?".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsForcedToComInterop = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-forced-to-com-interop?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceToComInterop = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-to-com-interop");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetRequiresAClass = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-requires-a-class");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-type");
	/// <summary>
	/// ToResRefAsType holds "-&gt;res-ref-as-type", and TempType, just above, is unrelated.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResRefAsType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-ref-as-type");
	/// <summary>
	/// Vb6Ref holds "vb6-ref", Ref holds "ref" and Reference holds "reference". VbIdReference and
	/// Vb6NamesReference use "reference" inside longer names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6Ref = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-ref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reference = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference");
	/// <summary>
	/// IsAFunctionOrPropWithArgs ("is-a-function-or-prop-with-args?") and IsRefToAFunction
	/// ("is-ref-to-a-function?") are separate predicates despite the shared "a-function".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAFunctionOrPropWithArgs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-function-or-prop-with-args?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefToAFunction = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to-a-function?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDataenv = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-dataenv?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDataenvQualification = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dataenv-qualification");
	/// <summary>
	/// UserGlobals holds "*user-globals*". SingleName holds "single-name", which is unrelated to
	/// SingleSymbol ("&amp;single").
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserGlobals = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-globals*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("single-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMapping = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping?");
	/// <summary>
	/// NewModuleType ("new-module-type") and NewModule ("new-module") differ by "-type".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModuleType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-module-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModule = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-module");
	/// <summary>
	/// ForceQualification holds "force-qualification?", a name with "?" whose field has no Is
	/// prefix.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceQualification = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-qualification?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ast = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ast");
	/// <summary>
	/// AddModuleQualificationIfNeeded holds a plain name that starts like the asterisk-wrapped
	/// AddModuleQualification but is a separate literal.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddModuleQualificationIfNeeded = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-module-qualification-if-needded");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoYouHaveThisEvent = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-you-have-this-event?");
	/// <summary>
	/// HashTableEqual ("hash-table-equal") and Equal ("equal?") are unrelated names. Get holds the
	/// bare "get".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashTableEqual = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-table-equal");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Get = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftMultipleHashtable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>multiple-hashtable");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
	/// <summary>
	/// CurrentClassDefinition holds "*current-class-definition*". IsThereConflictDefinition holds
	/// "is-there-a-conflict-definition-in-current-module?", a longer literal than its field name
	/// suggests.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassDefinition = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-definition*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModule = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsThereConflictDefinition = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-there-a-conflict-definition-in-current-module?");
	/// <summary>
	/// IsIdInDot holds "is-id-in-dot?" and IsInDot holds "is-in-dot?". They differ by "id-", and
	/// SetIsInDot is the setter name for the second.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIdInDot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-id-in-dot?");
	/// <summary>
	/// Ref2 ("ref2"), Ref1 ("ref1") and Name2 ("name2") carry their digits inside the literal.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref2");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref1");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name2");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComposeDots = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compose-dots");
	/// <summary>
	/// Vb6NamesReference holds "vb6-names-reference". VbSimpleNamesReference, near the top, adds
	/// "simple-" and is a separate name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6NamesReference = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-names-reference");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
	/// <summary>
	/// ArgDef ("arg-def"), ArgDecl ("arg-decl") and ArgsDefinition ("args-definition") are three
	/// names with different abbreviations and number.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgDef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-def");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exps = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActivex = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexFlag = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activex?");
	/// <summary>
	/// GetIfHasMap ("get-if-has-map"), HasMap ("has-map?") and GetIfNativeFunctionHasMap are
	/// separate literals. HasMapAtThisLevel is an unhyphenated fourth.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIfHasMap = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-if-has-map");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasMap = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-map?");
	/// <summary>
	/// IsVbNative holds "is-vb-native?", Native holds "native?" and IsNativeFlag holds "isnative?".
	/// IsNativeType holds "is-native-type?", so four spellings of the native test exist.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbNative = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-native?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Native = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("native?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element-type");
	/// <summary>
	/// FunctionRef holds "function-ref", spelled out, while FunRef holds "fun-ref".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-ref");
	/// <summary>
	/// GetArgumentsInfo ("get-arguments-info") and ArgsDefinition ("args-definition") use
	/// "arguments" and "args" respectively.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetArgumentsInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-arguments-info");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsDefinition = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-definition");
	/// <summary>
	/// FixOptionalDefaultValues holds the plural name. FixOptionalDefaultValue further down holds
	/// the singular, and the two are separate lookups.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixOptionalDefaultValues = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-optional-default-values");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureDefaultOptionalValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+default-optional-value");
	/// <summary>
	/// SwitchableFeatureManager holds an asterisk-wrapped name. IsFeatureOn holds "is-feature-on?".
	/// The sw-feature fields hold "sw-feature+" names with "+".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
	/// <summary>
	/// IsAClassWithInterface ("is-a-class-with-interface?") and CoclassSufixStr (an
	/// asterisk-wrapped name) are unrelated literals.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAClassWithInterface = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-class-with-interface?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoclassSufixStr = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*coclass-sufix-str*");
	/// <summary>
	/// PretranslatedExpSymbol holds "&amp;pretranslated-exp".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExpSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-value");
	/// <summary>
	/// GetLeftSide and GetRightSide differ only in "left" and "right". GetLastLeftSide is a third
	/// name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
	/// <summary>
	/// SubName holds "sub-name", separate from the asterisk-wrapped CurrentSubName.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNativeFlag = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isnative?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
	/// <summary>
	/// IsByVal holds "byval?" and ByValSymbol holds "&amp;byval". The "?" and the "&amp;" are the
	/// only differences.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsByVal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
	/// <summary>
	/// SetType holds "set-type". SetIsType holds "set-is-type", a separate setter name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
	/// <summary>
	/// ActivexCheck holds "isactivex?" without a hyphen, while IsActivex holds "is-activex?". The
	/// Check field is the unhyphenated one.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexCheck = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isactivex?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetToActivex = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-to-activex");
	/// <summary>
	/// FixOptionalDefaultValue is the singular form. FixOptionalDefaultValues earlier holds the
	/// plural.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixOptionalDefaultValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-optional-default-value");
	/// <summary>
	/// ReplaceRecCloneRef ("replace-rec-clone-ref"), CloneRef ("clone-ref") and Clone ("clone") are
	/// three names. The longer ones contain the shorter only as text.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceRecCloneRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-rec-clone-ref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIdReference = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-id-reference");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
	/// <summary>
	/// From here, getter names are mostly followed by a setter name that adds "set-" and drops the
	/// trailing "?": "is-in-dot?" and "set-is-in-dot", "is-type?" and "set-is-type", and others.
	/// RaiseEvent and TyperDeclaredWithNew break this, because their setter literals keep the "?".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInDot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-in-dot?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsInDot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-in-dot");
	/// <summary>
	/// SetRaiseEvent holds "set-raise-event?", keeping the "?" that most setter names here drop.
	/// Deriving it by the usual pattern would give a different name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RaiseEvent = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("raise-event?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetRaiseEvent = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-raise-event?");
	/// <summary>
	/// IsTypeCheck is the getter that pairs with SetIsType. IsType holds "type?", a different name
	/// without "is-".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeCheck = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOutParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-out-param?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsOutParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-out-param");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-param?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsRefParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-ref-param");
	/// <summary>
	/// InsideCall holds "inside-call?" and SetInsideCall holds "set-inside-call". The setter drops
	/// the "?" and does not add "is-".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsideCall = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inside-call?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInsideCall = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inside-call");
	/// <summary>
	/// TyperDeclaredWithNew and SetTyperDeclaredWithNew both end in "?", like the raise-event pair.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TyperDeclaredWithNew = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-declared-with-new?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTyperDeclaredWithNew = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-declared-with-new?");
	/// <summary>
	/// Asp holds "asp". ProcessedAsp ("processed-asp") and SetProcessedAsp ("set-processed-asp")
	/// form a getter and setter pair with no "?".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessedAsp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("processed-asp");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetProcessedAsp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-processed-asp");
	/// <summary>
	/// Info ("info") and SetInfo ("set-info") pair like the other setters. GetInfo ("get-info")
	/// near the end is a separate name, not the getter of this pair.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Info = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-ref");
	/// <summary>
	/// HasCurrentModuleDeftypes and DeftypesTable hold asterisk-wrapped names. ApplyDeftypes holds
	/// a plain one, so the three differ in wrapping as well as words.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasCurrentModuleDeftypes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*has-current-module-deftypes*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeftypesTable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deftypes-table*");
	/// <summary>
	/// FirstChar ("first-char") and CharUpcase ("char-upcase") share "char" only as text.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstChar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-char");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharUpcase = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char-upcase");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Temp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp");
	/// <summary>
	/// VariantSymbol holds "&amp;variant" and sits here, far from the other "&amp;" type names near
	/// the top.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyDeftypes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-deftypes");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
	/// <summary>
	/// OptionStrictSymbol, OptionExplicitSymbol, OptionBase1Symbol and OptionBase0Symbol hold
	/// "&amp;option-" names. OptionsBase holds "*options-base*", with plural "options" and
	/// asterisks.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionStrictSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-strict");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionExplicitSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-explicit");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Opt = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opt");
	/// <summary>
	/// OptionBase1Symbol and OptionBase0Symbol differ only in their final digit.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionBase1Symbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-base-1");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionsBase = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*options-base*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Atts = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("atts");
	/// <summary>
	/// Before ("before") and After ("after") are plain word names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Before = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom After = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionBase0Symbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-base-0");
	/// <summary>
	/// VbAttribute holds "vb-attribute", while VbAttributeSymbol holds "&amp;vb-attribute".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttribute = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-attribute");
	/// <summary>
	/// Options ("options") and PutOptions ("put-options") differ by "put-". OptionsBase holds a
	/// wrapped, longer name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutOptions = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-options");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-type");
	/// <summary>
	/// Params holds "params" and RetType holds "ret-type". ReturnType holds the spelled-out
	/// "return-type".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret-type");
	/// <summary>
	/// GenerateCsharp holds "*generate-csharp*", unrelated to GenerateCaseSensitiveValueString and
	/// the other generate- names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
	/// <summary>
	/// IsAEnum holds "is-a-enum?", separate from IsEnum ("is-enum?") near the top.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAEnum = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");
	/// <summary>
	/// AliasesTable ("*aliases-table*"), Alias ("alias") and SolveAliases ("solve-aliases") use
	/// singular and plural in separate literals.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AliasesTable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*aliases-table*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Alias = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
	/// <summary>
	/// ReduceTypeDots ("reduce-type-dots") uses the plural "dots". TypeDot and TypeDotSymbol use
	/// the singular.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeDots = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-type-dots");
	/// <summary>
	/// Inside Symbols, the simple name Type refers to this field and hides System.Type. A bare Type
	/// here would not name the framework class, which is one reason the initializers spell out
	/// global:: paths.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolveAliases = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solve-aliases");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAStructElement = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct-element?");
	/// <summary>
	/// VbFixlenStringType holds "vb-fixlen-string-type", while VbToFixlenStringType holds
	/// "vb-to-fixlen-string-type". Vb6FixedLengthStringStructProperty spells "fixedlengthstring" in
	/// full and as one word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFixlenStringType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-fixlen-string-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6FixedLengthStringStructProperty = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-fixedlengthstring-struct-property");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashMultiElemIncludes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-multi-elem-includes?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefToAClass = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to-a-class?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbToFixlenStringType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-to-fixlen-string-type");
	/// <summary>
	/// Vb6AssignableParamByRef holds "vb6-assignable-param-byref".
	/// VbAssignableParamByRefToFixedLengthString near the top adds a suffix and uses the Vb field
	/// prefix for the same "vb6-" literal start.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6AssignableParamByRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-assignable-param-byref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Module = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
	/// <summary>
	/// Class ("class"), Prop ("prop"), IsAUserClass ("is-a-user-class?") and PropName ("prop-name")
	/// are separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Class = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAUserClass = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-user-class?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
	/// <summary>
	/// InterfacesManager holds an asterisk-wrapped name. IsAutogeneratedPropertyInInterface holds a
	/// plain predicate name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfacesManager = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAutogeneratedPropertyInInterface = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-autogenerated-property-in-interface?");
	/// <summary>
	/// ProjectName holds "project-name". ClassName ("class-name") and ClassCompleteName
	/// ("class-complete-name") follow on the next lines.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("project-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-complete-name");
	/// <summary>
	/// This field name shortens a much longer literal,
	/// "check-if-will-variable-reference-be-converted-to-a-property-accesor?".
	/// WillVariableReferenceBecomeProperty holds the same literal without "check-if-", so the two
	/// are separate lookups.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckWillVariableReferenceBecomeProperty = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-if-will-variable-reference-be-converted-to-a-property-accesor?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAncestorAllSources = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WillVariableReferenceBecomeProperty = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("will-variable-reference-be-converted-to-a-property-accesor?");
	/// <summary>
	/// IsConst holds "is-const?". IsConstId, IsConstDeclaration and IsConstExpression are other
	/// names on the same word, and only some end in "?".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConst = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-const?");
	/// <summary>
	/// FunTypeSymbol holds "&amp;fun-type" and TypeParams holds "type-params".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeParams = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-params");
	/// <summary>
	/// This static field is named GetType and so hides the GetType method that Symbols inherits
	/// from object. Inside this class the simple name GetType denotes the field, and the inherited
	/// method has to be reached through an object reference.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnumElement = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-element?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6FieldToProperty = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-field-to-property");
	/// <summary>
	/// ValInArraySymbol holds "&amp;valinarray". ValInArrayMarker holds ":valinarray".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArraySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&valinarray");
	/// <summary>
	/// DotWithSymbol holds "&amp;dot-with". DotSymbol holds "&amp;dot", and EliminateDotWiths uses
	/// "dot-withs".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
	/// <summary>
	/// IsExpressionArray holds "is-expression-array?", unrelated to ArraySymbol and ArrayMarker.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsExpressionArray = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-expression-array?");
	/// <summary>
	/// CallSymbol holds "&amp;call". CallMarker holds ":call" and Call holds "call".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbInconsistentExpressionFromSharedFile = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-inconsistent-expression-from-shared-file");
	/// <summary>
	/// NullStringSymbol ("&amp;nullstring"), NullSymbol ("&amp;null"), IsNull ("null?") and VbNull
	/// ("vb6-null") are four names around "null". The first runs "nullstring" together.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullStringSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nullstring");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&null");
	/// <summary>
	/// PVariableClassification and PPropertyClassification hold "p-"-prefixed names. Classification
	/// holds the bare "classification".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PVariableClassification = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-variable-classification");
	/// <summary>
	/// IsARealVariable ("is-a-real-variable?") and IsARealProperty ("is-a-real-property?") end in
	/// "?". IsAVariable further down holds "is-a-variable" without one.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsARealVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-real-variable?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PPropertyClassification = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-property-classification");
	/// <summary>
	/// PropertiesTable holds "*properties-table*", separate from the ppinfo table names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesTable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*properties-table*");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsARealProperty = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-real-property?");
	/// <summary>
	/// SegmentIncludes holds "segment-includes?" and HashMultiElemIncludes holds
	/// "hash-multi-elem-includes?". Both end in "?" though neither field starts with Is.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Classification = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("classification");
	/// <summary>
	/// The nine fields from here to IsAPropWithLet hold "is-a-" names with no trailing "?", unlike
	/// IsARealVariable and IsARealProperty just above. Appending "?" by habit would look up
	/// different names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAFieldWithAsNew = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-field-with-as-new");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropDefault = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-default");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropValueByRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-value-byref");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropWithGet = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-get");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropWithSet = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-set");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAConstant = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-constant");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-variable");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropWithoutLet = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-without-let");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropWithLet = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-let");
	/// <summary>
	/// TypeToIdRes holds "type-&gt;id-res" and IdToType holds "id-&gt;type". The arrow runs in
	/// opposite directions, and the first literal ends in "-res".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeToIdRes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type->id-res");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	/// <summary>
	/// MeSymbol holds "&amp;me".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdToType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id->type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
	/// <summary>
	/// EInterfaceOriginalName, EEventInterfaceName and ELibraryName hold "e-" names whose remaining
	/// words are joined without hyphens, as in "e-interfaceoriginalname".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EInterfaceOriginalName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e-interfaceoriginalname");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EEventInterfaceName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e-eventinterfacename");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ELibraryName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e-libraryname");
	/// <summary>
	/// ActivexEventInterface holds an asterisk-wrapped name. GetEventInterfaceType holds a plain,
	/// hyphenated one.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexEventInterface = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-event-interface*");
	/// <summary>
	/// TypeCompleteName holds "type-complete-name", the reverse word order of CompleteTypeName.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name");
	/// <summary>
	/// GetHash holds "gethash" with no hyphen, unlike the get- names around it.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventInterfaceType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-interface-type");
	/// <summary>
	/// TypeDotSymbol holds "&amp;type-dot". TypeDot holds "type-dot" without the "&amp;".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
	/// <summary>
	/// IsString holds "string?" and TypeSymbol holds "&amp;type". String further down holds
	/// "string".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reduce = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
	/// <summary>
	/// CompleteNameToType holds "complete-name-&gt;type". CompleteNameToTypeDot adds "-dot" and is
	/// a separate name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
	/// <summary>
	/// Inside Symbols, the simple name String refers to this field rather than System.String. Code
	/// in this class that needs the framework type must write string, System.String or
	/// global::System.String.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
	/// <summary>
	/// DotSymbol holds "&amp;dot". CompleteNameToExp holds "complete-name-&gt;exp", the fourth
	/// complete-name arrow name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToExp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->exp");
	/// <summary>
	/// ConstructorDotMarker (":constructor-dot"), ConstructorMarker (":constructor") and DotMarker
	/// (":dot") are three ":" names. The first is not built from the other two.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorDotMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-dot");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Right = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
	/// <summary>
	/// ThisMarker holds ":this" and has no "&amp;" partner in this class.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
	/// <summary>
	/// CurrentModuleName holds "*current-module-name*". CurrentModuleNameLetters holds the
	/// unwrapped "current-module-name-letters".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
	/// <summary>
	/// IdMarker holds ":id". IdSymbol ("&amp;id"), PctIdMarker ("%id") and Id ("id") differ from it
	/// only in the first character.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
	/// <summary>
	/// ReportErrorToConsole and RescueTypeToExpression hold plain names. The second uses "-&gt;" in
	/// its literal where the field says To.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueTypeToExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-type->expression");
	/// <summary>
	/// IsLocalVar ("is-local-var?"), VarName ("var-name") and RenamesLocalVar ("renames-local-var")
	/// share "var" only as text.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLocalVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-local-var?");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesLocalVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames-local-var");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseBrakets = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-brakets?");
	/// <summary>
	/// The "+" inside this asterisk-wrapped name is an ordinary character and the field name drops
	/// it. LetPropNewNameForValue holds another "*let-prop+…*" name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetPropVariableMappedInProperty = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*let-prop+variable-mapped-in-property*");
	/// <summary>
	/// Equal holds "equal?", the predicate name. EqualSymbol and EqualsSymbol hold operator names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Equal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
	/// <summary>
	/// GenerateCaseSensitiveValueString holds "generate-casesensitive-value-string", with
	/// "casesensitive" as one word.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCaseSensitiveValueString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-casesensitive-value-string");
	/// <summary>
	/// CompleteName holds "complete-name". GetCompleteName, CurrentCompleteName and the
	/// complete-name arrow names are separate lookups.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetPropNewNameForValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*let-prop+new-name-for-value*");
	/// <summary>
	/// Id holds "id", IdName holds "id-name" and IdSymbol holds "&amp;id". RenameIfNecessary and
	/// ValidateRenamedId sit between them as unrelated names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameIfNecessary = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-if-necessary");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValidateRenamedId = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("validate-renamed-id");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
	/// <summary>
	/// This field is named SymbolTable, the same as the class whose getSymbol fills every field
	/// here. Inside Symbols, a bare SymbolTable denotes this field, so the global::-qualified path
	/// in each initializer is what keeps the calls pointing at the class.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
	/// <summary>
	/// GetInfo holds "get-info", separate from Info ("info") and SetInfo ("set-info").
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
	/// <summary>
	/// Plus holds the bare "+". PlusSymbol holds "&amp;+" and PlusMarker holds ":+".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
	/// <summary>
	/// Number holds "number" and NumberToString holds "number-&gt;string". StringToNumber holds the
	/// reverse arrow name.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Number = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
	/// <summary>
	/// Name ("name"), NewName ("new-name"), Rename ("rename") and StringAppend ("string-append")
	/// are separate plain names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rename = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename");
	/// <summary>
	/// VbUserType ("vb-user-type") and UserTypes ("*user-types*") are separate names.
	/// PctUserTypeMarker holds "%user-type".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIdReference = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-id-reference");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
	/// <summary>
	/// CloneRef holds "clone-ref" and Clone holds "clone". ReplaceRecCloneRef contains "clone-ref"
	/// only as text.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloneRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone-ref");
	/// <summary>
	/// LongMarker holds ":long" and IntegerMarker holds ":integer". LongTypeSymbol ("&amp;long")
	/// and IntegerTypeSymbol ("&amp;integer") near the top are different names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
	/// <summary>
	/// IncVarSize ("inc-var-size") and SetIncVarSize ("set-inc-var-size") form another getter and
	/// setter pair with no "?".
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncVarSize = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inc-var-size");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIncVarSize = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inc-var-size");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
	/// <summary>
	/// NewVal ("new-val") and NewValue ("new-value") differ only in the abbreviation.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-val");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Clone = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone");
	/// <summary>
	/// Segment holds "segment". MapSegment ("map-segment") and ConsSegment ("cons-segment") put the
	/// word last, while SegmentFirst and its siblings put it first.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	/// <summary>
	/// CallXOperator holds "callxoperator" as one word, unrelated to the operator Marker and Symbol
	/// pairs.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
	/// <summary>
	/// Functor ("functor"), Rest ("rest") and NewRest ("new-rest") are plain names.
	/// Vb6FunctorHavingWithoutMap contains "functor" only as text.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	/// <summary>
	/// Eval ("eval"), EvalDepthFirst ("eval-depth-first") and SkeletonEval ("skeleton-eval") are
	/// three names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
	/// This is the last initializer to run during static initialization. No other field refers to
	/// it, so its position affects only when its getSymbol call happens.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}
