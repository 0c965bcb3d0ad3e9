/*
 * Collects the symbol atoms the rest of the program uses in one place: every field is a public
 * static SymbolAtom filled by a single SymbolTable.getSymbol call on a fixed lower-case text, and
 * other code reads the field instead of passing that text itself. The class keeps no instance
 * state. Its only shared state is this static set, built when the type is initialized. No
 * initializer reads another field, so declaration order creates no dependency between fields, and
 * no setup call is needed before any field is read.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
  /// <summary>
  /// The attribute marks instances as serializable, but an instance has no instance fields. The
  /// static atoms below belong to the type and are not part of any serialized object, so
  /// serializing an instance records its type and no data.
  /// </summary>
  [Serializable()]
	public class SymbolCatalog
	{
		
		/// <summary>
		/// Creates an instance with nothing to set up. Every field below is static, so code reaches
		/// the atoms through the type name, and separate instances never hold separate sets of
		/// atoms.
		/// </summary>
		public SymbolCatalog()
		{
		}
		
		#region Package.cs
		/// <summary>
		/// Static field initializers run in textual order as part of the type initializer. The
		/// class declares no static constructor, so the runtime may run them at any point up to the
		/// first read of a static field. If any getSymbol call throws, the type initializer fails.
		/// Every later access to the class then throws a TypeInitializationException, and none of
		/// these fields can be read for the rest of the application domain.
		/// </summary>
		public static SymbolAtom TyperSymbolTableInterface = SymbolTable.getSymbol("typersymboltableinterface");
		/// <summary>
		/// The runtime runs the type initializer once per application domain and guards it against
		/// concurrent first access, so several threads reading fields here at start-up do not
		/// trigger repeated getSymbol calls.
		/// </summary>
		public static SymbolAtom TyperApi = SymbolTable.getSymbol("typerapi");
		/// <summary>
		/// Each field is public, static and not readonly, so an assignment anywhere in the program
		/// replaces the atom that every later reader of that field sees. After such an assignment,
		/// the text written here no longer describes the field's value.
		/// </summary>
		public static SymbolAtom VbCommentStatement = SymbolTable.getSymbol("vb-comment-statement");
		public static SymbolAtom GetDimListRanges = SymbolTable.getSymbol("getdimlistranges");
		/// <summary>
		/// The leading colon is part of the literal passed to getSymbol, so ':dimlist' is a
		/// different text from one without it. The colon never shows in field names such as
		/// DimList, UpgradeTodo, Bang or EmptyKeyword, so check the string, not the name.
		/// </summary>
		public static SymbolAtom DimList = SymbolTable.getSymbol(":dimlist");
		public static SymbolAtom ProjectName = SymbolTable.getSymbol("project-name");
		public static SymbolAtom RestArrayName = SymbolTable.getSymbol("rest-array-name");
		/// <summary>
		/// Asterisks that wrap a text, as here, are written inside the literal. A few of these
		/// fields carry a Global suffix (ProjectNameGlobal, ToTypeGlobal, VariantGlobal,
		/// ModuleNameGlobal, SymbolTableGlobal), but most starred texts, including this one, have
		/// no suffix, so the suffix cannot be used to find them all.
		/// </summary>
		public static SymbolAtom ArrayDimensionUsage = SymbolTable.getSymbol("*array-dimension-usage*");
		public static SymbolAtom ArrayName = SymbolTable.getSymbol("arrayname");
		/// <summary>
		/// Three fields look up texts that differ only in spelling: ProjectName uses
		/// 'project-name', this field uses the same words between asterisks, and ProjectNameAlt
		/// further down uses 'projectname'. Putting one of these fields in place of another hands a
		/// different string to getSymbol.
		/// </summary>
		public static SymbolAtom ProjectNameGlobal = SymbolTable.getSymbol("*project-name*");
		public static SymbolAtom AddDimensionUsage = SymbolTable.getSymbol("add-dimension-usage");
		public static SymbolAtom HashTableCopy = SymbolTable.getSymbol("hash-table-copy");
		public static SymbolAtom SetInnerCollectionsTypes = SymbolTable.getSymbol("set-inner-collections-types");
		public static SymbolAtom PutHashInnerCollectionsTypes = SymbolTable.getSymbol("puthash-inner-collections-types");
		public static SymbolAtom GetHashInnerCollectionsKeyTypes = SymbolTable.getSymbol("gethash-inner-collections-key-types");
		/// <summary>
		/// KeyType and ElementType look up 'ktype' and 'etype', which their field names do not
		/// contain. To find where a text is defined in this class, search by the literal, not by
		/// the field name.
		/// </summary>
		public static SymbolAtom KeyType = SymbolTable.getSymbol("ktype");
		public static SymbolAtom ElementType = SymbolTable.getSymbol("etype");
		public static SymbolAtom InnerCollectionsTypes = SymbolTable.getSymbol("*inner-collections-types*");
		public static SymbolAtom GetHashInnerCollectionsTypes = SymbolTable.getSymbol("gethash-inner-collections-types");
		public static SymbolAtom MemberName = SymbolTable.getSymbol("member-name");
		/// <summary>
		/// Texts ending in a question mark, like 'implements-a-class?', keep the mark in the
		/// literal. Their field names vary: some use Query, Is or Has, and some use no marker at
		/// all, as TyperClassExtends and PreProcessingPhase do. So the mark is visible only in the
		/// string.
		/// </summary>
		public static SymbolAtom ImplementsClassQuery = SymbolTable.getSymbol("implements-a-class?");
		public static SymbolAtom TyperImplementsClassQuery = SymbolTable.getSymbol("typer-implements-class?");
		public static SymbolAtom Dims = SymbolTable.getSymbol("dims");
		public static SymbolAtom IsVbNative = SymbolTable.getSymbol("is-vb-native?");
		public static SymbolAtom IsFromActivex = SymbolTable.getSymbol("is-from-activex?");
		/// <summary>
		/// This text differs from 'is-from-activex?' above only in its first word. The two are
		/// separate lookups, as are 'is-to-activex?', 'is-library-activex?' and 'typer-is-activex?'
		/// further down.
		/// </summary>
		public static SymbolAtom TypeFromActivex = SymbolTable.getSymbol("type-from-activex?");
		public static SymbolAtom ExposedUserTypes = SymbolTable.getSymbol("*exposed-user-types*");
		public static SymbolAtom GetCompleteNameSafe = SymbolTable.getSymbol("get-complete-name-safe");
		public static SymbolAtom TyperIsExposedType = SymbolTable.getSymbol("typer-is-exposed-type?");
		public static SymbolAtom GetDotCompleteName = SymbolTable.getSymbol("get-dot-complete-name");
		public static SymbolAtom TyperGetDotCompleteName = SymbolTable.getSymbol("typer-get-dot-complete-name");
		public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");
		public static SymbolAtom GetTypeDotType = SymbolTable.getSymbol("get-type-dot-type");
		public static SymbolAtom ActivexEventInterface = SymbolTable.getSymbol("*activex-event-interface*");
		public static SymbolAtom ElementName = SymbolTable.getSymbol("elementname");
		public static SymbolAtom RemoveHash = SymbolTable.getSymbol("remhash");
		public static SymbolAtom ProgramElement = SymbolTable.getSymbol("programelement");
		public static SymbolAtom InitializeExternalStructure = SymbolTable.getSymbol("initializeexternalstructure");
		public static SymbolAtom GetTypeId = SymbolTable.getSymbol("gettypeid");
		/// <summary>
		/// Class2 is declared before Class1. No initializer reads another field, so neither of
		/// these two depends on the other being set first.
		/// </summary>
		public static SymbolAtom Class2 = SymbolTable.getSymbol("class2");
		public static SymbolAtom Class1 = SymbolTable.getSymbol("class1");
		public static SymbolAtom TyperClassExtends = SymbolTable.getSymbol("typerclassextends?");
		public static SymbolAtom EventName = SymbolTable.getSymbol("event-name");
		public static SymbolAtom EventIsFromUser = SymbolTable.getSymbol("event-is-from-user?");
		public static SymbolAtom ParentType = SymbolTable.getSymbol("parent-type");
		public static SymbolAtom CompName = SymbolTable.getSymbol("comp-name");
		public static SymbolAtom CompType = SymbolTable.getSymbol("comp-type");
		public static SymbolAtom TyperGetComponentForEvent = SymbolTable.getSymbol("typergetcomponentforevent");
		public static SymbolAtom ReferenceCompleteName = SymbolTable.getSymbol("reference-complete-name");
		public static SymbolAtom GetMostLeft = SymbolTable.getSymbol("get-most-left");
		/// <summary>
		/// Several texts share the gethash stem: 'gethash' itself (GetHash), 'gethash-multiple'
		/// here, 'gethash-multiple-module', and the inner-collections texts above. Each is its own
		/// literal and its own field.
		/// </summary>
		public static SymbolAtom GetHashMultiple = SymbolTable.getSymbol("gethash-multiple");
		public static SymbolAtom TyperIsFromLibrary = SymbolTable.getSymbol("typerisfromlibrary?");
		public static SymbolAtom ControlCompleteName = SymbolTable.getSymbol("control-complete-name");
		/// <summary>
		/// Texts that begin with 'typer' attach the next word in three ways in this class: with no
		/// separator as here, with a hyphen ('typer-implements-class?'), or with a plus
		/// ('typer+is-const?'). Field names such as TyperIsConst and TyperIsControlArray drop that
		/// difference, so the literal is the only place it shows.
		/// </summary>
		public static SymbolAtom TyperIsControlArray = SymbolTable.getSymbol("typerisacontrolarray?");
		public static SymbolAtom TyperIsForm = SymbolTable.getSymbol("typerisaform?");
		public static SymbolAtom ClassName = SymbolTable.getSymbol("classname");
		public static SymbolAtom IsUserControl = SymbolTable.getSymbol("is-a-usercontrol?");
		public static SymbolAtom EventDeclarationQuery = SymbolTable.getSymbol("event-declaration?");
		public static SymbolAtom TyperIsEventDecl = SymbolTable.getSymbol("typerisaneventdecl?");
		/// <summary>
		/// Unlike most Is fields in this class, this one and its Get and Let siblings look up texts
		/// with no trailing question mark. The matching Typer fields, such as 'typerisapropset?',
		/// do keep the mark.
		/// </summary>
		public static SymbolAtom IsPropWithSet = SymbolTable.getSymbol("is-a-prop-with-set");
		public static SymbolAtom TyperIsPropSet = SymbolTable.getSymbol("typerisapropset?");
		public static SymbolAtom IsPropWithGet = SymbolTable.getSymbol("is-a-prop-with-get");
		public static SymbolAtom TyperIsPropGet = SymbolTable.getSymbol("typerisapropget?");
		public static SymbolAtom IsPropWithLet = SymbolTable.getSymbol("is-a-prop-with-let");
		public static SymbolAtom HashMultiElemIncludes = SymbolTable.getSymbol("hash-multi-elem-includes?");
		public static SymbolAtom TyperIsPropLet = SymbolTable.getSymbol("typerisaproplet?");
		public static SymbolAtom IsModuleName = SymbolTable.getSymbol("is-module-name?");
		/// <summary>
		/// The text here is the single letter 'm'. Most one- and two-letter texts in this class get
		/// a Symbol prefix followed by the text (SymbolC, SymbolTt, SymbolS1 and others). The
		/// exceptions are 'd0' and 'd1' (DefD0, DefD1), 'm0' and 'm1' (MarkerM0, MarkerM1), and
		/// 'cn' (CompleteNameShort).
		/// </summary>
		public static SymbolAtom SymbolM = SymbolTable.getSymbol("m");
		public static SymbolAtom TyperIdIsProperty = SymbolTable.getSymbol("typer-id-is-a-property?");
		public static SymbolAtom PropertiesTable = SymbolTable.getSymbol("*properties-table*");
		public static SymbolAtom CompleteName = SymbolTable.getSymbol("completename");
		/// <summary>
		/// Four texts spell complete names differently: 'completename' (CompleteName), 'cn' here,
		/// 'complete-name' (CompleteName2, further down) and 'completenamememb'
		/// (CompleteNameMember). The digit in CompleteName2 is not part of its text.
		/// </summary>
		public static SymbolAtom CompleteNameShort = SymbolTable.getSymbol("cn");
		public static SymbolAtom IsLibraryActivex = SymbolTable.getSymbol("is-library-activex?");
		public static SymbolAtom GetTypeString = SymbolTable.getSymbol("gettypestr");
		public static SymbolAtom GetConstValue = SymbolTable.getSymbol("get-const-value");
		public static SymbolAtom TyperGetConstValue = SymbolTable.getSymbol("typer+get-const-value");
		public static SymbolAtom IsConst = SymbolTable.getSymbol("is-const?");
		public static SymbolAtom TrimStr = SymbolTable.getSymbol("trim-str");
		/// <summary>
		/// An '-&gt;' inside a text, as in this one, 'complete-name-&gt;dot' and
		/// 'hashtable-&gt;segment', is written as To in the field name. To alone does not mean an
		/// arrow, though: ToRes looks up 'to-res' and ToType looks up 'totype'.
		/// </summary>
		public static SymbolAtom CompleteNameToExp = SymbolTable.getSymbol("complete-name->exp");
		public static SymbolAtom SymbolC = SymbolTable.getSymbol("c");
		public static SymbolAtom TyperIsConst = SymbolTable.getSymbol("typer+is-const?");
		public static SymbolAtom GetModule = SymbolTable.getSymbol("get-module");
		public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");
		/// <summary>
		/// Texts built on 'segment' appear in both word orders. Some put the word first, as here
		/// and in 'segment-rest' or 'segment-first'. Others put it last, as in 'append-segment',
		/// 'map-segment' or 'empty-segment?'. The bare text belongs to the Segment field near the
		/// end.
		/// </summary>
		public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
		/// <summary>
		/// Operator-like texts go through the same getSymbol call as names: '&gt;' here, '&lt;-'
		/// for ArrowLeft, '^' for Caret, ':!' for Bang and 'set!' for SetBang.
		/// </summary>
		public static SymbolAtom GreaterThan = SymbolTable.getSymbol(">");
		public static SymbolAtom Other = SymbolTable.getSymbol("other");
		public static SymbolAtom TyperQualifyType = SymbolTable.getSymbol("typer+qualify-type");
		/// <summary>
		/// A leading ampersand is part of the literal too. The Type suffix does not track it:
		/// RemTyper, ArgMarker and RenamesTo look up ampersand texts without that suffix, while
		/// TypeName, ArrayType and BindingType end in Type but their texts have no ampersand.
		/// </summary>
		public static SymbolAtom VoidType = SymbolTable.getSymbol("&void");
		public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
		public static SymbolAtom TyperIsSub = SymbolTable.getSymbol("typer+is-sub?");
		public static SymbolAtom GetFullInterfaceName = SymbolTable.getSymbol("get-full-interface-name");
		public static SymbolAtom IsFromUserLibrary = SymbolTable.getSymbol("is-from-user-library?");
		public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
		public static SymbolAtom TyperIsInterfaceFromUserLibrary = SymbolTable.getSymbol("typer-is-interface-from-user-library?");
		public static SymbolAtom IsToActivex = SymbolTable.getSymbol("is-to-activex?");
		public static SymbolAtom TyperIsActivex = SymbolTable.getSymbol("typer-is-activex?");
		public static SymbolAtom SharedFileModules = SymbolTable.getSymbol("*shared-file-modules*");
		public static SymbolAtom TyperIsSharedModule = SymbolTable.getSymbol("typer-is-shared-module?");
		public static SymbolAtom EnumName = SymbolTable.getSymbol("enum-name");
		public static SymbolAtom EnumValueName = SymbolTable.getSymbol("enum-value-name");
		public static SymbolAtom SingleName = SymbolTable.getSymbol("single-name");
		public static SymbolAtom TyperIsEnumValue = SymbolTable.getSymbol("typerisaenumvalue?");
		public static SymbolAtom VbUserType = SymbolTable.getSymbol("vb-user-type");
		public static SymbolAtom RString = SymbolTable.getSymbol("r-string");
		public static SymbolAtom TyperIsEnum = SymbolTable.getSymbol("typerisaenum?");
		public static SymbolAtom TyperIsClassWithInterface = SymbolTable.getSymbol("typer-is-class-with-interface?");
		public static SymbolAtom RemTyper = SymbolTable.getSymbol("&remtyper");
		public static SymbolAtom UpgradeTodo = SymbolTable.getSymbol(":upgrade-todo");
		public static SymbolAtom ToRes = SymbolTable.getSymbol("to-res");
		public static SymbolAtom LPrint = SymbolTable.getSymbol("lprint");
		public static SymbolAtom GetStr = SymbolTable.getSymbol("get-str");
		public static SymbolAtom Num = SymbolTable.getSymbol("num");
		public static SymbolAtom SetIsType = SymbolTable.getSymbol("set-is-type");
		public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
		/// <summary>
		/// From here through ByteType, each field looks up one ampersand text for one type word.
		/// '&amp;short', '&amp;integer' and '&amp;long' are three separate lookups, and LongType
		/// ('&amp;long') is a different text from LongKeyword (':long') further down.
		/// </summary>
		public static SymbolAtom DecimalType = SymbolTable.getSymbol("&decimal");
		public static SymbolAtom ObjectType = SymbolTable.getSymbol("&object");
		public static SymbolAtom StringType = SymbolTable.getSymbol("&string");
		public static SymbolAtom DateType = SymbolTable.getSymbol("&date");
		public static SymbolAtom DoubleType = SymbolTable.getSymbol("&double");
		public static SymbolAtom SingleType = SymbolTable.getSymbol("&single");
		public static SymbolAtom CurrencyType = SymbolTable.getSymbol("&currency");
		public static SymbolAtom LongType = SymbolTable.getSymbol("&long");
		public static SymbolAtom IntegerType = SymbolTable.getSymbol("&integer");
		public static SymbolAtom ShortType = SymbolTable.getSymbol("&short");
		public static SymbolAtom BooleanType = SymbolTable.getSymbol("&boolean");
		public static SymbolAtom ByteType = SymbolTable.getSymbol("&byte");
		public static SymbolAtom CompleteNameToDot = SymbolTable.getSymbol("complete-name->dot");
		public static SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest");
		public static SymbolAtom SegmentMinus = SymbolTable.getSymbol("segment-minus");
		public static SymbolAtom GetArrayDims = SymbolTable.getSymbol("getarraydims");
		/// <summary>
		/// The word 'array' appears in several distinct texts: ':array' here, '&amp;array'
		/// (ArrayTypeMarker), 'arraytype' (ArrayType), 'arrayname' (ArrayName) and
		/// 'rest-array-name' (RestArrayName). Choose the field by its literal.
		/// </summary>
		public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
		public static SymbolAtom Indexes = SymbolTable.getSymbol("indexes");
		public static SymbolAtom RedimType = SymbolTable.getSymbol("&redim");
		public static SymbolAtom SymbolB = SymbolTable.getSymbol("b");
		public static SymbolAtom SymbolA = SymbolTable.getSymbol("a");
		public static SymbolAtom TyperDeclaredWithNew = SymbolTable.getSymbol("typer-declared-with-new?");
		public static SymbolAtom BuildInstance = SymbolTable.getSymbol("buildinstance");
		/// <summary>
		/// 'ret' is a separate text from 'return' (Return), 'res' (Res) and 'result' (Result)
		/// further down. The short and long forms are separate lookups.
		/// </summary>
		public static SymbolAtom Ret = SymbolTable.getSymbol("ret");
		public static SymbolAtom CreateControlArrayType = SymbolTable.getSymbol("create-control-array-type");
		public static SymbolAtom ArrayType = SymbolTable.getSymbol("arraytype");
		public static SymbolAtom TyperBuildFunc = SymbolTable.getSymbol("typerbuildfunc");
		public static SymbolAtom TyperIsProp = SymbolTable.getSymbol("typerisaprop?");
		public static SymbolAtom SameAsFuncReturn = SymbolTable.getSymbol(":same-as-func-return");
		public static SymbolAtom ArrayTypeMarker = SymbolTable.getSymbol("&array");
		public static SymbolAtom ArgParamArray = SymbolTable.getSymbol("&arg-paramarray");
		public static SymbolAtom ArgName = SymbolTable.getSymbol("argname");
		public static SymbolAtom TyperTemporaryScope = SymbolTable.getSymbol("*typer-temporary-scope*");
		public static SymbolAtom ToTypeGlobal = SymbolTable.getSymbol("*totype*");
		public static SymbolAtom Bang = SymbolTable.getSymbol(":!");
		/// <summary>
		/// Argument texts come in spellings that are easy to confuse: '&amp;arg' (this field),
		/// 'arg' (Arg), 'args' (Args), '&amp;arg-list' (ArgList), '&amp;arg-paramarray'
		/// (ArgParamArray), 'argname' (ArgName) and 'arg-name' (ArgNameAlt).
		/// </summary>
		public static SymbolAtom ArgMarker = SymbolTable.getSymbol("&arg");
		public static SymbolAtom IsByVal = SymbolTable.getSymbol("byval?");
		/// <summary>
		/// The Alt suffix only tells that another field has a similar text, not which spelling it
		/// holds. ArgNameAlt, ClassNameAlt, FileNameAlt and SupportAssessingAlt add a hyphen, while
		/// ProjectNameAlt, ModuleNameAlt, TargetDirAlt and RealNameAlt drop one.
		/// CurrentPrjPreProcessPathAlt drops the asterisks instead.
		/// </summary>
		public static SymbolAtom ArgNameAlt = SymbolTable.getSymbol("arg-name");
		public static SymbolAtom HasDefaultValue = SymbolTable.getSymbol("default-value?");
		/// <summary>
		/// '&amp;byref', '&amp;optional' and '&amp;byval' are ampersand texts. IsByVal above looks
		/// up 'byval?', so the two byval fields are different lookups.
		/// </summary>
		public static SymbolAtom ByRefType = SymbolTable.getSymbol("&byref");
		public static SymbolAtom OptionalType = SymbolTable.getSymbol("&optional");
		public static SymbolAtom ByValType = SymbolTable.getSymbol("&byval");
		public static SymbolAtom Arg = SymbolTable.getSymbol("arg");
		public static SymbolAtom ArgumentTypes = SymbolTable.getSymbol("argumenttypes");
		public static SymbolAtom ExtendableArg = SymbolTable.getSymbol("extendablearg");
		public static SymbolAtom TypeValue = SymbolTable.getSymbol("type-value");
		public static SymbolAtom SetTyperTemporaryScope = SymbolTable.getSymbol("set-typer-temporary-scope");
		public static SymbolAtom OrigType = SymbolTable.getSymbol("origtype");
		public static SymbolAtom CompleteNameMember = SymbolTable.getSymbol("completenamememb");
		public static SymbolAtom EmptyKeyword = SymbolTable.getSymbol(":empty");
		public static SymbolAtom ConvertedTypesStack = SymbolTable.getSymbol("*converted-types-stack*");
		public static SymbolAtom TyperType = SymbolTable.getSymbol("&typer");
		public static SymbolAtom GetModuleName = SymbolTable.getSymbol("get-module-name");
		public static SymbolAtom FileName = SymbolTable.getSymbol("filename");
		public static SymbolAtom NotifyFileProgress = SymbolTable.getSymbol("notifyfileprogress");
		public static SymbolAtom ResetTranslateFileVars = SymbolTable.getSymbol("reset-translate-file-vars");
		public static SymbolAtom TyperRecordLocalCurrentModuleScope = SymbolTable.getSymbol("typer-record-local-current-module-scope");
		/// <summary>
		/// Some setter texts use 'set-' with a hyphen, as here and in
		/// 'set-typer-current-file-name'. Others join the word directly, as in 'setmodulenames'
		/// (SetModuleNames) and 'settypinggroup' (SetTypingGroup). The field names do not show
		/// which form a text uses.
		/// </summary>
		public static SymbolAtom SetMigrationGlobalVars = SymbolTable.getSymbol("set-migration-global-vars");
		public static SymbolAtom LoadModuleAndReturnKind = SymbolTable.getSymbol("load-module-and-return-kind");
		public static SymbolAtom ModuleKind = SymbolTable.getSymbol("module-kind");
		public static SymbolAtom UpdateScopeGlobalRef = SymbolTable.getSymbol("update-scope-global-ref");
		public static SymbolAtom SetTyperCurrentModuleScopeModuleName = SymbolTable.getSymbol("set-typer-current-module-scope-module-name");
		public static SymbolAtom TyperCurrentProcScope = SymbolTable.getSymbol("*typer-current-proc-scope*");
		public static SymbolAtom SetBang = SymbolTable.getSymbol("set!");
		public static SymbolAtom SetTyperCurrentFileName = SymbolTable.getSymbol("set-typer-current-file-name");
		public static SymbolAtom ProcessFileCaught = SymbolTable.getSymbol("processfile-caught");
		public static SymbolAtom IsSegment = SymbolTable.getSymbol("segment?");
		/// <summary>
		/// Binding texts each have their own field and lookup: 'add-module-binding',
		/// 'add-module-binding-with-class', 'add-module-frame-binding', 'add-global-binding',
		/// 'update-global-binding' and 'typer-project-scope-add-binding'.
		/// </summary>
		public static SymbolAtom AddModuleBinding = SymbolTable.getSymbol("add-module-binding");
		public static SymbolAtom AddModuleBindingWithClass = SymbolTable.getSymbol("add-module-binding-with-class");
		public static SymbolAtom VbInterfaceProp = SymbolTable.getSymbol("&vb-interface-prop");
		public static SymbolAtom Params = SymbolTable.getSymbol("params");
		public static SymbolAtom FunType = SymbolTable.getSymbol("&fun-type");
		public static SymbolAtom InterfaceSubDecl = SymbolTable.getSymbol("&interface-sub-decl");
		public static SymbolAtom IsPropOriginally = SymbolTable.getSymbol("is-prop-originally?");
		public static SymbolAtom ArgList = SymbolTable.getSymbol("&arg-list");
		public static SymbolAtom Args = SymbolTable.getSymbol("args");
		public static SymbolAtom RenamesTo = SymbolTable.getSymbol("&renames-to");
		public static SymbolAtom UtFields = SymbolTable.getSymbol("utfields");
		public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
		public static SymbolAtom ModNameDef = SymbolTable.getSymbol("mod-name-def");
		public static SymbolAtom ModNameInt = SymbolTable.getSymbol("mod-name-int");
		public static SymbolAtom BuildUtFrame = SymbolTable.getSymbol("buildutframe");
		public static SymbolAtom Mapeo = SymbolTable.getSymbol("mapeo");
		public static SymbolAtom Elems = SymbolTable.getSymbol("elems");
		public static SymbolAtom IgnoreMember = SymbolTable.getSymbol("ignoremember?");
		public static SymbolAtom UserTypeMember = SymbolTable.getSymbol("usertypemember?");
		public static SymbolAtom OtherHash = SymbolTable.getSymbol("otherhash");
		public static SymbolAtom SetModuleName = SymbolTable.getSymbol("set-module-name");
		public static SymbolAtom PutHash = SymbolTable.getSymbol("puthash");
		public static SymbolAtom GenerateAdditionalDefsForModule = SymbolTable.getSymbol("generateadditionaldefsformodule");
		public static SymbolAtom HashTableEqual = SymbolTable.getSymbol("hash-table-equal");
		public static SymbolAtom DefsTable = SymbolTable.getSymbol("defstable");
		/// <summary>
		/// 'mod-name' is distinct from 'modname' (ModNameShort), 'mod' (Mod), 'mod-name-def'
		/// (ModNameDef), 'mod-name-int' (ModNameInt) and the module-name texts, each of which has
		/// its own field.
		/// </summary>
		public static SymbolAtom ModName = SymbolTable.getSymbol("mod-name");
		public static SymbolAtom ClassForDef = SymbolTable.getSymbol("classfordef");
		/// <summary>
		/// The DefD and MarkerM prefixes exist only on the C# side. The texts passed to getSymbol
		/// are just 'd0', 'd1', 'm0' and 'm1'.
		/// </summary>
		public static SymbolAtom DefD0 = SymbolTable.getSymbol("d0");
		public static SymbolAtom DefD1 = SymbolTable.getSymbol("d1");
		public static SymbolAtom MarkerM0 = SymbolTable.getSymbol("m0");
		public static SymbolAtom MarkerM1 = SymbolTable.getSymbol("m1");
		public static SymbolAtom Decls = SymbolTable.getSymbol("decls");
		public static SymbolAtom ModuleNames = SymbolTable.getSymbol("modulenames");
		public static SymbolAtom Module = SymbolTable.getSymbol("module");
		public static SymbolAtom NewModuleName = SymbolTable.getSymbol("newmodulename");
		public static SymbolAtom GetDeclarationModuleNames = SymbolTable.getSymbol("getdeclarationmodulenames");
		public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
		public static SymbolAtom HasDeclarationInModule = SymbolTable.getSymbol("hasdeclarationinmodule?");
		public static SymbolAtom ConvertTypeSeg = SymbolTable.getSymbol("converttypeseg");
		public static SymbolAtom UpdateGlobalBinding = SymbolTable.getSymbol("update-global-binding");
		public static SymbolAtom ArrowLeft = SymbolTable.getSymbol("<-");
		public static SymbolAtom AddGlobalBinding = SymbolTable.getSymbol("add-global-binding");
		public static SymbolAtom BindingType = SymbolTable.getSymbol("binding-type");
		/// <summary>
		/// 'variant' is looked up in three forms: '*variant*' here, '&amp;variant' (VariantType)
		/// and ':variant' (VariantKeyword). Each prefix produces its own text.
		/// </summary>
		public static SymbolAtom VariantGlobal = SymbolTable.getSymbol("*variant*");
		public static SymbolAtom GetUtClass = SymbolTable.getSymbol("getutclass");
		public static SymbolAtom ModDef = SymbolTable.getSymbol("moddef");
		public static SymbolAtom ModDefKey = SymbolTable.getSymbol("moddefkey");
		public static SymbolAtom BindingNameType = SymbolTable.getSymbol("binding-name-type");
		public static SymbolAtom StackTrace = SymbolTable.getSymbol("stack-trace");
		public static SymbolAtom ExceptionMessage = SymbolTable.getSymbol("exception-message");
		public static SymbolAtom VbLogLevelError = SymbolTable.getSymbol("vb-log-level-error");
		public static SymbolAtom LogMessage = SymbolTable.getSymbol("logmessage");
		public static SymbolAtom TyperCurrentModuleScopeClear = SymbolTable.getSymbol("typer-current-module-scope-clear");
		public static SymbolAtom GetClassBaseName = SymbolTable.getSymbol("getclassbasename");
		public static SymbolAtom Mod = SymbolTable.getSymbol("mod");
		/// <summary>
		/// The starred typer texts here have set- counterparts elsewhere in the class:
		/// 'set-typer-project-name', 'set-typer-project-scope' and
		/// 'set-typer-current-module-scope'. The starred and set- forms are separate fields with
		/// separate texts.
		/// </summary>
		public static SymbolAtom TyperProjectName = SymbolTable.getSymbol("*typer-project-name*");
		public static SymbolAtom TyperProjectScope = SymbolTable.getSymbol("*typer-project-scope*");
		public static SymbolAtom TyperCurrentModuleScope = SymbolTable.getSymbol("*typer-current-module-scope*");
		public static SymbolAtom AddModuleFrameBinding = SymbolTable.getSymbol("add-module-frame-binding");
		public static SymbolAtom ClassesWithInterface = SymbolTable.getSymbol("classes-with-interface");
		public static SymbolAtom InterfacesManager = SymbolTable.getSymbol("*interfaces-manager*");
		public static SymbolAtom InterfaceInfo = SymbolTable.getSymbol("interface-info");
		public static SymbolAtom ImportTypeDefs = SymbolTable.getSymbol("import-type-defs");
		public static SymbolAtom SetTyperCurrentModuleScope = SymbolTable.getSymbol("set-typer-current-module-scope");
		public static SymbolAtom TryCatch = SymbolTable.getSymbol("try-catch");
		public static SymbolAtom PairY = SymbolTable.getSymbol("pairy");
		public static SymbolAtom PairX = SymbolTable.getSymbol("pairx");
		public static SymbolAtom ImportSymbolTableToUserElement = SymbolTable.getSymbol("import-symbol-table->user-element");
		public static SymbolAtom ImportSymbolTableToUserTypeElement = SymbolTable.getSymbol("import-symbol-table->user-type-element");
		public static SymbolAtom ModulesOpt = SymbolTable.getSymbol("modulesopt");
		public static SymbolAtom Modules = SymbolTable.getSymbol("modules");
		public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
		/// <summary>
		/// Despite its Keyword suffix, this text has no leading colon, unlike ArrayKeyword,
		/// LongKeyword and the other Keyword fields. Related texts are '&amp;string' (StringType),
		/// 'string?' (IsString), 'str' (Str) and 'string-append' (StringAppend).
		/// </summary>
		public static SymbolAtom StringKeyword = SymbolTable.getSymbol("string");
		public static SymbolAtom Base = SymbolTable.getSymbol("base");
		public static SymbolAtom BaseName = SymbolTable.getSymbol("basename");
		public static SymbolAtom IsInCurrentModules = SymbolTable.getSymbol("isincurrentmodules?");
		public static SymbolAtom GenerateAsp = SymbolTable.getSymbol("*generate-asp*");
		public static SymbolAtom ModuleNameGlobal = SymbolTable.getSymbol("*module-name*");
		public static SymbolAtom GetTempPath = SymbolTable.getSymbol("get-temp-path");
		public static SymbolAtom SolvedTypesSave = SymbolTable.getSymbol("solved-types-save");
		public static SymbolAtom SymbolE = SymbolTable.getSymbol("e");
		public static SymbolAtom AddPrimitives = SymbolTable.getSymbol("add-primitives");
		public static SymbolAtom Elem = SymbolTable.getSymbol("elem");
		public static SymbolAtom Prefix = SymbolTable.getSymbol("prefix");
		public static SymbolAtom Entry = SymbolTable.getSymbol("entry");
		public static SymbolAtom Car = SymbolTable.getSymbol("car");
		/// <summary>
		/// 'list*' has only a trailing asterisk, so it is not one of the starred texts wrapped on
		/// both sides. Like every other literal here, it goes to getSymbol unchanged.
		/// </summary>
		public static SymbolAtom ListStar = SymbolTable.getSymbol("list*");
		public static SymbolAtom AppendSegment = SymbolTable.getSymbol("append-segment");
		public static SymbolAtom VariantType = SymbolTable.getSymbol("&variant");
		public static SymbolAtom ModuleCompleteName = SymbolTable.getSymbol("modulecompletename");
		public static SymbolAtom Cdr = SymbolTable.getSymbol("cdr");
		public static SymbolAtom SymbType = SymbolTable.getSymbol("symbtype");
		public static SymbolAtom PrimitivesToLoad = SymbolTable.getSymbol("primitivestoload");
		public static SymbolAtom Hash = SymbolTable.getSymbol("hash");
		public static SymbolAtom HashtableToSegment = SymbolTable.getSymbol("hashtable->segment");
		public static SymbolAtom SegPrimitives = SymbolTable.getSymbol("segprimitives");
		public static SymbolAtom ImportPrimitives = SymbolTable.getSymbol("importprimitives");
		public static SymbolAtom SetModuleNames = SymbolTable.getSymbol("setmodulenames");
		public static SymbolAtom CurrentPrjPreProcessPath = SymbolTable.getSymbol("*current-prj-pre-process-path*");
		public static SymbolAtom TargetFile = SymbolTable.getSymbol("targetfile");
		public static SymbolAtom File = SymbolTable.getSymbol("file");
		public static SymbolAtom ModulesToProcess = SymbolTable.getSymbol("modulestoprocess");
		public static SymbolAtom SetTypingGroup = SymbolTable.getSymbol("settypinggroup");
		/// <summary>
		/// File texts come in several spellings: 'filenames' here, '*file-names*' (FileNames2),
		/// 'filename' (FileName), 'file-name' (FileNameAlt), 'file' (File) and 'getfilename'
		/// (GetFileName). The digit in FileNames2 is not part of its text.
		/// </summary>
		public static SymbolAtom FileNames = SymbolTable.getSymbol("filenames");
		public static SymbolAtom GetFileName = SymbolTable.getSymbol("getfilename");
		public static SymbolAtom ModuleName = SymbolTable.getSymbol("module-name");
		public static SymbolAtom ToTypeFileGroup = SymbolTable.getSymbol("totypefilegroup");
		public static SymbolAtom TyperEnvResult = SymbolTable.getSymbol("typerenvresult");
		/// <summary>
		/// This field and the one two lines down have texts that start with a prefix not found in
		/// their field names. A search by text will not match their names.
		/// </summary>
		public static SymbolAtom QualaraProjectInfoGetOption = SymbolTable.getSymbol("crsprojectinfo-getoption");
		public static SymbolAtom GetProject = SymbolTable.getSymbol("getproject");
		public static SymbolAtom QualaraProjectInfoGetOutDir = SymbolTable.getSymbol("crsprojectinfo-getoutdir");
		public static SymbolAtom ToCorrect = SymbolTable.getSymbol("tocorrect");
		public static SymbolAtom IdsUpdatingMsg = SymbolTable.getSymbol("ids-updating-msg");
		public static SymbolAtom SaveResults = SymbolTable.getSymbol("saveresults");
		public static SymbolAtom LibraryProjectRecordLocal = SymbolTable.getSymbol("library-project-record-local");
		public static SymbolAtom TyperProjectRecordLocal = SymbolTable.getSymbol("typer-project-record-local");
		/// <summary>
		/// 'processfile' and 'processfile-caught' (ProcessFileCaught, above) are separate texts and
		/// fields.
		/// </summary>
		public static SymbolAtom ProcessFile = SymbolTable.getSymbol("processfile");
		public static SymbolAtom SymbolF = SymbolTable.getSymbol("f");
		public static SymbolAtom ImportSymbolTable = SymbolTable.getSymbol("importsymboltable");
		public static SymbolAtom IdsTypingMsg = SymbolTable.getSymbol("ids-typing-msg");
		public static SymbolAtom RsUpdateStatus = SymbolTable.getSymbol("rs-update-status");
		/// <summary>
		/// 'totype' is distinct from '*totype*' (ToTypeGlobal) and 'totypefilegroup'
		/// (ToTypeFileGroup).
		/// </summary>
		public static SymbolAtom ToType = SymbolTable.getSymbol("totype");
		public static SymbolAtom SaveProfilerInfo = SymbolTable.getSymbol("saveprofilerinfo");
		public static SymbolAtom TyperProjectScopeAddBinding = SymbolTable.getSymbol("typer-project-scope-add-binding");
		public static SymbolAtom InitSynch = SymbolTable.getSymbol("initsynch");
		public static SymbolAtom Asp = SymbolTable.getSymbol("asp");
		public static SymbolAtom GetGlobalModules = SymbolTable.getSymbol("getglobalmodules");
		public static SymbolAtom GetDbTypeInfo = SymbolTable.getSymbol("getdbtypeinfo");
		public static SymbolAtom UserGlobals = SymbolTable.getSymbol("*user-globals*");
		public static SymbolAtom LibraryGlobals = SymbolTable.getSymbol("*library-globals*");
		public static SymbolAtom TyperRulesFiles = SymbolTable.getSymbol("typer-rules-files");
		public static SymbolAtom TyperRuleFile = SymbolTable.getSymbol("typer-rule-file");
		public static SymbolAtom LoadCompiled = SymbolTable.getSymbol("load-compiled");
		public static SymbolAtom SetTyperLibraryScope = SymbolTable.getSymbol("set-typer-library-scope");
		public static SymbolAtom SetTyperTmpdir = SymbolTable.getSymbol("set-typer-tmpdir");
		public static SymbolAtom SetTyperProjectName = SymbolTable.getSymbol("set-typer-project-name");
		public static SymbolAtom SetListModuleNames = SymbolTable.getSymbol("set-list-module-names");
		public static SymbolAtom SegmentReverse = SymbolTable.getSymbol("segment-reverse");
		public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
		public static SymbolAtom MapHash = SymbolTable.getSymbol("maphash");
		public static SymbolAtom PreProcessingPhase = SymbolTable.getSymbol("pre-processing-phase?");
		public static SymbolAtom ProbeFile = SymbolTable.getSymbol("probe-file");
		public static SymbolAtom LocalTypingMode = SymbolTable.getSymbol("*local-typing-mode*");
		public static SymbolAtom CurrentPrjPreProcessPathAlt = SymbolTable.getSymbol("current-prj-pre-process-path");
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static SymbolAtom IsCorrect = SymbolTable.getSymbol("correct?");
		public static SymbolAtom SupportAssessing = SymbolTable.getSymbol("supportassessing?");
		/// <summary>
		/// The texts ending in 'arg' ('sourcefilesarg', 'tmpdirarg') have plain counterparts
		/// 'sourcefiles' and 'tmpdir' further down. Likewise 'target-dir' here has 'targetdir'
		/// there. Each spelling is its own field.
		/// </summary>
		public static SymbolAtom SourceFilesArg = SymbolTable.getSymbol("sourcefilesarg");
		public static SymbolAtom TmpDirArg = SymbolTable.getSymbol("tmpdirarg");
		public static SymbolAtom ProjectNameAlt = SymbolTable.getSymbol("projectname");
		public static SymbolAtom TargetDir = SymbolTable.getSymbol("target-dir");
		public static SymbolAtom SourceDir = SymbolTable.getSymbol("sourcedir");
		public static SymbolAtom SetTyperProjectScope = SymbolTable.getSymbol("set-typer-project-scope");
		/// <summary>
		/// Four texts nest by prefix: 'cleantyperafterfile', 'cleanafterfile', 'cleantyper' and
		/// 'clean'. They are declared longest first, and each is looked up on its own.
		/// </summary>
		public static SymbolAtom CleanTyperAfterFile = SymbolTable.getSymbol("cleantyperafterfile");
		public static SymbolAtom CleanAfterFile = SymbolTable.getSymbol("cleanafterfile");
		public static SymbolAtom CleanTyper = SymbolTable.getSymbol("cleantyper");
		public static SymbolAtom Clean = SymbolTable.getSymbol("clean");
		public static SymbolAtom CurrentPrjPreProcessFile = SymbolTable.getSymbol("current-prj-pre-process-file");
		public static SymbolAtom LoadPreProcessInfo = SymbolTable.getSymbol("load-pre-process-info?");
		public static SymbolAtom CorrectTypes = SymbolTable.getSymbol("correct-types?");
		public static SymbolAtom SupportAssessingAlt = SymbolTable.getSymbol("support-assessing?");
		public static SymbolAtom CurrentModuleNames = SymbolTable.getSymbol("currentmodulenames");
		public static SymbolAtom TargetDirAlt = SymbolTable.getSymbol("targetdir");
		public static SymbolAtom Source = SymbolTable.getSymbol("source");
		public static SymbolAtom TmpDir = SymbolTable.getSymbol("tmpdir");
		public static SymbolAtom SourceFiles = SymbolTable.getSymbol("sourcefiles");
		public static SymbolAtom Project = SymbolTable.getSymbol("project");
		public static SymbolAtom FormsTable = SymbolTable.getSymbol("*forms-table*");
		public static SymbolAtom TypeExtends = SymbolTable.getSymbol("type-extends?");
		public static SymbolAtom ClassModules = SymbolTable.getSymbol("*class-modules*");
		public static SymbolAtom BindingName = SymbolTable.getSymbol("binding-name");
		public static SymbolAtom TypeOfClass = SymbolTable.getSymbol("type-of-class");
		public static SymbolAtom GetDefaultPropAllSources = SymbolTable.getSymbol("getdefaultpropallsources");
		public static SymbolAtom GetPropDef = SymbolTable.getSymbol("get-prop-def");
		public static SymbolAtom ExternalSetLookingForPrimitiveSymb = SymbolTable.getSymbol("external-setlookingforprimitivesymb");
		public static SymbolAtom Lib = SymbolTable.getSymbol("lib");
		public static SymbolAtom ModuleNameAlt = SymbolTable.getSymbol("modulename");
		public static SymbolAtom DotType = SymbolTable.getSymbol("&dot");
		/// <summary>
		/// The new modifier hides the GetType method inherited from object. Member lookup on
		/// SymbolCatalog finds this field, so SymbolCatalog.GetType names the atom. Calling
		/// GetType() inside this class, or on an expression typed as SymbolCatalog, does not
		/// compile. Cast to object to reach the inherited method.
		/// </summary>
		public static new SymbolAtom GetType = SymbolTable.getSymbol("get-type");
		/// <summary>
		/// The digit in CompType2 is only a C# name difference: its text is 'comptype', while
		/// CompType looks up 'comp-type'. In GetDotType2 and Class2, by contrast, the digit is part
		/// of the text.
		/// </summary>
		public static SymbolAtom CompType2 = SymbolTable.getSymbol("comptype");
		public static SymbolAtom ExternalGetTypeName = SymbolTable.getSymbol("external-gettypename");
		public static SymbolAtom TyperIsClass = SymbolTable.getSymbol("typerisaclass?");
		public static SymbolAtom TyperIsUserControl = SymbolTable.getSymbol("typerisausercontrol?");
		public static SymbolAtom CompId = SymbolTable.getSymbol("compid");
		public static SymbolAtom TyperIsWebClass = SymbolTable.getSymbol("typerisawebclass?");
		public static SymbolAtom ExternalIsClassDefinedInExternalComponent = SymbolTable.getSymbol("external-isclassdefinedinexternalcomponent?");
		/// <summary>
		/// Several texts beginning with 'external-' pair with a shorter text defined elsewhere in
		/// the class: 'external-getancestor' with 'getancestor', 'external-bound?' with 'bound?',
		/// and 'external-typerisaudt?' with 'typerisaudt?'. The two texts in each pair are separate
		/// lookups.
		/// </summary>
		public static SymbolAtom ExternalGetAncestor = SymbolTable.getSymbol("external-getancestor");
		public static SymbolAtom ExternalGetMemberType = SymbolTable.getSymbol("external-getmembertype");
		public static SymbolAtom ExternalGetTypeCompleteName = SymbolTable.getSymbol("external-gettypecompletename");
		public static SymbolAtom ExternalIsBound = SymbolTable.getSymbol("external-bound?");
		public static SymbolAtom ExternalBoundTo = SymbolTable.getSymbol("external-bound-to");
		public static SymbolAtom TyperIsUdt = SymbolTable.getSymbol("typerisaudt?");
		public static SymbolAtom ExternalTyperIsUdt = SymbolTable.getSymbol("external-typerisaudt?");
		/// <summary>
		/// Primitive texts are spread over many fields: 'primitivessymboltable' here and its
		/// ampersand form on the next line, plus 'primitives', 'symbolprimitives', 'segprimitives',
		/// 'importprimitives', 'add-primitives' and 'primitivestoload'.
		/// </summary>
		public static SymbolAtom PrimitivesSymbolTable = SymbolTable.getSymbol("primitivessymboltable");
		public static SymbolAtom PrimitivesSymbolTableType = SymbolTable.getSymbol("&primitivessymboltable");
		public static SymbolAtom IsEnum = SymbolTable.getSymbol("is-a-enum?");
		public static SymbolAtom LongKeyword = SymbolTable.getSymbol(":long");
		/// <summary>
		/// 'convertedtype' here differs from 'converted-type' (ConvertedTypeAlt), 'converttype'
		/// (ConvertType), 'converttypeseg' (ConvertTypeSeg) and '*converted-types-stack*'
		/// (ConvertedTypesStack).
		/// </summary>
		public static SymbolAtom ConvertedType = SymbolTable.getSymbol("convertedtype");
		public static SymbolAtom SymbolTt = SymbolTable.getSymbol("tt");
		public static SymbolAtom ModNameShort = SymbolTable.getSymbol("modname");
		public static SymbolAtom Val = SymbolTable.getSymbol("val");
		public static SymbolAtom BoundTo = SymbolTable.getSymbol("bound-to");
		public static SymbolAtom SymbolD = SymbolTable.getSymbol("d");
		public static SymbolAtom HashStructure = SymbolTable.getSymbol("hash-structure");
		public static SymbolAtom HashtableObjToSegment = SymbolTable.getSymbol("hashtableobj->segment");
		public static SymbolAtom Caret = SymbolTable.getSymbol("^");
		public static SymbolAtom CambieMultiples = SymbolTable.getSymbol("cambie-multiples");
		/// <summary>
		/// Two texts open with '&gt;&gt;': '&gt;&gt;type-definition' here and
		/// '&gt;&gt;multiple-hashtable' (MultipleHashtableArrow). Their field names show this only
		/// through the Arrow suffix.
		/// </summary>
		public static SymbolAtom TypeDefinitionArrow = SymbolTable.getSymbol(">>type-definition");
		public static SymbolAtom SymbolN = SymbolTable.getSymbol("n");
		public static SymbolAtom Flag = SymbolTable.getSymbol("flag");
		public static SymbolAtom LibraryTypes = SymbolTable.getSymbol("*library-types*");
		public static SymbolAtom Defs = SymbolTable.getSymbol("defs");
		public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
		public static SymbolAtom Symb = SymbolTable.getSymbol("symb");
		public static SymbolAtom IsBound = SymbolTable.getSymbol("bound?");
		public static SymbolAtom TableSeg = SymbolTable.getSymbol("tableseg");
		public static SymbolAtom SymbolT = SymbolTable.getSymbol("t");
		public static SymbolAtom IterSegment = SymbolTable.getSymbol("iter-segment");
		public static SymbolAtom SymbolK = SymbolTable.getSymbol("k");
		public static SymbolAtom GetFromHashtableSeg = SymbolTable.getSymbol("getfromhashtableseg");
		public static SymbolAtom SymbolV = SymbolTable.getSymbol("v");
		public static SymbolAtom SetLookingForPrimitiveSymb = SymbolTable.getSymbol("setlookingforprimitivesymb");
		/// <summary>
		/// '&amp;type-dot' uses a hyphen, while 'str-&gt;typedot' (StrToTypeDot) joins the same two
		/// words. 'get-type-dot-type' and 'complete-name-&gt;type-dot' are further separate texts.
		/// </summary>
		public static SymbolAtom TypeDotType = SymbolTable.getSymbol("&type-dot");
		public static SymbolAtom ClassNameAlt = SymbolTable.getSymbol("class-name");
		public static SymbolAtom GetAncestorAllSources = SymbolTable.getSymbol("getancestorallsources");
		public static SymbolAtom Ancestor = SymbolTable.getSymbol("ancestor");
		public static SymbolAtom GetAncestor = SymbolTable.getSymbol("getancestor");
		public static SymbolAtom Return = SymbolTable.getSymbol("return");
		public static SymbolAtom UnresolvedType = SymbolTable.getSymbol("&unresolved-type");
		public static SymbolAtom InstanceKeyword = SymbolTable.getSymbol(":instance");
		public static SymbolAtom ClassKeyword = SymbolTable.getSymbol(":class");
		public static SymbolAtom ConvertType = SymbolTable.getSymbol("converttype");
		public static SymbolAtom ConvertedTypeAlt = SymbolTable.getSymbol("converted-type");
		public static SymbolAtom GetInitial = SymbolTable.getSymbol("getinitial");
		public static SymbolAtom VariantKeyword = SymbolTable.getSymbol(":variant");
		/// <summary>
		/// ':rest' is distinct from 'rest' (Rest), 'new-rest' (NewRest), 'rest-array-name'
		/// (RestArrayName) and 'segment-rest' (SegmentRest).
		/// </summary>
		public static SymbolAtom RestKeyword = SymbolTable.getSymbol(":rest");
		public static SymbolAtom TyperEnv = SymbolTable.getSymbol("typerenv");
		public static SymbolAtom SetExtSymbolTableType = SymbolTable.getSymbol("set-ext-symboltable-type");
		public static SymbolAtom IsEmptySegment = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom NotFound = SymbolTable.getSymbol("notfound");
		public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
		public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
		public static SymbolAtom GetDotType = SymbolTable.getSymbol("get-dot-type");
		public static SymbolAtom SolveAliases = SymbolTable.getSymbol("solve-aliases");
		public static SymbolAtom Memb = SymbolTable.getSymbol("memb");
		public static SymbolAtom IdType = SymbolTable.getSymbol("&id");
		/// <summary>
		/// 'class' here is the plain text. It is separate from ':class' (ClassKeyword), 'classname'
		/// (ClassName), 'class-name' (ClassNameAlt), 'class1' and 'class2'.
		/// </summary>
		public static SymbolAtom ClassSym = SymbolTable.getSymbol("class");
		public static SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
		public static SymbolAtom TypeType = SymbolTable.getSymbol("&type");
		public static SymbolAtom GetDotType2 = SymbolTable.getSymbol("get-dot-type2");
		public static SymbolAtom GetMemberType = SymbolTable.getSymbol("getmembertype");
		public static SymbolAtom Res = SymbolTable.getSymbol("res");
		public static SymbolAtom SymbolS = SymbolTable.getSymbol("s");
		/// <summary>
		/// 'type' here is separate from '&amp;type' (TypeType), 'type-name' (TypeName),
		/// 'type-value' (TypeValue) and 'get-type' (the GetType field).
		/// </summary>
		public static SymbolAtom TypeSym = SymbolTable.getSymbol("type");
		public static SymbolAtom GetTypeCompleteName = SymbolTable.getSymbol("gettypecompletename");
		public static SymbolAtom Str = SymbolTable.getSymbol("str");
		public static SymbolAtom CompleteNameToTypeDot = SymbolTable.getSymbol("complete-name->type-dot");
		public static SymbolAtom SymbolS1 = SymbolTable.getSymbol("s1");
		public static SymbolAtom SymbolS2 = SymbolTable.getSymbol("s2");
		public static SymbolAtom RealName = SymbolTable.getSymbol("real-name");
		public static SymbolAtom RenameVirtual = SymbolTable.getSymbol("rename-virtual");
		public static SymbolAtom ConvertVirtual = SymbolTable.getSymbol("convert-virtual");
		public static SymbolAtom IsString = SymbolTable.getSymbol("string?");
		public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
		public static SymbolAtom RealNameAlt = SymbolTable.getSymbol("realname");
		public static SymbolAtom DisplayTable = SymbolTable.getSymbol("*display-table*");
		public static SymbolAtom Pair = SymbolTable.getSymbol("pair");
		public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
		public static SymbolAtom CompleteName2 = SymbolTable.getSymbol("complete-name");
		public static SymbolAtom StrToTypeDot = SymbolTable.getSymbol("str->typedot");
		/// <summary>
		/// No member of this class is named SymbolTable, so that name in every initializer binds to
		/// the runtime class whose getSymbol is called. A member with that exact name would be
		/// found first by lookup inside the class.
		/// </summary>
		public static SymbolAtom SymbolTableGlobal = SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
		public static SymbolAtom Name = SymbolTable.getSymbol("name");
		public static SymbolAtom IsVirtual = SymbolTable.getSymbol("is-virtual?");
		public static SymbolAtom MultipleHashtableArrow = SymbolTable.getSymbol(">>multiple-hashtable");
		public static SymbolAtom ResetExtSymbolTable = SymbolTable.getSymbol("resetextsymboltable");
		public static SymbolAtom UserTypes = SymbolTable.getSymbol("*user-types*");
		public static SymbolAtom GetHashMultipleModule = SymbolTable.getSymbol("gethash-multiple-module");
		public static SymbolAtom CurrentClassDefinition = SymbolTable.getSymbol("*current-class-definition*");
		public static SymbolAtom FileNames2 = SymbolTable.getSymbol("*file-names*");
		public static SymbolAtom FileNameAlt = SymbolTable.getSymbol("file-name");
		public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
		public static SymbolAtom InternalName = SymbolTable.getSymbol("internal-name");
		public static SymbolAtom InitExtSymbolTable = SymbolTable.getSymbol("initextsymboltable");
		public static SymbolAtom TyperEnvironment = SymbolTable.getSymbol("typerenvironment");
		public static SymbolAtom SetExtSymbolTableEnv = SymbolTable.getSymbol("set-ext-symboltable-env");
		public static SymbolAtom Primitives = SymbolTable.getSymbol("primitives");
		public static SymbolAtom Table = SymbolTable.getSymbol("table");
		public static SymbolAtom Init = SymbolTable.getSymbol("init");
		public static SymbolAtom IsLookingForPrimitiveSymb = SymbolTable.getSymbol("lookingforprimitivesymb?");
		public static SymbolAtom MyEnv = SymbolTable.getSymbol("myenv");
		public static SymbolAtom SymbolPrimitives = SymbolTable.getSymbol("symbolprimitives");
		public static SymbolAtom SymbolSource = SymbolTable.getSymbol("symbolsource");
		public static SymbolAtom MyEnvM = SymbolTable.getSymbol("myenvm");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer the type runs. Only the literal reaches getSymbol; the
		/// spelling of the field name plays no part in which atom it holds.
		/// </summary>
		public static SymbolAtom DeffIndentation = SymbolTable.getSymbol("*deff-identation*");
		#endregion
	}
}
