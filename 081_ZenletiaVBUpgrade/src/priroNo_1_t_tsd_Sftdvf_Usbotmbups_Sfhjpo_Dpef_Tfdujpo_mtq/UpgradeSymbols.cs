/*
 * Gives other code named, ready-made SymbolAtom values so it can refer to these symbols without
 * repeating the string lookups itself. Each public static field gets its value from one call to
 * the parser's SymbolTable.getSymbol with a fixed string. C# runs these static field initializers
 * in the order they are written, no later than the first access to any of the fields; the class
 * declares no static constructor. No instance state exists, because every field is static and the
 * constructor is empty, so creating or serializing an instance carries none of these symbols. Each
 * field holds only what getSymbol returns for its exact string, whatever the field's own name
 * says.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	[Serializable]
	public partial class UpgradeSymbols
	{
		/// <summary>
		/// Sets nothing, since the class has no instance fields. The symbols are read through the
		/// type name, as in UpgradeSymbols.EqualSymbol, so calling this constructor is never needed
		/// to reach them.
		/// </summary>
		public UpgradeSymbols()
		{
		}
		/// <summary>
		/// This is the first initializer in text order, so its getSymbol call runs first when the
		/// static fields are set up. If any initializer in this class throws, the runtime wraps the
		/// exception in a TypeInitializationException. Every later access to any field here then
		/// fails the same way, not only the field whose lookup broke.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		/// <summary>
		/// The leading percent sign is part of the looked-up text. "%user-type" and a bare
		/// "user-type" are therefore two different strings passed to getSymbol, so adding or
		/// dropping the sign changes which symbol this field holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
		/// <summary>
		/// "%args" is a separate lookup string from "arguments" and "new-arguments" in the fields
		/// below. Code that means one of them must use its exact field, because the three strings
		/// are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgumentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-arguments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arguments");
		/// <summary>
		/// The asterisks are part of the string. This field and any field for the bare name
		/// "current-class-event-name-list" would come from separate calls with different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassEventNameListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-event-name-list*");
		/// <summary>
		/// A trailing question mark is kept in the string here, as in "equal?", "null?", "string?"
		/// and "empty-segment?". Leaving it off would look up a different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialElementsToDeleteSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-elements-to-delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LinkedLinesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("linked-lines");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromMethodToEventElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-method-to-event-element");
		/// <summary>
		/// This field and PerformGeneralImportsToClassFileSymbol further down differ only by the
		/// "perform-" inside the asterisks. That makes them two distinct lookups, and a typo in
		/// either string would yield a different symbol, not an error at compile time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneralImportsToClassFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*general-imports-to-class-file*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheNewImportsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-new-imports");
		/// <summary>
		/// "%imports", "imports-elements" and "the-new-imports" share a word but are three separate
		/// strings. Each field is bound only to its own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%imports");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportsElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imports-elements");
		/// <summary>
		/// Uses the singular "reference". AddGeneralReferencesToProjectFileSymbol further down uses
		/// the plural "references" in its string, so the two strings are not spelled alike beyond
		/// the added words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneralReferenceToProjectFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*general-reference-to-project-file*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddProjectReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-project-reference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
		/// <summary>
		/// The field's name and its string do not match word for word; the lookup text is
		/// "crsprojectinfo-addreference". Only that string reaches getSymbol, so renaming the field
		/// leaves the fetched symbol unchanged, while editing the string changes it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoAddReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-addreference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference");
		/// <summary>
		/// The looked-up text is the single letter "a". Only that letter goes to getSymbol, so the
		/// words in the field name play no part in which symbol is returned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstPlaceholderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		/// <summary>
		/// Same pattern as the field above, with the single letter "b" as the whole lookup string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondPlaceholderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		/// <summary>
		/// "pre-region", "region-body" and "post-region" are plain names without a percent sign.
		/// They are distinct from the percent-prefixed region strings declared further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreRegionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-region");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionBodySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("region-body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostRegionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-region");
		/// <summary>
		/// "region-end" here and "%region-end" in RegionEndMarkerSymbol differ only by the percent
		/// sign. The field names keep them apart, so choosing the wrong field silently gives the
		/// other symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionEndSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("region-end");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionStartSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("region-start");
		/// <summary>
		/// The field name repeats the whole string word for word. Any edit to one should be matched
		/// in the other so that the name keeps describing the text it looks up.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StoreResultPublicInstancePropertiesIntoPublicInstancePropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("store-result-public-instance-properties-into-public-instance-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		/// <summary>
		/// "segment-minus" sits beside "segment-includes?", "segment-remove-portion", "map-segment"
		/// and "empty-segment?". Each is its own string and none is built from another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicFieldSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("public-field");
		/// <summary>
		/// The "01" suffix is part of the text. "variable-list01" differs from "%variable-list" in
		/// VariableListSymbol by both the prefix and the suffix, so the two fields hold results of
		/// unrelated lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableList01Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable-list01");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableRest01Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable-rest01");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
		/// <summary>
		/// "var-rest01" and "%var" differ by more than a suffix. One carries the percent sign and
		/// the other the "-rest01" ending, so they are separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarRest01Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-rest01");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementFieldSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element-field");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateFieldSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("private-field");
		/// <summary>
		/// "property-rest01", "property-rest02" and PropertyRestSymbol's "property-rest" are three
		/// strings. The numbered ones are not derived from the unnumbered one; each is fetched on
		/// its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyRest01Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-rest01");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyRest02Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-rest02");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%get-property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		/// <summary>
		/// The "get" here makes "property-get-rest01" distinct from "property-rest01". The two
		/// pairs of numbered fields must not be swapped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyGetRest01Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-get-rest01");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyGetRest02Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-get-rest02");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		/// <summary>
		/// A plain hyphenated name with no prefix. It is looked up as the full text
		/// "private-field-id-name", not put together from PrivateFieldSymbol and IdSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateFieldIdNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("private-field-id-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultPublicInstancePropertiesAccumulativeStatementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-public-instance-properties-accumulative-statements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultPublicInstancePropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-public-instance-properties");
		/// <summary>
		/// The "-final" ending is the only difference from the string on the next line. The two
		/// fields hold results of two separate getSymbol calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultPrivateFieldSpecificPropertiesAccumulativeStatementsFinalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-private-field-specific-properties-accumulative-statements-final");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultPrivateFieldSpecificPropertiesAccumulativeStatementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-private-field-specific-properties-accumulative-statements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-element");
		/// <summary>
		/// "s2" is declared before "s1", so its initializer runs first. Swapping the two
		/// declarations changes only the order of the calls; each field still gets the symbol for
		/// its own string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		/// <summary>
		/// "partial-code" and "full-code" are separate strings with no percent sign.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PartialCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("partial-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FullCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRemovePortionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-remove-portion");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForSpecificClassificationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-specific-classification");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code-elements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBlankAndCommentLinesIfRequiredSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-blank-and-comment-lines-if-required");
		/// <summary>
		/// "%final", "%enum" and "%structure" carry the percent sign, while "enum-name" in
		/// EnumNameSymbol does not. Each field's string must be kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%final");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%enum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%structure");
		/// <summary>
		/// "rest1" and "rest2" have no hyphen before the digit, unlike "variable-rest01" and the
		/// other numbered names above. The exact spelling, including the missing hyphen, is what
		/// getSymbol receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
		/// <summary>
		/// "%implements" and "implement-rest" differ in prefix and in plural form. They are not two
		/// spellings of one lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%implements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implement-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
		/// <summary>
		/// Destructor and constructor each get their own percent-prefixed string, separate from
		/// "%method" above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDestructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class-destructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class-constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable-rest");
		/// <summary>
		/// The four access strings here are "%friend", "%public", "%shared" and "%private".
		/// "modifiers-list" sits between them without a prefix, and each field is independent of
		/// the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%friend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiersListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%shared");
		/// <summary>
		/// "%variable-list" and "%variable" are separate strings. Neither field is set from the
		/// other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
		/// <summary>
		/// "%property" carries the prefix, while "property-name" two fields below does not, so the
		/// two lookups are unrelated.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassElementsResultsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-elements-results");
		/// <summary>
		/// The slashes sit inside a string literal, so C# reads them as text, not as the start of a
		/// comment. The lookup is for the three characters "%//".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineCommentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%//");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockCommentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/*");
		/// <summary>
		/// The field name is shorter than the string, which also contains "class-elements" and
		/// "related". The lookup uses the full starred text exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*perform-post-colon-upgrade-analysis-class-elements-current-object-related-code*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%upgrade-todo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DelegateDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%delegate-decl");
		/// <summary>
		/// The field name leaves out the "-from-current-element-and-context" tail that the string
		/// contains. Only the string decides the symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateNewResultStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-new-result-structure-from-current-element-and-context");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%event");
		/// <summary>
		/// "attribute-list", "%attribute-list" on the next line and "attr-list" after it are three
		/// different strings. Code must pick the field whose text it means.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attribute-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttrListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attr-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element");
		/// <summary>
		/// The field name drops the "post-colon-upgrade-analysis" words that the starred string
		/// contains. Editing the name does not alter the lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformGenerateEmptyRegionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*perform-post-colon-upgrade-analysis-generate-empty-regions*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		/// <summary>
		/// "%region-end-no-quoted" and "%region-start-no-quoted" extend the "%region-end" and
		/// "%region-start" strings below with a "-no-quoted" ending. They are fetched separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionEndNoQuotedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%region-end-no-quoted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionStartNoQuotedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%region-start-no-quoted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionEndMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%region-end");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("region-name");
		/// <summary>
		/// The percent-prefixed "%region-start" differs from RegionStartSymbol's "region-start"
		/// only by the sign, like the end markers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionStartMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%region-start");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%blank-line");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code-segment");
		/// <summary>
		/// The string's spelling of the last word differs from the field name's. getSymbol receives
		/// the string as written, so renaming the field leaves the looked-up text unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateRegionForCodeIfRequiredSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-region-for-code-if-requiered");
		/// <summary>
		/// These "the-" strings are distinct from the unprefixed names further down, for example
		/// "the-private-methods" here against "private-methods" in PrivateMethodsSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheEventsDelegatesMembersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-events-delegates-members");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThePrivateMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-private-methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformMethodsEventsReorganizationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("perform-methods-events-reorganization");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThePublicStaticPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-public-static-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThePrivateStaticPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-private-static-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThePublicInstancePropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-public-instance-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThePrivateFieldsPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-private-fields-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformFieldsAndPropertiesReorganizationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("perform-fields-and-properties-reorganization");
		/// <summary>
		/// The string ends in "-result". This separates it from
		/// "perform-fields-and-properties-reorganization" in the field just above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldsAndPropertiesReorganizationResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fields-and-properties-reorganization-result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestClassMembersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-class-members");
		/// <summary>
		/// From here the fields mostly come in pairs: a "collect-information-for-" string followed
		/// by a shorter one. The shorter one is its own lookup, not cut from the longer text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForEventsDelegatesMembersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-events-delegates-members");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventsDelegatesMembersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("events-delegates-members");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForPublicInstanceMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-public-instance-methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicInstanceMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("public-instance-methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForPrivateMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-private-methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("private-methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForPublicStaticMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-public-static-methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicStaticMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("public-static-methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForPrivateStaticMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-private-static-methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateStaticMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("private-static-methods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForConstructorsDestructorsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-constructors-destructors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorsDestructorsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constructors-destructors");
		/// <summary>
		/// The collect string says "public-instance-fields-properties", but the next field's string
		/// is "public-instance-properties" with no "fields". The pair does not share a common tail.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForPublicInstanceFieldsPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-public-instance-fields-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicInstancePropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("public-instance-properties");
		/// <summary>
		/// Unlike the public and static pairs, this pair keeps "fields" in both strings:
		/// "collect-information-for-private-fields-properties" and "private-fields-properties".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForPrivateFieldsPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-private-fields-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateFieldsPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("private-fields-properties");
		/// <summary>
		/// Both the public and private static collect strings contain "fields", but the fields that
		/// follow them look up "public-static-properties" and "private-static-properties" without
		/// it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForPublicStaticFieldsPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-public-static-fields-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicStaticPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("public-static-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForPrivateStaticFieldsPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-private-static-fields-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateStaticPropertiesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("private-static-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForConstantsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-constants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForPublicTypesEnumSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-public-types-enum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicTypesEnumSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("public-types-enum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForPrivateTypesEnumSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-private-types-enum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateTypesEnumSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("private-types-enum");
		/// <summary>
		/// The alternation of collect and result strings breaks here.
		/// "perform-code-analysis-for-class-elements" comes before "interface-members", though
		/// declaration order affects only the order of the getSymbol calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForInterfaceMembersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-interface-members");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformCodeAnalysisForClassElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("perform-code-analysis-for-class-elements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceMembersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-members");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformPostColonUpgradeAnalysisClassElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*perform-post-colon-upgrade-analysis-class-elements*");
		/// <summary>
		/// "resultdesigner", "epair" and "resultcode" are written as single words with no hyphens,
		/// and getSymbol receives them exactly so.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultDesignerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultdesigner");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultcode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformAnalysisOnTheseObjectsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("perform-analysis-on-these-objects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewClassElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-class-elements");
		/// <summary>
		/// "%unit" and "%package" carry the percent sign, while their "-header" and "-tail"
		/// companions do not. The six strings are independent.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%unit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitHeaderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unit-header");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitTailSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unit-tail");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackageSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%package");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackageHeaderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("package-header");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackageTailSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("package-tail");
		/// <summary>
		/// "%class" is prefixed, while "class-name", "class-elements", "new-class-elements" and
		/// "class-elements-results" are plain. Each is fetched by its own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-elements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformGeneralImportsToClassFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*perform-general-imports-to-class-file*");
		/// <summary>
		/// "class-files" is plural here, while the starred string in
		/// PerformGeneralImportsToClassFileSymbol above ends in the singular "class-file". Each
		/// must stay exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGeneralImportsToClassFilesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-general-imports-to-class-files");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformGeneralReferenceToProjectFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*perform-general-reference-to-project-file*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGeneralReferencesToProjectFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-general-references-to-project-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformFormatAndReorderMembersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*perform-format-and-reorder-members*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatAndReorderMembersPostColonUpgradeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-and-reorder-members-post-colon-upgrade");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostColonUpgradeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-colon-upgrade");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// A single run-together word with no hyphens. It is kept exactly as written, since any
		/// change in spelling or case is a different lookup string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// The whole lookup string is the single letter "x".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// "eval-depth-first" is a separate string from "eval" two fields above, not built from it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer in text order, so its lookup is the final one performed
		/// while the static fields are set up. A field added below it would be initialized after
		/// it. Its string's spelling differs from common English, but only the exact text reaches
		/// getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
