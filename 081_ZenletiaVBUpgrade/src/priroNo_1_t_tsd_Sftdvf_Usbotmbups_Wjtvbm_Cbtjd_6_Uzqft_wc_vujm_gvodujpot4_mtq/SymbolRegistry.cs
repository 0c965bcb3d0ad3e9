/*
 * Looks up a fixed list of names through SymbolTable.getSymbol and keeps each resulting SymbolAtom
 * in a public static field, so other code can use an atom through a typed C# field instead of
 * repeating its spelling. All the work happens in static field initializers. C# runs these in
 * textual order, at some point before any of the fields is first read. No method of the class does
 * anything, and reaching the fields does not need an instance. The fields are not readonly, so one
 * assignment anywhere changes the value every reader in the process sees.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq {
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser;


	/// <summary>
	/// The attribute lets an instance go through binary serialization, but the class declares no
	/// instance fields, so a serialized instance carries no data. Static fields such as the symbols
	/// below are not written by the formatter. On the reading side they come from that process's
	/// own static initializers.
	/// </summary>
	[Serializable()]
	public class SymbolRegistry 
	{
		/// <summary>
		/// The constructor sets nothing, and none of the static fields depends on it. Code normally
		/// reaches the symbols through the class name, as SymbolRegistry.NameSymbol, without
		/// creating an instance.
		/// </summary>
		public SymbolRegistry()
		{
		}
		
		/// <summary>
		/// Each initializer passes a literal string to SymbolTable.getSymbol, so the atom a field
		/// holds is chosen by that text alone, never by the field name. Renaming a field keeps its
		/// lookup. Editing the quoted text changes the atom for every reader of the field. If any
		/// of these calls throws, the runtime reports a TypeInitializationException on first
		/// access, and later accesses to any field of this class fail the same way, since static
		/// initialization is not retried.
		/// </summary>
		public static SymbolAtom GenerateCSharpSymbol = SymbolTable.getSymbol( "*generate-csharp*" );
		/// <summary>
		/// These two lookups run before the one for condition on the next line and the ":?" text
		/// after it, because initializers follow the order of the lines. Nothing in this class
		/// groups the four; each is fetched on its own.
		/// </summary>
		public static SymbolAtom FalseExpSymbol = SymbolTable.getSymbol( "false-exp" );
		public static SymbolAtom TrueExpSymbol = SymbolTable.getSymbol( "true-exp" );
		public static SymbolAtom ConditionSymbol = SymbolTable.getSymbol( "condition" );
		public static SymbolAtom ConditionalOpSymbol = SymbolTable.getSymbol( ":?" );
		public static SymbolAtom ExtendsSymbol = SymbolTable.getSymbol( "%extends" );
		/// <summary>
		/// The percent sign is part of the looked-up text. "%id" here, "id", "&amp;id" and ":id"
		/// further down are four different strings, each passed to its own getSymbol call. A field
		/// set from one of them cannot stand in for the others.
		/// </summary>
		public static SymbolAtom IdMarkerSymbol = SymbolTable.getSymbol( "%id" );
		public static SymbolAtom UserTypeMarkerSymbol = SymbolTable.getSymbol( "%user-type" );
		/// <summary>
		/// The trailing question mark belongs to the string. "starts-with" without it would be a
		/// different argument to getSymbol.
		/// </summary>
		public static SymbolAtom StartsWithSymbol = SymbolTable.getSymbol( "starts-with?" );
		public static SymbolAtom FullNameSymbol = SymbolTable.getSymbol( "full-name" );
		public static SymbolAtom TheImportSymbol = SymbolTable.getSymbol( "the-import" );
		/// <summary>
		/// This text and the three other add-...-project-reference strings below, for COM, NuGet
		/// and plain references, are separate lookups. Each field reflects only its own spelling.
		/// </summary>
		public static SymbolAtom NotifyAddProjectReferenceSymbol = SymbolTable.getSymbol( "notify-add-project-reference" );
		public static SymbolAtom ToolSymbol = SymbolTable.getSymbol( "tool" );
		public static SymbolAtom MinorSymbol = SymbolTable.getSymbol( "minor" );
		public static SymbolAtom MajorSymbol = SymbolTable.getSymbol( "major" );
		public static SymbolAtom LcidSymbol = SymbolTable.getSymbol( "lcid" );
		public static SymbolAtom GuidSymbol = SymbolTable.getSymbol( "guid" );
		/// <summary>
		/// The first part of this field's name does not appear in the looked-up text. A search for
		/// uses made through the string must therefore use the quoted text, not the field name. The
		/// same holds for the addreference variant further down.
		/// </summary>
		public static SymbolAtom QualaraProjectInfoAddComReferenceSymbol = SymbolTable.getSymbol( "crsprojectinfo-addcomreference" );
		public static SymbolAtom AddComProjectReferenceSymbol = SymbolTable.getSymbol( "add-com-project-reference" );
		public static SymbolAtom VersionSymbol = SymbolTable.getSymbol( "version" );
		public static SymbolAtom AddNugetProjectReferenceSymbol = SymbolTable.getSymbol( "add-nuget-project-reference" );
		public static SymbolAtom RefFullNameSymbol = SymbolTable.getSymbol( "ref-full-name" );
		public static SymbolAtom GetProjectSymbol = SymbolTable.getSymbol( "getproject" );
		public static SymbolAtom QualaraProjectInfoAddReferenceSymbol = SymbolTable.getSymbol( "crsprojectinfo-addreference" );
		public static SymbolAtom AddProjectReferenceSymbol = SymbolTable.getSymbol( "add-project-reference" );
		public static SymbolAtom GetClassParentSymbol = SymbolTable.getSymbol( "get-class-parent" );
		public static SymbolAtom ToSymbol = SymbolTable.getSymbol( "&to" );
		public static SymbolAtom EndSymbol = SymbolTable.getSymbol( "end" );
		public static SymbolAtom GetArraySizesSymbol = SymbolTable.getSymbol( "getarraysizes" );
		/// <summary>
		/// Operators are looked up as plain text, exactly like names. "&lt;=" here, "&lt;" and
		/// "&gt;" below, "=" and "&lt;&gt;" each go through their own call, and "&lt;&gt;" is not
		/// built from "&lt;" and "&gt;".
		/// </summary>
		public static SymbolAtom LessOrEqualSymbol = SymbolTable.getSymbol( "<=" );
		/// <summary>
		/// The looked-up text is the single letter e. The field name is only the C# label for it
		/// and takes no part in the lookup. Other one- and two-letter strings below work the same
		/// way.
		/// </summary>
		public static SymbolAtom ElementSymbol = SymbolTable.getSymbol( "e" );
		public static SymbolAtom VbOptionalParamSymbol = SymbolTable.getSymbol( ":vb-optional-param" );
		public static SymbolAtom ClauseSymbol = SymbolTable.getSymbol( "c" );
		public static SymbolAtom AddProjectNameSymbol = SymbolTable.getSymbol( "add-project-name" );
		public static SymbolAtom GetArrayDimensionsSymbol = SymbolTable.getSymbol( "getarraydimensions" );
		public static SymbolAtom ExprPairSymbol = SymbolTable.getSymbol( "epair" );
		public static SymbolAtom LessThanSymbol = SymbolTable.getSymbol( "<" );
		public static SymbolAtom SecondSegmentSymbol = SymbolTable.getSymbol( "s2" );
		public static SymbolAtom EmptySegmentSymbol = SymbolTable.getSymbol( "empty-segment?" );
		/// <summary>
		/// The leading colon is part of the string, so ":dimlist", ":undetrange" and ":dimrange"
		/// are distinct from any spelling without it.
		/// </summary>
		public static SymbolAtom DimListSymbol = SymbolTable.getSymbol( ":dimlist" );
		public static SymbolAtom RangesSymbol = SymbolTable.getSymbol( "ranges" );
		public static SymbolAtom LastSymbol = SymbolTable.getSymbol( "last" );
		public static SymbolAtom DimensionSymbol = SymbolTable.getSymbol( "d" );
		public static SymbolAtom ConflictSymbol = SymbolTable.getSymbol( "conflict?" );
		public static SymbolAtom ResultDimsSymbol = SymbolTable.getSymbol( "result-dims" );
		public static SymbolAtom FlatArrayDimensionsSymbol = SymbolTable.getSymbol( "flatarraydimensions" );
		public static SymbolAtom UndetRangeSymbol = SymbolTable.getSymbol( ":undetrange" );
		public static SymbolAtom InconsistentStartSymbol = SymbolTable.getSymbol( "inconsistentstart" );
		public static SymbolAtom DimRangeSymbol = SymbolTable.getSymbol( ":dimrange" );
		public static SymbolAtom Dimension1Symbol = SymbolTable.getSymbol( "d1" );
		public static SymbolAtom StartSymbol = SymbolTable.getSymbol( "start" );
		public static SymbolAtom CurrentIndexSymbol = SymbolTable.getSymbol( "currentidx" );
		public static SymbolAtom AllSymbol = SymbolTable.getSymbol( "all" );
		public static SymbolAtom GreaterThanSymbol = SymbolTable.getSymbol( ">" );
		public static SymbolAtom SegmentLengthSymbol = SymbolTable.getSymbol( "segment-length" );
		public static SymbolAtom EqualSymbol = SymbolTable.getSymbol( "=" );
		public static SymbolAtom SegmentFirstSymbol = SymbolTable.getSymbol( "segment-first" );
		public static SymbolAtom GetInitialIndexForAllDimsSymbol = SymbolTable.getSymbol( "getinitialindexforalldims" );
		/// <summary>
		/// The asterisks at both ends are part of the text passed to getSymbol. Looking up
		/// "array-dimension-usage" without them would be a different call with a different
		/// argument. The same applies to every name wrapped in asterisks in this class.
		/// </summary>
		public static SymbolAtom ArrayDimensionUsageSymbol = SymbolTable.getSymbol( "*array-dimension-usage*" );
		public static SymbolAtom ArrayNameSymbol = SymbolTable.getSymbol( "arrayname" );
		public static SymbolAtom ProjectNameSymbol = SymbolTable.getSymbol( "*project-name*" );
		public static SymbolAtom GetHashSymbol = SymbolTable.getSymbol( "gethash" );
		public static SymbolAtom DimsSymbol = SymbolTable.getSymbol( "dims" );
		public static SymbolAtom GetArraySuggestedBaseSymbol = SymbolTable.getSymbol( "getarraysuggestedbase" );
		public static SymbolAtom RemoveParenSymbol = SymbolTable.getSymbol( "remove-paren" );
		/// <summary>
		/// Asterisks and the question mark both belong to this string. Dropping either one changes
		/// the text given to getSymbol, as with the form and webclass variants on the following
		/// lines.
		/// </summary>
		public static SymbolAtom IsMigratingUserControlSymbol = SymbolTable.getSymbol( "*is-migrating-usercontrol?*" );
		public static SymbolAtom IsMigratingFormSymbol = SymbolTable.getSymbol( "*is-migrating-a-form?*" );
		public static SymbolAtom KeywordSymbol = SymbolTable.getSymbol( "keyword" );
		public static SymbolAtom RsIsKeywordInConflictSymbol = SymbolTable.getSymbol( "rs-iskeywordinconflict" );
		public static SymbolAtom IsKeywordInConflictInContextSymbol = SymbolTable.getSymbol( "is-keywordinconflict-incontext" );
		public static SymbolAtom YSymbol = SymbolTable.getSymbol( "y" );
		public static SymbolAtom IsMigratingWebClassSymbol = SymbolTable.getSymbol( "*is-migrating-a-webclass?*" );
		public static SymbolAtom TypeExtendsSymbol = SymbolTable.getSymbol( "type-extends?" );
		public static SymbolAtom MatchWebClassLibrarySymbol = SymbolTable.getSymbol( "match-webclass-library?" );
		public static SymbolAtom IsWebItemObjectSymbol = SymbolTable.getSymbol( "is-a-webitem-object?" );
		public static SymbolAtom PathNameSymbol = SymbolTable.getSymbol( "path-name" );
		/// <summary>
		/// The ampersand prefix is kept in the text. "&amp;any" and "anything" further down are
		/// separate lookups.
		/// </summary>
		public static SymbolAtom AnySymbol = SymbolTable.getSymbol( "&any" );
		public static SymbolAtom MethodSymbol = SymbolTable.getSymbol( "method" );
		public static SymbolAtom CurrentTypeSymbol = SymbolTable.getSymbol( "current-type" );
		public static SymbolAtom VerifyWebClassExceptionSymbol = SymbolTable.getSymbol( "verify-webclass-exception" );
		public static SymbolAtom ParamByRefSymbol = SymbolTable.getSymbol( "param-byref?" );
		public static SymbolAtom HasAdditionalParamsSymbol = SymbolTable.getSymbol( "has-additional-params?" );
		public static SymbolAtom IsReflectionHelperActiveSymbol = SymbolTable.getSymbol( "is-reflection-helper-active?" );
		public static SymbolAtom PropNameSymbol = SymbolTable.getSymbol( "prop-name" );
		public static SymbolAtom CurrentModuleNameSymbol = SymbolTable.getSymbol( "*current-module-name*" );
		public static SymbolAtom ReflectionHelperRenamingsTableSymbol = SymbolTable.getSymbol( "*reflectionhelper-renamings-table*" );
		public static SymbolAtom AddGetSetPropertyMappingSymbol = SymbolTable.getSymbol( "add-get-set-property-mapping" );
		public static SymbolAtom AddActiveXPropertyRenamingSymbol = SymbolTable.getSymbol( "add-activex-property-renaming" );
		public static SymbolAtom MakeParamByRefSymbol = SymbolTable.getSymbol( "make-param-byref" );
		public static SymbolAtom TheValueSymbol = SymbolTable.getSymbol( "the-value" );
		public static SymbolAtom ExprSymbol = SymbolTable.getSymbol( "expr" );
		public static SymbolAtom GetOnlyTypeSymbol = SymbolTable.getSymbol( "get-only-type" );
		public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol( "force-type" );
		public static SymbolAtom UpgradeActiveXSetValueSymbol = SymbolTable.getSymbol( "upgrade-activex-set-value" );
		public static SymbolAtom IsComReferenceSymbol = SymbolTable.getSymbol( "is-com-reference?" );
		public static SymbolAtom IsVbUserTypeSymbol = SymbolTable.getSymbol( "is-vb-user-type?" );
		public static SymbolAtom TypeInheritsSymbol = SymbolTable.getSymbol( "type-inherits?" );
		public static SymbolAtom IsUserClassSymbol = SymbolTable.getSymbol( "is-a-user-class?" );
		public static SymbolAtom IsFromUserLibrarySymbol = SymbolTable.getSymbol( "is-from-user-library?" );
		public static SymbolAtom TranslatingSetSymbol = SymbolTable.getSymbol( "*translating-a-set*" );
		public static SymbolAtom TypeCompleteNameSymbol = SymbolTable.getSymbol( "type-complete-name" );
		public static SymbolAtom XTypeSymbol = SymbolTable.getSymbol( "x-type" );
		public static SymbolAtom ComWithLetSymbol = SymbolTable.getSymbol( "com-with-let" );
		public static SymbolAtom IsPropWithGetSymbol = SymbolTable.getSymbol( "is-a-prop-with-get" );
		public static SymbolAtom ActiveXWithGetSymbol = SymbolTable.getSymbol( "activex-with-get" );
		public static SymbolAtom IsToActiveXSymbol = SymbolTable.getSymbol( "is-to-activex?" );
		public static SymbolAtom IsFunctionWithParamsSymbol = SymbolTable.getSymbol( "is-a-function-with-params" );
		public static SymbolAtom GetCompleteNameSafeSymbol = SymbolTable.getSymbol( "get-complete-name-safe" );
		public static SymbolAtom IsPropValueByRefSymbol = SymbolTable.getSymbol( "is-a-prop-value-byref" );
		public static SymbolAtom BelongsToWebClassLibrarySymbol = SymbolTable.getSymbol( "belongs-to-webclass-library?" );
		public static SymbolAtom IsUserControlSymbol = SymbolTable.getSymbol( "is-a-usercontrol?" );
		public static SymbolAtom IsPropWithSetSymbol = SymbolTable.getSymbol( "is-a-prop-with-set" );
		/// <summary>
		/// The asterisks are kept here as with the other wrapped names. The field only holds the
		/// atom returned for this text; nothing in this class creates or fills a table.
		/// </summary>
		public static SymbolAtom PropertiesTableSymbol = SymbolTable.getSymbol( "*properties-table*" );
		public static SymbolAtom IsPropWithLetSymbol = SymbolTable.getSymbol( "is-a-prop-with-let" );
		public static SymbolAtom HashMultiElemIncludesSymbol = SymbolTable.getSymbol( "hash-multi-elem-includes?" );
		public static SymbolAtom ActiveXWithSetSymbol = SymbolTable.getSymbol( "activex-with-set" );
		public static SymbolAtom RefSymbol = SymbolTable.getSymbol( "ref" );
		public static SymbolAtom TypeDefinitionArrowSymbol = SymbolTable.getSymbol( ">>type-definition" );
		public static SymbolAtom VbIdReferenceSymbol = SymbolTable.getSymbol( "vb-id-reference" );
		public static SymbolAtom DefaultSymbol = SymbolTable.getSymbol( "default" );
		public static SymbolAtom ExtendEnumNameSymbol = SymbolTable.getSymbol( "extend-enum-name" );
		/// <summary>
		/// Three hyphens with no letters make up the whole looked-up text. The field is set like
		/// any other name.
		/// </summary>
		public static SymbolAtom DividerSymbol = SymbolTable.getSymbol( "---" );
		public static SymbolAtom ArgSymbol = SymbolTable.getSymbol( "&arg" );
		public static SymbolAtom OpcsSymbol = SymbolTable.getSymbol( "opcs" );
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol( "name" );
		public static SymbolAtom VbTypeSymbol = SymbolTable.getSymbol( "vb-type" );
		public static SymbolAtom OrigTypeSymbol = SymbolTable.getSymbol( "orig-type" );
		public static SymbolAtom IsEnumSymbol = SymbolTable.getSymbol( "is-enum?" );
		public static SymbolAtom EnumTypeSymbol = SymbolTable.getSymbol( "enum-type" );
		public static SymbolAtom MapEnumElemSymbol = SymbolTable.getSymbol( "map-enumelem" );
		public static SymbolAtom IsConstantReferenceSymbol = SymbolTable.getSymbol( "is-constant-reference?" );
		public static SymbolAtom GetConstValueSymbol = SymbolTable.getSymbol( "get-const-value" );
		public static SymbolAtom IsEnumElementSymbol = SymbolTable.getSymbol( "is-enum-element?" );
		public static SymbolAtom IsLiteralSymbol = SymbolTable.getSymbol( "is-literal?" );
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol( "expression" );
		public static SymbolAtom ConstantValueSymbol = SymbolTable.getSymbol( "constant-value" );
		public static SymbolAtom AnythingSymbol = SymbolTable.getSymbol( "anything" );
		public static SymbolAtom GetExtendedEnumNameSymbol = SymbolTable.getSymbol( "get-extended-enum-name" );
		public static SymbolAtom VbIdentifierSymbol = SymbolTable.getSymbol( "vb-identifier" );
		/// <summary>
		/// The "-&gt;" characters sit inside the string. getSymbol receives the arrow as ordinary
		/// text, as with the hexadecimal, dec-&gt;hex and complete-name-&gt;dot strings below.
		/// </summary>
		public static SymbolAtom EnumElementValueSymbol = SymbolTable.getSymbol( "enum-element->value" );
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol( "value" );
		public static SymbolAtom GetValueFromEnumMemberSymbol = SymbolTable.getSymbol( "get-value-from-enum-member" );
		public static SymbolAtom VbUserTypeSymbol = SymbolTable.getSymbol( "vb-user-type" );
		public static SymbolAtom FunTypeSymbol = SymbolTable.getSymbol( "&fun-type" );
		public static SymbolAtom RStringSymbol = SymbolTable.getSymbol( "r-string" );
		/// <summary>
		/// This earmuffed string and the "is-class-mig-to-diff-class-strict?" text two lines down
		/// are independent lookups, even though one spelling contains the other. The same holds for
		/// the not-supported-classes pair after them.
		/// </summary>
		public static SymbolAtom ClassesMigToDiffClassSymbol = SymbolTable.getSymbol( "*classes-mig-to-diff-class*" );
		public static SymbolAtom CompleteNameSymbol = SymbolTable.getSymbol( "complete-name" );
		public static SymbolAtom IsClassMigToDiffClassStrictSymbol = SymbolTable.getSymbol( "is-class-mig-to-diff-class-strict?" );
		public static SymbolAtom NotSupportedClassesExceptionsSymbol = SymbolTable.getSymbol( "*not-supported-classes-exceptions*" );
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol( "type" );
		public static SymbolAtom SegmentIncludesSymbol = SymbolTable.getSymbol( "segment-includes?" );
		public static SymbolAtom IsNotSupportedClassesExceptionsStrictSymbol = SymbolTable.getSymbol( "is-not-supported-classes-exceptions-strict?" );
		public static SymbolAtom IsShadowablePropSymbol = SymbolTable.getSymbol( "is-shadowable-prop?" );
		public static SymbolAtom ArgTypesSymbol = SymbolTable.getSymbol( "arg-types" );
		public static SymbolAtom ReturnTypeSymbol = SymbolTable.getSymbol( "return-type" );
		public static SymbolAtom PmeNameSymbol = SymbolTable.getSymbol( "pme-name" );
		public static SymbolAtom AccessTypeSymbol = SymbolTable.getSymbol( "access-type" );
		public static SymbolAtom PmeClassSymbol = SymbolTable.getSymbol( "pme-class" );
		public static SymbolAtom PmeSignatureSymbol = SymbolTable.getSymbol( "&pme-signature" );
		public static SymbolAtom GetConflictResolutionSchemeSymbol = SymbolTable.getSymbol( "get-conflict-resolution-scheme" );
		public static SymbolAtom Vb7NameConflictSymbol = SymbolTable.getSymbol( "vb7-name-conflict?" );
		public static SymbolAtom CalcHexDecSymbol = SymbolTable.getSymbol( "calc-hex-dec" );
		public static SymbolAtom IsStringSymbol = SymbolTable.getSymbol( "string?" );
		/// <summary>
		/// The looked-up text is the single letter n. The field name plays no part in the lookup,
		/// and RadixSymbol further down is likewise set from one letter.
		/// </summary>
		public static SymbolAtom CountSymbol = SymbolTable.getSymbol( "n" );
		public static SymbolAtom HexToDecimalSymbol = SymbolTable.getSymbol( "hexadecimal->decimal" );
		public static SymbolAtom DecimalToHexSymbol = SymbolTable.getSymbol( "decimal->hexadecimal" );
		public static SymbolAtom NotEqualSymbol = SymbolTable.getSymbol( "<>" );
		public static SymbolAtom RemainderSymbol = SymbolTable.getSymbol( "remainder" );
		public static SymbolAtom NumberSymbol = SymbolTable.getSymbol( "number" );
		public static SymbolAtom QuotientSymbol = SymbolTable.getSymbol( "quotient" );
		/// <summary>
		/// "calc-hex-dec", "calc-dec-&gt;hex" and "get-symbol-calc-dec-&gt;hex" are three separate
		/// strings. Each field holds only the atom for its own text.
		/// </summary>
		public static SymbolAtom CalcDecToHexSymbol = SymbolTable.getSymbol( "calc-dec->hex" );
		public static SymbolAtom RadixSymbol = SymbolTable.getSymbol( "r" );
		public static SymbolAtom GetSymbolCalcDecToHexSymbol = SymbolTable.getSymbol( "get-symbol-calc-dec->hex" );
		public static SymbolAtom PropSymbol = SymbolTable.getSymbol( "prop" );
		public static SymbolAtom ObjectSymbol = SymbolTable.getSymbol( "obj" );
		public static SymbolAtom GetCompleteNameSymbol = SymbolTable.getSymbol( "get-complete-name" );
		public static SymbolAtom CompleteNameToDotSymbol = SymbolTable.getSymbol( "complete-name->dot" );
		public static SymbolAtom PropCompleteDotNameSymbol = SymbolTable.getSymbol( "prop-complete-dot-name" );
		/// <summary>
		/// The dot-related spellings differ only in their prefix: "&amp;type-dot", "&amp;dot-with",
		/// "&amp;dot", ":dot-with" and ":dot". Each is a separate getSymbol call, so code using one
		/// field does not also match the others.
		/// </summary>
		public static SymbolAtom TypeDotSymbol = SymbolTable.getSymbol( "&type-dot" );
		public static SymbolAtom FirstSegmentSymbol = SymbolTable.getSymbol( "s1" );
		public static SymbolAtom WithJokerSymbol = SymbolTable.getSymbol( "&with-joker" );
		public static SymbolAtom GetFirstElementFromWithExpressionStackSymbol = SymbolTable.getSymbol( "get-first-element-from-with-expression-stack" );
		public static SymbolAtom DotWithSymbol = SymbolTable.getSymbol( "&dot-with" );
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol( "&dot" );
		public static SymbolAtom PathSymbol = SymbolTable.getSymbol( "path" );
		public static SymbolAtom IsControlOnFormSymbol = SymbolTable.getSymbol( "is-control-on-form?" );
		public static SymbolAtom NumberToStringSymbol = SymbolTable.getSymbol( "number->string" );
		public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol( "string-append" );
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol( "&call" );
		public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol( "&param-list" );
		public static SymbolAtom ParenSymbol = SymbolTable.getSymbol( "&paren" );
		public static SymbolAtom IsNumberSymbol = SymbolTable.getSymbol( "number?" );
		public static SymbolAtom NumSymbol = SymbolTable.getSymbol( "num" );
		public static SymbolAtom ObjectNameSymbol = SymbolTable.getSymbol( "obj-name" );
		public static SymbolAtom ExpSymbol = SymbolTable.getSymbol( "exp" );
		public static SymbolAtom ExpandCtrlArrayCtrlNameSymbol = SymbolTable.getSymbol( "expand-ctrlarray-ctrlname" );
		public static SymbolAtom DotWithColonSymbol = SymbolTable.getSymbol( ":dot-with" );
		public static SymbolAtom ItemSymbol = SymbolTable.getSymbol( "item" );
		public static SymbolAtom CompNameSymbol = SymbolTable.getSymbol( "comp-name" );
		public static SymbolAtom EventNameSymbol = SymbolTable.getSymbol( "event-name" );
		public static SymbolAtom FunRefSymbol = SymbolTable.getSymbol( "fun-ref" );
		public static SymbolAtom GetEventComponentSymbol = SymbolTable.getSymbol( "get-event-component" );
		public static SymbolAtom GetRightSideSymbol = SymbolTable.getSymbol( "get-right-side" );
		public static SymbolAtom GetMostRightSymbol = SymbolTable.getSymbol( "get-most-right" );
		public static SymbolAtom IsEqualSymbol = SymbolTable.getSymbol( "equal?" );
		public static SymbolAtom ExpStrSymbol = SymbolTable.getSymbol( "exp-str" );
		public static SymbolAtom GetLeftSideSymbol = SymbolTable.getSymbol( "get-left-side" );
		public static SymbolAtom GetMostLeftSymbol = SymbolTable.getSymbol( "get-most-left" );
		public static SymbolAtom PmeSymbol = SymbolTable.getSymbol( "pme" );
		/// <summary>
		/// This is a field holding the atom for the text get. It is not SymbolTable.getSymbol, the
		/// method every initializer calls; the two differ in case and in kind.
		/// </summary>
		public static SymbolAtom GetSymbol = SymbolTable.getSymbol( "get" );
		public static SymbolAtom IsNullSymbol = SymbolTable.getSymbol( "null?" );
		public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol( "get-type" );
		public static SymbolAtom ControlExtendersTypesSymbol = SymbolTable.getSymbol( "control-extenders-types" );
		public static SymbolAtom PmeInVbControlExtenderSymbol = SymbolTable.getSymbol( "pme-in-vbcontrolextender?" );
		public static SymbolAtom StringSymbol = SymbolTable.getSymbol( "string" );
		/// <summary>
		/// The field holds the atom returned for the text "*symbol-table*". It is a value, not the
		/// SymbolTable class used by the initializers.
		/// </summary>
		public static SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol( "*symbol-table*" );
		public static SymbolAtom GetInfoSymbol = SymbolTable.getSymbol( "get-info" );
		public static SymbolAtom IdNameSymbol = SymbolTable.getSymbol( "id-name" );
		public static SymbolAtom IsIntrinsicNotRedefinedSymbol = SymbolTable.getSymbol( "is-intrinsic-not-redefined?" );
		public static SymbolAtom BagSymbol = SymbolTable.getSymbol( "bag" );
		/// <summary>
		/// "&amp;type", "type", "vb-type" and "x-type" are distinct strings set on different lines.
		/// Choosing one field over another changes which atom a caller compares against.
		/// </summary>
		public static SymbolAtom AmpTypeSymbol = SymbolTable.getSymbol( "&type" );
		public static SymbolAtom IsIntrinsicSymbol = SymbolTable.getSymbol( "is-intrinsic?" );
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol( "id" );
		public static SymbolAtom TestForIntrinsicNotRedefinedSymbol = SymbolTable.getSymbol( "test-for-intrinsic-not-redefined" );
		public static SymbolAtom DotColonSymbol = SymbolTable.getSymbol( ":dot" );
		public static SymbolAtom FuncallSymbol = SymbolTable.getSymbol( ":funcall" );
		/// <summary>
		/// ":=" here, "&amp;=" further down and "=" above are three separate spellings of
		/// assignment-like text. None of these fields is derived from another.
		/// </summary>
		public static SymbolAtom AssignSymbol = SymbolTable.getSymbol( ":=" );
		public static SymbolAtom ElseSymbol = SymbolTable.getSymbol( "else" );
		public static SymbolAtom VbCommentStatementSymbol = SymbolTable.getSymbol( "vb-comment-statement" );
		public static SymbolAtom ResultArrowSymbol = SymbolTable.getSymbol( "->res" );
		public static SymbolAtom FormatExpressionSymbol = SymbolTable.getSymbol( "*format-expression*" );
		public static SymbolAtom GetExprSymbol = SymbolTable.getSymbol( "get-expr" );
		public static SymbolAtom RemSymbol = SymbolTable.getSymbol( ":rem" );
		public static SymbolAtom SetSymbol = SymbolTable.getSymbol( "&set" );
		public static SymbolAtom SetEqualSymbol = SymbolTable.getSymbol( "&=" );
		public static SymbolAtom TheRsSymbol = SymbolTable.getSymbol( "the-rs" );
		public static SymbolAtom IdAmpSymbol = SymbolTable.getSymbol( "&id" );
		/// <summary>
		/// ":seq" and "&amp;seq" on the next line differ only in their prefix character. They are
		/// still two separate lookups.
		/// </summary>
		public static SymbolAtom SeqSymbol = SymbolTable.getSymbol( ":seq" );
		public static SymbolAtom AmpSeqSymbol = SymbolTable.getSymbol( "&seq" );
		/// <summary>
		/// The text is the single letter s, while the next field uses the full word statement. They
		/// are not interchangeable even though the field names suggest a link.
		/// </summary>
		public static SymbolAtom StatementSymbol = SymbolTable.getSymbol( "s" );
		public static SymbolAtom StatementKeywordSymbol = SymbolTable.getSymbol( "statement" );
		public static SymbolAtom StatsSymbol = SymbolTable.getSymbol( "stats" );
		public static SymbolAtom IdColonSymbol = SymbolTable.getSymbol( ":id" );
		/// <summary>
		/// "rs" here and "the-rs" above are separate strings, like "value" and "the-value".
		/// </summary>
		public static SymbolAtom RsSymbol = SymbolTable.getSymbol( "rs" );
		public static SymbolAtom ChangeDataSourceCodeSymbol = SymbolTable.getSymbol( "change-datasource-code" );
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol( "segment" );
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol( "callxoperator" );
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol( "original-structure" );
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol( "functor" );
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol( "rest" );
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol( "map-segment" );
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol( "new-rest" );
		/// <summary>
		/// The looked-up text is the single letter x. As with y above, the field name is not part
		/// of the lookup.
		/// </summary>
		public static SymbolAtom XSymbol = SymbolTable.getSymbol( "x" );
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol( "eval" );
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol( "result" );
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol( "eval-depth-first" );
		/// <summary>
		/// This is the last initializer, so its lookup runs after every other getSymbol call in the
		/// class. A field added after it is filled later still, following the order of the lines.
		/// </summary>
		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol( "*deff-identation*" );
			
	}
}
