/*
 * Holds, as public static fields, the symbol atoms that the upgrade's evaluation code names, each
 * obtained by passing a fixed string to the runtime parser's SymbolTable.getSymbol. The strings
 * keep the s-expression spelling, with asterisks, colons, ampersands, arrows, question marks and
 * plus signs, while the field names are C# renderings of them, so C# code can refer to a symbol
 * through a field instead of repeating the string lookup. Static field initializers set every
 * field when the type is initialized, and no initializer reads another field, so their textual
 * order changes no value. The class declares no instance members and no methods.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using parser = Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.AmbEvaluation
{
	/// <summary>
	/// Serialization covers instance fields only, and this class has none, so a serialized instance
	/// carries no symbol. After deserialization, the static fields still hold whatever this
	/// process's initializers produced.
	/// </summary>
	[Serializable]
	public class UpgradeSymbols
	{
		#region Static Symbols
		/// <summary>
		/// Every field is public and not readonly, so an assignment to any of them replaces the
		/// atom that every later reader of that field sees. The class has no static constructor, so
		/// the runtime may run these initializers at any point before the first static field
		/// access. If getSymbol throws, the type fails with TypeInitializationException, and every
		/// later access to UpgradeSymbols throws that exception again.
		/// </summary>
		public static SymbolAtom VarName = parser.SymbolTable.getSymbol("var-name");
		/// <summary>
		/// The field name drops the leading &gt;&gt; of the string. getSymbol receives the string,
		/// not the field name, so renaming a field leaves its symbol unchanged, while editing a
		/// string fetches a different symbol.
		/// </summary>
		public static SymbolAtom WithoutMap = parser.SymbolTable.getSymbol(">>without-map");
		public static SymbolAtom RenameIfNecessary = parser.SymbolTable.getSymbol("rename-if-necessary");
		/// <summary>
		/// A trailing question mark in the string usually becomes an Is prefix on the field, as
		/// with "is-default-instance-reference?" here. That is not a fixed rule: see TypeExtends
		/// and Flag below.
		/// </summary>
		public static SymbolAtom IsDefaultInstanceReference = parser.SymbolTable.getSymbol("is-default-instance-reference?");
		public static SymbolAtom ActiveXUsingObject = parser.SymbolTable.getSymbol("activex-using-object");
		public static SymbolAtom GetOnlyActiveX = parser.SymbolTable.getSymbol("get-only-activex");
		/// <summary>
		/// The string is written without hyphens, unlike most here, so a lookup spelled
		/// "get-map-all-sources" would fetch a different symbol.
		/// </summary>
		public static SymbolAtom GetMapAllSources = parser.SymbolTable.getSymbol("getmapallsources");
		public static SymbolAtom MappingForItem = parser.SymbolTable.getSymbol("mapping-for-item");
		public static SymbolAtom Else = parser.SymbolTable.getSymbol("else");
		/// <summary>
		/// ":dot-with" and "&amp;dot-with" (DotWithMarker, further down) differ only in their first
		/// character, yet they are two separate lookups. The Keyword and Marker suffixes are all
		/// that tells the two fields apart.
		/// </summary>
		public static SymbolAtom DotWithKeyword = parser.SymbolTable.getSymbol(":dot-with");
		public static SymbolAtom WebItem = parser.SymbolTable.getSymbol("webitem");
		/// <summary>
		/// The field name drops both asterisks, the question mark and the word "a" from the string,
		/// so searching for the string's words will not find this field by name.
		/// </summary>
		public static SymbolAtom IsMigratingWebClass = parser.SymbolTable.getSymbol("*is-migrating-a-webclass?*");
		public static SymbolAtom ActiveXImports = parser.SymbolTable.getSymbol("*activex-imports*");
		public static SymbolAtom ConsSegment = parser.SymbolTable.getSymbol("cons-segment");
		public static SymbolAtom IsNativeConst = parser.SymbolTable.getSymbol("is-native-const?");
		public static SymbolAtom ConvertNativeConst = parser.SymbolTable.getSymbol("convert-native-const");
		/// <summary>
		/// Asterisks around a string are dropped from the field name, as they are for
		/// ActiveXImports, LocalScope, UserTypes and the other starred strings in this list.
		/// </summary>
		public static SymbolAtom GenerateCSharp = parser.SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom Mapping = parser.SymbolTable.getSymbol("mapping");
		/// <summary>
		/// The string ends in a question mark, but this field takes no Is prefix. The trailing ?
		/// cannot be inferred from the field name alone.
		/// </summary>
		public static SymbolAtom TypeExtends = parser.SymbolTable.getSymbol("type-extends?");
		public static SymbolAtom NameType = parser.SymbolTable.getSymbol("name-type");
		public static SymbolAtom ObjTypeName = parser.SymbolTable.getSymbol("obj-type-name");
		public static SymbolAtom ObjType = parser.SymbolTable.getSymbol("obj-type");
		public static SymbolAtom MissingMemberInClass = parser.SymbolTable.getSymbol("missing-member-in-class?");
		/// <summary>
		/// The "sc+" prefix of the string, plus sign included, does not appear in the field name
		/// GetMemberFromReflection.
		/// </summary>
		public static SymbolAtom GetMemberFromReflection = parser.SymbolTable.getSymbol("sc+get-member-from-reflection");
		public static SymbolAtom MapManagedTlbEnumElement = parser.SymbolTable.getSymbol("map-managed-tlb-enum-element-if-applies");
		public static SymbolAtom IsValidIdentifier = parser.SymbolTable.getSymbol("is-valid-identifier?");
		public static SymbolAtom FixEnumWithInvalidName = parser.SymbolTable.getSymbol("fix-enum-with-invalid-name");
		public static SymbolAtom IsLocalVar = parser.SymbolTable.getSymbol("is-local-var?");
		public static SymbolAtom LocalScope = parser.SymbolTable.getSymbol("*local-scope*");
		public static SymbolAtom SetInfo = parser.SymbolTable.getSymbol("set-info");
		/// <summary>
		/// Strings starting with &amp; get a Marker suffix here and in MeMarker, IdMarker,
		/// TypeMarker and others. FunType, ExplicitCoerce, WithJoker and RescueExpression keep the
		/// &amp; in the string without that suffix.
		/// </summary>
		public static SymbolAtom ObjectMarker = parser.SymbolTable.getSymbol("&object");
		public static SymbolAtom IsNotSupportedType = parser.SymbolTable.getSymbol("is-not-supported-type?");
		public static SymbolAtom IsClassMigToDiffClassStrict = parser.SymbolTable.getSymbol("is-class-mig-to-diff-class-strict?");
		public static SymbolAtom LoggedNotSupportedWarn = parser.SymbolTable.getSymbol("*logged-not-supported-warn*");
		public static SymbolAtom ResetInfoForLog = parser.SymbolTable.getSymbol("reset-info-for-log");
		public static SymbolAtom LogClassNotSupported = parser.SymbolTable.getSymbol("log-class-not-supported");
		public static SymbolAtom SetInfoForLog = parser.SymbolTable.getSymbol("set-info-for-log");
		public static SymbolAtom PpinfoGetTargetEnumClassName = parser.SymbolTable.getSymbol("ppinfo-get-target-enum-class-name");
		public static SymbolAtom IsFromUserLibrary = parser.SymbolTable.getSymbol("is-from-user-library?");
		public static SymbolAtom PpinfoExistsEnumName = parser.SymbolTable.getSymbol("ppinfo-exists-enum-name?");
		public static SymbolAtom TheType = parser.SymbolTable.getSymbol("the-type");
		public static SymbolAtom ActiveXModulesTable = parser.SymbolTable.getSymbol("*activex-modules-table*");
		public static SymbolAtom UserTypes = parser.SymbolTable.getSymbol("*user-types*");
		public static SymbolAtom GethashMultiple = parser.SymbolTable.getSymbol("gethash-multiple");
		public static SymbolAtom GetRightSide = parser.SymbolTable.getSymbol("get-right-side");
		public static SymbolAtom SegmentIncludes = parser.SymbolTable.getSymbol("segment-includes?");
		/// <summary>
		/// This "&gt;&gt;type-definition" lookup and TypeDefinition's plain "type-definition" are
		/// two distinct symbols. Only the Arrow suffix separates the two field names.
		/// </summary>
		public static SymbolAtom TypeDefinitionArrow = parser.SymbolTable.getSymbol(">>type-definition");
		public static SymbolAtom Elements = parser.SymbolTable.getSymbol("elements");
		public static SymbolAtom Get = parser.SymbolTable.getSymbol("get");
		public static SymbolAtom EnumName = parser.SymbolTable.getSymbol("enum-name");
		public static SymbolAtom GetBag = parser.SymbolTable.getSymbol("get-bag");
		public static SymbolAtom TypeDefinition = parser.SymbolTable.getSymbol("type-definition");
		/// <summary>
		/// The string starts with &gt;&gt;, yet the field has no Arrow suffix, just as WithoutMap
		/// has none. Only TypeDefinitionArrow marks that prefix in its name.
		/// </summary>
		public static SymbolAtom MultipleHashtable = parser.SymbolTable.getSymbol(">>multiple-hashtable");
		/// <summary>
		/// An &amp;-prefixed string whose field carries no Marker suffix.
		/// </summary>
		public static SymbolAtom FunType = parser.SymbolTable.getSymbol("&fun-type");
		public static SymbolAtom AType = parser.SymbolTable.getSymbol("a-type");
		public static SymbolAtom ProjectName = parser.SymbolTable.getSymbol("project-name");
		/// <summary>
		/// The string is "&amp;me", kept apart from Self's "self" further down. They are separate
		/// lookups.
		/// </summary>
		public static SymbolAtom MeMarker = parser.SymbolTable.getSymbol("&me");
		public static SymbolAtom GlobalClasses = parser.SymbolTable.getSymbol("*global-classes*");
		public static SymbolAtom Gethash = parser.SymbolTable.getSymbol("gethash");
		public static SymbolAtom IsAEnum = parser.SymbolTable.getSymbol("is-a-enum?");
		public static SymbolAtom GetLeftSide = parser.SymbolTable.getSymbol("get-left-side");
		public static SymbolAtom GetGlobalName = parser.SymbolTable.getSymbol("get-global-name");
		public static SymbolAtom GetCompleteExp = parser.SymbolTable.getSymbol("get-complete-exp");
		public static SymbolAtom ItemCompleteName = parser.SymbolTable.getSymbol("item-complete-name");
		public static SymbolAtom IdModule = parser.SymbolTable.getSymbol("id-module");
		/// <summary>
		/// The leading "-&gt;" of the string is dropped here, while ResArrow shows it as an Arrow
		/// suffix. ToRes holds the different string "to-res".
		/// </summary>
		public static SymbolAtom ResRefAsType = parser.SymbolTable.getSymbol("->res-ref-as-type");
		public static SymbolAtom IsConflictingInterfaceMemberInvocation = parser.SymbolTable.getSymbol("is-conflicting-interface-member-invocation?");
		public static SymbolAtom MapDot = parser.SymbolTable.getSymbol("map-dot");
		public static SymbolAtom InterfacesManager = parser.SymbolTable.getSymbol("*interfaces-manager*");
		public static SymbolAtom AdjustConflictingMemberDotAccess = parser.SymbolTable.getSymbol("adjust-conflicting-member-dot-access");
		public static SymbolAtom ClassType = parser.SymbolTable.getSymbol("class-type");
		public static SymbolAtom TheInterface = parser.SymbolTable.getSymbol("the-interface");
		public static SymbolAtom TheName = parser.SymbolTable.getSymbol("the-name");
		public static SymbolAtom ActiveXWithGet = parser.SymbolTable.getSymbol("activex-with-get");
		public static SymbolAtom RenamesLetSetGetProp = parser.SymbolTable.getSymbol("renames-letsetget-prop");
		/// <summary>
		/// ":dot" here, "&amp;dot" in DotMarker, and strings like "full-dot", "other-dot" and
		/// "typedot" are all distinct lookups.
		/// </summary>
		public static SymbolAtom DotKeyword = parser.SymbolTable.getSymbol(":dot");
		/// <summary>
		/// The string is "flag?" with a question mark, while the field name shows neither the mark
		/// nor an Is prefix.
		/// </summary>
		public static SymbolAtom Flag = parser.SymbolTable.getSymbol("flag?");
		public static SymbolAtom BagExp = parser.SymbolTable.getSymbol("bag-exp");
		public static SymbolAtom ContextTool = parser.SymbolTable.getSymbol("*context-tool*");
		public static SymbolAtom GetCurrentContext = parser.SymbolTable.getSymbol("get-current-context");
		public static SymbolAtom Exp = parser.SymbolTable.getSymbol("exp");
		/// <summary>
		/// Holds "-&gt;res", the shortest of the arrow strings. It is distinct from
		/// "-&gt;res-ref-as-type" and "to-res".
		/// </summary>
		public static SymbolAtom ResArrow = parser.SymbolTable.getSymbol("->res");
		/// <summary>
		/// Colon-prefixed strings get a Keyword suffix, as in IdKeyword, FuncallKeyword, DotKeyword
		/// and DotWithKeyword.
		/// </summary>
		public static SymbolAtom IdKeyword = parser.SymbolTable.getSymbol(":id");
		public static SymbolAtom FuncallKeyword = parser.SymbolTable.getSymbol(":funcall");
		public static SymbolAtom LogWasNotUpgradedFunc = parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static SymbolAtom RightSideName = parser.SymbolTable.getSymbol("right-side-name");
		public static SymbolAtom GetDefaultPropForDot = parser.SymbolTable.getSymbol("get-default-prop-for-dot");
		public static SymbolAtom DotResult = parser.SymbolTable.getSymbol("dot-result");
		/// <summary>
		/// Another &amp;-prefixed string whose field omits the Marker suffix.
		/// </summary>
		public static SymbolAtom ExplicitCoerce = parser.SymbolTable.getSymbol("&explicit-coerce");
		public static SymbolAtom GlobalSecureGetOriginalTypeFromType = parser.SymbolTable.getSymbol("global-secure-get-original-type-from-type");
		public static SymbolAtom OriginalItemType = parser.SymbolTable.getSymbol("original-item-type");
		public static SymbolAtom NewItem = parser.SymbolTable.getSymbol("new-item");
		public static SymbolAtom GetMappingForWebClassPropException = parser.SymbolTable.getSymbol("get-mapping-for-webclass-prop-exception?");
		public static SymbolAtom Excep = parser.SymbolTable.getSymbol("excep");
		public static SymbolAtom MappingTable = parser.SymbolTable.getSymbol("*mapping-table*");
		public static SymbolAtom ResetMapDot = parser.SymbolTable.getSymbol("reset-map-dot");
		/// <summary>
		/// The string is "temp"; the field name is just its capitalized form.
		/// </summary>
		public static SymbolAtom Temp = parser.SymbolTable.getSymbol("temp");
		public static SymbolAtom MappingResult = parser.SymbolTable.getSymbol("mapping-result");
		public static SymbolAtom CheckForModuleMethodReferenceOnComObject = parser.SymbolTable.getSymbol("check-for-module-method-reference-on-com-object");
		public static SymbolAtom CurrentExpression = parser.SymbolTable.getSymbol("*current-expression*");
		public static SymbolAtom ResultDot = parser.SymbolTable.getSymbol("result-dot");
		public static SymbolAtom UseDefinstance = parser.SymbolTable.getSymbol("*use-definstance*");
		public static SymbolAtom TmpUseDefinstance = parser.SymbolTable.getSymbol("tmp-use-definstance");
		/// <summary>
		/// Each of these four fields holds a symbol whose string is one lowercase letter. The field
		/// is named SymbolLetter followed by that letter in upper case.
		/// </summary>
		public static SymbolAtom SymbolLetterI = parser.SymbolTable.getSymbol("i");
		public static SymbolAtom SymbolLetterD = parser.SymbolTable.getSymbol("d");
		public static SymbolAtom SymbolLetterB = parser.SymbolTable.getSymbol("b");
		public static SymbolAtom SymbolLetterA = parser.SymbolTable.getSymbol("a");
		public static SymbolAtom SetIsCaseFixed = parser.SymbolTable.getSymbol("set-is-case-fixed");
		public static SymbolAtom SetNewIdName = parser.SymbolTable.getSymbol("set-new-id-name");
		public static SymbolAtom UseBrackets = parser.SymbolTable.getSymbol("use-brackets?");
		public static SymbolAtom DotSetIdName = parser.SymbolTable.getSymbol("dot-set-id-name");
		/// <summary>
		/// "get-only-type" is a separate string from GetOnlyActiveX's "get-only-activex" near the
		/// top.
		/// </summary>
		public static SymbolAtom GetOnlyType = parser.SymbolTable.getSymbol("get-only-type");
		public static SymbolAtom RenamingTable = parser.SymbolTable.getSymbol("*renaming-table*");
		public static SymbolAtom GetRenamedReferenceName = parser.SymbolTable.getSymbol("get-renamed-reference-name");
		public static SymbolAtom NewIdName = parser.SymbolTable.getSymbol("new-id-name");
		/// <summary>
		/// Three related strings follow: "expanded", "expand-item" and "expanded-item". Each field
		/// maps to exactly one of them.
		/// </summary>
		public static SymbolAtom Expanded = parser.SymbolTable.getSymbol("expanded");
		public static SymbolAtom ExpandItem = parser.SymbolTable.getSymbol("expand-item");
		public static SymbolAtom ExpandedItem = parser.SymbolTable.getSymbol("expanded-item");
		/// <summary>
		/// "is-from-user?" is a different lookup from IsFromUserLibrary's "is-from-user-library?",
		/// although one string is a prefix of the other.
		/// </summary>
		public static SymbolAtom IsFromUser = parser.SymbolTable.getSymbol("is-from-user?");
		public static SymbolAtom FullDot = parser.SymbolTable.getSymbol("full-dot");
		public static SymbolAtom GetLastLeftSide = parser.SymbolTable.getSymbol("get-last-left-side");
		public static SymbolAtom Bag = parser.SymbolTable.getSymbol("bag");
		public static SymbolAtom Mod = parser.SymbolTable.getSymbol("mod");
		public static SymbolAtom GetIdInfo = parser.SymbolTable.getSymbol("get-id-info");
		public static SymbolAtom Module = parser.SymbolTable.getSymbol("module");
		public static SymbolAtom Expr = parser.SymbolTable.getSymbol("expr");
		public static SymbolAtom ExpandGlobal = parser.SymbolTable.getSymbol("expand-global");
		/// <summary>
		/// The one-letter strings "t" and "s" use a plain Symbol prefix rather than SymbolLetter.
		/// Both naming styles hold the same kind of lowercase string.
		/// </summary>
		public static SymbolAtom SymbolT = parser.SymbolTable.getSymbol("t");
		public static SymbolAtom SymbolS = parser.SymbolTable.getSymbol("s");
		/// <summary>
		/// "string" here and "string?" in IsString are two separate symbols. The field name
		/// StringSymbol avoids the bare word string, which is a C# keyword.
		/// </summary>
		public static SymbolAtom StringSymbol = parser.SymbolTable.getSymbol("string");
		public static SymbolAtom Name = parser.SymbolTable.getSymbol("name");
		public static SymbolAtom SplitName = parser.SymbolTable.getSymbol("split-name");
		public static SymbolAtom NewId = parser.SymbolTable.getSymbol("new-id");
		public static SymbolAtom VerifyRightSideCase = parser.SymbolTable.getSymbol("verify-right-side-case");
		/// <summary>
		/// The strings "setinsidedot" and "insidedot?" have no hyphens. They are distinct from
		/// "set-is-in-dot" (SetIsInDot) and "mark-id-is-in-dot" (MarkIdIsInDot) further down.
		/// </summary>
		public static SymbolAtom SetInsideDot = parser.SymbolTable.getSymbol("setinsidedot");
		public static SymbolAtom InsideDot = parser.SymbolTable.getSymbol("insidedot?");
		public static SymbolAtom AddRef = parser.SymbolTable.getSymbol("add-ref");
		public static SymbolAtom IsDefinedInThisSpecificClass = parser.SymbolTable.getSymbol("is-defined-in-this-specific-class?");
		public static SymbolAtom TmpCompleteName = parser.SymbolTable.getSymbol("tmp-complete-name");
		/// <summary>
		/// The string is "&amp;=", an ampersand followed by an equals sign. Its field is named
		/// EqualsMarker.
		/// </summary>
		public static SymbolAtom EqualsMarker = parser.SymbolTable.getSymbol("&=");
		public static SymbolAtom Val = parser.SymbolTable.getSymbol("val");
		public static SymbolAtom CurrentStatement = parser.SymbolTable.getSymbol("*current-statement*");
		public static SymbolAtom IsAPmeInDesign = parser.SymbolTable.getSymbol("is-a-pme-in-design?");
		public static SymbolAtom FirstType = parser.SymbolTable.getSymbol("first-type");
		public static SymbolAtom IsEnumShortName = parser.SymbolTable.getSymbol("is-enum-short-name?");
		public static SymbolAtom GetModule = parser.SymbolTable.getSymbol("get-module");
		/// <summary>
		/// The field spells the string's "-&gt;" as "To": "complete-name-&gt;type-dot" becomes
		/// CompleteNameToTypeDot.
		/// </summary>
		public static SymbolAtom CompleteNameToTypeDot = parser.SymbolTable.getSymbol("complete-name->type-dot");
		public static SymbolAtom CompleteTypeName = parser.SymbolTable.getSymbol("complete-type-name");
		public static SymbolAtom IsIntrinsic = parser.SymbolTable.getSymbol("is-intrinsic?");
		public static SymbolAtom IsActiveX = parser.SymbolTable.getSymbol("is-activex?");
		public static SymbolAtom LeftSideTypeName = parser.SymbolTable.getSymbol("left-side-type-name");
		public static SymbolAtom LeftSideType = parser.SymbolTable.getSymbol("left-side-type");
		public static SymbolAtom VbUserType = parser.SymbolTable.getSymbol("vb-user-type");
		public static SymbolAtom IsDefinedInThisClass = parser.SymbolTable.getSymbol("is-defined-in-this-class?");
		/// <summary>
		/// Like "getmapallsources", this string has no hyphens.
		/// </summary>
		public static SymbolAtom GetAncestorAllSources = parser.SymbolTable.getSymbol("getancestorallsources");
		public static SymbolAtom ParentType = parser.SymbolTable.getSymbol("parent-type");
		public static SymbolAtom IsString = parser.SymbolTable.getSymbol("string?");
		public static SymbolAtom CurrentType = parser.SymbolTable.getSymbol("current-type");
		public static SymbolAtom CurrentTypeName = parser.SymbolTable.getSymbol("current-type-name");
		public static SymbolAtom ResolveCompleteName = parser.SymbolTable.getSymbol("resolve-complete-name");
		/// <summary>
		/// Another starred string whose asterisks and question-mark form are folded into an Is
		/// prefix.
		/// </summary>
		public static SymbolAtom IsDesignMode = parser.SymbolTable.getSymbol("*is-design-mode*");
		public static SymbolAtom Asp = parser.SymbolTable.getSymbol("asp");
		public static SymbolAtom IsAUserControl = parser.SymbolTable.getSymbol("is-a-usercontrol?");
		public static SymbolAtom IsProjectId = parser.SymbolTable.getSymbol("project-id?");
		public static SymbolAtom WebClassPropertyException = parser.SymbolTable.getSymbol("webclass-property-exception?");
		/// <summary>
		/// The digits in the string are kept as they are in the field name.
		/// </summary>
		public static SymbolAtom IsEwi1037Exception = parser.SymbolTable.getSymbol("is-ewi-1037-exception?");
		public static SymbolAtom VariantMarker = parser.SymbolTable.getSymbol("&variant");
		public static SymbolAtom IsCreateObjectType = parser.SymbolTable.getSymbol("is-create-object-type?");
		public static SymbolAtom LogmCreateObjectType = parser.SymbolTable.getSymbol("logm-create-object-type");
		public static SymbolAtom IsReflectionHelperActive = parser.SymbolTable.getSymbol("is-reflection-helper-active?");
		public static SymbolAtom LogmMemberNotDefinedInTypeGlobal = parser.SymbolTable.getSymbol("logm-member-not-defined-in-type-global");
		public static SymbolAtom LogEwi = parser.SymbolTable.getSymbol("log-ewi");
		public static SymbolAtom LogmIdNotDefinedInType = parser.SymbolTable.getSymbol("logm-id-not-defined-in-type");
		public static SymbolAtom PrintDefaultPropertyEwi = parser.SymbolTable.getSymbol("print-default-property-ewi");
		public static SymbolAtom LogActiveControlWarnings = parser.SymbolTable.getSymbol("log-active-control-warnings");
		public static SymbolAtom GetId = parser.SymbolTable.getSymbol("get-id");
		public static SymbolAtom GetItem = parser.SymbolTable.getSymbol("get-item");
		public static SymbolAtom TyperType = parser.SymbolTable.getSymbol("typer-type");
		public static SymbolAtom CastToScopeType = parser.SymbolTable.getSymbol("cast-to-scope-type");
		/// <summary>
		/// The string "id-&gt;type" contains an arrow that the field renders as "To", as in
		/// IdToType.
		/// </summary>
		public static SymbolAtom IdToType = parser.SymbolTable.getSymbol("id->type");
		public static SymbolAtom UnresolvedTypeMarker = parser.SymbolTable.getSymbol("&unresolved-type");
		public static SymbolAtom GetDotType = parser.SymbolTable.getSymbol("get-dot-type");
		/// <summary>
		/// "&amp;integer" and "&amp;variant" (VariantMarker) are separate marker strings.
		/// </summary>
		public static SymbolAtom IntegerMarker = parser.SymbolTable.getSymbol("&integer");
		public static SymbolAtom TypeInheritsCompleteName = parser.SymbolTable.getSymbol("type-inherits-complete-name?");
		/// <summary>
		/// "&amp;type" here, "type" in TypeSymbol, "typedot" in TypeDot and "is-type?" in IsType
		/// are four different lookups.
		/// </summary>
		public static SymbolAtom TypeMarker = parser.SymbolTable.getSymbol("&type");
		public static SymbolAtom TypeDot = parser.SymbolTable.getSymbol("typedot");
		public static SymbolAtom Epair = parser.SymbolTable.getSymbol("epair");
		public static SymbolAtom ItemType = parser.SymbolTable.getSymbol("item-type");
		public static SymbolAtom IdName = parser.SymbolTable.getSymbol("id-name");
		public static SymbolAtom FormatExpression = parser.SymbolTable.getSymbol("*format-expression*");
		public static SymbolAtom GetExpr = parser.SymbolTable.getSymbol("get-expr");
		public static SymbolAtom StringAppend = parser.SymbolTable.getSymbol("string-append");
		public static SymbolAtom NewType = parser.SymbolTable.getSymbol("new-type");
		public static SymbolAtom SetType = parser.SymbolTable.getSymbol("set-type");
		/// <summary>
		/// A one-letter string with the plain Symbol prefix.
		/// </summary>
		public static SymbolAtom SymbolV = parser.SymbolTable.getSymbol("v");
		/// <summary>
		/// "setcontext" is written without a hyphen, while "context" in the next field is a
		/// separate symbol.
		/// </summary>
		public static SymbolAtom SetContext = parser.SymbolTable.getSymbol("setcontext");
		public static SymbolAtom Context = parser.SymbolTable.getSymbol("context");
		public static SymbolAtom FromCall = parser.SymbolTable.getSymbol("from-call?");
		public static SymbolAtom GetDotCompleteName = parser.SymbolTable.getSymbol("get-dot-complete-name");
		public static SymbolAtom ItemFullName = parser.SymbolTable.getSymbol("item-full-name");
		public static SymbolAtom CheckAspRequestQs = parser.SymbolTable.getSymbol("check-asp-request-qs");
		public static SymbolAtom SetAspRequestQs = parser.SymbolTable.getSymbol("set-asp-request-qs?");
		/// <summary>
		/// Each set-is-... or set-... string here has a matching query string further down, such as
		/// "inside-call?" or "is-out-param?". The pairs are separate symbols, each fetched by its
		/// own lookup.
		/// </summary>
		public static SymbolAtom SetInsideCall = parser.SymbolTable.getSymbol("set-inside-call");
		public static SymbolAtom SetIsOutParam = parser.SymbolTable.getSymbol("set-is-out-param");
		public static SymbolAtom SetIsRefParam = parser.SymbolTable.getSymbol("set-is-ref-param");
		public static SymbolAtom Value = parser.SymbolTable.getSymbol("value");
		public static SymbolAtom SetIsLeftSide = parser.SymbolTable.getSymbol("set-is-left-side");
		public static SymbolAtom SetIsInDot = parser.SymbolTable.getSymbol("set-is-in-dot");
		public static SymbolAtom IdMarker = parser.SymbolTable.getSymbol("&id");
		public static SymbolAtom IsEnumElement = parser.SymbolTable.getSymbol("is-enum-element?");
		public static SymbolAtom VbIdReference = parser.SymbolTable.getSymbol("vb-id-reference");
		/// <summary>
		/// The new modifier marks that this static field hides the GetType method every type
		/// inherits from object. Through UpgradeSymbols, the name GetType therefore refers to this
		/// symbol field.
		/// </summary>
		public static new SymbolAtom GetType = parser.SymbolTable.getSymbol("get-type");
		public static SymbolAtom Self = parser.SymbolTable.getSymbol("self");
		/// <summary>
		/// This field is named SymbolTable, so inside the class the simple name SymbolTable means
		/// this SymbolAtom field. That is why every initializer, including this one, reaches the
		/// runtime's SymbolTable class through the parser alias; an unqualified
		/// SymbolTable.getSymbol would name this field instead.
		/// </summary>
		public static SymbolAtom SymbolTable = parser.SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetCompleteName = parser.SymbolTable.getSymbol("get-complete-name");
		/// <summary>
		/// The string "equal?" becomes IsEqual, with the question mark turned into an Is prefix.
		/// </summary>
		public static SymbolAtom IsEqual = parser.SymbolTable.getSymbol("equal?");
		public static SymbolAtom SetIsType = parser.SymbolTable.getSymbol("set-is-type");
		public static SymbolAtom MarkIdIsInDot = parser.SymbolTable.getSymbol("mark-id-is-in-dot");
		public static SymbolAtom AspRequestQs = parser.SymbolTable.getSymbol("asp-request-qs?");
		public static SymbolAtom InsideCall = parser.SymbolTable.getSymbol("inside-call?");
		public static SymbolAtom IsOutParam = parser.SymbolTable.getSymbol("is-out-param?");
		public static SymbolAtom IsRefParam = parser.SymbolTable.getSymbol("is-ref-param?");
		public static SymbolAtom OtherDot = parser.SymbolTable.getSymbol("other-dot");
		public static SymbolAtom IsType = parser.SymbolTable.getSymbol("is-type?");
		public static SymbolAtom CloneInfo = parser.SymbolTable.getSymbol("clone-info");
		/// <summary>
		/// "null?" becomes IsNull in the same way.
		/// </summary>
		public static SymbolAtom IsNull = parser.SymbolTable.getSymbol("null?");
		public static SymbolAtom CompleteName = parser.SymbolTable.getSymbol("complete-name");
		public static SymbolAtom ReportManager = parser.SymbolTable.getSymbol("*report-manager*");
		public static SymbolAtom AddReference = parser.SymbolTable.getSymbol("add-reference");
		public static SymbolAtom RefAdded = parser.SymbolTable.getSymbol("ref-added?");
		public static SymbolAtom Id = parser.SymbolTable.getSymbol("id");
		public static SymbolAtom VbExpression = parser.SymbolTable.getSymbol("vb-expression");
		public static SymbolAtom Item = parser.SymbolTable.getSymbol("item");
		public static SymbolAtom WithExpressionStack = parser.SymbolTable.getSymbol("*with-expression-stack*");
		public static SymbolAtom EmptySegment = parser.SymbolTable.getSymbol("empty-segment?");
		/// <summary>
		/// "&amp;dot-with" is distinct from DotWithKeyword's ":dot-with".
		/// </summary>
		public static SymbolAtom DotWithMarker = parser.SymbolTable.getSymbol("&dot-with");
		public static SymbolAtom GetFirstElementFromWithExpressionStack = parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
		/// <summary>
		/// An &amp;-prefixed string whose field is named WithJoker, without a Marker suffix.
		/// </summary>
		public static SymbolAtom WithJoker = parser.SymbolTable.getSymbol("&with-joker");
		/// <summary>
		/// Holds "s2". SymbolS1 further down holds "s1" and SymbolS holds "s"; all three are
		/// separate symbols.
		/// </summary>
		public static SymbolAtom SymbolS2 = parser.SymbolTable.getSymbol("s2");
		public static SymbolAtom RightSide = parser.SymbolTable.getSymbol("right-side");
		public static SymbolAtom LeftSide = parser.SymbolTable.getSymbol("left-side");
		public static SymbolAtom DotMarker = parser.SymbolTable.getSymbol("&dot");
		public static SymbolAtom SymbolS1 = parser.SymbolTable.getSymbol("s1");
		/// <summary>
		/// A one-letter string; its field follows the plain Symbol prefix style.
		/// </summary>
		public static SymbolAtom SymbolY = parser.SymbolTable.getSymbol("y");
		public static SymbolAtom AreEquivalentDots = parser.SymbolTable.getSymbol("are-equivalent-dots?");
		/// <summary>
		/// Another &amp;-prefixed string without a Marker suffix in its field name.
		/// </summary>
		public static SymbolAtom RescueExpression = parser.SymbolTable.getSymbol("&rescue-expression");
		public static SymbolAtom ToRes = parser.SymbolTable.getSymbol("to-res");
		public static SymbolAtom GetStr = parser.SymbolTable.getSymbol("get-str");
		/// <summary>
		/// The field TypeSymbol holds the plain "type" string.
		/// </summary>
		public static SymbolAtom TypeSymbol = parser.SymbolTable.getSymbol("type");
		public static SymbolAtom Expression = parser.SymbolTable.getSymbol("expression");
		public static SymbolAtom VbLiteral = parser.SymbolTable.getSymbol("vb-literal");
		public static SymbolAtom VbFunction = parser.SymbolTable.getSymbol("vb-function");
		public static SymbolAtom VbOperation = parser.SymbolTable.getSymbol("vb-operation");
		public static SymbolAtom VbCallExpression = parser.SymbolTable.getSymbol("vb-call-expression");
		public static SymbolAtom VbIdentifier = parser.SymbolTable.getSymbol("vb-identifier");
		public static SymbolAtom OuterVerifyRightSideCase = parser.SymbolTable.getSymbol("outer-verify-right-side-case");
		public static SymbolAtom Segment = parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// "callxoperator" is written without hyphens; the field name restores word boundaries by
		/// capitalization only.
		/// </summary>
		public static SymbolAtom CallXOperator = parser.SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = parser.SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = parser.SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = parser.SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = parser.SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// A one-letter string, named in the Symbol prefix style like SymbolY above.
		/// </summary>
		public static SymbolAtom SymbolX = parser.SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = parser.SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// "eval-depth-first" is distinct from Eval's "eval".
		/// </summary>
		public static SymbolAtom EvalDepthFirst = parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer in the class. Once it runs, every field holds its atom; a
		/// throwing getSymbol call anywhere above would already have failed the whole type's
		/// initialization.
		/// </summary>
		public static SymbolAtom DeffIdentation = parser.SymbolTable.getSymbol("*deff-identation*");
		#endregion
	}
}
