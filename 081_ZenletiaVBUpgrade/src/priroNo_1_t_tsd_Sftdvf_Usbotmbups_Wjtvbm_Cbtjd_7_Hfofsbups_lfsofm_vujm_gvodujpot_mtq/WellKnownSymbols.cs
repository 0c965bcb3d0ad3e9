/*
 * Gathers atoms for the Kablok s-expression runtime into public static fields, so other code reads
 * a ready value by its C# name instead of creating it each time. WellKnownSymbols sets each of its
 * fields to the SymbolAtom that SymbolTable.getSymbol returns for a fixed text. CommonAtoms sets
 * its fields either to new StringAtom objects or to null. Neither class has instance fields or
 * methods beyond an empty constructor, so all access goes through the type name. The runtime sets
 * each class's fields once, in the order they are written, before any of them is first read, so
 * callers need no set-up calls.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq {
	/// <summary>
	/// The attribute lets instances go through .NET runtime serialization, but static fields are
	/// never part of a serialized instance, and this class has no instance fields, so a serialized
	/// WellKnownSymbols carries no data.
	/// </summary>
	[System.Serializable]
	public class WellKnownSymbols {
		/// <summary>
		/// The constructor is empty and the class has no instance state, so an instance adds
		/// nothing; code should read the fields through the type name.
		/// </summary>
		public WellKnownSymbols() {
		}
		/// <summary>
		/// Static field initializers run in the order they are written, so this lookup runs first
		/// and the one for DeffIdentation runs last. The runtime runs them once per application
		/// domain, under its own lock, so threads that touch the class at the same moment all see
		/// fully set fields. If any getSymbol call throws, the whole type initializer fails, and
		/// every later access to WellKnownSymbols throws TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		/// <summary>
		/// The value each field holds depends only on the literal text passed to getSymbol, not on
		/// the field's name. "the-dot" here, "&amp;dot" for DotSymbol and ":dot" for DotKeyword are
		/// three different texts and so three separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-dot");
		/// <summary>
		/// Prefix characters such as '&amp;', ':', '*', '%' and a trailing '?' are part of the text
		/// passed in, so removing or changing one makes getSymbol look up a different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side");
		/// <summary>
		/// The field name is shorter than its text. Only the text
		/// "get-first-element-from-with-expression-stack" matters to the lookup, so a field can be
		/// renamed freely, but an edit to the string changes the atom it holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstWithElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		/// <summary>
		/// "&amp;call" here and ":call" for CallKeyword differ only in their first character, and
		/// they are passed as separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type");
		/// <summary>
		/// "&amp;id", "id-name", "the-id" and ":id" (IdKeyword) are four distinct texts, each
		/// looked up in its own initializer.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6IntrinsicGenericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-intrinsic-generic-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-id");
		/// <summary>
		/// SymbolTableVar holds the atom for "*symbol-table*". The field name and the text differ,
		/// and only the text is passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expression");
		/// <summary>
		/// The '?' at the end of "vb-expr-with-generic-var?" is part of the text. Dropping it would
		/// look up a different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExprWithGenericVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expr-with-generic-var?");
		/// <summary>
		/// The '+' inside "sw-feature+dynamic-vars-only" is passed as is, so the text is one string
		/// and is not split at that character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureDynamicVarsOnly = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+dynamic-vars-only");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExpressionToDynamic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expression-to-dynamic?");
		/// <summary>
		/// "str-to-replace", "str-to-find" and "source-str" are separate texts, each looked up in
		/// its own initializer.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrToReplace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-to-replace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrToFind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-to-find");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringReplace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-replace");
		/// <summary>
		/// "rest-mods" and "add-modifiers" here, "modifiers", "mod" and "add-modifier" further
		/// down, and "mod1" next are all different texts. Mod1 and Mod are therefore separate
		/// fields and separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-mods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mod1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mod1");
		/// <summary>
		/// The texts for ReadOnlyModifier, SharedModifier and the four visibility fields below all
		/// follow the ":name-modifier" pattern, leading colon included.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadOnlyModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":read-only-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingSubBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-sub-body*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFileAst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-file-ast*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":shared-modifier");
		/// <summary>
		/// The text "r-visibility-modifiers" carries an "r-" prefix that the field name
		/// VisibilityModifiers leaves out; the text decides the atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VisibilityModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-visibility-modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mod");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-modifier");
		/// <summary>
		/// The public, protected, friend and private modifier fields sit in four adjacent
		/// initializers that run in this order, each with its own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":public-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":protected-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":friend-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":private-modifier");
		/// <summary>
		/// "get-specific-config-value" and "get-specific-config-value-collection" share a prefix
		/// but are separate texts, looked up separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSpecificConfigValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-specific-config-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Path = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSpecificConfigValueCollection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-specific-config-value-collection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecificExtDir = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("specific-ext-dir");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitSpecificConfig = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-specific-config");
		/// <summary>
		/// "apply-math-function-transformation" here and "math-function-transformation" for
		/// MathFunctionTransformation are separate texts despite the shared ending.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyMathFunctionTransformation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-math-function-transformation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		/// <summary>
		/// "arg" and "args" differ only by the final letter and are looked up as different texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathFunctionTransformation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("math-function-transformation");
		/// <summary>
		/// The text "getallocatedmemory" is all lowercase with no hyphens, unlike the field name
		/// GetAllocatedMemory. Only the string passed to getSymbol decides the atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAllocatedMemory = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getallocatedmemory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMigratorRootDir = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-migrator-root-dir");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisposableObjsCollection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*disposable-objs-collection*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		/// <summary>
		/// The five colon-prefixed texts from ":id" to ":finally" are each passed as written, colon
		/// included.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDisposableObjects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-disposable-objects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDisposableObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-disposable-obj");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnOff = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("on-off");
		/// <summary>
		/// The option fields mix three spellings: ":option-..." keywords, plain words like
		/// "opt-strict", "opt" and "opts", and the "%option-..." texts further down. Each spelling
		/// is its own text and its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionExplicitKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":option-explicit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionStrictKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":option-strict");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptStrict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opt-strict");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Opt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opt");
		/// <summary>
		/// ":option-base-1" and ":option-base-0" are separate texts. They also differ from
		/// "%option-base-1" and "%option-base-0" used by PercentOptionBase1 and PercentOptionBase0.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionBase1Keyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":option-base-1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Before = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom After = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionBase0Keyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":option-base-0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Opts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutOptionsVb7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-options-vb7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
		/// <summary>
		/// The "%option-..." texts start with a percent sign that the field names spell out as
		/// "Percent", and the sign is part of each text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOptionStrict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-strict");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOptionBase0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-base-0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOptionBase1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-base-1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOptionCmpDatabase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-cmp-database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOptionCmpBin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-cmp-bin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOptionCmpTxt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-cmp-txt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOptionExplicit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-explicit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOptionPrivMod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-priv-mod");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-options");
		/// <summary>
		/// BreakFound holds the atom for the exact text "break-finded?". Renaming the field leaves
		/// the lookup unchanged, but editing the string changes which text is looked up.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakFound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("break-finded?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-object");
		/// <summary>
		/// "res-&gt;unique", "res-to" and "res-&gt;" (ResArrow) are three different texts. The
		/// '&gt;' characters are part of the lookup text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResToUnique = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->unique");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentFalse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentTrue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-literal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stack-trace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Message = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("message");
		/// <summary>
		/// "%-//" is passed exactly as written, including both slashes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDashSlash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-//");
		/// <summary>
		/// The text starts with "logm-", not "log-", whatever the field name suggests. The '&amp;'
		/// inside "log-&amp;-get-ewi" on the next line is likewise part of that text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogUntranslatedStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-untranslated-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RulesApplyingStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*rules-applying-str*");
		/// <summary>
		/// CurrentStatement and OldCurrentStatement, and CurrentSubName and OldCurrentSubName
		/// below, hold four separate atoms. The "*current-...*" texts carry asterisks and the
		/// "old-current-..." texts do not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldCurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-current-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldCurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-current-sub-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switch-expression-stack*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// The text "callxoperator" is a single lowercase word, so the field name CallXOperator and
		/// its text differ in case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// "eval" and "eval-depth-first" are separate texts, so EvalDepthFirst does not depend on
		/// Eval's initializer.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer to run, so every other field already holds its atom by the
		/// time it does. The lookup uses the text "*deff-identation*" exactly as spelled here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}

	/// <summary>
	/// As with WellKnownSymbols, serialization covers instance fields only, and every member here
	/// is static, so a serialized CommonAtoms carries no data.
	/// </summary>
	[System.Serializable]
	public class CommonAtoms
	{
		/// <summary>
		/// The constructor is empty and the class holds only static fields, so reading through the
		/// type name is all that is needed.
		/// </summary>
		public CommonAtoms() {
		}
		/// <summary>
		/// Unlike the fields of WellKnownSymbols, these are built with the StringAtom constructor,
		/// not looked up. Each initializer creates one object when the type initializes, and every
		/// reader then shares that same object until someone assigns the field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemMathName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Math");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisposeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dispose");
		/// <summary>
		/// "match-case!" is wrapped as a StringAtom here, not as a SymbolAtom, so it is a separate
		/// object from anything SymbolTable.getSymbol might return for that text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// Built once from a zero-length .NET string and shared by all readers through this static
		/// field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// The four Compound fields start as null, and nothing in this file assigns them. Any
		/// reader must check for null before using one, or member access on it will throw
		/// NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound1 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound3 = null;
		/// <summary>
		/// The four null fields are independent: assigning one leaves the other three null, and
		/// since none is readonly, an assignment from anywhere is seen by every later reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound4 = null;
	}
}
