/*
 * Builds a fixed set of named symbol atoms and exposes them through static fields, so other
 * migration code can read an atom by field name without passing a string. Every field is a public
 * static SymbolAtom. Its initializer passes one string literal to SymbolTable.getSymbol, and
 * callers read whatever that call returned. The code here has no methods, and no initializer reads
 * another field. The string literal selects the atom, not the C# field name, so renaming a field
 * changes only C# references, while editing a literal changes the argument every reader's atom
 * came from. The class carries Serializable, but static fields are not part of an instance's
 * serialized state, so none of these atoms is written out with an instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IList = System.Collections.IList;
using H_AVLTree = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
[Serializable()]
public partial class MigrationSymbols {

/// <summary>
/// Reading any of these fields first triggers the type's static initialization, which runs the
/// getSymbol calls in the order written, top to bottom. If any one of them throws, the runtime
/// reports it as a TypeInitializationException on first use of the class, and later accesses fail
/// the same way rather than retrying.
/// </summary>
public static SymbolAtom VbStatement = SymbolTable.getSymbol("vb-statement");
/// <summary>
/// The fields are not readonly, so an assignment anywhere in the program replaces the atom that
/// every later read of that field returns, across all callers.
/// </summary>
public static SymbolAtom VbOptionalArgDeclaration = SymbolTable.getSymbol("vb-optional-arg-declaration");
public static SymbolAtom VbDeclaration = SymbolTable.getSymbol("vb-declaration");
public static SymbolAtom VbDimDeclaration = SymbolTable.getSymbol("vb-dim-declaration");
public static SymbolAtom VbArgument = SymbolTable.getSymbol("vb-argument");
/// <summary>
/// The leading colon is part of the name handed to getSymbol, so this atom and a lookup of the same
/// words without the colon use two different strings.
/// </summary>
public static SymbolAtom VbArgOptional = SymbolTable.getSymbol(":vb-arg-optional");
public static SymbolAtom SolveAliases = SymbolTable.getSymbol("solve-aliases");
public static SymbolAtom GetDefaultValue = SymbolTable.getSymbol("get-default-value");
/// <summary>
/// Multiply is looked up with a bare asterisk, while Minus on the next line carries a leading
/// colon. The two operator names are not spelled by one pattern, so copy the literal, not the
/// neighbouring field, when adding another operator.
/// </summary>
public static SymbolAtom Multiply = SymbolTable.getSymbol("*");
public static SymbolAtom Minus = SymbolTable.getSymbol(":-");
/// <summary>
/// Fields with a Keyword suffix here use the colon prefix. The ampersand spellings of the same
/// words are separate lookups in DateType and IntegerType further down, so ":date" and "&amp;date"
/// reach getSymbol as different strings.
/// </summary>
public static SymbolAtom DateKeyword = SymbolTable.getSymbol(":date");
public static SymbolAtom IntegerKeyword = SymbolTable.getSymbol(":integer");
public static SymbolAtom Cast = SymbolTable.getSymbol(":cast");
public static SymbolAtom IsInteger = SymbolTable.getSymbol("integer?");
public static SymbolAtom Val = SymbolTable.getSymbol("val");
public static SymbolAtom DefVal = SymbolTable.getSymbol("def-val");
public static SymbolAtom DefaultValueResult = SymbolTable.getSymbol("default-value-result");
/// <summary>
/// The surrounding asterisks and the trailing question mark are literal characters of the looked-up
/// name. Dropping any of them passes getSymbol a different string.
/// </summary>
public static SymbolAtom UpgradingOptionalArgument = SymbolTable.getSymbol("*upgrading-optional-argument?*");
public static SymbolAtom DefaultOptionalArgsValues = SymbolTable.getSymbol("*default-optional-args-values*");
/// <summary>
/// A Type suffix on the field name does not fix the literal's prefix. EmptyType and BooleanType
/// pass names beginning with an ampersand, while VbNumericType two lines down passes a plain
/// hyphenated name. ParamArrayArgumentType, ValueType and NewType later on also have no ampersand.
/// </summary>
public static SymbolAtom EmptyType = SymbolTable.getSymbol("&empty");
public static SymbolAtom BooleanType = SymbolTable.getSymbol("&boolean");
public static SymbolAtom VbNumericType = SymbolTable.getSymbol("vb-numeric-type");
public static SymbolAtom DateType = SymbolTable.getSymbol("&date");
public static SymbolAtom Argument = SymbolTable.getSymbol("argument");
public static SymbolAtom SetInfo = SymbolTable.getSymbol("set-info");
public static SymbolAtom IsDefaultValue = SymbolTable.getSymbol("default-value?");
public static SymbolAtom SetDefaultValueFromVb6 = SymbolTable.getSymbol("set-default-value-from-vb6");
/// <summary>
/// SetIsOutArg passes "set-is-out-arg", which is a different string from the "set-is-outparam" used
/// by SetIsOutparam further down. Pick the field by the exact literal needed.
/// </summary>
public static SymbolAtom SetIsOutArg = SymbolTable.getSymbol("set-is-out-arg");
public static SymbolAtom SetOriginalType = SymbolTable.getSymbol("set-original-type");
public static SymbolAtom ClassModules = SymbolTable.getSymbol("*class-modules*");
public static SymbolAtom SetCompleteName = SymbolTable.getSymbol("set-complete-name");
public static SymbolAtom AddEmptyRangesToArray = SymbolTable.getSymbol("add-empty-ranges-to-array");
public static SymbolAtom VbFixlenStringType = SymbolTable.getSymbol("vb-fixlen-string-type");
public static SymbolAtom VbUserType = SymbolTable.getSymbol("vb-user-type");
public static SymbolAtom ChangeToInterface = SymbolTable.getSymbol("change-to-interface");
/// <summary>
/// Most fields named Is... map to names ending in a question mark, as here. IsAConstant and
/// IsKeywordInConflictInContext further down pass names without one, so the field prefix alone does
/// not predict the spelling.
/// </summary>
public static SymbolAtom IsArray = SymbolTable.getSymbol("is-array?");
public static SymbolAtom FixStringType = SymbolTable.getSymbol("&fix-string");
public static SymbolAtom Size = SymbolTable.getSymbol("size");
public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");
public static SymbolAtom IsMigratingNativeDeclaration = SymbolTable.getSymbol("*is-migrating-a-native-declaration?*");
public static SymbolAtom IsUdt = SymbolTable.getSymbol("is-udt?");
public static SymbolAtom LogmUdtArgOnDeclare = SymbolTable.getSymbol("logm-udt-arg-on-declare");
/// <summary>
/// TypeDotType passes "&amp;type-dot" and TypeType passes "&amp;type". They are two lookups with
/// different strings, and neither is the plain "type" held by TypeKeyword near the end.
/// </summary>
public static SymbolAtom TypeDotType = SymbolTable.getSymbol("&type-dot");
public static SymbolAtom TypeType = SymbolTable.getSymbol("&type");
public static SymbolAtom CommonDialogTypeName = SymbolTable.getSymbol("r-commondialog-type-name");
public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
public static SymbolAtom IsTypeCompleteNameToActivex = SymbolTable.getSymbol("is-type-complete-name-to-activex?");
public static SymbolAtom ObjectType = SymbolTable.getSymbol("&object");
public static SymbolAtom LogmCommondialogArgNotSup = SymbolTable.getSymbol("logm-commondialog-arg-not-sup");
public static SymbolAtom IsArgumentChangedToByval = SymbolTable.getSymbol("is-argument-changed-to-byval?");
public static SymbolAtom ModifiedArgs = SymbolTable.getSymbol("*modified-args*");
public static SymbolAtom CorrectType = SymbolTable.getSymbol("correct-type");
public static SymbolAtom VoidArgType = SymbolTable.getSymbol("&void-arg");
public static SymbolAtom IsByval = SymbolTable.getSymbol("byval?");
public static SymbolAtom ByvalType = SymbolTable.getSymbol("&byval");
public static SymbolAtom RenamesLocalVar = SymbolTable.getSymbol("renames-local-var");
public static SymbolAtom VbArgParamarray = SymbolTable.getSymbol(":vb-arg-paramarray");
public static SymbolAtom ParamArrayType = SymbolTable.getSymbol("&param-array");
public static SymbolAtom NotifyDeclaredVar = SymbolTable.getSymbol("notify-declared-var");
public static SymbolAtom SupportTypingAssessment = SymbolTable.getSymbol("support-typing-assessment?");
/// <summary>
/// This literal and the next are run together in lower case without hyphens. The field names split
/// words that the strings do not, so a hyphenated form would be a different argument to getSymbol.
/// </summary>
public static SymbolAtom ParamArrayArgumentType = SymbolTable.getSymbol("paramarrayargumenttype");
public static SymbolAtom GetLocalFullyQualifiedName = SymbolTable.getSymbol("getlocalfullyqualifiedname");
public static SymbolAtom CodeStats = SymbolTable.getSymbol("*code-stats*");
public static SymbolAtom AddElementDeclarationStats = SymbolTable.getSymbol("addelementdeclarationstats");
public static SymbolAtom DeclaredVars = SymbolTable.getSymbol("*declared-vars*");
public static SymbolAtom RenamedName = SymbolTable.getSymbol("renamed-name");
public static SymbolAtom LogmDetectedParamarray = SymbolTable.getSymbol("logm-detected-paramarray");
public static SymbolAtom MakeByval = SymbolTable.getSymbol("make-byval");
public static SymbolAtom ApplyDeftypes = SymbolTable.getSymbol("apply-deftypes");
public static SymbolAtom ArrayType = SymbolTable.getSymbol("&array");
public static SymbolAtom GetArgType = SymbolTable.getSymbol("get-arg-type");
public static SymbolAtom ArgType = SymbolTable.getSymbol("arg-type");
public static SymbolAtom SetPrintByrefEwi = SymbolTable.getSymbol("set-print-byref-ewi");
public static SymbolAtom IsPrintByrefEwi = SymbolTable.getSymbol("print-byref-ewi?");
/// <summary>
/// The Ptrparam, Outparam and Inparam names each come in three spellings: a query ending in a
/// question mark here, plus get- and set- forms further down. For example, IsPtrparam,
/// GetIsPtrparam and SetIsPtrparam pass "is-ptrparam?", "get-is-ptrparam" and "set-is-ptrparam",
/// which are three separate getSymbol calls.
/// </summary>
public static SymbolAtom IsPtrparam = SymbolTable.getSymbol("is-ptrparam?");
public static SymbolAtom IsOutparam = SymbolTable.getSymbol("is-outparam?");
public static SymbolAtom IsInparam = SymbolTable.getSymbol("is-inparam?");
public static SymbolAtom ArgName = SymbolTable.getSymbol("arg-name");
public static SymbolAtom ArgParamarrayType = SymbolTable.getSymbol("&arg-paramarray");
public static SymbolAtom GetIsInparam = SymbolTable.getSymbol("get-is-inparam");
public static SymbolAtom SetIsInparam = SymbolTable.getSymbol("set-is-inparam");
public static SymbolAtom GetIsOutparam = SymbolTable.getSymbol("get-is-outparam");
public static SymbolAtom SetIsOutparam = SymbolTable.getSymbol("set-is-outparam");
/// <summary>
/// TheOldArg and NewArg pass their names joined without hyphens, unlike most neighbouring literals.
/// </summary>
public static SymbolAtom TheOldArg = SymbolTable.getSymbol("theoldarg");
public static SymbolAtom GetIsPtrparam = SymbolTable.getSymbol("get-is-ptrparam");
public static SymbolAtom NewArg = SymbolTable.getSymbol("newarg");
public static SymbolAtom SetIsPtrparam = SymbolTable.getSymbol("set-is-ptrparam");
public static SymbolAtom VbArgumentKeepInternalProperties = SymbolTable.getSymbol("vbargumentkeepinternalproperties");
public static SymbolAtom ConstDeclType = SymbolTable.getSymbol("&const-decl");
public static SymbolAtom EndEntity = SymbolTable.getSymbol("end-entity");
public static SymbolAtom FactorizeNativeDeclarations = SymbolTable.getSymbol("*factorize-native-declarations*");
public static SymbolAtom IsNativeConst = SymbolTable.getSymbol("is-native-const?");
public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
public static SymbolAtom CommentCurrentStatement = SymbolTable.getSymbol("comment-current-statement");
public static SymbolAtom LogmCommentLine = SymbolTable.getSymbol("logm-comment-line");
public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
/// <summary>
/// Modifier names are not spelled uniformly. FinalModifier, NotInheritableModifier and
/// PublicModifier pass colon-prefixed strings, while VbModifier, Modifiers and NewModifiers pass
/// plain ones.
/// </summary>
public static SymbolAtom FinalModifier = SymbolTable.getSymbol(":final-modifier");
public static SymbolAtom AddNativeReferencedDeclaration = SymbolTable.getSymbol("add-native-referenced-declaration");
public static SymbolAtom GenImportList = SymbolTable.getSymbol("gen-import-list");
public static SymbolAtom SegmentUnion = SymbolTable.getSymbol("segment-union");
public static SymbolAtom CurrentNativeImports = SymbolTable.getSymbol("*current-native-imports*");
public static SymbolAtom CompleteConstName = SymbolTable.getSymbol("complete-const-name");
public static SymbolAtom ChangeConstToVar = SymbolTable.getSymbol("*change-const-to-var*");
public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
public static SymbolAtom SetRenamesLocalVar = SymbolTable.getSymbol("set-renames-local-var");
/// <summary>
/// GetRenamedName passes "get-renamed-name", a different string from the "renamed-name" held by
/// RenamedName above. The same get- or set- pairing separates SetRenamesLocalVar from
/// RenamesLocalVar.
/// </summary>
public static SymbolAtom GetRenamedName = SymbolTable.getSymbol("get-renamed-name");
public static SymbolAtom NewConstName = SymbolTable.getSymbol("new-const-name");
public static SymbolAtom NotifyDeclaredConst = SymbolTable.getSymbol("notify-declared-const");
public static SymbolAtom IsNumber = SymbolTable.getSymbol("number?");
public static SymbolAtom StringType = SymbolTable.getSymbol("&string");
public static SymbolAtom NumberToString = SymbolTable.getSymbol("number->string");
public static SymbolAtom StartVariable = SymbolTable.getSymbol("start-variable");
public static SymbolAtom NewType = SymbolTable.getSymbol("new-type");
public static SymbolAtom ValueType = SymbolTable.getSymbol("value-type");
public static SymbolAtom MigratingAConstant = SymbolTable.getSymbol("*migrating-a-constant*");
public static SymbolAtom SpecStmt = SymbolTable.getSymbol("*spec-stmt*");
public static SymbolAtom ProcessingSubBody = SymbolTable.getSymbol("*processing-sub-body*");
public static SymbolAtom ConstantExpression = SymbolTable.getSymbol("r-constant-expression");
public static SymbolAtom NewValue = SymbolTable.getSymbol("new-value");
/// <summary>
/// The plus sign inside this literal is an ordinary character of the name. The same construction
/// appears in DimListInsDecl and DimListDecls just below, whose field names render it as "Ins" and
/// drop it.
/// </summary>
public static SymbolAtom PpinfoConstantsToReadonly = SymbolTable.getSymbol("*ppinfo+constants-to-readonly*");
public static SymbolAtom GenerateAsVarDecl = SymbolTable.getSymbol("generate-as-var-decl?");
public static SymbolAtom DimListInsDecl = SymbolTable.getSymbol("dim-list+ins-decl");
public static SymbolAtom DimListDecls = SymbolTable.getSymbol("*dim-list+decls*");
public static SymbolAtom GetTypeDecls = SymbolTable.getSymbol("get-type-decls");
public static SymbolAtom IsGlobalVar = SymbolTable.getSymbol("is-global-var?");
public static SymbolAtom ActivexComponentsManager = SymbolTable.getSymbol("*activex-components-manager*");
/// <summary>
/// These two literals differ in their final word. Each field name copies its literal's own
/// spelling, so choose between them by the exact string, not by similarity.
/// </summary>
public static SymbolAtom ExtensibilityRemaning = SymbolTable.getSymbol("extensibility-remaning");
public static SymbolAtom ExtensibilityRename = SymbolTable.getSymbol("extensibility-rename");
public static SymbolAtom Key = SymbolTable.getSymbol("key");
/// <summary>
/// Although named ConstKeyword, this field passes "const" with no colon. StringKeyword,
/// TypeKeyword, NameKeyword and XKeyword further down also pass bare names, so the Keyword suffix
/// does not imply a colon here.
/// </summary>
public static SymbolAtom ConstKeyword = SymbolTable.getSymbol("const");
public static SymbolAtom Context = SymbolTable.getSymbol("context");
public static SymbolAtom DotType = SymbolTable.getSymbol("&dot");
public static SymbolAtom GlobalConstsValues = SymbolTable.getSymbol("*global-consts-values*");
public static SymbolAtom UndefType = SymbolTable.getSymbol("&undef-type");
public static SymbolAtom ByteType = SymbolTable.getSymbol("&byte");
public static SymbolAtom AddGlobalVar = SymbolTable.getSymbol("add-global-var");
public static SymbolAtom IsAConstant = SymbolTable.getSymbol("is-a-constant");
public static SymbolAtom PropertiesTable = SymbolTable.getSymbol("*properties-table*");
public static SymbolAtom PutPropCharac = SymbolTable.getSymbol("put-prop-charac");
public static SymbolAtom CurrentLibraryName = SymbolTable.getSymbol("*current-library-name*");
public static SymbolAtom DefiningAClass = SymbolTable.getSymbol("*defining-a-class*");
/// <summary>
/// The ppinfo- prefixed literal on the next line is a separate lookup from this one. The same
/// pairing recurs for the standard sub and fun options names further down, giving two atoms per
/// base name.
/// </summary>
public static SymbolAtom FieldOptionsForActivexModules = SymbolTable.getSymbol("field-options-for-activex-modules");
public static SymbolAtom PpinfoFieldOptionsForActivexModules = SymbolTable.getSymbol("ppinfo-field-options-for-activex-modules");
public static SymbolAtom ParserRename = SymbolTable.getSymbol("parser-rename");
public static SymbolAtom TargetName = SymbolTable.getSymbol("target-name");
public static SymbolAtom MapParams = SymbolTable.getSymbol("map-params");
public static SymbolAtom MapId = SymbolTable.getSymbol("map-id");
public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
public static SymbolAtom Field = SymbolTable.getSymbol("field");
public static SymbolAtom GetNameAndType = SymbolTable.getSymbol("get-name-and-type");
public static SymbolAtom IsRenamed = SymbolTable.getSymbol("is-renamed?");
public static SymbolAtom IsDuplicateElementWithContainer = SymbolTable.getSymbol("is-duplicate-element-with-container?");
public static SymbolAtom NewName = SymbolTable.getSymbol("new-name");
public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
public static SymbolAtom Value = SymbolTable.getSymbol("value");
public static SymbolAtom ConstName = SymbolTable.getSymbol("const-name");
public static SymbolAtom ColonType = SymbolTable.getSymbol("&colon");
public static SymbolAtom ColonKeyword = SymbolTable.getSymbol(":colon");
public static SymbolAtom Lprint = SymbolTable.getSymbol("lprint");
public static SymbolAtom S3 = SymbolTable.getSymbol("s3");
public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
public static SymbolAtom StringKeyword = SymbolTable.getSymbol("string");
public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
public static SymbolAtom EventDeclType = SymbolTable.getSymbol("&event-decl");
public static SymbolAtom DefaultSubName = SymbolTable.getSymbol("*default-sub-name*");
public static SymbolAtom VbEventDecl = SymbolTable.getSymbol(":vb-event-decl");
public static SymbolAtom SingleType = SymbolTable.getSymbol("&single");
public static SymbolAtom IntegerType = SymbolTable.getSymbol("&integer");
public static SymbolAtom VbDelegateDecl = SymbolTable.getSymbol(":vb-delegate-decl");
public static SymbolAtom IsDefinedInMappingEvents = SymbolTable.getSymbol("isdefinedinmappingevents?");
public static SymbolAtom GetEventArgs = SymbolTable.getSymbol("get-event-args");
/// <summary>
/// The numbered names pass literals ending in -2 and -1. Each one is its own getSymbol call, and
/// the higher number is declared first, which sets the order in which these calls run at
/// initialization.
/// </summary>
public static SymbolAtom EventArgs2 = SymbolTable.getSymbol("event-args-2");
public static SymbolAtom EventArgs1 = SymbolTable.getSymbol("event-args-1");
public static SymbolAtom ShadowsType = SymbolTable.getSymbol("&shadows");
public static SymbolAtom AppendSegment = SymbolTable.getSymbol("append-segment");
public static SymbolAtom AdditionalCsDelegate2 = SymbolTable.getSymbol("additional-cs-delegate-2");
public static SymbolAtom AdditionalCsDelegate1 = SymbolTable.getSymbol("additional-cs-delegate-1");
public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
public static SymbolAtom EventSender = SymbolTable.getSymbol("event-sender");
public static SymbolAtom ResultingEventName = SymbolTable.getSymbol("resulting-event-name");
public static SymbolAtom NewModifiers = SymbolTable.getSymbol("new-modifiers");
public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
public static SymbolAtom IsAClassWithInterface = SymbolTable.getSymbol("is-a-class-with-interface?");
public static SymbolAtom Action = SymbolTable.getSymbol("action");
public static SymbolAtom PostStats = SymbolTable.getSymbol("post-stats");
public static SymbolAtom PreStats = SymbolTable.getSymbol("pre-stats");
/// <summary>
/// The asterisk-wrapped words inside this literal spell the same text as SupportClasses and
/// StatementsStack below. It is still one string passed to a single getSymbol call, and it does not
/// read those fields.
/// </summary>
public static SymbolAtom BuildSupportClassesStatementsStackSegment = SymbolTable.getSymbol("build-*support-classes*-*statements-stack*-segment");
public static SymbolAtom SupportClasses = SymbolTable.getSymbol("*support-classes*");
public static SymbolAtom AvoidCutNamespaces = SymbolTable.getSymbol("*avoid-cut-namespaces*");
public static SymbolAtom TmpAvoidCutNamespaces = SymbolTable.getSymbol("tmp-avoid-cut-namespaces");
public static SymbolAtom StatementsStack = SymbolTable.getSymbol("*statements-stack*");
/// <summary>
/// This literal also embeds the text "*statements-stack*" inside a longer name. Editing
/// StatementsStack's literal leaves this one unchanged.
/// </summary>
public static SymbolAtom WfptGeneratingEventargsclassesStatementsStackBackup = SymbolTable.getSymbol("wfpt-generating-eventargsclasses-*statements-stack*-backup");
public static SymbolAtom GenerateEventargsclasses = SymbolTable.getSymbol("generate-eventargsclasses");
public static SymbolAtom NotInheritableModifier = SymbolTable.getSymbol(":not-inheritable-modifier");
/// <summary>
/// Assign passes the two-character name ":=", with its colon, like other operator-style atoms here.
/// </summary>
public static SymbolAtom Assign = SymbolTable.getSymbol(":=");
public static SymbolAtom NewId2 = SymbolTable.getSymbol("new-id2");
public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
public static SymbolAtom BaseKeyword = SymbolTable.getSymbol(":base");
public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
public static SymbolAtom Funcall = SymbolTable.getSymbol(":funcall");
public static SymbolAtom Seq = SymbolTable.getSymbol(":seq");
public static SymbolAtom VbArg = SymbolTable.getSymbol(":vb-arg");
public static SymbolAtom IsByref = SymbolTable.getSymbol("byref?");
public static SymbolAtom ResParam = SymbolTable.getSymbol("res-param");
public static SymbolAtom VoidKeyword = SymbolTable.getSymbol(":void");
public static SymbolAtom VbSubDecl = SymbolTable.getSymbol(":vb-sub-decl");
/// <summary>
/// ToRes passes "-&gt;res" and ConvertToRes further down passes "to-res". These are two different
/// strings, so the similar field names do not mean the lookups match.
/// </summary>
public static SymbolAtom ToRes = SymbolTable.getSymbol("->res");
public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
public static SymbolAtom PublicModifier = SymbolTable.getSymbol(":public-modifier");
public static SymbolAtom DefList = SymbolTable.getSymbol(":def-list");
public static SymbolAtom IsKeywordInConflictInContext = SymbolTable.getSymbol("is-keywordinconflict-incontext");
public static SymbolAtom RsGetRenamedIdentifier = SymbolTable.getSymbol("rs-getrenamedidentifier");
public static SymbolAtom NewId = SymbolTable.getSymbol("new-id");
public static SymbolAtom ArgMarker = SymbolTable.getSymbol("&arg");
public static SymbolAtom Mod = SymbolTable.getSymbol("mod");
public static SymbolAtom Id = SymbolTable.getSymbol("id");
public static SymbolAtom OptionalType = SymbolTable.getSymbol("&optional");
public static SymbolAtom EachParam = SymbolTable.getSymbol("each-param");
public static SymbolAtom ExtendsKeyword = SymbolTable.getSymbol(":extends");
public static SymbolAtom EventName = SymbolTable.getSymbol("event-name");
public static SymbolAtom ClassKeyword = SymbolTable.getSymbol(":class");
public static SymbolAtom CreateEventargsClass = SymbolTable.getSymbol("create-eventargs-class");
public static SymbolAtom NeedToCreateArgsClass = SymbolTable.getSymbol("need-to-create-args-class");
public static SymbolAtom VariantType = SymbolTable.getSymbol("&variant");
/// <summary>
/// Inside this class, an unqualified GetType names this static field rather than the method
/// inherited from object. Code in the class that needs the runtime type has to qualify the call to
/// reach that method.
/// </summary>
public static SymbolAtom GetType = SymbolTable.getSymbol("get-type");
public static SymbolAtom RemoveLastRename = SymbolTable.getSymbol("remove-last-rename");
public static SymbolAtom IdType = SymbolTable.getSymbol("&id");
public static SymbolAtom RenameIfNecessary = SymbolTable.getSymbol("rename-if-necessary");
public static SymbolAtom AddRename = SymbolTable.getSymbol("add-rename");
public static SymbolAtom DeclaredEvent = SymbolTable.getSymbol("declared-event");
public static SymbolAtom ReportManager = SymbolTable.getSymbol("*report-manager*");
public static SymbolAtom StartRoutine = SymbolTable.getSymbol("start-routine");
public static SymbolAtom IsShadowableProp = SymbolTable.getSymbol("is-shadowable-prop?");
public static SymbolAtom ArgTypes = SymbolTable.getSymbol("arg-types");
public static SymbolAtom ReturnType = SymbolTable.getSymbol("return-type");
public static SymbolAtom PmeName = SymbolTable.getSymbol("pme-name");
public static SymbolAtom AccessType = SymbolTable.getSymbol("access-type");
public static SymbolAtom PmeClass = SymbolTable.getSymbol("pme-class");
public static SymbolAtom PmeSignatureType = SymbolTable.getSymbol("&pme-signature");
public static SymbolAtom GetConflictResolutionScheme = SymbolTable.getSymbol("get-conflict-resolution-scheme");
public static SymbolAtom EventNameExistsInVb7 = SymbolTable.getSymbol("event-name-exists-in-vb7?");
public static SymbolAtom ConvertToRes = SymbolTable.getSymbol("to-res");
public static SymbolAtom Self = SymbolTable.getSymbol("self");
public static SymbolAtom InterfacesManager = SymbolTable.getSymbol("*interfaces-manager*");
public static SymbolAtom AddDeclsToInterfaceInfo = SymbolTable.getSymbol("add-decls-to-interface-info");
public static SymbolAtom ReduceTypeDots = SymbolTable.getSymbol("reduce-type-dots");
/// <summary>
/// A field named SymbolTable here would make SymbolTable.getSymbol in every initializer resolve to
/// the field instead of the class, because the field's type is SymbolAtom, not SymbolTable. The
/// different field name keeps those calls bound to the class.
/// </summary>
public static SymbolAtom SymbolTableStore = SymbolTable.getSymbol("*symbol-table*");
public static SymbolAtom AddGlobalSub = SymbolTable.getSymbol("add-global-sub");
public static SymbolAtom CurrentClassEvents = SymbolTable.getSymbol("*current-class-events*");
public static SymbolAtom SegReviewDeftypes = SymbolTable.getSymbol("seg-review-deftypes");
public static SymbolAtom ReviewDeftypes = SymbolTable.getSymbol("review-deftypes");
public static SymbolAtom CurrentSubName = SymbolTable.getSymbol("*current-sub-name*");
public static SymbolAtom EventDecl = SymbolTable.getSymbol("event-decl");
public static SymbolAtom RenamingTable = SymbolTable.getSymbol("*renaming-table*");
public static SymbolAtom AddRenaming = SymbolTable.getSymbol("add-renaming");
public static SymbolAtom FunType = SymbolTable.getSymbol("&fun-type");
public static SymbolAtom CurrentModuleEventDefinition = SymbolTable.getSymbol("*current-module-event-definition*");
public static SymbolAtom Put = SymbolTable.getSymbol("put");
public static SymbolAtom VoidType = SymbolTable.getSymbol("&void");
public static SymbolAtom PpinfoStandardSubOptionsDynamicName = SymbolTable.getSymbol("ppinfo-standard-sub-options-dynamic-name");
public static SymbolAtom StandardSubOptionsDynamicName = SymbolTable.getSymbol("standard-sub-options-dynamic-name");
public static SymbolAtom GetAccessLevel = SymbolTable.getSymbol("get-access-level");
public static SymbolAtom PpinfoStandardFunOptionsDynamicName = SymbolTable.getSymbol("ppinfo-standard-fun-options-dynamic-name");
public static SymbolAtom CondForOverrideEvent = SymbolTable.getSymbol("cond-for-override-event");
public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
public static SymbolAtom StandardFunOptionsDynamicName = SymbolTable.getSymbol("standard-fun-options-dynamic-name");
public static SymbolAtom PpinfoPutMap = SymbolTable.getSymbol("ppinfo-put-map");
/// <summary>
/// Gethash and Puthash pass run-together lower-case names, while Put above passes a single word.
/// Each one is a separate lookup.
/// </summary>
public static SymbolAtom Gethash = SymbolTable.getSymbol("gethash");
public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
public static SymbolAtom ProjectName = SymbolTable.getSymbol("*project-name*");
public static SymbolAtom ActivexEventInterface = SymbolTable.getSymbol("*activex-event-interface*");
public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
public static SymbolAtom Puthash = SymbolTable.getSymbol("puthash");
public static SymbolAtom PublicType = SymbolTable.getSymbol("&public");
public static SymbolAtom SubDeclType = SymbolTable.getSymbol("&sub-decl");
public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
public static SymbolAtom UserEventsDefined = SymbolTable.getSymbol("*user-events-defined*");
public static SymbolAtom NameConflictCorrection = SymbolTable.getSymbol("name-conflict-correction");
public static SymbolAtom SkeletonEval = SymbolTable.getSymbol("skeleton-eval");
public static SymbolAtom ModuleTmpTable = SymbolTable.getSymbol("*module-tmp-table*");
public static SymbolAtom GetBag = SymbolTable.getSymbol("get-bag");
public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
/// <summary>
/// IsEqual passes "equal?" and is a static SymbolAtom field. It is unrelated to the Equals method
/// that every object inherits, so comparisons in C# still go through Equals or ==.
/// </summary>
public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
public static SymbolAtom IsNameInConflict = SymbolTable.getSymbol("name-in-conflict?");
public static SymbolAtom IsEmptySegment = SymbolTable.getSymbol("empty-segment?");
public static SymbolAtom IsMigratingUsercontrol = SymbolTable.getSymbol("*is-migrating-usercontrol?*");
public static SymbolAtom IsReservedName = SymbolTable.getSymbol("is-a-reserved-name?");
public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
public static SymbolAtom RenName = SymbolTable.getSymbol("ren-name");
public static SymbolAtom VbctrlFlag = SymbolTable.getSymbol("vbctrl-flag");
public static SymbolAtom RenamesToName = SymbolTable.getSymbol("renames-to-name");
public static SymbolAtom GetStr = SymbolTable.getSymbol("get-str");
public static SymbolAtom Renames = SymbolTable.getSymbol("renames?");
public static SymbolAtom Attributes2 = SymbolTable.getSymbol("attributes2");
public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("type");
public static SymbolAtom NameKeyword = SymbolTable.getSymbol("name");
public static SymbolAtom ArgListType = SymbolTable.getSymbol("&arg-list");
public static SymbolAtom Args = SymbolTable.getSymbol("args");
public static SymbolAtom VbModifier = SymbolTable.getSymbol("vb-modifier");
public static SymbolAtom VbAttribute = SymbolTable.getSymbol("vb-attribute");
public static SymbolAtom RenamesToType = SymbolTable.getSymbol("&renames-to");
/// <summary>
/// SLiteral passes the single-letter name "s". The literal, not the field name, is what getSymbol
/// receives.
/// </summary>
public static SymbolAtom SLiteral = SymbolTable.getSymbol("s");
public static SymbolAtom VbColonStatement = SymbolTable.getSymbol("vb-colon-statement");
public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
public static SymbolAtom CallxOperator = SymbolTable.getSymbol("callxoperator");
public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
/// <summary>
/// MapSegment, NewRest, Eval, Result and EvalDepthFirst each pass their own hyphenated or
/// single-word name. None of these initializers depends on the others.
/// </summary>
public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
public static SymbolAtom XKeyword = SymbolTable.getSymbol("x");
public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
public static SymbolAtom Result = SymbolTable.getSymbol("result");
public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// The field name follows the literal's own spelling. Renaming the field affects only C#
/// references, but changing the string changes the name passed to getSymbol.
/// </summary>
public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");

}


}
