/*
 * Resolves a long set of symbol names into SymbolAtom values once, through SymbolTable.getSymbol,
 * and keeps each result in a public static field of UpgradeSymbols, where other code reads it by
 * field name. The initializers run top to bottom when the type initializer runs, which the runtime
 * does before the first read of any of these fields; there is no other logic. The fields are
 * neither readonly nor guarded, so they are state shared by every reader in the application
 * domain, and any assignment to one is seen by all. The using directive supplies
 * SerializableAttribute for the class attribute, and that attribute does not carry static fields
 * into serialized data.
 */
using System;



[Serializable()]
	
public partial class UpgradeSymbols {
		/// <summary>
		/// Runs first among these initializers. If getSymbol throws here or in any later
		/// initializer, the runtime raises TypeInitializationException on first access and the
		/// class stays unusable for the rest of the application domain. After that, no field of it
		/// can be read, not even those whose lookup would have worked.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDimDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-dim-declaration");
		
		/// <summary>
		/// Holds the symbol for "&amp;dim-new". DimMarker ("&amp;dim"), DimList ("&amp;dim-list")
		/// and DimArray ("&amp;dim-array") share the "&amp;dim" start, but each passes a different
		/// whole string, so the four fields come from four distinct lookups and must not be
		/// swapped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-new");
		
		/// <summary>
		/// The asterisks are part of the looked-up text, and the field name drops them. A search
		/// for "upgrade-support-migration" finds this literal, but the argument passed is
		/// "*upgrade-support-migration*". CurrentStatement, CodeStats, Helpers and the other
		/// asterisk-wrapped fields follow the same pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeSupportMigration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*upgrade-support-migration*");
		
		/// <summary>
		/// The string writes "casesensitive" as one word, while the field name splits it into Case
		/// and Sensitive. Only the literal reaches getSymbol, so renaming the field leaves the
		/// symbol unchanged, and editing the literal changes which symbol every user of this field
		/// receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCaseSensitiveValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-casesensitive-value-string");
		
		/// <summary>
		/// VoidType, ReturnKeyword, IfKeyword and NopKeyword all pass texts that start with a
		/// colon. The colon is part of the string, so ":void" and a plain "void" are different
		/// arguments to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
		
		/// <summary>
		/// The text joins "vb" and "is" with a plus sign. VbRedimArray, VbPreserve and VbToKeyword
		/// use the same ":vb+" start, whereas VbSubDecl, VbProperty, VbFixedArray and
		/// VbOptionalParam use ":vb-" with a hyphen. Writing one form where the other is meant
		/// passes a different string, for example ":vb-is" instead of ":vb+is".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakePropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-prop-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-property");
		
		/// <summary>
		/// PublicModifier passes ":public-modifier", while PublicMarker passes "&amp;public". They
		/// differ in both the leading character and the suffix, so the two fields come from
		/// different lookups and are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":public-modifier");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VisibilityMod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("visibility-mod");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyVisibilityMod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-visibility-mod");
		
		/// <summary>
		/// SetModifiers ("set-modifiers"), Modifiers ("modifiers"), Mods ("mods") and NewMods
		/// ("new-mods") are four separate lookups with no leading prefix character, unlike the
		/// ampersand and colon forms around them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-modifiers");
		
		/// <summary>
		/// FriendModifier, GlobalModifier, PublicMarker and PrivateMarker all pass text that starts
		/// with an ampersand. Their field names end in either Modifier or Marker, and that suffix
		/// says nothing about the string; the leading "&amp;" is the same in all four.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&friend");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&global");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
		
		/// <summary>
		/// SegmentMinus opens a family of hyphenated names that start with "segment":
		/// SegmentLength, SegmentFlatten, SegmentFirst and Segment itself. AppendSegment,
		/// MapSegment and IsEmptySegment ("empty-segment?") put the word elsewhere, so a search for
		/// the "segment-" prefix alone misses them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-mods");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-list");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
		
		/// <summary>
		/// Holds the symbol for the one-character string "d". SymbolR ("r"), SymbolP ("p"), SymbolI
		/// ("i"), SymbolF ("f"), SymbolM ("m"), SymbolT ("t"), SymbolS ("s") and SymbolX ("x")
		/// follow the same pattern: the field name is Symbol plus the upper-case letter, while the
		/// lookup text is the lower-case letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolD = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneratePropertyForField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-property-for-field");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Clone = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone");
		
		/// <summary>
		/// TmpType passes "tmp-type", and TypeTmp further down passes "typetmp". The second
		/// reverses the words and drops the hyphen, so the two fields come from different strings
		/// despite their similar names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-type");
		
		/// <summary>
		/// The text reads "is-a-field-with-as-new", with an "a" that the field name leaves out and
		/// no trailing question mark. IsStruct ("is-a-struct?") and IsEnum ("is-a-enum?") end in
		/// "?", while IsAVariable ("is-a-variable") does not, so an Is prefix on a field name does
		/// not tell whether its string ends in "?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFieldWithAsNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-field-with-as-new");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolR = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
		
		/// <summary>
		/// The string begins with "set-" and also ends with "?". A lookup of
		/// "set-typer-declared-with-new" without the question mark would pass a different argument.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTyperDeclaredWithNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-declared-with-new?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-array");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		
		/// <summary>
		/// Abbreviations vary across related names. OrigArrayName ("orig-array-name") and
		/// OrigVarName ("orig-var-name") use "orig", while OriginalArrayRef, OriginalName,
		/// OriginalType and OriginalStructure use "original" in both the field and the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigArrayName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-array-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbRedimArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+redim-array");
		
		/// <summary>
		/// EvalRedimArrayCandidate sits beside other redim lookups: RedimArray ("redim-array"),
		/// VbRedimArray (":vb+redim-array"), RedimMarker ("&amp;redim") and IsRedim ("redim?"). The
		/// exact literal decides which symbol each field holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalRedimArrayCandidate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-redim-array-candidate");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPreserve = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+preserve");
		
		/// <summary>
		/// PreserveSeg ("preserve-seg"), Preserve ("preserve") and VbPreserve (":vb+preserve") are
		/// three separate arguments. The "-seg" suffix and the ":vb+" prefix are part of the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreserveSeg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preserve-seg");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArrayRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-array-ref");
		
		/// <summary>
		/// IsConvertingSharedFilesBridgeElement wraps its text in asterisks.
		/// TempIsConvertingSharedFilesBridgeElement passes
		/// "temp-is-converting-shared-files-bridge-element", with no asterisks and a "temp-"
		/// prefix. The two fields look alike but are set from two different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConvertingSharedFilesBridgeElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-converting-shared-files-bridge-element*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempIsConvertingSharedFilesBridgeElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-is-converting-shared-files-bridge-element");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalArrayRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-array-ref");
		
		/// <summary>
		/// ObjectMarker passes "&amp;object" and ObjectKeyword passes ":object": the same word
		/// appears with an ampersand in one and a colon in the other, so these are two lookups.
		/// IntegerKeyword/IntegerMarker, CharKeyword/CharMarker, ArrayKeyword/ArrayMarker,
		/// FixStringKeyword/FixStringMarker and WithEventsKeyword/WithEventsMarker repeat this
		/// pairing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-array?");
		
		/// <summary>
		/// LogmRedimVariant belongs to the "logm-" group, together with LogmNotNewRulesArrays,
		/// LogmTypesNotSupported, LogmObjNotUpgraded, LogmFixedSizeArraysOnComObjects and
		/// LogmCommonDialogControl. LogEwi passes "log-ewi" without the m, so a search for "logm-"
		/// does not find it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmRedimVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-redim-variant");
		
		/// <summary>
		/// RsSetObjectName and RsGetObjectName keep a hyphen only after "rs" ("rs-setobjectname",
		/// "rs-getobjectname"), and PrevObjectName passes "prevobjectname" with no hyphen at all.
		/// The field names add word breaks that the strings do not have.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjectname");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getobjectname");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrevObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prevobjectname");
		
		/// <summary>
		/// NotifyVariable passes "notify-variable", and NotifyDeclaredVar later passes
		/// "notify-declared-var". One spells out "variable" and the other shortens it, so they are
		/// two different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotifyVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notify-variable");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RedimArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("redim-array");
		
		/// <summary>
		/// IdsArraysLowerBounds and IdsArraysUpperBounds differ only in "lower" and "upper". The
		/// "ids-" group also includes IdsTypesNotSupportedArrays, IdsTypesNotSupportedFlStrings and
		/// IdsObject; all five start with "ids-" and have no prefix character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsArraysLowerBounds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-arrays-lower-bounds");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsArraysUpperBounds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-arrays-upper-bounds");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmNotNewRulesArrays = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-not-new-rules-arrays");
		
		/// <summary>
		/// The string ends in "?" even though the field name has no Is prefix. NegBounds
		/// ("neg-bounds?"), InitResultQuery ("init-result?") and ReDeclaringAFunc
		/// ("re-declaring-a-func?") do the same, so whether a "?" is present has to be read from
		/// the literal, not from the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SupportTypingAssessment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("support-typing-assessment?");
		
		/// <summary>
		/// The string is one run of lower-case letters with no separators.
		/// GetLocalFullyQualifiedName, AddElementDeclarationStats, GetArraySizes,
		/// GetArrayDimensions, GetMapAllSources, GetProject and UpdateSymbolTableAdditionalVars are
		/// written the same way, while most neighbours use hyphens. The capitals in these field
		/// names do not appear in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NonZeroBaseArrayDeclarationType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nonzerobasearraydeclarationtype");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLocalFullyQualifiedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getlocalfullyqualifiedname");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*code-stats*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddElementDeclarationStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addelementdeclarationstats");
		
		/// <summary>
		/// GreaterOrEqual passes "&gt;=" with no leading colon, while MultiplyOperator (":*"),
		/// SubtractOperator (":-") and AssignOperator (":=") carry one. Code that assumes the colon
		/// form for every operator would pass ":&gt;=", a different string from the one this field
		/// holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">=");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsTypesNotSupportedArrays = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-types-not-supported-arrays");
		
		/// <summary>
		/// ProcessingNativeTypeDecl is one of several asterisk-wrapped names that start with
		/// "processing". ProcessingTypeDecl, ProcessingTypeDeclName,
		/// ProcessingTypeDeclInitialization and ProcessingSubBody are the others. They differ only
		/// in their last words, so picking the wrong field still compiles and passes a real but
		/// different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingNativeTypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-native-type-decl*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsNative = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-native");
		
		/// <summary>
		/// VbFixedArray passes ":vb-fixed-array" and FixedArray passes "fixed-array"; the ":vb-"
		/// prefix is the only difference between the two arguments.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFixedArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-fixed-array");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-array");
		
		/// <summary>
		/// ExtensibilityLocalRenaming ("extensibility-local-renaming"), ExtensibilityRemaining and
		/// ExtensibilityRename share the "extensibility-" start. Each is read from its own literal,
		/// so changing one leaves the others as they are.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensibilityLocalRenaming = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-local-renaming");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetArraySizes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getarraysizes");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclareDim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-dim");
		
		/// <summary>
		/// InitResultQuery passes "init-result?" and InitResult passes "init-result", so the
		/// trailing question mark is the whole difference. Init ("init"), InitValue ("init-value"),
		/// InitValueResult ("init-value-result") and GetInitValue ("get-init-value") are further
		/// separate arguments built on the same words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitResultQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-result?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
		
		/// <summary>
		/// MigrateNewType, MigrateArrayWithNew, MigrateFixedStringsArrays and MigrateInitValue all
		/// begin with "migrate-". NewType ("new-type") is a separate lookup, so MigrateNewType and
		/// NewType are two different arguments rather than one text with and without a prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateNewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-new-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateArrayWithNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-array-with-new");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		
		/// <summary>
		/// The text joins "sc" and "fun-call-generic-id" with a plus sign, like
		/// SwFeatureFreeComObjects ("sw-feature+free-com-objects") and the three "dim-list+" names.
		/// The plus sign is part of the string and is not an operator applied at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCallGenericId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call-generic-id");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-length");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplyOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*");
		
		/// <summary>
		/// CharKeyword passes ":char" and CharMarker passes "&amp;char"; FixStringKeyword
		/// (":fix-string") likewise pairs with FixStringMarker ("&amp;fix-string"). Keeping the two
		/// prefixes apart matters because either field is accepted wherever a SymbolAtom is
		/// expected.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixStringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":fix-string");
		
		/// <summary>
		/// RangesToEmptyRanges is one of five range lookups, along with Ranges ("ranges"),
		/// NewRanges ("new-ranges"), PutRanges ("put-ranges") and PutRangesOld ("put-ranges-old").
		/// PutRanges and PutRangesOld differ only by the "-old" suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RangesToEmptyRanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ranges-to-empty-ranges");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
		
		/// <summary>
		/// The text starts with "generatecs-", joining "generate" and "cs" with no hyphen.
		/// GenerateCsharp passes "*generate-csharp*", with asterisks and a hyphen, and the similar
		/// field names hide this difference between the strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsCreateInstanceArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generatecs-create-instance-array");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-result");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsTypesNotSupportedFlStrings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-types-not-supported-fl-strings");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmTypesNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-types-not-supported");
		
		/// <summary>
		/// StructForApiOn passes "structforapi-on?" and StructForApiChanges passes
		/// "structforapichanges". Both keep "structforapi" as one word, but only the first has a
		/// hyphen and a trailing question mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructForApiOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("structforapi-on?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateFixedStringsArrays = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-fixed-strings-arrays");
		
		/// <summary>
		/// CaretT passes the two-character text "^t", while CaretOperator passes the single caret
		/// "^". They are distinct arguments even though one text is a prefix of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretT = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^t");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolI = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterN = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-n");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetArrayDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getarraydimensions");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typestr");
		
		/// <summary>
		/// ParamList, like FunType ("&amp;fun-type"), starts with an ampersand, matching the marker
		/// group, though neither field name ends in Marker. The field-name suffix is not a guide to
		/// the prefix character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFlattenType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-flatten-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolF = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolM = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmapallsources");
		
		/// <summary>
		/// GetIdInfo, GetInfo ("get-info"), SetInfo ("set-info"), BagInfo ("bag-info"), DimInfo
		/// ("dim-info") and Info ("info") are six lookups built around one word, and TypeDeclInfo
		/// adds asterisks. Choosing among them by name alone is easy to get wrong, because each
		/// yields a SymbolAtom of the same static type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIdInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-id-info");
		
		/// <summary>
		/// The arrow "-&gt;" is part of the string "complete-name-&gt;dot"; it is not an operator
		/// applied at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->dot");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
		
		/// <summary>
		/// DotWith ("&amp;dot-with"), DotMarker ("&amp;dot") and TypeDotMarker ("&amp;type-dot")
		/// all start with an ampersand. "&amp;dot" is a prefix of "&amp;dot-with", but the lookups
		/// are separate. ReduceTypeDots ("reduce-type-dots") has no ampersand and uses the plural.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
		
		/// <summary>
		/// The text starts with two greater-than signs, and ShiftTypeDefinition
		/// ("&gt;&gt;type-definition") starts the same way. The field names render "&gt;&gt;" as
		/// Shift, a word that appears in neither string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftLocal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>local");
		
		/// <summary>
		/// GetDotLeftSide ("get-dot-left-side") and GetDotRightSide ("get-dot-right-side") mirror
		/// each other, while GetLeftSide passes "get-left-side" without "dot". LeftSideType
		/// ("left-side-type") is a fourth, separate name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-left-side");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSideType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info");
		
		/// <summary>
		/// The string is "zero?", and the field name turns the trailing question mark into an Is
		/// prefix. IsNumber ("number?"), IsString ("string?"), IsNull ("null?") and IsEqual
		/// ("equal?") follow the same pattern, while StringEquals passes "string=?" with an equals
		/// sign inside.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsZero = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("zero?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLowerBounds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-lower-bounds");
		
		/// <summary>
		/// The text begins with an ampersand even though the field name has no Marker suffix, as
		/// with ParamList, FunType and DimList.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayInconsistentDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array-inconsistent-dimensions");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubtractOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyArithmeticExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
		
		/// <summary>
		/// VbToKeyword passes ":vb+to" and ToMarker passes "&amp;to"; the shared word "to" sits
		/// behind two different prefixes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbToKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+to");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpperBound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upper-bound");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-ranges");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutRanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-ranges");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOptionalParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-optional-param");
		
		/// <summary>
		/// ApplyCodeImprovements wraps its text in asterisks, and, as with the other asterisk
		/// fields, the field name gives no sign of this.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCodeImprovements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");
		
		/// <summary>
		/// PlusMarker passes "&amp;+", an ampersand followed by a plus sign. NegMarker
		/// ("&amp;neg"), ParenMarker ("&amp;paren") and ToMarker ("&amp;to") belong to the same
		/// ampersand group, each with its own literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		
		/// <summary>
		/// Elem ("elem"), Elem1 ("elem1"), Elems ("elems") and Elements ("elements") are four
		/// separate arguments. Elem differs from Elem1 and from Elems by a single character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutRangesOld = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-ranges-old");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		
		/// <summary>
		/// Ini passes "ini" and Init passes "init"; the two strings differ by one trailing letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ini = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ini");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NegMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&neg");
		
		/// <summary>
		/// End passes "end" and EndEntity passes "end-entity"; neither has a prefix character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
		
		/// <summary>
		/// OptionsBase wraps "options-base" in asterisks. Because the field is public and writable,
		/// replacing it with any other SymbolAtom changes what every reader of
		/// UpgradeSymbols.OptionsBase receives from then on.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionsBase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*options-base*");
		
		/// <summary>
		/// The literal is "idx-analize", spelled as shown. A lookup of any other spelling passes a
		/// different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdxAnalize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idx-analize");
		
		/// <summary>
		/// NegBounds passes "neg-bounds?" and NegMarker passes "&amp;neg". The first has no
		/// ampersand, and the second has no suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NegBounds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("neg-bounds?");
		
		/// <summary>
		/// WarningMsg passes "warning-msg" and MsgTypeName passes "msg-type-name"; the abbreviation
		/// "msg" is part of both texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WarningMsg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("warning-msg");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
		
		/// <summary>
		/// IsVarNotDefined passes "is-var-not-defined?" and VarNotDefined passes "var-not-defined".
		/// Here the string itself keeps the "is-" prefix as well as the "?", unlike IsZero or
		/// IsNumber, where the literal has only the "?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVarNotDefined = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-var-not-defined?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarNotDefined = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-not-defined");
		
		/// <summary>
		/// The string joins "array" and "size" into "arraysize", while ArraySize passes
		/// "array-size" with a hyphen, so the two texts differ by that one character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDeclArraySize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-decl-arraysize");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ranges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ranges");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReDeclaringAFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("re-declaring-a-func?");
		
		/// <summary>
		/// PrevType ("prev-type"), PrevObjectName ("prevobjectname") and InhibitSendDeclarationPrev
		/// ("inhibit-send-declaration-prev") place "prev" at the start, joined to the next word,
		/// and at the end respectively.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrevType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rules");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BagInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag-info");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("without-type");
		
		/// <summary>
		/// CurrentSubName, CurrentStatement, CurrentModuleName and CurrentPvresFilePath wrap their
		/// texts in asterisks. PvresFilePath ("pvres-file-path") does not, so CurrentPvresFilePath
		/// and PvresFilePath are different arguments.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-right-side");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixStringMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fix-string");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeTmp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typetmp");
		
		/// <summary>
		/// IsNew passes "new?". NewKeyword passes "new", NewMarker "&amp;new", NewOperator ":new"
		/// and NewVarMarker "&amp;new-var", so five fields share the word and are told apart only
		/// by the prefix or suffix characters in their literals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new?");
		
		/// <summary>
		/// IsRedim passes "redim?" and RedimMarker passes "&amp;redim"; the question mark and the
		/// ampersand are their only difference from a bare "redim".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRedim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("redim?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArraySize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-size");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RedimMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&redim");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Preserve = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("preserve");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new-var");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndEntity = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end-entity");
		
		/// <summary>
		/// RenamesLocalVar ("renames-local-var") and SetRenamesLocalVar ("set-renames-local-var")
		/// differ by the "set-" prefix. RenamesToName ("renames-to-name"), RenamesToMarker
		/// ("&amp;renames-to") and IsRenames ("renames?") are further separate arguments on the
		/// same word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesLocalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames-local-var");
		
		/// <summary>
		/// The string "iscommondialogrenamed?" runs all the words together yet still ends in "?".
		/// CommonDialogBaseName ("commondialogbasename") and LogmCommonDialogControl
		/// ("logm-commondialog-control") write "commondialog" the same way, as one word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCommonDialogRenamed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iscommondialogrenamed?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommonDialogBaseName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("commondialogbasename");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemSuffix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remsuffix");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotifyDeclaredVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notify-declared-var");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateSymbolTableAdditionalVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("updatesymboltableadditionalvars");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUser = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&char");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modified-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructForApiChanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("structforapichanges");
		
		/// <summary>
		/// IsDisposableObj passes "is-disposable-obj" with no question mark.
		/// DisposableObjsCollection passes "*disposable-objs-collection*", with a plural and
		/// asterisks, and the literals alone decide what each field holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDisposableObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-disposable-obj");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisposableObjsCollection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*disposable-objs-collection*");
		
		/// <summary>
		/// The string is "unknown-type?"; the field name's Is prefix stands for the trailing
		/// question mark, as with IsZero.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUnknownType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unknown-type?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-object");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStringRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-res");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmObjNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-obj-not-upgraded");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MsgTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("msg-type-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingTypeDeclInitialization = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-type-decl-initialization*");
		
		/// <summary>
		/// ElseKeyword passes "else" with no colon, unlike IfKeyword's ":if", so the Keyword suffix
		/// of a field name does not mean its text starts with a colon. ListKeyword ("list"),
		/// StringKeyword ("string"), FieldKeyword ("field") and NewKeyword ("new") have no colon
		/// either.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFixStringTypeLiteralSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-fix-string-type-literal-size");
		
		/// <summary>
		/// LongMarker passes "&amp;long". IntegerMarker ("&amp;integer"), StringMarker
		/// ("&amp;string"), VariantMarker ("&amp;variant") and CharMarker ("&amp;char") are the
		/// other type words written with the ampersand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		
		/// <summary>
		/// VbFixedString (":vb-fixed-string"), VbToFixlenStringType ("vb-to-fixlen-string-type")
		/// and FixedStringType ("fixed-string-type") are three separate lookups. The second has no
		/// colon and writes "fixlen" as one word, so the three literals share little text beyond
		/// "string".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFixedString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-fixed-string");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbToFixlenStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-to-fixlen-string-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-string-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecMod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spec-mod");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewPart = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-part");
		
		/// <summary>
		/// The literal reads "is-a-decl-can-not-has-withevents?", with "can-not-has" and
		/// "withevents" written as one word, while the field name says CannotHave. Editing the
		/// literal to match the field name would pass a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDeclCannotHaveWithEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-decl-can-not-has-withevents?");
		
		/// <summary>
		/// WithEventsKeyword (":with-events"), WithEventsMarker ("&amp;with-events"), IsWithEvents
		/// ("with-events?") and WithEventsTable ("*with-events-table*") give "with-events" four
		/// different prefix or suffix forms, unlike the single word "withevents" in
		/// IsDeclCannotHaveWithEvents.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with-events");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDeclInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-decl-info*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ren-name");
		
		/// <summary>
		/// VbctrFlag passes "vbctr-flag" and VbctrlFlag passes "vbctrl-flag". The strings differ by
		/// the single letter "l", and so do the field names, so swapping them still compiles and
		/// passes the other string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbctrFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbctr-flag");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameIfNecessary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-if-necessary");
		
		/// <summary>
		/// ToRes passes "-&gt;res", written with an arrow, and ToResWord passes "to-res", written
		/// with a word. The field names differ only by the Word suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeToInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-to-interface");
		
		/// <summary>
		/// IsComReference passes "is-com-reference?" and IsReference passes "is-reference?". Both
		/// keep "is-" inside the literal and end in "?", and they differ only by "com-".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsComReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-com-reference?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Number = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BagName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftTypeDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>type-definition");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmFixedSizeArraysOnComObjects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-fixedsizearrays-oncomobjects");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmCommonDialogControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-commondialog-control");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-var-name");
		
		/// <summary>
		/// GetCompleteName passes "get-complete-name" and GetCompleteNameSafe passes
		/// "get-complete-name-safe"; only the second literal has the "-safe" suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolT = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		
		/// <summary>
		/// The text has a plus sign between "sw-feature" and "free-com-objects".
		/// SwitchableFeatureManager and IsFeatureOn are separate lookups with texts of their own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureFreeComObjects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+free-com-objects");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChecksIfActivexNotStructNorEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checks-if-activex-not-struct-nor-enum");
		
		/// <summary>
		/// ActivateFreeComObjRules passes "activate-free-comobj-rules", with "comobj" as one word,
		/// while SwFeatureFreeComObjects writes "com-objects" with a hyphen and a plural.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivateFreeComObjRules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activate-free-comobj-rules");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*report-manager*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-variable");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetRenamesLocalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-renames-local-var");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResWord = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsGlobalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-global-var?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexComponentsManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-components-manager*");
		
		/// <summary>
		/// The literal is "extensibility-remaning", spelled as shown rather than as the field name
		/// suggests, and a lookup of any other spelling passes a different string.
		/// ExtensibilityRename ("extensibility-rename") is another separate argument.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensibilityRemaining = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-remaning");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensibilityRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-rename");
		
		/// <summary>
		/// Key ("key"), Context ("context"), Self ("self") and Value ("value") are plain words with
		/// no prefix character; their field names only capitalise them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Context = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("context");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
		
		/// <summary>
		/// The literal is "ppinfo-add-control-arrray", with three r's, spelled as shown. The field
		/// name spells Array with two, and only the literal is passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoAddControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-add-control-arrray");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		
		/// <summary>
		/// AddGlobalVar ("add-global-var") and IsGlobalVar ("is-global-var?") share "global-var",
		/// and only the second ends in "?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGlobalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-global-var");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-variable");
		
		/// <summary>
		/// PropertiesTable ("*properties-table*") and WithEventsTable ("*with-events-table*") share
		/// the "-table*" ending inside asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*properties-table*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutPropCharac = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-prop-charac");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-var-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BasicSkeletonsLoaded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*basic-skeletons-loaded*");
		
		/// <summary>
		/// PutHash passes "puthash" and GetHash passes "gethash", each written as one word.
		/// PutRanges and GetInfo use hyphens, so the put and get names here follow two different
		/// spellings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-events-table*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParserRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parser-rename");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-name");
		
		/// <summary>
		/// SkeletonEval ("skeleton-eval") is a prefix of the text of
		/// SkeletonEvalExtractedDesignControlDecls, and DimSkeletonEvalExtensibilityPoint puts
		/// "dim-" in front of it. BasicSkeletonsLoaded and LoadingUserSkeletons use the plural
		/// "skeletons" inside asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		
		/// <summary>
		/// The string starts with "set-" and ends with "?", like SetTyperDeclaredWithNew.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsIntToShortForced = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-int-to-short-forced?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
		
		/// <summary>
		/// RenamingTable is wrapped in asterisks. AddRenaming ("add-renaming"), ParserRename
		/// ("parser-rename"), RenName ("ren-name") and RenameIfNecessary ("rename-if-necessary")
		/// write the word four different ways.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddRenaming = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-renaming");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNameAndType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-name-and-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim");
		
		/// <summary>
		/// DimListExistType ("dim-list+exist-type"), DimListInsDecl ("dim-list+ins-decl") and
		/// DimListDecls ("*dim-list+decls*") put a plus sign after "dim-list", while DimList passes
		/// "&amp;dim-list", with an ampersand and no plus sign. DimListDecls also carries
		/// asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimListExistType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim-list+exist-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimListInsDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim-list+ins-decl");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimListDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*dim-list+decls*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-decls");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadingUserSkeletons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*loading-user-skeletons*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolveAliases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solve-aliases");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeDots = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-type-dots");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
		
		/// <summary>
		/// ApplyDeftypes passes "apply-deftypes", with "deftypes" as one word, while DefKeyword
		/// passes ":def" with a colon.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyDeftypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-deftypes");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Init = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string=?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRenamed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-renamed?");
		
		/// <summary>
		/// The literal "*is-migrating-a-webclass?*" combines asterisks with a question mark inside
		/// them. IsMigratingInitValue ("*is-migrating-init-value?*"), IsMigratingUserControl
		/// ("*is-migrating-usercontrol?*") and InhibitSendDeclarationOut have the same form, so
		/// neither the asterisks nor the "?" can be left out when matching these texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingWebClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-webclass?*");
		
		/// <summary>
		/// VerifyWcWord passes "verify-wc-word?" with the abbreviation "wc", while
		/// IsMigratingWebClass spells out "webclass".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VerifyWcWord = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verify-wc-word?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elem1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elems");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WebItemProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*webitem-properties*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDuplicateElementWithContainer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-duplicate-element-with-container?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingTypeDeclName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-type-decl-name*");
		
		/// <summary>
		/// IsEnum passes "is-a-enum?", with "a" rather than "an"; the literal is spelled as shown,
		/// and the field name leaves the article out.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");
		
		/// <summary>
		/// TypeMarker passes "&amp;type", TypeSymbol "type", IsTypeQuery "type?", TypeDotMarker
		/// "&amp;type-dot", TypeName "type-name", Type2 "type2" and TypeStr "typestr". These seven
		/// fields share the word and are told apart by a prefix, a suffix, or letters or digits
		/// joined to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingTypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-type-decl*");
		
		/// <summary>
		/// The literal joins "keywordinconflict" and "incontext" with a single hyphen and has no
		/// trailing "?", though the field name begins with Is.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordInConflictInContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-keywordinconflict-incontext");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetRenamedIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getrenamedidentifier");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbctrlFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbctrl-flag");
		
		/// <summary>
		/// RenamesToName passes "renames-to-name" and RenamesToMarker passes "&amp;renames-to".
		/// RenamedName ("renamed-name") and GetRenamedName ("get-renamed-name") use "renamed", not
		/// "renames".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesToName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames-to-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
		
		/// <summary>
		/// RStatement passes "r-statement", where a hyphen joins the single letter to the word,
		/// unlike SymbolR, which passes "r" alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
		
		/// <summary>
		/// CallKeyword (":call"), ConstructorKeyword (":constructor"), SeqKeyword (":seq") and
		/// NewOperator (":new") all begin with a colon, whatever suffix the field name uses.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		
		/// <summary>
		/// RestName passes "restname" as one word. Rest ("rest") and NewRest ("new-rest") are
		/// separate lookups further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("restname");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingSubBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-sub-body*");
		
		/// <summary>
		/// AddPostStats and AddPreStats differ only in "post" and "pre", as do PostStats
		/// ("post-stats") and PreStats ("pre-stats"). StatementsControl and CodeStats are
		/// asterisk-wrapped strings of their own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPostStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-post-stats");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-stats");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-stats");
		
		/// <summary>
		/// AssignOperator passes ":=" and EqualsMarker passes "&amp;="; both end in an equals sign
		/// and differ only in the first character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		
		/// <summary>
		/// IdKeyword passes ":id" and IdMarker passes "&amp;id", another colon and ampersand pair
		/// built on the same word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamed-name");
		
		/// <summary>
		/// SetMarker ("&amp;set"), IsSet ("set?") and IsSetFlag ("is-set?") are three lookups built
		/// on "set". IsSet and IsSetFlag differ by the "is-" prefix inside the literal, which their
		/// field names do not show.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-statement");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValueResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-value-result");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingInitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-init-value?*");
		
		/// <summary>
		/// InhibitSendDeclarationOut passes "*inhibit-send-declaration-out?*", with asterisks and a
		/// question mark, while InhibitSendDeclarationPrev passes "inhibit-send-declaration-prev"
		/// with neither.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InhibitSendDeclarationOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inhibit-send-declaration-out?*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InhibitSendDeclarationPrev = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inhibit-send-declaration-prev");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUserControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
		
		/// <summary>
		/// The text is "userctrl-change-to-this", with "userctrl" as one word, while
		/// IsMigratingUserControl spells "usercontrol" in full.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserCtrlChangeToThis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("userctrl-change-to-this");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateInitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-init-value");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValidChangeInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("valid-change-init?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeToNotScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type-to-not-scalar");
		
		/// <summary>
		/// This static field is named GetType, so member lookup on UpgradeSymbols finds it and
		/// hides the inherited object.GetType method of the same name. Inside the class, and on any
		/// expression typed as UpgradeSymbols, GetType binds to this field. Getting the runtime
		/// type needs a cast to object first, as in ((object)x).GetType().
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-reference?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInitializationValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-initialization-value");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSetFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-set?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-init-value");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-value");
		
		/// <summary>
		/// Bag ("bag"), BagInfo ("bag-info") and BagName ("bag-name") are three lookups; the bare
		/// word and the hyphenated forms are distinct arguments.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim-info");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
		
		/// <summary>
		/// IsRenames passes "renames?" and IsRenamed passes "is-renamed?". One leaves "is-" out of
		/// the text and the other keeps it, and the two verb forms differ by one letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRenames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsWithEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with-events?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
		
		/// <summary>
		/// VbType passes "vb-type" and VbUserType passes "vb-user-type". VbTypeToNotScalar
		/// ("vb-type-to-not-scalar") begins with the same text as VbType but is a separate lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-events");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesToMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&renames-to");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentPvresFilePath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-pvres-file-path*");
		
		/// <summary>
		/// ControlName passes "control-name" with a hyphen, and ControlNameKey passes "controlname"
		/// without one. ControlIndex ("controlindex") and DesignerName ("designername") also write
		/// their words as one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
		
		/// <summary>
		/// The field is named QualaraProjectInfoGetPath, but the literal is
		/// "crsprojectinfo-getpath". Code reading this field gets the symbol for that literal, and
		/// a search for the words in the field name will not find the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetPath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getpath");
		
		/// <summary>
		/// ProjectFilePath passes "project-file-path" and ProjectFilePathKey passes
		/// "projectfilepath". As with ControlNameKey, the field with the Key suffix holds the form
		/// written as one word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectFilePath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("project-file-path");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadFromString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("read-from-string");
		
		/// <summary>
		/// PreProcessingPhase wraps "pre-processing-phase" in asterisks and has a hyphen after
		/// "pre", which the field name writes as PreProcessing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcessingPhase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*pre-processing-phase*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PvresFilePath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pvres-file-path");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controlindex");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlNameKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controlname");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DesignerName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("designername");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectFilePathKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("projectfilepath");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Info = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExtractedDesignControlPropertyValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-extracted-design-control-property-values");
		
		/// <summary>
		/// TdbTime and TdbDate open a group that starts with "tdb-"; TdbGridColumns, TdbGridColumn,
		/// TdbGridSplit, TdbGridSplits, TdbGridStyles and TdbGridGrid follow. TdbGridColumns and
		/// TdbGridColumn, like TdbGridSplits and TdbGridSplit, differ only by a final "s".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TdbTime = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tdb-time");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TdbDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tdb-date");
		
		/// <summary>
		/// Props5 passes "props5", and Props4, Props3, Props2, Props1 and Props follow in falling
		/// order further down. The digit is part of each literal, so Props and Props1 are separate
		/// lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props5");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TdbGridColumns = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tdb-grid-columns");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TdbGridSplit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tdb-grid-split");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TdbGridSplits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tdb-grid-splits");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props4");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props3");
		
		/// <summary>
		/// Type2 passes "type2", with the digit joined to the word and no hyphen.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
		
		/// <summary>
		/// NameSymbol passes the plain word "name"; the Symbol suffix exists only in the field
		/// name. ColName passes "colname" and FieldName passes "field-name", so "name" is attached
		/// three different ways.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Styles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("styles");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TdbGridStyles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tdb-grid-styles");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TdbGridColumn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tdb-grid-column");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TdbGridGrid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tdb-grid-grid");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("colname");
		
		/// <summary>
		/// BeginPropertyMarker passes "&amp;begin-property". VbPropMarker passes "&amp;vb-prop",
		/// shortening "property" to "prop", as FontProp and PutPropCharac also do.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeginPropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&begin-property");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-type");
		
		/// <summary>
		/// The text "*symbol-table*" is looked up like every other literal here. The field is a
		/// SymbolAtom, not the table itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
		
		/// <summary>
		/// GetMapAlias passes "get-map-alias" and GetMapAllSources passes "getmapallsources". One
		/// is hyphenated and the other is one word, though the field names look parallel.
		/// SolveAliases ("solve-aliases") uses the plural.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-map-alias");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-rest");
		
		/// <summary>
		/// Symbol3 passes "s3", and Symbol2 and Symbol1 below pass "s2" and "s1". The letter s is
		/// in each of these literals but missing from the three field names, while SymbolS0 keeps
		/// it for "s0", so Symbol1 holds "s1", not "1".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Symbol3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		
		/// <summary>
		/// FontProp ("font-prop") and FontRest ("font-rest") share "font-". Rest ("rest") and
		/// NewRest ("new-rest") are separate lookups of the last word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-prop");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Symbol2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Symbol1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props");
		
		/// <summary>
		/// The text repeats that of GetExtractedDesignControlPropertyValues after a different first
		/// word. SkeletonEvalExtractedDesignControlDecls ends in "decls" instead of
		/// "property-values".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FilterExtractedDesignControlPropertyValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filter-extracted-design-control-property-values");
		
		/// <summary>
		/// BinaryPropertiesInhibitExtraction wraps its text in asterisks and puts "inhibit" in the
		/// middle, while InhibitSendDeclarationOut puts it first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BinaryPropertiesInhibitExtraction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*binary-properties-inhibit-extraction*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalExtractedDesignControlDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-extracted-design-control-decls");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		
		/// <summary>
		/// TheDim passes "the-dim", keeping the article in the literal. DeclareDim ("declare-dim")
		/// and DimMarker ("&amp;dim") are different arguments built on the same word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheDim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-dim");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimSkeletonEvalExtensibilityPoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim-skeleton-eval-extensibility-point");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		
		/// <summary>
		/// CallXOperator passes "callxoperator" as one word, while CallKeyword passes ":call" with
		/// a colon; the two texts have only "call" in common.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		
		/// <summary>
		/// MapSegment passes "map-segment", putting "segment" last as AppendSegment does, unlike
		/// SegmentFirst and the other names that start with "segment-".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		
		/// <summary>
		/// Eval ("eval") is a prefix of EvalDepthFirst's "eval-depth-first" and of
		/// EvalRedimArrayCandidate's text, yet each remains its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		
		/// <summary>
		/// ResultSymbol passes the plain word "result". InitResult and InitValueResult end in it
		/// but are different arguments.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		
		/// <summary>
		/// Runs last among these initializers. The literal is "*deff-identation*", spelled as shown
		/// with asterisks, and the field holds the symbol for exactly that text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
