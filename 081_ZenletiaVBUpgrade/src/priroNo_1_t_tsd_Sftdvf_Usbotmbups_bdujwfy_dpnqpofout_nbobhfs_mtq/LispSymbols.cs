/*
 * Holds a fixed set of symbol atoms as public static fields, each obtained once from
 * SymbolTable.getSymbol with a literal name, so other code can use an atom through a C# field
 * instead of repeating the string. The field names are readable aliases that often differ from the
 * text passed to getSymbol, and the text is what decides which symbol a field holds. All fields
 * are static and not readonly, so every user of the class shares one set of values for the
 * process. Any code with access can reassign a field, and later readers then see the new value. No
 * call order is needed: the runtime runs the initializers before the first use of a static field.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq
{
	/// <summary>
	/// The attribute marks the class serializable, but every member shown is static, and static
	/// fields are never part of a serialized instance. Serializing a LispSymbols object therefore
	/// carries none of these atoms. The class declares no constructor, so it gets the default
	/// public one and can be instantiated even though it has no instance state.
	/// </summary>
	[System.Serializable()]
	public class LispSymbols
	{

		#region definitions
		/// <summary>
		/// Each initializer depends only on its own string literal, so reordering fields or
		/// inserting new ones does not change any value. This name has three fields whose texts
		/// differ only in a prefix: this one, the "&gt;&gt;" form on the next line, and the
		/// asterisk-wrapped form held by ActivexComponentsManagerGlobal. Check the initializer's
		/// text rather than the field name when choosing among them.
		/// </summary>
		public static SymbolAtom ActivexComponentsManager = SymbolTable.getSymbol("activex-components-manager");
		public static SymbolAtom ActivexComponentsManagerQualified = SymbolTable.getSymbol(">>activex-components-manager");
		/// <summary>
		/// Most texts that begin with a colon are stored in fields ending in Keyword or Modifier,
		/// as here and in TryKeyword and CastKeyword. The suffix is not a reliable rule in either
		/// direction, as the next fields and TypeOfKeyword show.
		/// </summary>
		public static SymbolAtom CatchKeyword = SymbolTable.getSymbol(":catch");
		public static SymbolAtom CatchesKeyword = SymbolTable.getSymbol(":catches");
		public static SymbolAtom TryKeyword = SymbolTable.getSymbol(":try");
		/// <summary>
		/// This field and the next hold colon-prefixed texts but have no Keyword suffix.
		/// ExceptionInstance and VbSubDecl follow the same pattern.
		/// </summary>
		public static SymbolAtom GenericConstraintType = SymbolTable.getSymbol(":generic-constraint-type");
		public static SymbolAtom GenericConstraintWhere = SymbolTable.getSymbol(":generic-constraint-where");
		public static SymbolAtom CastKeyword = SymbolTable.getSymbol(":cast");
		public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol(":boolean");
		public static SymbolAtom ExceptionInstance = SymbolTable.getSymbol(":exception-instance");
		public static SymbolAtom ThrowKeyword = SymbolTable.getSymbol(":throw");
		public static SymbolAtom ObjectKeyword = SymbolTable.getSymbol(":object");
		public static SymbolAtom ProtectedModifier = SymbolTable.getSymbol(":protected-modifier");
		public static SymbolAtom ImplementsKeyword = SymbolTable.getSymbol(":implements");
		public static SymbolAtom ExtendsKeyword = SymbolTable.getSymbol(":extends");
		/// <summary>
		/// The texts for this field and the next three share the stem "implementation-type" and
		/// differ only in a suffix. GetImplementationType holds the "get-" form, and the four
		/// implementation-* texts near the end of the class use the same stem.
		/// </summary>
		public static SymbolAtom AddUpgradeSupportElemClass = SymbolTable.getSymbol("add-upgrade-support-elem-class");
		public static SymbolAtom ImplementationTypeClass = SymbolTable.getSymbol("implementation-type-class");
		public static SymbolAtom ImplementationType = SymbolTable.getSymbol("implementation-type");
		public static SymbolAtom ImplementationTypeNum = SymbolTable.getSymbol("implementation-type-num");
		public static SymbolAtom StringKeyword = SymbolTable.getSymbol(":string");
		public static SymbolAtom DimensionsKeyword = SymbolTable.getSymbol(":dimensions");
		public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
		public static SymbolAtom VbArgKeyword = SymbolTable.getSymbol(":vb-arg");
		public static SymbolAtom AddUpgradeSupportElem = SymbolTable.getSymbol("add-upgrade-support-elem");
		public static SymbolAtom AddComponentFactory = SymbolTable.getSymbol("add-componentfactory");
		public static SymbolAtom AddMainForFactoryEnd = SymbolTable.getSymbol("add-main-for-factory-end");
		public static SymbolAtom AddMainForFactoryStart = SymbolTable.getSymbol("add-main-for-factory-start");
		public static SymbolAtom RemKeyword = SymbolTable.getSymbol(":rem");
		public static SymbolAtom GetMainCodeEnd = SymbolTable.getSymbol("get-main-code-end");
		/// <summary>
		/// The text here is "typeof" with no leading colon, although the field name ends in
		/// Keyword. MethodKeyword, EqualKeyword and NotEqualKeyword also hold colon-less texts
		/// under a Keyword name.
		/// </summary>
		public static SymbolAtom TypeOfKeyword = SymbolTable.getSymbol("typeof");
		public static SymbolAtom FactoryClassName = SymbolTable.getSymbol("factory-class-name");
		public static SymbolAtom GetMainCodeStart = SymbolTable.getSymbol("get-main-code-start");
		/// <summary>
		/// The trailing question mark is part of the text, and the field name drops it. Two fields
		/// can therefore differ only by that mark, as HasGlobalVars and HasGlobalVarsCheck do, with
		/// texts "has-global-vars" and "has-global-vars?".
		/// </summary>
		public static SymbolAtom MainAlreadyAdded = SymbolTable.getSymbol("main-already-added?");
		public static SymbolAtom GetTypeName = SymbolTable.getSymbol("get-type");
		public static SymbolAtom NopKeyword = SymbolTable.getSymbol(":nop");
		public static SymbolAtom CompleteNameToTypeDot = SymbolTable.getSymbol("complete-name->type-dot");
		public static SymbolAtom ReturnKeyword = SymbolTable.getSymbol(":return");
		public static SymbolAtom VbIsKeyword = SymbolTable.getSymbol(":vb+is");
		public static SymbolAtom IfKeyword = SymbolTable.getSymbol(":if");
		public static SymbolAtom VbPropertyKeyword = SymbolTable.getSymbol(":vb-property");
		public static SymbolAtom NothingKeyword = SymbolTable.getSymbol(":nothing");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
		public static SymbolAtom PrivateModifier = SymbolTable.getSymbol(":private-modifier");
		public static SymbolAtom DefListKeyword = SymbolTable.getSymbol(":def-list");
		/// <summary>
		/// The text begins with "logm-", but the field name starts with Log. The other logm fields
		/// (LogmInitGlobalVariables, LogmRegisterInitGlobalDelegates,
		/// LogmAttributesInstancingChange) keep the full Logm prefix, so a search by field prefix
		/// misses this one.
		/// </summary>
		public static SymbolAtom LogDefinstMultipleInstances = SymbolTable.getSymbol("logm-definst-multiple-instances");
		public static SymbolAtom ClassFromCompServer = SymbolTable.getSymbol("class-from-comp-server?");
		public static SymbolAtom NeedStatic = SymbolTable.getSymbol("need-static?");
		public static SymbolAtom SharedModifier = SymbolTable.getSymbol(":shared-modifier");
		/// <summary>
		/// Unlike SharedModifier, PrivateModifier and the other modifier fields, this text has no
		/// leading colon. StaticModifier and SharedModifier therefore hold different kinds of names
		/// even though their field names match in form.
		/// </summary>
		public static SymbolAtom StaticModifier = SymbolTable.getSymbol("static-modifier");
		public static SymbolAtom PrivateVar = SymbolTable.getSymbol("private-var");
		/// <summary>
		/// Several texts are wrapped in asterisks, and their field names drop the asterisks. Some
		/// of these fields add a Global suffix (ActivexComponentsManagerGlobal, SymbolTableGlobal,
		/// ProjectNameGlobal) and others do not (this one, Helpers, RenamingTable, GenerateCsharp).
		/// The suffix cannot be used to find them all.
		/// </summary>
		public static SymbolAtom GlobalClasses = SymbolTable.getSymbol("*global-classes*");
		public static SymbolAtom GetGlobalNameStr = SymbolTable.getSymbol("get-global-name-str");
		public static SymbolAtom UserGlobalClasses = SymbolTable.getSymbol("*user-global-classes*");
		public static SymbolAtom FullClassName = SymbolTable.getSymbol("full-class-name");
		public static SymbolAtom AddMethodFlag = SymbolTable.getSymbol("add-method?");
		public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
		public static SymbolAtom AddDefaultInstanceMethod = SymbolTable.getSymbol("add-default-instance-method");
		public static SymbolAtom ActivexComponentsGeneratesMainInvokation = SymbolTable.getSymbol("*activex-components+generates-main-invokation-code*");
		/// <summary>
		/// Percent-prefixed texts start here. Several have a colon-prefixed counterpart with the
		/// same stem: %void and :void, %param and :param, %id and :id, %dot and :dot, %call and
		/// :call, %seq and :seq. Each pair is two different texts, so its two fields do not stand
		/// in for each other.
		/// </summary>
		public static SymbolAtom PercentShared = SymbolTable.getSymbol("%shared");
		public static SymbolAtom PercentArgs = SymbolTable.getSymbol("%args");
		public static SymbolAtom PercentClassConstructor = SymbolTable.getSymbol("%class-constructor");
		/// <summary>
		/// "%void@" differs from the next field's "%void" only by the trailing at sign, and its
		/// field name adds At for it.
		/// </summary>
		public static SymbolAtom PercentVoidAt = SymbolTable.getSymbol("%void@");
		public static SymbolAtom PercentVoid = SymbolTable.getSymbol("%void");
		public static SymbolAtom TargetType = SymbolTable.getSymbol("target-type");
		public static SymbolAtom PercentParam = SymbolTable.getSymbol("%param");
		public static SymbolAtom PercentId = SymbolTable.getSymbol("%id");
		public static SymbolAtom PercentDot = SymbolTable.getSymbol("%dot");
		public static SymbolAtom PercentCall = SymbolTable.getSymbol("%call");
		public static SymbolAtom PercentSeq = SymbolTable.getSymbol("%seq");
		/// <summary>
		/// This field name and QualaraProjectInfoGetStartupModule below do not follow their texts'
		/// spelling. Searching the code for the text will not find these field names, and searching
		/// for the field name will not find the text.
		/// </summary>
		public static SymbolAtom QualaraProjectInfoGetStartupModuleName = SymbolTable.getSymbol("crsprojectinfo-getstartupmodulename");
		public static SymbolAtom StartupModuleName = SymbolTable.getSymbol("startup-module-name");
		public static SymbolAtom StaticConstBody = SymbolTable.getSymbol("static-const-body");
		public static SymbolAtom Name = SymbolTable.getSymbol("name");
		public static SymbolAtom GeneratesMainInvokationCode = SymbolTable.getSymbol("generates-main-invokation-code");
		public static SymbolAtom GenerateClientCode = SymbolTable.getSymbol("generate-client-code");
		public static SymbolAtom SwFeatureSkeletons = SymbolTable.getSymbol("sw-feature+skeletons");
		public static SymbolAtom QualaraProjectInfoGetStartupModule = SymbolTable.getSymbol("crsprojectinfo-getstartupmodule");
		public static SymbolAtom PrjNeedMainInvocation = SymbolTable.getSymbol("prj-need-main-invocation?");
		public static SymbolAtom ClassRef = SymbolTable.getSymbol("class-ref");
		public static SymbolAtom GenerateDisposeUsingComponentServer = SymbolTable.getSymbol("generate-dispose-using-component-server");
		/// <summary>
		/// The arrow is part of the text, as in CompleteNameToTypeDot and HashtableToSegment. There
		/// the field names spell it as To, while this field spells it as Arrow.
		/// </summary>
		public static SymbolAtom ArrowRes = SymbolTable.getSymbol("->res");
		public static SymbolAtom GenericIdKeyword = SymbolTable.getSymbol(":generic-id");
		public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom FactoryName = SymbolTable.getSymbol("factory-name");
		public static SymbolAtom GetLastLeftSide = SymbolTable.getSymbol("get-last-left-side");
		/// <summary>
		/// The texts of this field and the next differ in more than abbreviation, since only the
		/// first ends with a question mark. Keep them apart when one is edited.
		/// </summary>
		public static SymbolAtom IsFromCurrentProject = SymbolTable.getSymbol("is-from-current-project?");
		public static SymbolAtom IsFromCurPrj = SymbolTable.getSymbol("is-from-cur-prj");
		public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
		public static SymbolAtom UseRule = SymbolTable.getSymbol("use-rule");
		public static SymbolAtom GenerateNewUsingComponentServer = SymbolTable.getSymbol("generate-new-using-component-server");
		public static SymbolAtom GetEmptyInternalConstructor = SymbolTable.getSymbol("get-empty-internal-constructor");
		public static SymbolAtom GetImplementationType = SymbolTable.getSymbol("get-implementation-type");
		public static SymbolAtom IsCurPrjStatelessActivexExe = SymbolTable.getSymbol("is-cur-prj-stateless-activex-exe?");
		/// <summary>
		/// These texts are only a letter and a digit, and the field names add Symbol. S1Symbol
		/// through S4Symbol below and XSymbol near the end use the same naming, and the S fields
		/// appear in the order 4, 3, 1, 2.
		/// </summary>
		public static SymbolAtom D1Symbol = SymbolTable.getSymbol("d1");
		public static SymbolAtom D2Symbol = SymbolTable.getSymbol("d2");
		/// <summary>
		/// Ampersand-prefixed texts are stored here, in ConstSymbol and in VbAttribute, and each
		/// field name drops the ampersand.
		/// </summary>
		public static SymbolAtom DimSymbol = SymbolTable.getSymbol("&dim");
		public static SymbolAtom Decl1 = SymbolTable.getSymbol("decl1");
		public static SymbolAtom VbBooleanType = SymbolTable.getSymbol("vb-boolean-type");
		public static SymbolAtom VbNumericType = SymbolTable.getSymbol("vb-numeric-type");
		public static SymbolAtom Decls = SymbolTable.getSymbol("decls");
		public static SymbolAtom ConvertDimToProp = SymbolTable.getSymbol("convert-dim-to-prop?");
		public static SymbolAtom IsClassFromCompServerOfActivexExe = SymbolTable.getSymbol("is-class-from-comp-server-of-activex-exe?");
		public static SymbolAtom GlbVar = SymbolTable.getSymbol("glb-var?");
		public static SymbolAtom PrjType = SymbolTable.getSymbol("prj-type");
		public static SymbolAtom VbUserType = SymbolTable.getSymbol("vb-user-type");
		public static SymbolAtom ClassType = SymbolTable.getSymbol("class-type");
		public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
		public static SymbolAtom RightSide = SymbolTable.getSymbol("right-side");
		/// <summary>
		/// This text is "string", distinct from StringKeyword's ":string", so the two fields hold
		/// different atoms' names despite similar field names.
		/// </summary>
		public static SymbolAtom StringName = SymbolTable.getSymbol("string");
		/// <summary>
		/// Several fields hold project-type texts with near-identical stems: "cur-project-type"
		/// here, "current-project-type" in CurrentProjectType, and "get-project-type", "prj-type",
		/// "target-prj-type" and "init-project-type" elsewhere. Match on the exact text when
		/// choosing one.
		/// </summary>
		public static SymbolAtom CurProjectType = SymbolTable.getSymbol("cur-project-type");
		public static SymbolAtom GetProjectType = SymbolTable.getSymbol("get-project-type");
		public static SymbolAtom TheEpair = SymbolTable.getSymbol("the-epair");
		public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
		public static SymbolAtom CurrentModuleVars = SymbolTable.getSymbol("current-module-vars");
		public static SymbolAtom AddGlobalVar = SymbolTable.getSymbol("add-global-var");
		public static SymbolAtom IsModule = SymbolTable.getSymbol("is-module?");
		public static SymbolAtom ProcessingTypeDecl = SymbolTable.getSymbol("*processing-type-decl*");
		public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
		public static SymbolAtom ConstSymbol = SymbolTable.getSymbol("&const");
		public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
		public static SymbolAtom IsGlobalVar = SymbolTable.getSymbol("is-global-var?");
		public static SymbolAtom PrjName = SymbolTable.getSymbol("prj-name");
		public static SymbolAtom HasGlobalVars = SymbolTable.getSymbol("has-global-vars");
		public static SymbolAtom HasGlobalVarsCheck = SymbolTable.getSymbol("has-global-vars?");
		public static SymbolAtom SegmentReverse = SymbolTable.getSymbol("segment-reverse");
		public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
		public static SymbolAtom VarType = SymbolTable.getSymbol("var-type");
		public static SymbolAtom GetDefaultValue = SymbolTable.getSymbol("get-default-value");
		public static SymbolAtom Reference = SymbolTable.getSymbol("reference");
		public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
		public static SymbolAtom RenamingTable = SymbolTable.getSymbol("*renaming-table*");
		public static SymbolAtom GetRenamedName = SymbolTable.getSymbol("get-renamed-name");
		/// <summary>
		/// Operator-like texts are stored in fields named for their spelling: ":=" here, and "="
		/// and "&lt;&gt;" in EqualKeyword and NotEqualKeyword. Only the assignment text carries the
		/// colon prefix.
		/// </summary>
		public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
		public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
		/// <summary>
		/// This text, "puthash" in PutHash and "makehash-equal" in MakehashEqual share the "hash"
		/// stem. The question-mark texts "null?" and "equal?" have field names that move the
		/// question into an Is prefix.
		/// </summary>
		public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
		public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
		public static SymbolAtom AddInitGlobalVarsCode = SymbolTable.getSymbol("add-init-global-vars-code");
		public static SymbolAtom LogmInitGlobalVariables = SymbolTable.getSymbol("logm-init-global-variables");
		public static SymbolAtom AddMethodsForModule = SymbolTable.getSymbol("add-methods-for-module");
		public static SymbolAtom GetCurGlobalVars = SymbolTable.getSymbol("get-cur-global-vars");
		public static SymbolAtom HashtableToSegment = SymbolTable.getSymbol("hashtable->segment");
		public static SymbolAtom Vars = SymbolTable.getSymbol("vars");
		public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
		/// <summary>
		/// A plus sign inside the text is kept as written, as in ":vb+is", "sc+class-ref-str", the
		/// sw-feature+ texts and "*activex-components+generates-main-invokation-code*". Field names
		/// drop the plus.
		/// </summary>
		public static SymbolAtom ScConstructor = SymbolTable.getSymbol("sc+constructor");
		public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
		public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
		public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom ModuleName = SymbolTable.getSymbol("module-name");
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom AddressofKeyword = SymbolTable.getSymbol(":addressof");
		/// <summary>
		/// The text "method" has no colon, unlike the other Keyword fields in this part of the
		/// list, so this field and MethodName hold unrelated texts.
		/// </summary>
		public static SymbolAtom MethodKeyword = SymbolTable.getSymbol("method");
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static SymbolAtom GetFactoryName = SymbolTable.getSymbol("get-factory-name");
		public static SymbolAtom AddInitGlobalDelegates = SymbolTable.getSymbol("add-init-global-delegates");
		public static SymbolAtom VoidKeyword = SymbolTable.getSymbol(":void");
		public static SymbolAtom OverridesModifier = SymbolTable.getSymbol(":overrides-modifier");
		public static SymbolAtom VbSubDecl = SymbolTable.getSymbol(":vb-sub-decl");
		public static SymbolAtom LogmRegisterInitGlobalDelegates = SymbolTable.getSymbol("logm-register-init-global-delegates");
		public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
		public static SymbolAtom AddMethodsForComponentClass = SymbolTable.getSymbol("add-methods-for-component-class");
		public static SymbolAtom ComponentServerClassList = SymbolTable.getSymbol("*component-server-class-list*");
		public static SymbolAtom IsPrjFromCompServer = SymbolTable.getSymbol("is-prj-from-comp-server?");
		public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
		public static SymbolAtom ComponentServerClass = SymbolTable.getSymbol("component-server-class");
		public static SymbolAtom OtherInherits = SymbolTable.getSymbol("other-inherits");
		public static SymbolAtom EmptySegment = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom AddInheritsClass = SymbolTable.getSymbol("add-inherits-class");
		public static SymbolAtom ActivexComponentsManagerGlobal = SymbolTable.getSymbol("*activex-components-manager*");
		public static SymbolAtom IsClassFromCompServer = SymbolTable.getSymbol("is-class-from-comp-server?");
		public static SymbolAtom ClassName = SymbolTable.getSymbol("class-name");
		public static SymbolAtom SymbolTableGlobal = SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom IsUserClass = SymbolTable.getSymbol("is-user-class?");
		public static SymbolAtom NeedsConstructorInternal = SymbolTable.getSymbol("needs-constructor-internal?");
		/// <summary>
		/// Each sw-feature+ text shares one prefix, and its field name turns the prefix into
		/// SwFeature: this one, SwFeatureSkeletons and SwFeatureActivexExe.
		/// </summary>
		public static SymbolAtom SwFeatureComVisible = SymbolTable.getSymbol("sw-feature+com-visible");
		public static SymbolAtom LogmAttributesInstancingChange = SymbolTable.getSymbol("logm-attributes-instancing-change");
		public static SymbolAtom LogAndGetEwi = SymbolTable.getSymbol("log-&-get-ewi");
		public static SymbolAtom CheckChangeInstancingEwi = SymbolTable.getSymbol("check-change-instancing-ewi");
		public static SymbolAtom IsCurrentClassPrivate = SymbolTable.getSymbol("is-current-class-private");
		public static SymbolAtom EqualKeyword = SymbolTable.getSymbol("=");
		public static SymbolAtom IsCurrentClassNotCreatable = SymbolTable.getSymbol("is-current-class-not-creatable?");
		public static SymbolAtom NotEqualKeyword = SymbolTable.getSymbol("<>");
		public static SymbolAtom PublicModifier = SymbolTable.getSymbol(":public-modifier");
		public static SymbolAtom FriendModifier = SymbolTable.getSymbol(":friend-modifier");
		public static SymbolAtom GetClassModifier = SymbolTable.getSymbol("get-class-modifier");
		/// <summary>
		/// The four S fields appear out of numeric order, so adding a fifth should not rely on
		/// position to find its neighbours.
		/// </summary>
		public static SymbolAtom S4Symbol = SymbolTable.getSymbol("s4");
		public static SymbolAtom S3Symbol = SymbolTable.getSymbol("s3");
		public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
		public static SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
		public static SymbolAtom VbAttribute = SymbolTable.getSymbol("&vb-attribute");
		public static SymbolAtom ClassAttributes = SymbolTable.getSymbol("class-attributes");
		public static SymbolAtom InterfacesManager = SymbolTable.getSymbol("*interfaces-manager*");
		public static SymbolAtom SetClassExposed = SymbolTable.getSymbol("set-class-exposed?");
		public static SymbolAtom AnalyzeClassAttributes = SymbolTable.getSymbol("analyze-class-attributes");
		public static SymbolAtom CurrentGlobalVars = SymbolTable.getSymbol("current-global-vars");
		public static SymbolAtom InitGlobalVars = SymbolTable.getSymbol("init-global-vars");
		public static SymbolAtom ProjectNameGlobal = SymbolTable.getSymbol("*project-name*");
		public static SymbolAtom PutHash = SymbolTable.getSymbol("puthash");
		public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
		public static SymbolAtom CurrentProjectType = SymbolTable.getSymbol("current-project-type");
		public static SymbolAtom GetProject = SymbolTable.getSymbol("getproject");
		public static SymbolAtom QualaraProjectInfoGetOption = SymbolTable.getSymbol("crsprojectinfo-getoption");
		public static SymbolAtom TargetPrjType = SymbolTable.getSymbol("target-prj-type");
		public static SymbolAtom InitProjectType = SymbolTable.getSymbol("init-project-type");
		public static SymbolAtom SwFeatureActivexExe = SymbolTable.getSymbol("sw-feature+activex-exe");
		public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");
		public static SymbolAtom IsFeatureOn = SymbolTable.getSymbol("is-feature-on?");
		public static SymbolAtom IsFeatureEnabled = SymbolTable.getSymbol("is-feature-enabled?");
		/// <summary>
		/// Double-dash texts start here. The fields for "--global-vars", "--cur-global-vars",
		/// "--project-type" and "--attributes-type" end in Option, but this one does not, so the
		/// suffix alone does not find every double-dash text.
		/// </summary>
		public static SymbolAtom ComponentServerImplementation = SymbolTable.getSymbol("--component-server-implementation");
		public static SymbolAtom GlobalVarsOption = SymbolTable.getSymbol("--global-vars");
		public static SymbolAtom CurGlobalVarsOption = SymbolTable.getSymbol("--cur-global-vars");
		public static SymbolAtom MakehashEqual = SymbolTable.getSymbol("makehash-equal");
		public static SymbolAtom ProjectTypeOption = SymbolTable.getSymbol("--project-type");
		public static SymbolAtom AttributesTypeOption = SymbolTable.getSymbol("--attributes-type");
		/// <summary>
		/// Four texts share the "implementation-" prefix. The last two are spelled "nodomains" and
		/// "nocomponent-server" as single words, and their field names capitalise the pieces
		/// differently from the texts.
		/// </summary>
		public static SymbolAtom ImplementationProcess = SymbolTable.getSymbol("implementation-process");
		public static SymbolAtom ImplementationWithDomains = SymbolTable.getSymbol("implementation-with-domains");
		public static SymbolAtom ImplementationNoDomains = SymbolTable.getSymbol("implementation-nodomains");
		public static SymbolAtom ImplementationNoComponentServer = SymbolTable.getSymbol("implementation-nocomponent-server");
		/// <summary>
		/// Project-kind words are stored without prefixes, while SwFeatureActivexExe holds the same
		/// "activex-exe" wording behind the sw-feature+ prefix.
		/// </summary>
		public static SymbolAtom ActivexControl = SymbolTable.getSymbol("activex-control");
		public static SymbolAtom ActivexExe = SymbolTable.getSymbol("activex-exe");
		public static SymbolAtom ActivexDll = SymbolTable.getSymbol("activex-dll");
		public static SymbolAtom StandardExe = SymbolTable.getSymbol("standard-exe");
		public static SymbolAtom Form = SymbolTable.getSymbol("form");
		/// <summary>
		/// Instancing words follow, each in its own field, with texts written in lower case joined
		/// by hyphens.
		/// </summary>
		public static SymbolAtom GlobalMultiuse = SymbolTable.getSymbol("global-multiuse");
		public static SymbolAtom Multiuse = SymbolTable.getSymbol("multiuse");
		public static SymbolAtom GlobalSingleuse = SymbolTable.getSymbol("global-singleuse");
		public static SymbolAtom Singleuse = SymbolTable.getSymbol("singleuse");
		public static SymbolAtom PublicNotCreatable = SymbolTable.getSymbol("public-not-creatable");
		/// <summary>
		/// "private" here, ":private-modifier" in PrivateModifier and "private-var" in PrivateVar
		/// are three separate texts.
		/// </summary>
		public static SymbolAtom PrivateWord = SymbolTable.getSymbol("private");
		/// <summary>
		/// Segment texts appear throughout the class ("cons-segment", "map-segment",
		/// "segment-reverse", "empty-segment?", "segment-includes?", "hashtable-&gt;segment"). This
		/// field holds the bare word.
		/// </summary>
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		/// <summary>
		/// The text "eval-depth-first" contains "eval", which the Eval field holds on its own, but
		/// the two are separate names passed separately to getSymbol.
		/// </summary>
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The field name follows the text letter for letter, so a search for either finds the
		/// other. A new atom added at the end of the region needs only the same getSymbol call with
		/// its literal, since no initializer reads another field.
		/// </summary>
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
		#endregion


	}
}
