/*
 * Gives other code named SymbolAtom handles by obtaining each atom once, passing a fixed string to
 * SymbolTable.getSymbol in a public static field initializer, so callers can write
 * TransformationSymbols.Label instead of repeating the literal. No method links the fields. The
 * only coupling is that the initializers run in declaration order when the type is first
 * initialized. The C# field name is just a handle: getSymbol receives only the string literal, and
 * several names differ from their literals in prefix, spelling or wording.
 */
using System;
using System.Linq;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	 /// <summary>
	 /// Serialization covers instance state only, and the class declares none. The static atoms
	 /// below are not written into or read back from a serialized TransformationSymbols object, so
	 /// deserializing one leaves every field as the type initializer set it.
	 /// </summary>
	 [Serializable]
	public class TransformationSymbols
	{
    /// <summary>
    /// An instance holds no data, since every member is static and reached through the type name.
    /// Creating one does not repeat the getSymbol calls; those run once, during type
    /// initialization.
    /// </summary>
    public TransformationSymbols() { }

		/// <summary>
		/// These initializers run top to bottom in declaration order. With no static constructor,
		/// the runtime may run them at any point before the first static field access, not
		/// necessarily at the first use of the class. If any getSymbol call throws, the type
		/// initializer fails, and every later access to any field here throws
		/// TypeInitializationException.
		/// </summary>
		public static SymbolAtom DotnetMethodFinalizer = SymbolTable.getSymbol("dotnet-method-finalizer"); 
		/// <summary>
		/// The arrow is ordinary text inside the literal. This field and StringToNumber pass
		/// strings containing "-&gt;" to getSymbol, so the characters on each side of the arrow
		/// belong to the name.
		/// </summary>
		public static SymbolAtom SymbolToString = SymbolTable.getSymbol("symbol->string"); 
		/// <summary>
		/// Nearby literals are easy to confuse: "init" here, "%init-value" at InitValue,
		/// "init-value" at InitValueName and "init-value?" at InitValueP. These are four different
		/// strings, so pick the field by its literal, not by the similar names.
		/// </summary>
		public static SymbolAtom Init = SymbolTable.getSymbol("init"); 
		public static SymbolAtom StrType = SymbolTable.getSymbol("str-type"); 
		/// <summary>
		/// Equality-related strings come in several forms: "equal?" here, bare "=" at AssignOp,
		/// "%=" at AssignmentOp and "%==" at EqualOp. Each field passes a different string, so
		/// swapping any two of them changes which atom a caller compares against.
		/// </summary>
		public static SymbolAtom EqualP = SymbolTable.getSymbol("equal?"); 
		/// <summary>
		/// StrType2 is declared before StrType1, so its getSymbol call runs first during type
		/// initialization. Initialization order follows this text, not the digit in the name.
		/// </summary>
		public static SymbolAtom StrType2 = SymbolTable.getSymbol("str-type2"); 
		public static SymbolAtom StrType1 = SymbolTable.getSymbol("str-type1"); 
		public static SymbolAtom CastSameTypeP = SymbolTable.getSymbol("cast-same-type?"); 
		/// <summary>
		/// Three parameter-related literals differ only in prefix or suffix: "%ref-param" here,
		/// "param" at Param and "%param" at ParamMarker. Choose by the exact string.
		/// </summary>
		public static SymbolAtom RefParam = SymbolTable.getSymbol("%ref-param"); 
		/// <summary>
		/// Digit suffixes are not written in one style: "params2" here has no hyphen, while DimsTwo
		/// passes "dims-2" with one. Check the literal before adding or matching a numbered
		/// variant.
		/// </summary>
		public static SymbolAtom Params2 = SymbolTable.getSymbol("params2"); 
		public static SymbolAtom Param = SymbolTable.getSymbol("param"); 
		public static SymbolAtom Params1 = SymbolTable.getSymbol("params1"); 
		public static SymbolAtom ArrayRef = SymbolTable.getSymbol("array-ref"); 
		public static SymbolAtom ValInArray = SymbolTable.getSymbol("%valinarray"); 
		/// <summary>
		/// False passes "%false" and FalseExp passes "false-exp"; True and TrueExp follow the same
		/// pattern. The percent-prefixed and hyphenated forms are separate strings.
		/// </summary>
		public static SymbolAtom False = SymbolTable.getSymbol("%false"); 
		public static SymbolAtom FalseExp = SymbolTable.getSymbol("false-exp"); 
		public static SymbolAtom True = SymbolTable.getSymbol("%true"); 
		public static SymbolAtom TrueExp = SymbolTable.getSymbol("true-exp"); 
		public static SymbolAtom Question = SymbolTable.getSymbol("%?"); 
		public static SymbolAtom Private = SymbolTable.getSymbol("%private"); 
		/// <summary>
		/// The markers are declared in reverse, m3 then m2 then m1, so getSymbol is called for "m3"
		/// first. Reordering these lines changes only the call order, not the text passed.
		/// </summary>
		public static SymbolAtom ThirdMarker = SymbolTable.getSymbol("m3"); 
		public static SymbolAtom SecondMarker = SymbolTable.getSymbol("m2"); 
		public static SymbolAtom FirstMarker = SymbolTable.getSymbol("m1"); 
		/// <summary>
		/// Three array strings sit apart from one another: "arrays" here, "array-ref" at ArrayRef
		/// and "%array" at Array. They differ by plural, suffix and prefix.
		/// </summary>
		public static SymbolAtom Arrays = SymbolTable.getSymbol("arrays"); 
		public static SymbolAtom RestDims = SymbolTable.getSymbol("rest-dims"); 
		public static SymbolAtom ValueTwo = SymbolTable.getSymbol("v2"); 
		/// <summary>
		/// Several fields pass a single letter ("t" here, then "n", "y", "i", "s" and "x"
		/// elsewhere). The longer field names add words that the literal does not contain, so only
		/// the one-letter string reaches getSymbol.
		/// </summary>
		public static SymbolAtom TruthSymbol = SymbolTable.getSymbol("t"); 
		public static SymbolAtom NodeSymbol = SymbolTable.getSymbol("n"); 
		public static SymbolAtom ValueOne = SymbolTable.getSymbol("v1"); 
		public static SymbolAtom VarsTwo = SymbolTable.getSymbol("vars2"); 
		public static SymbolAtom VarElems = SymbolTable.getSymbol("var-elems"); 
		public static SymbolAtom VarsOne = SymbolTable.getSymbol("vars1"); 
		/// <summary>
		/// Date text appears under three prefixes: "%date-value" here, "%date" at Date and
		/// "&amp;date" at DateType. The leading percent sign or ampersand is part of each string.
		/// </summary>
		public static SymbolAtom DateValue = SymbolTable.getSymbol("%date-value"); 
		public static SymbolAtom NotAttrs = SymbolTable.getSymbol("not-attrs"); 
		public static SymbolAtom AttrContent = SymbolTable.getSymbol("attr-content"); 
		/// <summary>
		/// "%attribute-list" here and "attribute-list" at AttributeListName differ only by the
		/// percent sign. "attrs", "atts" and "attributes" at Attrs, Atts and Attributes are three
		/// more distinct strings.
		/// </summary>
		public static SymbolAtom AttributeList = SymbolTable.getSymbol("%attribute-list"); 
		public static SymbolAtom Attrs = SymbolTable.getSymbol("attrs"); 
		public static SymbolAtom ClassDestructor = SymbolTable.getSymbol("%class-destructor"); 
		/// <summary>
		/// The property-related literals are "%set-property" here, "%get-property" below,
		/// "%property" at Property and "property-name" at PropertyName. The short "p1" and "p2"
		/// fields are unrelated strings despite their names.
		/// </summary>
		public static SymbolAtom SetProperty = SymbolTable.getSymbol("%set-property"); 
		public static SymbolAtom PropertyTwo = SymbolTable.getSymbol("p2"); 
		public static SymbolAtom GetProperty = SymbolTable.getSymbol("%get-property"); 
		public static SymbolAtom PropertyOne = SymbolTable.getSymbol("p1"); 
		public static SymbolAtom ReturnType = SymbolTable.getSymbol("return-type"); 
		/// <summary>
		/// "mods" here, "modifs" at Modifs and "modifiers" at Modifiers are three separate
		/// literals. A caller must use the field whose text matches the data it handles.
		/// </summary>
		public static SymbolAtom Mods = SymbolTable.getSymbol("mods"); 
		public static SymbolAtom PropertyName = SymbolTable.getSymbol("property-name"); 
		public static SymbolAtom PropertySuffix = SymbolTable.getSymbol("property-suffix"); 
		public static SymbolAtom MethodArgs = SymbolTable.getSymbol("method-args"); 
		/// <summary>
		/// ArgsMarker passes "%args" and Args passes "args". MethodArgs passes "method-args", so
		/// the three differ by prefix alone or by an added word.
		/// </summary>
		public static SymbolAtom ArgsMarker = SymbolTable.getSymbol("%args"); 
		public static SymbolAtom MethodType = SymbolTable.getSymbol("method-type"); 
		public static SymbolAtom ConvertToExpressionBodiedMember = SymbolTable.getSymbol("convert-to-expression-bodied-member"); 
		public static SymbolAtom Shared = SymbolTable.getSymbol("%shared"); 
		public static SymbolAtom NewS2 = SymbolTable.getSymbol("new-s2"); 
		public static SymbolAtom NewVarDecls = SymbolTable.getSymbol("new-var-decls"); 
		public static SymbolAtom VarDecls = SymbolTable.getSymbol("var-decls"); 
		public static SymbolAtom DotnetCommentStatement = SymbolTable.getSymbol("dotnet-comment-statement"); 
		/// <summary>
		/// This literal is "%label", while LabelName passes plain "label". Swapping the two fields
		/// silently changes which atom a caller receives.
		/// </summary>
		public static SymbolAtom Label = SymbolTable.getSymbol("%label"); 
		public static SymbolAtom Comments = SymbolTable.getSymbol("comments"); 
		public static SymbolAtom Nop = SymbolTable.getSymbol("%nop"); 
		public static SymbolAtom LabelName = SymbolTable.getSymbol("label"); 
		public static SymbolAtom Stat = SymbolTable.getSymbol("stat"); 
		/// <summary>
		/// "rest-variables" here, "rest-vars" at RestVars and "rest-var-names" at RestVarNames are
		/// distinct strings with similar wording.
		/// </summary>
		public static SymbolAtom RestVariables = SymbolTable.getSymbol("rest-variables"); 
		public static SymbolAtom RestVars = SymbolTable.getSymbol("rest-vars"); 
		public static SymbolAtom InitValueP = SymbolTable.getSymbol("init-value?"); 
		public static SymbolAtom NewBody = SymbolTable.getSymbol("new-body"); 
		public static SymbolAtom OldVarName = SymbolTable.getSymbol("old-var-name"); 
		public static SymbolAtom NewVarName = SymbolTable.getSymbol("new-var-name"); 
		public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name"); 
		public static SymbolAtom ProcessedVars = SymbolTable.getSymbol("processed-vars"); 
		public static SymbolAtom ChangeNamesOfStaticVars = SymbolTable.getSymbol("change-names-of-static-vars"); 
		public static SymbolAtom ChangeVarUsages = SymbolTable.getSymbol("change-var-usages"); 
		/// <summary>
		/// Dot passes "dot" and DotOp passes "%dot". Only the percent sign separates them.
		/// </summary>
		public static SymbolAtom Dot = SymbolTable.getSymbol("dot"); 
		public static SymbolAtom NewName = SymbolTable.getSymbol("new-name"); 
		public static SymbolAtom OldName = SymbolTable.getSymbol("old-name"); 
		public static SymbolAtom Code = SymbolTable.getSymbol("code"); 
		public static SymbolAtom ChangeVarUsagesBackWhenDot = SymbolTable.getSymbol("change-var-usages-back-when-dot"); 
		public static SymbolAtom Data = SymbolTable.getSymbol("data"); 
		public static SymbolAtom Modifs = SymbolTable.getSymbol("modifs"); 
		public static SymbolAtom RestBody = SymbolTable.getSymbol("rest-body"); 
		public static SymbolAtom Base = SymbolTable.getSymbol("%base"); 
		public static SymbolAtom DotnetType = SymbolTable.getSymbol("dotnet-type"); 
		public static SymbolAtom ForVisualStudio2017OrSuperior = SymbolTable.getSymbol("*forvisualstudio2017orsuperior*"); 
		public static SymbolAtom Is = SymbolTable.getSymbol("%is"); 
		public static SymbolAtom Paren = SymbolTable.getSymbol("%paren"); 
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y"); 
		public static SymbolAtom Digits = SymbolTable.getSymbol("digits"); 
		public static SymbolAtom StringKeyword = SymbolTable.getSymbol("string"); 
		public static SymbolAtom Params = SymbolTable.getSymbol("params"); 
		public static SymbolAtom RString = SymbolTable.getSymbol("r-string"); 
		public static SymbolAtom RestVarNames = SymbolTable.getSymbol("rest-var-names"); 
		/// <summary>
		/// The literal passed here is spelled differently from the field name. getSymbol sees only
		/// the literal, so renaming the field leaves the atom unchanged, while editing the string
		/// changes it.
		/// </summary>
		public static SymbolAtom Initializations = SymbolTable.getSymbol("intitializatios"); 
		public static SymbolAtom VarName1 = SymbolTable.getSymbol("var-name1"); 
		public static SymbolAtom Rest2 = SymbolTable.getSymbol("rest2"); 
		public static SymbolAtom DimensionValue = SymbolTable.getSymbol("%dimension-value"); 
		public static SymbolAtom DimsTwo = SymbolTable.getSymbol("dims-2"); 
		public static SymbolAtom DimsOne = SymbolTable.getSymbol("dims-1"); 
		/// <summary>
		/// Inside this class the simple name Array refers to this field, not System.Array, because
		/// member lookup finds the field before the imported type. Code added here must write
		/// System.Array to reach the type.
		/// </summary>
		public static SymbolAtom Array = SymbolTable.getSymbol("%array"); 
		public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("i"); 
		public static SymbolAtom TheUserType = SymbolTable.getSymbol("the-user-type"); 
		public static SymbolAtom New = SymbolTable.getSymbol("%new"); 
		public static SymbolAtom Dims = SymbolTable.getSymbol("dims"); 
		public static SymbolAtom IterN = SymbolTable.getSymbol("iter-n"); 
		public static SymbolAtom InitValues = SymbolTable.getSymbol("init-values"); 
		public static SymbolAtom For = SymbolTable.getSymbol("%for"); 
		public static SymbolAtom Next = SymbolTable.getSymbol("next"); 
		public static SymbolAtom Nothing = SymbolTable.getSymbol("%nothing"); 
		public static SymbolAtom LogmCommentLine = SymbolTable.getSymbol("logm-comment-line"); 
		public static SymbolAtom LogAndGetEwi = SymbolTable.getSymbol("log-&-get-ewi"); 
		public static SymbolAtom Seq = SymbolTable.getSymbol("%seq"); 
		public static SymbolAtom Group = SymbolTable.getSymbol("group"); 
		/// <summary>
		/// "var-name" here, "name" at NameValue and "var-name1" at VarName1 are three different
		/// strings.
		/// </summary>
		public static SymbolAtom VarName = SymbolTable.getSymbol("var-name"); 
		public static SymbolAtom ForEach = SymbolTable.getSymbol("%for-each"); 
		public static SymbolAtom NumberP = SymbolTable.getSymbol("number?"); 
		/// <summary>
		/// The literal is a lone asterisk. It differs from the names wrapped in asterisks, such as
		/// "*generating-rescue*" or "*current-module-name*", where the asterisks are part of a
		/// longer string.
		/// </summary>
		public static SymbolAtom Multiply = SymbolTable.getSymbol("*"); 
		public static SymbolAtom ConvertUpdate = SymbolTable.getSymbol("convert-update"); 
		public static SymbolAtom NameValue = SymbolTable.getSymbol("name"); 
		public static SymbolAtom ConvertForInit = SymbolTable.getSymbol("convert-for-init"); 
		public static SymbolAtom MinusAssign = SymbolTable.getSymbol("%-="); 
		public static SymbolAtom PlusAssign = SymbolTable.getSymbol("%+="); 
		/// <summary>
		/// ForElem passes "for-elem" and ForElemMarker passes "%for-elem". The pair differs only by
		/// the leading percent sign.
		/// </summary>
		public static SymbolAtom ForElem = SymbolTable.getSymbol("for-elem"); 
		public static SymbolAtom ForElemMarker = SymbolTable.getSymbol("%for-elem"); 
		/// <summary>
		/// Operator characters such as "--", "++", "-=" and "+=" inside these literals are plain
		/// string content, joined to a "%pos" or "%" prefix.
		/// </summary>
		public static SymbolAtom PosDecrement = SymbolTable.getSymbol("%pos--"); 
		public static SymbolAtom PosIncrement = SymbolTable.getSymbol("%pos++"); 
		public static SymbolAtom Ref = SymbolTable.getSymbol("ref"); 
		public static SymbolAtom GetRef = SymbolTable.getSymbol("get-ref"); 
		/// <summary>
		/// Within this class the simple name Void resolves to this field, hiding System.Void for
		/// any code added here.
		/// </summary>
		public static SymbolAtom Void = SymbolTable.getSymbol("%void"); 
		public static SymbolAtom Body = SymbolTable.getSymbol("body"); 
		public static SymbolAtom Args = SymbolTable.getSymbol("args"); 
		public static SymbolAtom ClassConstructor = SymbolTable.getSymbol("%class-constructor"); 
		public static SymbolAtom Attributes = SymbolTable.getSymbol("attributes"); 
		public static SymbolAtom SwFeatureDefaultOptionalValue = SymbolTable.getSymbol("sw-feature+default-optional-value"); 
		public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*"); 
		public static SymbolAtom IsFeatureOnP = SymbolTable.getSymbol("is-feature-on?"); 
		public static SymbolAtom EmptySegmentP = SymbolTable.getSymbol("empty-segment?"); 
		public static SymbolAtom Method = SymbolTable.getSymbol("%method"); 
		public static SymbolAtom PackageTwo = SymbolTable.getSymbol("package2"); 
		public static SymbolAtom PackageOne = SymbolTable.getSymbol("package1"); 
		/// <summary>
		/// ToRes passes "-&gt;res" and ResFrom passes "res-&gt;". The two literals hold the same
		/// characters with the arrow on opposite sides, so they are different strings.
		/// </summary>
		public static SymbolAtom ToRes = SymbolTable.getSymbol("->res"); 
		public static SymbolAtom ResFrom = SymbolTable.getSymbol("res->"); 
		public static SymbolAtom InitValue = SymbolTable.getSymbol("%init-value"); 
		public static SymbolAtom DefaultConstName = SymbolTable.getSymbol("default-const-name"); 
		/// <summary>
		/// "%var" here, "%variable" at Variable and "%variable-list" at VariableList share a prefix
		/// but are three separate literals.
		/// </summary>
		public static SymbolAtom Var = SymbolTable.getSymbol("%var"); 
		public static SymbolAtom Variable = SymbolTable.getSymbol("%variable"); 
		public static SymbolAtom Variant = SymbolTable.getSymbol("&variant"); 
		/// <summary>
		/// ObjectType passes "&amp;object", while ObjectTypeKw further down passes "%object".
		/// TypeSymbol and TypeKeyword likewise pass "&amp;type" and "type". Each pair differs only
		/// in its first character or its absence.
		/// </summary>
		public static SymbolAtom ObjectType = SymbolTable.getSymbol("&object"); 
		public static SymbolAtom DateType = SymbolTable.getSymbol("&date"); 
		public static SymbolAtom IsDotnetSecondaryEffectsExpressionP = SymbolTable.getSymbol("is-dotnet-secondary-effects-expression?"); 
		public static SymbolAtom TypeIsColorP = SymbolTable.getSymbol("type-is-color?"); 
		public static SymbolAtom Static = SymbolTable.getSymbol("%static"); 
		public static SymbolAtom Final = SymbolTable.getSymbol("%final"); 
		public static SymbolAtom VariableList = SymbolTable.getSymbol("%variable-list"); 
		public static SymbolAtom DefaultConstValue = SymbolTable.getSymbol("default-const-value"); 
		public static SymbolAtom DefaultConstType = SymbolTable.getSymbol("default-const-type"); 
		public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type"); 
		public static SymbolAtom InitValueName = SymbolTable.getSymbol("init-value"); 
		public static SymbolAtom BeginClass = SymbolTable.getSymbol("begin-class"); 
		public static SymbolAtom DefaultClassResult = SymbolTable.getSymbol("default-class-result"); 
		public static SymbolAtom GeneratingRescue = SymbolTable.getSymbol("*generating-rescue*"); 
		/// <summary>
		/// "default-optional-args-values" here and "*default-optional-args-values*" at
		/// DefaultOptionalArgsValuesGlobal differ by the surrounding asterisks.
		/// ExistTypeNameInDefaultOptionalArgsValuesP embeds the asterisked form inside a longer
		/// string.
		/// </summary>
		public static SymbolAtom DefaultOptionalArgsValues = SymbolTable.getSymbol("default-optional-args-values"); 
		public static SymbolAtom RestClass = SymbolTable.getSymbol("rest-class"); 
		public static SymbolAtom FirstDecl = SymbolTable.getSymbol("first-decl"); 
		public static SymbolAtom Elements = SymbolTable.getSymbol("elements"); 
		public static SymbolAtom UpdateFromPrivateToPublicModifierIfRequired = SymbolTable.getSymbol("update-from-private-to-public-modifier-if-required"); 
		public static SymbolAtom Structure = SymbolTable.getSymbol("%structure"); 
		public static SymbolAtom AttributeListName = SymbolTable.getSymbol("attribute-list"); 
		public static SymbolAtom StructureRest = SymbolTable.getSymbol("structure-rest"); 
		public static SymbolAtom StructureTypeName = SymbolTable.getSymbol("structure-type-name"); 
		public static SymbolAtom DefaultOptionalArgsValuesGlobal = SymbolTable.getSymbol("*default-optional-args-values*"); 
		public static SymbolAtom Public = SymbolTable.getSymbol("%public"); 
		/// <summary>
		/// Inside this class Enum names this field, so System.Enum must be written in full in any
		/// code added here.
		/// </summary>
		public static SymbolAtom Enum = SymbolTable.getSymbol("%enum"); 
		public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers"); 
		public static SymbolAtom EnumRest = SymbolTable.getSymbol("enum-rest"); 
		public static SymbolAtom EnumTypeName = SymbolTable.getSymbol("enum-type-name"); 
		public static SymbolAtom Element = SymbolTable.getSymbol("element"); 
		public static SymbolAtom ProcessElementUpdateFromPrivateToPublicModifierIfRequired = SymbolTable.getSymbol("process-element-update-from-private-to-public-modifier-if-required"); 
		public static SymbolAtom Bag = SymbolTable.getSymbol("bag"); 
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("&type"); 
		public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name"); 
		public static SymbolAtom ExistTypeNameInDefaultOptionalArgsValuesP = SymbolTable.getSymbol("exist-type-name-in-*default-optional-args-values*?"); 
		public static SymbolAtom Atts = SymbolTable.getSymbol("atts"); 
		public static SymbolAtom ClassRest = SymbolTable.getSymbol("class-rest"); 
		public static SymbolAtom StringP = SymbolTable.getSymbol("string?"); 
		public static SymbolAtom Class = SymbolTable.getSymbol("%class"); 
		public static SymbolAtom Interface = SymbolTable.getSymbol("%interface"); 
		/// <summary>
		/// The declaration order is u2, u11, u1, and getSymbol is called in that order. "u11" is
		/// its own two-digit literal.
		/// </summary>
		public static SymbolAtom UTwo = SymbolTable.getSymbol("u2"); 
		public static SymbolAtom ClassDecl = SymbolTable.getSymbol("class-decl"); 
		public static SymbolAtom UEleven = SymbolTable.getSymbol("u11"); 
		public static SymbolAtom BodyImport = SymbolTable.getSymbol("body-import"); 
		public static SymbolAtom UOne = SymbolTable.getSymbol("u1"); 
		public static SymbolAtom SharedFilesUsingResources = SymbolTable.getSymbol("*shared-files-using-resources*"); 
		public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*"); 
		public static SymbolAtom SegmentIncludesP = SymbolTable.getSymbol("segment-includes?"); 
		public static SymbolAtom NullP = SymbolTable.getSymbol("null?"); 
		public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length"); 
		/// <summary>
		/// The bare operator strings ("=" here, and "&lt;", "&gt;=", "*", "^" and ":-" elsewhere)
		/// carry no percent prefix. They are different strings from the "%="-style operator fields.
		/// </summary>
		public static SymbolAtom AssignOp = SymbolTable.getSymbol("="); 
		public static SymbolAtom CcEndIf = SymbolTable.getSymbol("%cc-end-if"); 
		public static SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest"); 
		public static SymbolAtom CcElseIf = SymbolTable.getSymbol("%cc-else-if"); 
		public static SymbolAtom SegmentFlatten = SymbolTable.getSymbol("segment-flatten"); 
		public static SymbolAtom SharedFilesResourcesQualification = SymbolTable.getSymbol("*shared-files-resources-qualification*"); 
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append"); 
		/// <summary>
		/// "%import" here, "%imports" at Imports, "the-imports" at TheImports and "rest-imports" at
		/// RestImports are four different literals.
		/// </summary>
		public static SymbolAtom Import = SymbolTable.getSymbol("%import"); 
		public static SymbolAtom CcIf = SymbolTable.getSymbol("%cc-if"); 
		public static SymbolAtom Epair = SymbolTable.getSymbol("epair"); 
		public static SymbolAtom ResxFullName = SymbolTable.getSymbol("resxfullname"); 
		public static SymbolAtom ProjectName = SymbolTable.getSymbol("project-name"); 
		public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first"); 
		public static SymbolAtom FirstAlias = SymbolTable.getSymbol("first-alias"); 
		public static SymbolAtom SharedResourcesAlias = SymbolTable.getSymbol("shared-resources-alias"); 
		public static SymbolAtom SharedFileOnlyNamespaces = SymbolTable.getSymbol("shared-file-only-namespaces"); 
		/// <summary>
		/// This literal uses plural "files" and is wrapped in asterisks.
		/// SharedFileNamespacesAndResxFullnames passes singular "file" with no asterisks.
		/// </summary>
		public static SymbolAtom SharedFilesNamespacesAndResxFullnames = SymbolTable.getSymbol("*shared-files-namespaces-&-resxfullnames*"); 
		public static SymbolAtom OriginalFileName = SymbolTable.getSymbol("*original-file-name*"); 
		public static SymbolAtom Gethash = SymbolTable.getSymbol("gethash"); 
		public static SymbolAtom SharedFileNamespacesAndResxFullnames = SymbolTable.getSymbol("shared-file-namespaces-&-resxfullnames"); 
		public static SymbolAtom GetNamespace = SymbolTable.getSymbol("get-namespace"); 
		public static SymbolAtom UniquePackage = SymbolTable.getSymbol("unique-package"); 
		public static SymbolAtom ClassName = SymbolTable.getSymbol("class-name"); 
		public static SymbolAtom InnerDeclarations = SymbolTable.getSymbol("inner-declarations"); 
		public static SymbolAtom Packages = SymbolTable.getSymbol("packages"); 
		public static SymbolAtom SegmentUniqueEqual = SymbolTable.getSymbol("segment-unique-equal"); 
		/// <summary>
		/// "%multiple-packages" here, "packages" at Packages and "%package" at Package differ in
		/// wording, number and prefix.
		/// </summary>
		public static SymbolAtom MultiplePackages = SymbolTable.getSymbol("%multiple-packages"); 
		public static SymbolAtom GetCcPackages = SymbolTable.getSymbol("get-cc-packages"); 
		public static SymbolAtom CcConst = SymbolTable.getSymbol("%cc-const"); 
		public static SymbolAtom ConstContents = SymbolTable.getSymbol("const-contents"); 
		public static SymbolAtom Imports = SymbolTable.getSymbol("%imports"); 
		public static SymbolAtom RestImports = SymbolTable.getSymbol("rest-imports"); 
		public static SymbolAtom AfterPackage = SymbolTable.getSymbol("after-package"); 
		public static SymbolAtom AfterConstContainer = SymbolTable.getSymbol("after-const-container"); 
		public static SymbolAtom AfterConst = SymbolTable.getSymbol("after-const"); 
		public static SymbolAtom BeforeConst = SymbolTable.getSymbol("before-const"); 
		public static SymbolAtom AnyFunctor = SymbolTable.getSymbol("any-functor"); 
		public static SymbolAtom Sch = SymbolTable.getSymbol("sch"); 
		public static SymbolAtom Caret = SymbolTable.getSymbol("^"); 
		public static SymbolAtom BeforeConstContainer = SymbolTable.getSymbol("before-const-container"); 
		public static SymbolAtom Package = SymbolTable.getSymbol("%package"); 
		public static SymbolAtom AfterImports = SymbolTable.getSymbol("after-imports"); 
		public static SymbolAtom TheImports = SymbolTable.getSymbol("the-imports"); 
		public static SymbolAtom TheConst = SymbolTable.getSymbol("the-const"); 
		public static SymbolAtom BeforeImports = SymbolTable.getSymbol("before-imports"); 
		public static SymbolAtom Unit = SymbolTable.getSymbol("%unit"); 
		public static SymbolAtom Date = SymbolTable.getSymbol("%date"); 
		public static SymbolAtom Constructor = SymbolTable.getSymbol("%constructor"); 
		public static SymbolAtom SSymbol = SymbolTable.getSymbol("s"); 
		public static SymbolAtom GetTypeStr = SymbolTable.getSymbol("get-type-str"); 
		public static SymbolAtom WriteOnly = SymbolTable.getSymbol("%write-only"); 
		public static SymbolAtom ReadOnly = SymbolTable.getSymbol("%read-only"); 
		public static SymbolAtom Property = SymbolTable.getSymbol("%property"); 
		public static SymbolAtom This = SymbolTable.getSymbol("%this"); 
		public static SymbolAtom DotOp = SymbolTable.getSymbol("%dot"); 
		public static SymbolAtom Expr = SymbolTable.getSymbol("expr"); 
		/// <summary>
		/// The comparison block passes "%==", "%=", "%!=", "%&lt;", "%&gt;=", "%&gt;" and "%&lt;=".
		/// These are separate from the unprefixed "&lt;" and "&gt;=" fields further down.
		/// </summary>
		public static SymbolAtom EqualOp = SymbolTable.getSymbol("%=="); 
		public static SymbolAtom AssignmentOp = SymbolTable.getSymbol("%="); 
		public static SymbolAtom NotEqualOp = SymbolTable.getSymbol("%!="); 
		public static SymbolAtom LessOp = SymbolTable.getSymbol("%<"); 
		public static SymbolAtom GreaterEqualOp = SymbolTable.getSymbol("%>="); 
		public static SymbolAtom GreaterOp = SymbolTable.getSymbol("%>"); 
		/// <summary>
		/// StTwo is declared before StOne, and SThree, STwo and SOne below also run in descending
		/// order. Initialization follows the text order.
		/// </summary>
		public static SymbolAtom StTwo = SymbolTable.getSymbol("st2"); 
		public static SymbolAtom ExprTwo = SymbolTable.getSymbol("expr2"); 
		public static SymbolAtom ExprOne = SymbolTable.getSymbol("expr1"); 
		public static SymbolAtom LessEqualOp = SymbolTable.getSymbol("%<="); 
		public static SymbolAtom StOne = SymbolTable.getSymbol("st1"); 
		public static SymbolAtom DoUntil = SymbolTable.getSymbol("%do-until"); 
		public static SymbolAtom Condition = SymbolTable.getSymbol("condition"); 
		public static SymbolAtom Not = SymbolTable.getSymbol("%not"); 
		public static SymbolAtom DoWhile = SymbolTable.getSymbol("%do-while"); 
		public static SymbolAtom Statement = SymbolTable.getSymbol("statement"); 
		public static SymbolAtom Do = SymbolTable.getSymbol("%do"); 
		public static SymbolAtom CallExplicit = SymbolTable.getSymbol("%call-explicit"); 
		public static SymbolAtom UserType = SymbolTable.getSymbol("%user-type"); 
		/// <summary>
		/// The type block passes percent-prefixed names such as "%string" and "%int". StringKeyword
		/// passes plain "string" and StringP passes "string?", which are different strings.
		/// </summary>
		public static SymbolAtom StringType = SymbolTable.getSymbol("%string"); 
		public static SymbolAtom DecimalType = SymbolTable.getSymbol("%decimal"); 
		public static SymbolAtom CutUnsecureNamespace = SymbolTable.getSymbol("cut-unsecure-namespace"); 
		public static SymbolAtom DoubleType = SymbolTable.getSymbol("%double"); 
		public static SymbolAtom SingleType = SymbolTable.getSymbol("%single"); 
		public static SymbolAtom LongType = SymbolTable.getSymbol("%long"); 
		public static SymbolAtom IntType = SymbolTable.getSymbol("%int"); 
		public static SymbolAtom ShortType = SymbolTable.getSymbol("%short"); 
		public static SymbolAtom ByteType = SymbolTable.getSymbol("%byte"); 
		public static SymbolAtom BooleanType = SymbolTable.getSymbol("%boolean"); 
		public static SymbolAtom ObjectTypeKw = SymbolTable.getSymbol("%object"); 
		public static SymbolAtom Id = SymbolTable.getSymbol("%id"); 
		public static SymbolAtom ExpressionName = SymbolTable.getSymbol("expression"); 
		public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("type"); 
		public static SymbolAtom Cast = SymbolTable.getSymbol("%cast"); 
		public static SymbolAtom Call = SymbolTable.getSymbol("%call"); 
		public static SymbolAtom ParamMarker = SymbolTable.getSymbol("%param"); 
		public static SymbolAtom PointGs = SymbolTable.getSymbol("%point-gs"); 
		public static SymbolAtom ToGs = SymbolTable.getSymbol("%to-gs"); 
		public static SymbolAtom SThree = SymbolTable.getSymbol("s3"); 
		public static SymbolAtom STwo = SymbolTable.getSymbol("s2"); 
		public static SymbolAtom SOne = SymbolTable.getSymbol("s1"); 
		public static SymbolAtom Curly = SymbolTable.getSymbol("%curly"); 
		public static SymbolAtom Vb7ToCsharpTransformationEnvironment = SymbolTable.getSymbol("*vb7-to-csharp-transformation-environment*"); 
		public static SymbolAtom PNegativeLiteral = SymbolTable.getSymbol("p-negative-literal"); 
		public static SymbolAtom LessThan = SymbolTable.getSymbol("<"); 
		public static SymbolAtom ColonMinus = SymbolTable.getSymbol(":-"); 
		public static SymbolAtom MinusOp = SymbolTable.getSymbol("%-"); 
		public static SymbolAtom PPositiveLiteral = SymbolTable.getSymbol("p-positive-literal"); 
		public static SymbolAtom StringToNumber = SymbolTable.getSymbol("string->number"); 
		public static SymbolAtom StrValue = SymbolTable.getSymbol("str-value"); 
		/// <summary>
		/// These keys start with a colon (":hex-value" and so on), while the fields from HexValue
		/// onward use the same stems with a percent sign. Colon and percent forms must not be
		/// swapped.
		/// </summary>
		public static SymbolAtom HexValueKey = SymbolTable.getSymbol(":hex-value"); 
		public static SymbolAtom OctValueKey = SymbolTable.getSymbol(":oct-value"); 
		public static SymbolAtom LngValueKey = SymbolTable.getSymbol(":lng-value"); 
		public static SymbolAtom DecValueKey = SymbolTable.getSymbol(":dec-value"); 
		public static SymbolAtom SngValueKey = SymbolTable.getSymbol(":sng-value"); 
		public static SymbolAtom DblValueKey = SymbolTable.getSymbol(":dbl-value"); 
		public static SymbolAtom HexValue = SymbolTable.getSymbol("%hex-value"); 
		public static SymbolAtom OctValue = SymbolTable.getSymbol("%oct-value"); 
		public static SymbolAtom LngValue = SymbolTable.getSymbol("%lng-value"); 
		public static SymbolAtom DecValue = SymbolTable.getSymbol("%dec-value"); 
		public static SymbolAtom SngValue = SymbolTable.getSymbol("%sng-value"); 
		public static SymbolAtom DblValue = SymbolTable.getSymbol("%dbl-value"); 
		public static SymbolAtom GreaterEqual = SymbolTable.getSymbol(">="); 
		public static SymbolAtom RNumber = SymbolTable.getSymbol("r-number"); 
		public static SymbolAtom ValueName = SymbolTable.getSymbol("value"); 
		/// <summary>
		/// Return and the three exit fields each pass their own "%"-prefixed literal, so a caller
		/// must pick the one whose text matches.
		/// </summary>
		public static SymbolAtom Return = SymbolTable.getSymbol("%return"); 
		public static SymbolAtom ExitProperty = SymbolTable.getSymbol("%exit-property"); 
		public static SymbolAtom ExitFunction = SymbolTable.getSymbol("%exit-function"); 
		public static SymbolAtom ExitSub = SymbolTable.getSymbol("%exit-sub"); 
		public static SymbolAtom Colon = SymbolTable.getSymbol("%colon"); 
		public static SymbolAtom BlankLine = SymbolTable.getSymbol("%blank-line"); 
		public static SymbolAtom UpgradeTodo = SymbolTable.getSymbol("%upgrade-todo"); 
		public static SymbolAtom Todo = SymbolTable.getSymbol("%todo"); 
		public static SymbolAtom DashCommentOp = SymbolTable.getSymbol("%-//"); 
		public static SymbolAtom BlockCommentOpen = SymbolTable.getSymbol("%/*"); 
		public static SymbolAtom LineComment = SymbolTable.getSymbol("%//"); 
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment"); 
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator"); 
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure"); 
		/// <summary>
		/// "functor" here and "any-functor" at AnyFunctor are separate literals.
		/// </summary>
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor"); 
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest"); 
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment"); 
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest"); 
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x"); 
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval"); 
		public static SymbolAtom Result = SymbolTable.getSymbol("result"); 
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first"); 
		/// <summary>
		/// This is the last initializer to run. A static field initializer that reads another field
		/// of this class declared below it sees null, because initializers run in text order, so
		/// new fields must come after any field they read.
		/// </summary>
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*"); 
	}
}
