namespace Zenletia.VBUpgrade.Closures24
{
	/// <summary>
	/// Formatters that honour this attribute serialize instance fields only, and the class has no
	/// instance fields. A serialized instance therefore carries none of the symbols; readers get
	/// them again through the static fields of the loaded type.
	/// </summary>
	[System.Serializable]
	public class SymbolCatalog {
		/// <summary>
		/// The constructor does nothing and there are no instance fields, so every instance is
		/// empty and alike. Creating one never calls getSymbol again; the static initializers run
		/// at most once for the loaded type, however many instances exist.
		/// </summary>
		public SymbolCatalog()
		{
		}

		/// <summary>
		/// The class declares no static constructor, so C# runs these initializers in textual
		/// order, starting here, at a moment the runtime picks no later than the first read of a
		/// static field. If any getSymbol call from here down throws, the runtime wraps it in a
		/// TypeInitializationException. The whole class then stays unusable for the application
		/// domain, and reading any of its fields, not just the failing one, throws.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&friend");
		/// <summary>
		/// Each initializer reads only its own literal and never another field. A field's value
		/// therefore depends only on that text and on what getSymbol returns for it. Moving a line
		/// changes the order of the getSymbol calls, not which text a field is paired with.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScratchSymbolZero = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAccessLevelSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-access-level");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReservedNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&reserved-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotShadowableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not-shadowable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScratchSymbolZeroOne = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s01");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScratchSymbolZeroTwo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s02");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotOverridableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not-overridable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropsExtraAttribSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*props-extra-attrib*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		/// <summary>
		/// LongSymbol has no "Modifier" in its name, but its text starts with an ampersand like
		/// "&amp;private" or "&amp;friend". The field name's suffix does not show whether the
		/// literal carries the ampersand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewAncestorTypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-ancestor-type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AncestorTypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestor-type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BasePropCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("base-prop-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndRecursionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end-recursion");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropIncludesBaseCaracSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-includes-base-carac?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondForOverrideEventSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond-for-override-event");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondForOverrideMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond-for-override-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeCompleteNameToActivexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-complete-name-to-activex?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitializeCodeGenerationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*initialize-code-generation*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsShadowablePropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-shadowable-prop?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondForOverridePropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond-for-override-prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOverridablePropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-overridable-prop?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVb7SupportedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb7-supported?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AncestorTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestor-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFuncSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAllSourcesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmapallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolveAliasesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solve-aliases");
		/// <summary>
		/// "solve-aliases-extra" extends the previous line's "solve-aliases" with a suffix. It is a
		/// distinct literal, so the two fields do not share a value unless getSymbol returns the
		/// same object for different texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolveAliasesExtraSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solve-aliases-extra");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlatTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flat-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropDefInAncestorSameTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-prop-def-in-ancestor-same-type?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-usercontrol?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		/// <summary>
		/// "pme" is the shortest of a family of texts: "generate-pme-signature" at 93, "pme-class"
		/// and "pme-class-s" at 112 and 113, "&amp;pme-signature" at 121 and "pme-name" at 124.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAncestorAllSourcesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AncestorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JustNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("just-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropDefInAncestorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-prop-def-in-ancestor?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterNSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterTSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElemStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropIdModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFlattenTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-flatten-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithSetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-set");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithLetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-let");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*properties-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropWithGetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-get");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashMultiElemIncludesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-multi-elem-includes?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSideTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropAssignmentModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-assignment");
		/// <summary>
		/// AssignModifierSymbol's literal is the two characters "&amp;=". It is passed to getSymbol
		/// as written, like the other ampersand texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigPropNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-prop-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeElemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-elem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-prop*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefaultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelStatementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-statements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetArgTypeListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-arg-type-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PruebaSignatureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prueba-signature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneratePmeSignatureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-pme-signature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeMapsAllSourcesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypemapsallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb7TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb7-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
		/// <summary>
		/// SeparatorSymbol's literal is "separador". The field name and the text are spelled
		/// differently, so searching the code for one spelling finds only one of the two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeparatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("separador");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapArgTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-arg-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SerializeSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("serialize-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapVb6TypeToVb7Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-vb6-type-to-vb7");
		/// <summary>
		/// Each "-s" text here has a counterpart without the suffix: "arg-types" at 122,
		/// "return-type" at 123 and "access-type" at 125. The field names mark the suffix with an
		/// extra S, as in ArgTypesSSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgTypesSSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-types-s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnTypeSSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type-s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessTypeSSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-type-s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNullSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-class");
		/// <summary>
		/// "pme-class-s" pairs with "pme-class" on the line before by the same "-s" suffix. The
		/// trailing S in PmeClassSSymbol is what tells the two fields apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeClassSSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-class-s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KindSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
		/// <summary>
		/// The field name starts with "Qualara" but the literal starts with "crsprojectinfo".
		/// "rs-getpmename" on the next line is a separate, shorter text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetPmeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getpmename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetPmeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getpmename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetInheritanceModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getinheritancemodifier");
		/// <summary>
		/// "remove-method" and "add-method" on the next line differ only in their first word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeSignatureModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pme-signature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgTypesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SignatureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("signature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessLevelOrigSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-level-orig");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConflictResolutionSchemeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-conflict-resolution-scheme");
		/// <summary>
		/// "modif-res-for-event", "modif-res" at 138 and "modif-res-fin" at 139 share a stem. They
		/// are still three separate literals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifResForEventSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif-res-for-event");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IgnoreAccessLevelSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ignore-access-level");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessLevelSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-level");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("membername");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SerializeSignatureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("serialize-signature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetInheritanceModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getinheritancemodifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifResFinSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif-res-fin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckForEventAndAccessLevelSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkforeventandaccesslevel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		/// <summary>
		/// The numbered texts "modif1" and "modif2" here, and "arg1" and "arg2" at 146 and 147,
		/// each hold their digit as part of the literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modif1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modif2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgParamArrayModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-paramarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasParamArrayArgumentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-param-array-arguments?");
		/// <summary>
		/// The numbered blank-lines and comments texts are not in digit order in the file.
		/// blank-lines2 and blank-lines3 come before blank-lines1 at 155, and comments0 sits at
		/// 176. Each line is independent, so this order has no effect on any field's value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLines2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blank-lines2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLines3Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blank-lines3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLines1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blank-lines1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropSetModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-set");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidArgModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-arg");
		/// <summary>
		/// "set-modifs", "let-modifs" at 169, "get-modifs" at 199 and "prop-modifs" at 180 share
		/// the "-modifs" ending. "modifs" at 145 and "modifiers" at 90 are different texts again.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetModifsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-modifs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropLetModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-let");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetModifsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-modifs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropGetModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-get");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsBodySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-attribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterSSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbBlankStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-blank-statement");
		/// <summary>
		/// The literal is spelled "unnecesary" while the field name spells "Unnecessary". The text
		/// handed to getSymbol is the literal's spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveUnnecessaryBlankLinesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-unnecesary-blank-lines");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments0Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments0");
		/// <summary>
		/// "let-decl" and "set-decl" on the next line differ by their first word. "decl" at 91,
		/// "get-decl" at 165 and "prop-decl" at 218 are further separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropModifsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-modifs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgListModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetElementValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-element-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetElementValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-element-value");
		/// <summary>
		/// "empty-segment?" joins the segment texts "segment?", "segment-rest", "seg",
		/// "serialize-segment", "segment-first", "cons-segment", "segment-reverse",
		/// "segment-flatten", "segment" and "map-segment". Each is a distinct literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUserControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsReservedNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-reserved-name?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// "&amp;renames-to", "renames?" and "must-rename?" on the next two lines, and "renames" at
		/// 181, are four separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesToModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&renames-to");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRenamesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MustRenameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("must-rename?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNewPropertyModifiersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-property-modifiers?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModifsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-modifs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyOtherElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("any-other-element");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-elements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-set");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAllValuesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-all-values");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentReverseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-reverse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlattenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
		/// <summary>
		/// The "&amp;vb-" texts are "&amp;vb-object-user-control", "&amp;vb-object-web-class" at
		/// 209, "&amp;vb-object-form" at 213, "&amp;vb-module" at 214 and "&amp;vb-class" at 223.
		/// "&amp;class" at 208 has no "vb-" part.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectUserControlModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-user-control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectWebClassModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-web-class");
		/// <summary>
		/// The literal carries a hyphen before the digits that the field name Pridalin6700Symbol
		/// does not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pridalin6700Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pridalin-6700");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BugKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("::bug");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScratchSymbolThree = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectFormModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-form");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModuleModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaSinglePropDeclarationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-single-prop-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCommentStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-comment-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScratchSymbolTwo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSetArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>map-set");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreatePropertyDeclarationsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-property-declarations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScratchSymbolOne = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbClassModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer in textual order. Once the type initializes and every
		/// getSymbol call above succeeds, this field is filled last.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
