/*
 * Obtains, when the static initializers run, the SymbolAtom for each name the rule closures and
 * their environments use, by passing each string to SymbolTable.getSymbol. JoinClosure2 and
 * SplitClosure look several of these up as functions in an Environment, bind others as pattern
 * variables in frames, and compare exp against CallXOperator. The string, not the C# field name,
 * decides which symbol a field holds. Renaming a field keeps its symbol, while editing its string
 * changes it.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {
	/// <summary>
	/// Marked Serializable, yet every member is static, so a serialized instance carries none of
	/// these symbols. The initializers run in textual order no later than the first access to a
	/// static field. The fields are public and not readonly, so a reassignment is seen by every
	/// reader, including the closures' lookups and their == test against CallXOperator.
	/// </summary>
	[System.Serializable]
	public class KeywordSymbols {
		/// <summary>
		/// Instances hold no state; all access goes through the static fields.
		/// </summary>
		public KeywordSymbols() {
		}
		/// <summary>
		/// Most fields come in pairs named Xxx and XxxResult, whose strings are a '%' name and a
		/// ':' name ending in '-&gt;', as here with %option-base-0 and :option-base-0-&gt;. The
		/// pairing lives only in the spelling; nothing in this class links the two symbols.
		/// </summary>
		public static SymbolAtom OptionBase0 = SymbolTable.getSymbol("%option-base-0");
		public static SymbolAtom OptionBase0Result = SymbolTable.getSymbol(":option-base-0->");
		public static SymbolAtom OptionBase1 = SymbolTable.getSymbol("%option-base-1");
		public static SymbolAtom OptionBase1Result = SymbolTable.getSymbol(":option-base-1->");
		/// <summary>
		/// Of the option symbols, JoinClosure2 applies only %option-explicit, %option-strict and
		/// %option-priv-mod; the others follow the same pair shape.
		/// </summary>
		public static SymbolAtom OptionCmpDatabase = SymbolTable.getSymbol("%option-cmp-database");
		public static SymbolAtom OptionCmpDatabaseResult = SymbolTable.getSymbol(":option-cmp-database->");
		public static SymbolAtom OptionCmpBin = SymbolTable.getSymbol("%option-cmp-bin");
		public static SymbolAtom OptionCmpBinResult = SymbolTable.getSymbol(":option-cmp-bin->");
		public static SymbolAtom OptionCmpTxt = SymbolTable.getSymbol("%option-cmp-txt");
		public static SymbolAtom OptionCmpTxtResult = SymbolTable.getSymbol(":option-cmp-txt->");
		/// <summary>
		/// Looked up and applied by JoinClosure2.BuildOptionExplicit to a list built from res-&gt;
		/// of (TRUE).
		/// </summary>
		public static SymbolAtom OptionExplicit = SymbolTable.getSymbol("%option-explicit");
		public static SymbolAtom OptionExplicitResult = SymbolTable.getSymbol(":option-explicit->");
		/// <summary>
		/// Pattern variable that both option matchers of JoinClosure2 bind to the entire argument
		/// list as a segment, so it is always bound after a match. BuildOptionStrict reads it back;
		/// BuildOptionExplicit does not.
		/// </summary>
		public static SymbolAtom OnOff = SymbolTable.getSymbol("on-off");
		/// <summary>
		/// Applied by BuildOptionStrict to the list made from res-&gt; of the on-off segment.
		/// </summary>
		public static SymbolAtom OptionStrict = SymbolTable.getSymbol("%option-strict");
		public static SymbolAtom OptionStrictResult = SymbolTable.getSymbol(":option-strict->");
		/// <summary>
		/// Applied to Compound.nil by JoinClosure2 id 1, which matches only an empty argument list,
		/// so no res-&gt; call is made.
		/// </summary>
		public static SymbolAtom OptionPrivMod = SymbolTable.getSymbol("%option-priv-mod");
		public static SymbolAtom OptionPrivModResult = SymbolTable.getSymbol(":option-priv-mod->");
		/// <summary>
		/// Applied to Compound.nil by JoinClosure2 id 0 under the same empty-list rule.
		/// </summary>
		public static SymbolAtom CcElse = SymbolTable.getSymbol("%cc-else");
		public static SymbolAtom CcElseResult = SymbolTable.getSymbol(":cc-else->");
		/// <summary>
		/// Applied to Compound.nil by SplitClosure id 3, which also accepts only an empty list.
		/// </summary>
		public static SymbolAtom CcEndIf = SymbolTable.getSymbol("%cc-end-if");
		public static SymbolAtom CcEndIfResult = SymbolTable.getSymbol(":cc-end-if->");
		/// <summary>
		/// Applied by SplitClosure id 2 to a one-element list holding res-&gt; of cond.
		/// </summary>
		public static SymbolAtom CcElseIf = SymbolTable.getSymbol("%cc-else-if");
		public static SymbolAtom CcElseIfResult = SymbolTable.getSymbol(":cc-else-if->");
		/// <summary>
		/// Bound by MatchCcIfArgs and MatchCcElseIfArgs to the single argument itself, not to a
		/// segment as on-off and value are. For args (c), cond is c, and res-&gt; then receives
		/// (c).
		/// </summary>
		public static SymbolAtom Cond = SymbolTable.getSymbol("cond");
		/// <summary>
		/// Applied by SplitClosure id 1, which shares its matching test and argument shape with
		/// cc-else-if.
		/// </summary>
		public static SymbolAtom CcIf = SymbolTable.getSymbol("%cc-if");
		public static SymbolAtom CcIfResult = SymbolTable.getSymbol(":cc-if->");
		/// <summary>
		/// Bound by MatchCcConstArgs to a segment of every argument after the first. For args (A)
		/// it is bound to an empty segment, so BuildCcConst always finds a value binding.
		/// </summary>
		public static SymbolAtom Value = SymbolTable.getSymbol("value");
		/// <summary>
		/// Applied by BuildCcConst. Its rule is the only cc rule here that can run deferred through
		/// call, which happens when exp is CallXOperator.
		/// </summary>
		public static SymbolAtom CcConst = SymbolTable.getSymbol("%cc-const");
		public static SymbolAtom CcConstResult = SymbolTable.getSymbol(":cc-const->");
		/// <summary>
		/// Fields named ...Query hold strings ending in '?', such as param? here; the question mark
		/// is simply part of the name passed to getSymbol.
		/// </summary>
		public static SymbolAtom ParamQuery = SymbolTable.getSymbol("param?");
		public static SymbolAtom GenericTypes = SymbolTable.getSymbol("generic-types");
		public static SymbolAtom GenericUserType = SymbolTable.getSymbol("%generic-user-type");
		public static SymbolAtom GenericConstructorResult = SymbolTable.getSymbol(":generic-constructor->");
		/// <summary>
		/// Spelled with a leading ':' like the ...Key fields, though its field name lacks Key.
		/// </summary>
		public static SymbolAtom This = SymbolTable.getSymbol(":this");
		public static SymbolAtom RightSide = SymbolTable.getSymbol("right-side");
		public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
		/// <summary>
		/// Strings wrapped in asterisks are ordinary names to getSymbol. The field names drop the
		/// asterisks, so FormatExpression holds *format-expression*; search by the string, not the
		/// field name, when tracing a symbol.
		/// </summary>
		public static SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-expression*");
		public static SymbolAtom GetExprRes = SymbolTable.getSymbol("get-expr-res");
		public static SymbolAtom ConstructorDotResult = SymbolTable.getSymbol(":constructor-dot->");
		public static SymbolAtom CutNamespace = SymbolTable.getSymbol("cut-namespace");
		public static SymbolAtom UserType = SymbolTable.getSymbol("user-type");
		public static SymbolAtom ConstructorResult = SymbolTable.getSymbol(":constructor->");
		public static SymbolAtom AType = SymbolTable.getSymbol("a-type");
		public static SymbolAtom DimensionValue = SymbolTable.getSymbol("%dimension-value");
		public static SymbolAtom ArrayResult = SymbolTable.getSymbol(":array->");
		public static SymbolAtom Lim = SymbolTable.getSymbol("lim");
		public static SymbolAtom CaseIs = SymbolTable.getSymbol("%case-is");
		public static SymbolAtom Op = SymbolTable.getSymbol("op");
		public static SymbolAtom CaseRangeOpResult = SymbolTable.getSymbol(":case-range-op->");
		public static SymbolAtom CaseTo = SymbolTable.getSymbol("%case-to");
		public static SymbolAtom CaseRangeResult = SymbolTable.getSymbol(":case-range->");
		public static SymbolAtom EmptyRange = SymbolTable.getSymbol("%empty-range");
		public static SymbolAtom EmptyRangeResult = SymbolTable.getSymbol(":empty-range->");
		public static SymbolAtom End = SymbolTable.getSymbol("end");
		public static SymbolAtom Range = SymbolTable.getSymbol("%range");
		public static SymbolAtom RangeResult = SymbolTable.getSymbol(":range->");
		public static SymbolAtom Parametros = SymbolTable.getSymbol("parametros");
		public static SymbolAtom DimensionsResult = SymbolTable.getSymbol(":dimensions->");
		/// <summary>
		/// The '@' in :void@-&gt; is symbol text. VoidAtResult and VoidResult are two distinct
		/// symbols, as are VoidAtType and VoidType further down.
		/// </summary>
		public static SymbolAtom VoidAtResult = SymbolTable.getSymbol(":void@->");
		public static SymbolAtom VoidResult = SymbolTable.getSymbol(":void->");
		/// <summary>
		/// Fields named ...Type mostly hold '%' strings, like %string here, but the suffix is not a
		/// rule: SingleType holds singletype and TypeName holds type-name, neither with '%'. Check
		/// the string before assuming a field's spelling.
		/// </summary>
		public static SymbolAtom StringType = SymbolTable.getSymbol("%string");
		public static SymbolAtom StringResult = SymbolTable.getSymbol(":string->");
		public static SymbolAtom ULongType = SymbolTable.getSymbol("%ulong");
		public static SymbolAtom ULongResult = SymbolTable.getSymbol(":ulong->");
		public static SymbolAtom LongType = SymbolTable.getSymbol("%long");
		public static SymbolAtom LongResult = SymbolTable.getSymbol(":long->");
		public static SymbolAtom SmallIntResult = SymbolTable.getSymbol(":smallint->");
		public static SymbolAtom DoubleValueResult = SymbolTable.getSymbol(":double-value->");
		public static SymbolAtom DoubleType = SymbolTable.getSymbol("%double");
		public static SymbolAtom DoubleResult = SymbolTable.getSymbol(":double->");
		public static SymbolAtom UIntegerResult = SymbolTable.getSymbol(":uinteger->");
		public static SymbolAtom UIntType = SymbolTable.getSymbol("%uint");
		public static SymbolAtom UInt32Result = SymbolTable.getSymbol(":uint32->");
		public static SymbolAtom IncVarSize = SymbolTable.getSymbol("inc-var-size");
		public static SymbolAtom IntType = SymbolTable.getSymbol("%int");
		public static SymbolAtom ShortType = SymbolTable.getSymbol("%short");
		public static SymbolAtom IntegerResult = SymbolTable.getSymbol(":integer->");
		public static SymbolAtom CharType = SymbolTable.getSymbol("%char");
		public static SymbolAtom CharResult = SymbolTable.getSymbol(":char->");
		public static SymbolAtom BooleanType = SymbolTable.getSymbol("%boolean");
		public static SymbolAtom BooleanResult = SymbolTable.getSymbol(":boolean->");
		public static SymbolAtom PreserveType = SymbolTable.getSymbol("%preserve");
		/// <summary>
		/// The '+' is part of the symbol name; the field name drops it.
		/// </summary>
		public static SymbolAtom VbPreserveResult = SymbolTable.getSymbol(":vb+preserve->");
		public static SymbolAtom RedimType = SymbolTable.getSymbol("%redim");
		/// <summary>
		/// Differs from VbRedimArrayKey only by the trailing '-&gt;'. :vb+redim-array-&gt; and
		/// :vb+redim-array are separate symbols, so picking the wrong field selects a different
		/// one.
		/// </summary>
		public static SymbolAtom VbRedimArrayResult = SymbolTable.getSymbol(":vb+redim-array->");
		public static SymbolAtom AddMainForFactoryEnd = SymbolTable.getSymbol("add-main-for-factory-end");
		public static SymbolAtom GenerateClientCode = SymbolTable.getSymbol("generate-client-code");
		public static SymbolAtom AddMainForFactoryStart = SymbolTable.getSymbol("add-main-for-factory-start");
		/// <summary>
		/// Fields named ...Key hold ':' strings with no trailing '-&gt;', which sets them apart
		/// from ...Result strings. args, :args, %args and args? (Args, ArgsKey, ArgsType and
		/// ArgsQuery) are four different symbols that differ only in punctuation.
		/// </summary>
		public static SymbolAtom ArgsKey = SymbolTable.getSymbol(":args");
		public static SymbolAtom Nop = SymbolTable.getSymbol(":nop");
		/// <summary>
		/// declarations, the-declarations, declaration, decls, decs and decls-and-body are all
		/// separate symbols despite their close names.
		/// </summary>
		public static SymbolAtom DeclsAndBody = SymbolTable.getSymbol("decls-and-body");
		public static SymbolAtom Types = SymbolTable.getSymbol("types");
		public static SymbolAtom ByrefList = SymbolTable.getSymbol("byref-list");
		public static SymbolAtom ParamArrayKey = SymbolTable.getSymbol(":param-array");
		public static SymbolAtom ObjectType = SymbolTable.getSymbol("%object");
		public static SymbolAtom ArrayType = SymbolTable.getSymbol("%array");
		public static SymbolAtom ParamArrayType = SymbolTable.getSymbol("%param-array");
		public static SymbolAtom Arg = SymbolTable.getSymbol("arg");
		public static SymbolAtom Byref = SymbolTable.getSymbol("byref");
		public static SymbolAtom ByvalType = SymbolTable.getSymbol("%byval");
		public static SymbolAtom RetType = SymbolTable.getSymbol("ret-type");
		public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
		public static SymbolAtom IdMethodResult = SymbolTable.getSymbol(":id-method->");
		public static SymbolAtom FxString = SymbolTable.getSymbol("fx-string");
		public static SymbolAtom ParamKey = SymbolTable.getSymbol(":param");
		public static SymbolAtom RConstructorType = SymbolTable.getSymbol("r-constructor-type");
		public static SymbolAtom NewKey = SymbolTable.getSymbol(":new");
		public static SymbolAtom DefaultValueQuery = SymbolTable.getSymbol("default-value?");
		public static SymbolAtom GetVar = SymbolTable.getSymbol("get-var");
		public static SymbolAtom IdVariableResult = SymbolTable.getSymbol(":id-variable->");
		public static SymbolAtom FixStringKey = SymbolTable.getSymbol(":fix-string");
		public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
		public static SymbolAtom WithEventsType = SymbolTable.getSymbol("%with-events");
		public static SymbolAtom WithEventsResult = SymbolTable.getSymbol(":with-events->");
		public static SymbolAtom TrueType = SymbolTable.getSymbol("%true");
		public static SymbolAtom DotType = SymbolTable.getSymbol("%dot");
		/// <summary>
		/// The string is %= itself; the field name spells out the sign.
		/// </summary>
		public static SymbolAtom EqualsType = SymbolTable.getSymbol("%=");
		public static SymbolAtom AttributeType = SymbolTable.getSymbol("%attribute");
		public static SymbolAtom AttributeListType = SymbolTable.getSymbol("%attribute-list");
		public static SymbolAtom SegmentIncludesQuery = SymbolTable.getSymbol("segment-includes?");
		public static SymbolAtom M1 = SymbolTable.getSymbol("m1");
		public static SymbolAtom DllFile = SymbolTable.getSymbol("dllfile");
		public static SymbolAtom AddImport = SymbolTable.getSymbol("add-import");
		public static SymbolAtom DeclareType = SymbolTable.getSymbol("%declare");
		public static SymbolAtom FactorizeNativeDeclarations = SymbolTable.getSymbol("*factorize-native-declarations*");
		public static SymbolAtom RString = SymbolTable.getSymbol("r-string");
		public static SymbolAtom Alias = SymbolTable.getSymbol("alias");
		public static SymbolAtom LibName = SymbolTable.getSymbol("lib-name");
		public static SymbolAtom DeclareResult = SymbolTable.getSymbol(":declare->");
		public static SymbolAtom CurrentDeclareAlias = SymbolTable.getSymbol("*current-declare-alias*");
		public static SymbolAtom CurrentDeclareName = SymbolTable.getSymbol("*current-declare-name*");
		public static SymbolAtom CurrentDeclareLib = SymbolTable.getSymbol("*current-declare-lib*");
		public static SymbolAtom ByrefType = SymbolTable.getSymbol("%byref");
		public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
		public static SymbolAtom R2 = SymbolTable.getSymbol("r2");
		public static SymbolAtom AnyType = SymbolTable.getSymbol("%any");
		public static SymbolAtom ArgName = SymbolTable.getSymbol("arg-name");
		public static SymbolAtom R1 = SymbolTable.getSymbol("r1");
		public static SymbolAtom SubHeader = SymbolTable.getSymbol("sub-header");
		public static SymbolAtom NoByrefAnyArgs = SymbolTable.getSymbol("no-byref-any-args");
		public static SymbolAtom RemSuffix = SymbolTable.getSymbol("remsuffix");
		public static SymbolAtom UsageTable = SymbolTable.getSymbol("*usage-table*");
		public static SymbolAtom HasUsageQuery = SymbolTable.getSymbol("hasusage?");
		public static SymbolAtom ConstructorKey = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom Suffix = SymbolTable.getSymbol("suffix");
		public static SymbolAtom AffectedObj = SymbolTable.getSymbol("affectedobj");
		/// <summary>
		/// Named like a ...Type field, but its string is singletype, with no '%'.
		/// </summary>
		public static SymbolAtom SingleType = SymbolTable.getSymbol("singletype");
		public static SymbolAtom RemoveDeclQuery = SymbolTable.getSymbol("removedecl?");
		public static SymbolAtom VbFixedStringKey = SymbolTable.getSymbol(":vb-fixed-string");
		public static SymbolAtom VbFixedArrayKey = SymbolTable.getSymbol(":vb-fixed-array");
		public static SymbolAtom Size = SymbolTable.getSymbol("size");
		public static SymbolAtom NullQuery = SymbolTable.getSymbol("null?");
		public static SymbolAtom IterSegment = SymbolTable.getSymbol("iter-segment");
		public static SymbolAtom Pres = SymbolTable.getSymbol("pres");
		public static SymbolAtom VarRef = SymbolTable.getSymbol("var-ref");
		public static SymbolAtom VbModifier = SymbolTable.getSymbol("vb-modifier");
		public static SymbolAtom RPreserve = SymbolTable.getSymbol("r-preserve");
		public static SymbolAtom Declaration = SymbolTable.getSymbol("declaration");
		public static SymbolAtom AccumulateVariableRedim = SymbolTable.getSymbol("accumulate-variable-redim");
		public static SymbolAtom AccumulateVariable = SymbolTable.getSymbol("accumulate-variable");
		public static SymbolAtom FixedStringQuery = SymbolTable.getSymbol("fixed-string?");
		public static SymbolAtom RExpression = SymbolTable.getSymbol("r-expression");
		public static SymbolAtom Tipo = SymbolTable.getSymbol("tipo");
		public static SymbolAtom RSpecialModifier = SymbolTable.getSymbol("r-special-modifier");
		public static SymbolAtom InitValueQuery = SymbolTable.getSymbol("init-value?");
		public static SymbolAtom InitValue = SymbolTable.getSymbol("init-value");
		public static SymbolAtom AccumulateCurrentDeclaration = SymbolTable.getSymbol("accumulate-current-declaration");
		public static SymbolAtom CurrentVariableElements = SymbolTable.getSymbol("current-variable-elements");
		public static SymbolAtom CurrentType = SymbolTable.getSymbol("current-type");
		public static SymbolAtom GroupVariableDeclarations = SymbolTable.getSymbol("group-variable-declarations");
		public static SymbolAtom VbRedimArrayKey = SymbolTable.getSymbol(":vb+redim-array");
		public static SymbolAtom TypeDecl = SymbolTable.getSymbol("type-decl");
		public static SymbolAtom WithEventsKey = SymbolTable.getSymbol(":with-events");
		public static SymbolAtom InitVar = SymbolTable.getSymbol("init-var");
		public static SymbolAtom DefKey = SymbolTable.getSymbol(":def");
		public static SymbolAtom TypeVar = SymbolTable.getSymbol("type-var");
		public static SymbolAtom GetDecl = SymbolTable.getSymbol("get-decl");
		public static SymbolAtom Init = SymbolTable.getSymbol("init");
		public static SymbolAtom DefListResult = SymbolTable.getSymbol(":def-list->");
		public static SymbolAtom DimensionsKey = SymbolTable.getSymbol(":dimensions");
		public static SymbolAtom ArrayKey = SymbolTable.getSymbol(":array");
		public static SymbolAtom Dimensions = SymbolTable.getSymbol("dimensions");
		public static SymbolAtom N = SymbolTable.getSymbol("n");
		public static SymbolAtom NewItem = SymbolTable.getSymbol("new-item");
		public static SymbolAtom Identifier = SymbolTable.getSymbol("identifier");
		/// <summary>
		/// Unlike most ...Result fields, this string has no leading ':', so it is init-&gt;, not
		/// :init-&gt;; ResResult's res-&gt; has the same shape.
		/// </summary>
		public static SymbolAtom InitResult = SymbolTable.getSymbol("init->");
		public static SymbolAtom RecordResult = SymbolTable.getSymbol(":record->");
		public static SymbolAtom Imports = SymbolTable.getSymbol("imports");
		public static SymbolAtom ModuleIncludeResult = SymbolTable.getSymbol(":module-include->");
		/// <summary>
		/// ModuleName, ModuleNameKey and ModuleNameResult hold module-name, :module-name and
		/// :module-name-&gt;, three separate symbols. The Dimensions, WithEvents and
		/// ClassConstructor groups are built the same way, differing only in punctuation.
		/// </summary>
		public static SymbolAtom ModuleNameResult = SymbolTable.getSymbol(":module-name->");
		public static SymbolAtom Import = SymbolTable.getSymbol("import");
		public static SymbolAtom ModuleName = SymbolTable.getSymbol("module-name");
		public static SymbolAtom ModuleHeaderResult = SymbolTable.getSymbol(":module-header->");
		public static SymbolAtom D1 = SymbolTable.getSymbol("d1");
		public static SymbolAtom D2 = SymbolTable.getSymbol("d2");
		public static SymbolAtom M = SymbolTable.getSymbol("m");
		public static SymbolAtom T = SymbolTable.getSymbol("t");
		public static SymbolAtom SegmentQuery = SymbolTable.getSymbol("segment?");
		public static SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest");
		public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
		public static SymbolAtom StaticType = SymbolTable.getSymbol("%static");
		public static SymbolAtom Attribs = SymbolTable.getSymbol("attribs");
		public static SymbolAtom ProtectedType = SymbolTable.getSymbol("%protected");
		public static SymbolAtom PrivateType = SymbolTable.getSymbol("%private");
		public static SymbolAtom StringQuery = SymbolTable.getSymbol("string?");
		/// <summary>
		/// The field name shortens the string and drops its '+', so a search by field name will not
		/// find the string's text.
		/// </summary>
		public static SymbolAtom ActivexGeneratesMainInvokation = SymbolTable.getSymbol("*activex-components+generates-main-invokation-code*");
		public static SymbolAtom PublicType = SymbolTable.getSymbol("%public");
		public static SymbolAtom MethodType = SymbolTable.getSymbol("%method");
		/// <summary>
		/// The string is %//; inside a C# string literal the slashes are symbol text, not a
		/// comment, so the field holds a three-character name.
		/// </summary>
		public static SymbolAtom CommentType = SymbolTable.getSymbol("%//");
		public static SymbolAtom IdType = SymbolTable.getSymbol("%id");
		public static SymbolAtom CallType = SymbolTable.getSymbol("%call");
		public static SymbolAtom SeqType = SymbolTable.getSymbol("%seq");
		public static SymbolAtom ArgsType = SymbolTable.getSymbol("%args");
		public static SymbolAtom ClassConstructorType = SymbolTable.getSymbol("%class-constructor");
		public static SymbolAtom LogmConstructorExecuteOnce = SymbolTable.getSymbol("logm-constructor-execute-once");
		/// <summary>
		/// The '&amp;' is part of the symbol name, and the field name leaves it out.
		/// </summary>
		public static SymbolAtom LogGetEwi = SymbolTable.getSymbol("log-&-get-ewi");
		public static SymbolAtom VoidAtType = SymbolTable.getSymbol("%void@");
		public static SymbolAtom VoidType = SymbolTable.getSymbol("%void");
		public static SymbolAtom TargetType = SymbolTable.getSymbol("target-type");
		public static SymbolAtom Cls = SymbolTable.getSymbol("cls");
		public static SymbolAtom TypeFunctor = SymbolTable.getSymbol("type-functor");
		public static SymbolAtom ClassKey = SymbolTable.getSymbol(":class");
		public static SymbolAtom TheConvertedDeclarations = SymbolTable.getSymbol("the-converted-declarations");
		public static SymbolAtom Asp = SymbolTable.getSymbol("asp");
		public static SymbolAtom ConvertModuleDeclToClassDecl = SymbolTable.getSymbol("convert-module-decl-to-class-decl");
		public static SymbolAtom TheDeclarations = SymbolTable.getSymbol("the-declarations");
		public static SymbolAtom ModuleResult = SymbolTable.getSymbol(":module->");
		public static SymbolAtom Decls = SymbolTable.getSymbol("decls");
		public static SymbolAtom Impls = SymbolTable.getSymbol("impls");
		public static SymbolAtom InterfaceName = SymbolTable.getSymbol("interface-name");
		public static SymbolAtom Mods = SymbolTable.getSymbol("mods");
		public static SymbolAtom InterfaceType = SymbolTable.getSymbol("%interface");
		public static SymbolAtom VbInterfaceResult = SymbolTable.getSymbol(":vb+interface->");
		public static SymbolAtom ClassDecs = SymbolTable.getSymbol("class-decs");
		public static SymbolAtom ClassOptions = SymbolTable.getSymbol("class-options");
		public static SymbolAtom VbClassResult = SymbolTable.getSymbol(":vb+class->");
		public static SymbolAtom ModuleHeaderKey = SymbolTable.getSymbol(":module-header");
		public static SymbolAtom ModuleIncludeKey = SymbolTable.getSymbol(":module-include");
		public static SymbolAtom Includes = SymbolTable.getSymbol("includes");
		public static SymbolAtom ModuleNameKey = SymbolTable.getSymbol(":module-name");
		public static SymbolAtom ExtractOptions = SymbolTable.getSymbol("extract-options");
		public static SymbolAtom ModuleType = SymbolTable.getSymbol("%module");
		public static SymbolAtom BlankLineType = SymbolTable.getSymbol("%blank-line");
		public static SymbolAtom UnitType = SymbolTable.getSymbol("%unit");
		public static SymbolAtom ParamType = SymbolTable.getSymbol("%param");
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static SymbolAtom UserTypeType = SymbolTable.getSymbol("%user-type");
		public static SymbolAtom NewType = SymbolTable.getSymbol("%new");
		public static SymbolAtom InitValueType = SymbolTable.getSymbol("%init-value");
		public static SymbolAtom VarType = SymbolTable.getSymbol("%var");
		public static SymbolAtom VariableType = SymbolTable.getSymbol("%variable");
		public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom SharedType = SymbolTable.getSymbol("%shared");
		public static SymbolAtom FriendType = SymbolTable.getSymbol("%friend");
		public static SymbolAtom VariableListType = SymbolTable.getSymbol("%variable-list");
		public static SymbolAtom VarsDe = SymbolTable.getSymbol("vars-de");
		public static SymbolAtom ModuleDeclarations = SymbolTable.getSymbol("module-declarations");
		public static SymbolAtom Decs = SymbolTable.getSymbol("decs");
		public static SymbolAtom Options = SymbolTable.getSymbol("options");
		public static SymbolAtom VbDataEnvResult = SymbolTable.getSymbol(":vb+data-env->");
		public static SymbolAtom Assigns = SymbolTable.getSymbol("assigns");
		/// <summary>
		/// Bound by MatchCcConstArgs to the first argument itself. BuildCcConst looks it up, passes
		/// it through res-&gt;, and crossCons'es that result onto the value part of the %cc-const
		/// argument list.
		/// </summary>
		public static SymbolAtom Name = SymbolTable.getSymbol("name");
		public static SymbolAtom EnumType = SymbolTable.getSymbol("%enum");
		public static SymbolAtom EnumDeclResult = SymbolTable.getSymbol(":enum-decl->");
		public static SymbolAtom Elements = SymbolTable.getSymbol("elements");
		public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
		public static SymbolAtom AccessQuery = SymbolTable.getSymbol("access?");
		public static SymbolAtom StructureType = SymbolTable.getSymbol("%structure");
		public static SymbolAtom IsNativeTypeQuery = SymbolTable.getSymbol("is-native-type?");
		public static SymbolAtom ProcessingNativeTypeDecl = SymbolTable.getSymbol("*processing-native-type-decl*");
		public static SymbolAtom TypeDeclResult = SymbolTable.getSymbol(":type-decl->");
		public static SymbolAtom ClassDestructorKey = SymbolTable.getSymbol(":class-destructor");
		public static SymbolAtom ClassDestructorResult = SymbolTable.getSymbol(":class-destructor->");
		public static SymbolAtom ClassConstructorKey = SymbolTable.getSymbol(":class-constructor");
		public static SymbolAtom ClassConstructorResult = SymbolTable.getSymbol(":class-constructor->");
		public static SymbolAtom ResTo = SymbolTable.getSymbol("res-to");
		public static SymbolAtom Declarations = SymbolTable.getSymbol("declarations");
		public static SymbolAtom RModifier = SymbolTable.getSymbol("r-modifier");
		public static SymbolAtom RStatement = SymbolTable.getSymbol("r-statement");
		public static SymbolAtom Body = SymbolTable.getSymbol("body");
		public static SymbolAtom RModuleDeclaration = SymbolTable.getSymbol("r-module-declaration");
		public static SymbolAtom RArguments = SymbolTable.getSymbol("r-arguments");
		public static SymbolAtom ArgsQuery = SymbolTable.getSymbol("args?");
		public static SymbolAtom ColonResult = SymbolTable.getSymbol(":->");
		public static SymbolAtom TypesList = SymbolTable.getSymbol("types-list");
		public static SymbolAtom RType = SymbolTable.getSymbol("r-type");
		public static SymbolAtom RLiteral = SymbolTable.getSymbol("r-literal");
		public static SymbolAtom Ident = SymbolTable.getSymbol("ident");
		public static SymbolAtom RImplementation = SymbolTable.getSymbol("r-implementation");
		public static SymbolAtom ExtendsKey = SymbolTable.getSymbol(":extends");
		/// <summary>
		/// The field name is a shortened form; the full string is what getSymbol receives and so
		/// decides the symbol.
		/// </summary>
		public static SymbolAtom ProcessObjectUnit = SymbolTable.getSymbol("process-object-unit-for-object-reorganization");
		public static SymbolAtom PropertyChangedCalls = SymbolTable.getSymbol("*propertychanged-calls*");
		public static SymbolAtom HashtableToSegment = SymbolTable.getSymbol("hashtable->segment");
		public static SymbolAtom Car = SymbolTable.getSymbol("car");
		public static SymbolAtom VbEventDeclKey = SymbolTable.getSymbol(":vb-event-decl");
		public static SymbolAtom ClassImp = SymbolTable.getSymbol("class-imp");
		public static SymbolAtom Extends = SymbolTable.getSymbol("extends");
		public static SymbolAtom EmptySegmentQuery = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom TheExtends = SymbolTable.getSymbol("the-extends");
		public static SymbolAtom Attributes = SymbolTable.getSymbol("attributes");
		/// <summary>
		/// Applied by every Build method that passes values on: option-explicit and option-strict
		/// in JoinClosure2, and cc-if, cc-else-if and cc-const in SplitClosure, the last one twice.
		/// Its input is always a Compound, either a crossCons-wrapped binding or the cached (TRUE)
		/// list. Unlike most names ending in '-&gt;', its string has no leading ':'.
		/// </summary>
		public static SymbolAtom ResResult = SymbolTable.getSymbol("res->");
		public static SymbolAtom ClassType = SymbolTable.getSymbol("%class");
		public static SymbolAtom ObjectUnit = SymbolTable.getSymbol("object-unit");
		public static SymbolAtom PrjNeedMainInvocationQuery = SymbolTable.getSymbol("prj-need-main-invocation?");
		public static SymbolAtom ModuleHasMainQuery = SymbolTable.getSymbol("module-has-main?");
		public static SymbolAtom GeneratesMainInvokationCode = SymbolTable.getSymbol("generates-main-invokation-code");
		public static SymbolAtom StaticConst = SymbolTable.getSymbol("static-const");
		public static SymbolAtom ClassName = SymbolTable.getSymbol("class-name");
		public static SymbolAtom NeedsConstructorInternalQuery = SymbolTable.getSymbol("needs-constructor-internal?");
		public static SymbolAtom ActivexComponentsManager = SymbolTable.getSymbol("*activex-components-manager*");
		public static SymbolAtom GetEmptyInternalConstructor = SymbolTable.getSymbol("get-empty-internal-constructor");
		public static SymbolAtom S0 = SymbolTable.getSymbol("s0");
		public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
		public static SymbolAtom Modifs = SymbolTable.getSymbol("modifs");
		public static SymbolAtom ClassDecls = SymbolTable.getSymbol("class-decls");
		public static SymbolAtom ClassResult = SymbolTable.getSymbol(":class->");
		public static SymbolAtom Exps = SymbolTable.getSymbol("exps");
		public static SymbolAtom ChangePreviousSubDecl = SymbolTable.getSymbol("changeprevioussubdecl");
		public static SymbolAtom ChangePreviousCallsFromTo = SymbolTable.getSymbol("changepreviouscallsfromto");
		public static SymbolAtom MakeInitializeTerminateChange = SymbolTable.getSymbol("makeinitializeterminatechange");
		public static SymbolAtom ClassModules = SymbolTable.getSymbol("*class-modules*");
		/// <summary>
		/// A separate symbol from module-name and :module-name; only the asterisks and the current-
		/// prefix set it apart.
		/// </summary>
		public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
		public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
		public static SymbolAtom EqualQuery = SymbolTable.getSymbol("equal?");
		public static SymbolAtom IdKey = SymbolTable.getSymbol(":id");
		public static SymbolAtom BaseKey = SymbolTable.getSymbol(":base");
		public static SymbolAtom DotKey = SymbolTable.getSymbol(":dot");
		public static SymbolAtom FuncallKey = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom PublicModifierKey = SymbolTable.getSymbol(":public-modifier");
		public static SymbolAtom ChangeInitialize = SymbolTable.getSymbol("changeinitialize");
		public static SymbolAtom RCommentStatement = SymbolTable.getSymbol("r-comment-statement");
		public static SymbolAtom VoidKey = SymbolTable.getSymbol(":void");
		public static SymbolAtom OverridesModifierKey = SymbolTable.getSymbol(":overrides-modifier");
		public static SymbolAtom ProtectedModifierKey = SymbolTable.getSymbol(":protected-modifier");
		public static SymbolAtom SeqKey = SymbolTable.getSymbol(":seq");
		public static SymbolAtom BodyQuery = SymbolTable.getSymbol("body?");
		public static SymbolAtom Implements = SymbolTable.getSymbol("implements");
		public static SymbolAtom Args = SymbolTable.getSymbol("args");
		/// <summary>
		/// type, types and types-list are three distinct symbols, so a plural slip selects a
		/// different one.
		/// </summary>
		public static SymbolAtom Type = SymbolTable.getSymbol("type");
		public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
		public static SymbolAtom VbSubDeclKey = SymbolTable.getSymbol(":vb-sub-decl");
		public static SymbolAtom Sch = SymbolTable.getSymbol("sch");
		public static SymbolAtom Caret = SymbolTable.getSymbol("^");
		public static SymbolAtom ChangeTerminate = SymbolTable.getSymbol("changeterminate");
		/// <summary>
		/// Unrelated to the SegmentAtom objects the closures build: their segment bindings are made
		/// with new SegmentAtom, not with this symbol.
		/// </summary>
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		/// <summary>
		/// Marker that both closure classes compare, with ==, against the exp argument of apply.
		/// When it matches, JoinClosure2 ids 3 and 2 and SplitClosure id 0 defer their Build step
		/// through flatmap and GenericInternalFunction. Any failed match then returns
		/// KStream.theEmptyStream instead of returning exp or throwing OutOfTheLanguageException.
		/// </summary>
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Last of the initializers; since they run in textual order, a field appended after it is
		/// created after all the others.
		/// </summary>
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
