/*
 * Resolves a fixed set of names, each given as a string literal, to SymbolAtom objects by calling
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol once per name, and publishes the results as
 * 290 public static fields of SymbolCatalog. Other code reads a field such as SymbolCatalog.Arg
 * instead of calling getSymbol with the literal each time. The fields are filled by static field
 * initializers, which C# runs in textual order, once, before the first use of any static field of
 * the class. The CLR makes that type initialization thread-safe, so concurrent first readers all
 * see the finished values. Only the literal passed to getSymbol decides which symbol a field
 * holds; the C# field name plays no part in the lookup.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
[System.Serializable]
public partial class SymbolCatalog
{
    /// <summary>
    /// Takes no arguments and sets nothing, because the class has no instance fields: every atom is
    /// static. An instance therefore carries no data, and because static fields are never part of a
    /// serialized object, serializing one records nothing about the atoms. Code that needs a public
    /// parameterless constructor can still create an instance. Any atom can be read through the
    /// class name without an instance.
    /// </summary>
    public SymbolCatalog()
    {
    }
    /// <summary>
    /// This is the first initializer, so its getSymbol call runs before all the others. If any
    /// getSymbol call in this class throws, the whole type initialization fails. Every later access
    /// to any field then throws TypeInitializationException, and the type stays unusable for the
    /// rest of the application domain. The literal differs from the one in
    /// InconsistentIdFromSharedFileUpgrade only in its last word, so the two fields must not be
    /// swapped.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InconsistentIdFromSharedFilePreprocess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-inconsistent-id-from-shared-file-preprocess");
    /// <summary>
    /// These fields are not readonly, so any code can assign a different atom to one. Every later
    /// read anywhere in the process then sees the assigned atom instead of the getSymbol result.
    /// Arg uses the bare literal "arg", while ArgAmpMarker uses "&amp;arg", ArgName uses "arg-name"
    /// and Args uses "args", so choose the field by its literal and not by how close its name
    /// looks.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
    /// <summary>
    /// The literal is DeclarationArgumentList's literal with "rest-" in front, so these are two
    /// separate lookups. Editing either literal changes the symbol for every reader of that field
    /// only.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestDeclarationArgumentList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-declaration-argument-list");
    /// <summary>
    /// The trailing question mark is part of the literal. In the field name it becomes an "Is"
    /// prefix, and IsOptional, IsByval, IsNull and IsEqual follow the same pattern.
    /// HasDefaultValue, for "default-value?", does not. So a literal cannot always be rebuilt from
    /// its field name, and searches should use the literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsArgumentChangedToByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-argument-changed-to-byval?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-ref-param");
    /// <summary>
    /// NewParam ("new-param") and NewParams ("new-params") differ by one letter in both the field
    /// name and the literal. Each holds the result of its own getSymbol call.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationArgumentList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declaration-argument-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReferenceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expressions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expressions");
    /// <summary>
    /// The field name only capitalises the literal "s0". The literal is kept exactly as written,
    /// and the atom is read once at type initialization.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrepareArgumentListForDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prepare-argument-list-for-declaration");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestArgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-arg-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestTypeList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-type-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-argument");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Types = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("types");
    /// <summary>
    /// The literal joins "&amp;arg" and "paramarray" with a hyphen, while the field name drops both
    /// the ampersand and the hyphen. ArgAmpMarker, for plain "&amp;arg", is a different field with
    /// a different literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgParamArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-paramarray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-decls");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-types");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertModuleDeclToClassDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-module-decl-to-class-decl");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shared-declaration");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedDeclarationResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shared-declaration-result");
    /// <summary>
    /// The asterisks belong to the literal. The field name strips them, and because the literal
    /// ends in "?" it also adds the "Is" prefix. Looking up "is-current-sub-scope-static?" without
    /// the asterisks would pass a different string to getSymbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubScopeStatic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-current-sub-scope-static?*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateSharedFilesBridgePendingDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-shared-files-bridge-pending-declarations");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsideStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inside-struct");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Field = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-array");
    /// <summary>
    /// The literal is the starred name used by IsSharedFileInsideStructAnalized, followed by
    /// "-backup" outside the closing asterisk. This field is declared, and so initialised, before
    /// that base field. Each literal must be kept character for character, because getSymbol
    /// receives exactly the string written here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSharedFileInsideStructAnalizedBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-shared-file-inside-struct-analized?*-backup");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructFieldRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-field-ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructFieldExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-field-expr");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
    /// <summary>
    /// Four fields hold assignment- or equality-like literals: ":=" here, "=" in EqualsSign, "%="
    /// in EqualsSignMarker and "&amp;=" in EqualsAmpMarker. They are four different strings passed
    /// to getSymbol, so substituting one field for another passes a different atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
    /// <summary>
    /// A leading colon in a literal usually becomes a "Keyword" suffix in the field name, as here
    /// and in DotKeyword and IdKeyword. Assign (":=") does not follow this. StringKeyword
    /// ("string") and TypeKeyword ("type") carry the suffix although their literals have no colon.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
    /// <summary>
    /// This is the plural twin of NewParam. RefParams ("ref-params") and ReferenceParams
    /// ("reference-params") are also distinct literals, so the short and long spellings are not
    /// interchangeable.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentArgLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-arg-length");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MaxLengthSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("max-length-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFileInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shared-file-info");
    /// <summary>
    /// This is a starred literal whose field name drops the asterisks without adding any prefix.
    /// CurrentFilePath, SharedFileModules, CurrentModuleName and OriginalFileName are built the
    /// same way from their own starred literals.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FilepathTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*filepath-table*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFilePath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-file-path*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixCurrentFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-current-file-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionFullPathFilename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-full-path-filename");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionRefName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-ref-name");
    /// <summary>
    /// The field name matches its literal word for word after capitalisation. Most fields in the
    /// class follow this rule: each hyphen-separated word becomes a capitalised part of the
    /// identifier.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MaxSignature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("max-signature");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdRefName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-ref-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetParametersInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-parameters-info");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
    /// <summary>
    /// P1 holds the atom for "p1", and NewP1 holds the atom for "new-p1". They are separate
    /// getSymbol results.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeParamByref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-param-byref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
    /// <summary>
    /// IsOptional ("optional?") and OptionalMarker ("&amp;optional") share a stem but differ in
    /// prefix and suffix, so getSymbol receives two different strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOptional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("optional?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
    /// <summary>
    /// This breaks the "Is" pattern: the literal "default-value?" ends in "?", but the field is
    /// named HasDefaultValue. GetDefaultValue, for "get-default-value", is another separate
    /// literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value?");
    /// <summary>
    /// A leading ampersand usually turns into a "Marker" suffix. When a "%" literal with the same
    /// stem also exists, the "%" form takes "Marker" and the "&amp;" form takes "AmpMarker", as
    /// with ByvalMarker/ByvalAmpMarker and VoidMarker/VoidAmpMarker.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewP1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-p1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-info");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgPos = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-pos");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetParameterInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-parameter-info");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable");
    /// <summary>
    /// This field is declared before Ss1, so its initializer runs first. Initialization follows
    /// declaration order, not the numbers in the names, and the same holds for Decl2 before Decl1
    /// and Name2 before Name1.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ss2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ss2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func-ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ss1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ss1");
    /// <summary>
    /// SharedFilesBridgeInfo ("shared-files-bridge-info") and SharedFilesBridgeData
    /// ("*shared-files-bridge-data*") differ both in their last word and in the asterisks. The
    /// field names show only the word difference.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFilesBridgeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shared-files-bridge-info");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetUniqueDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-unique-declarations");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFilesBridgePendingDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-files-bridge-pending-declarations*");
    /// <summary>
    /// SeqMarker ("&amp;seq") and SeqPercentMarker ("%seq") have the same stem with different
    /// leading characters. Here the "&amp;" form holds the plain "Marker" name and the "%" form
    /// takes "PercentMarker".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&static");
    /// <summary>
    /// PublicMarker ("&amp;public") and PublicPercentMarker ("%public") follow the same naming as
    /// the seq pair: the ampersand literal takes the plain Marker suffix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateInvokeParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-invoke-param-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMaxArgumentsSharedFileCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-max-arguments-shared-file-call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateNewReferenceArgumentListForDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-new-reference-argument-list-for-declaration");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewReferenceArgumentListForDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-reference-argument-list-for-declaration");
    /// <summary>
    /// The field name moves the trailing question mark to an "Is" prefix ahead of the two words. A
    /// lookup by field name will not find the literal "empty-segment?" as written.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InconsistentExpressionFromSharedFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-inconsistent-expression-from-shared-file");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalReferenceParamTypeList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-reference-param-type-list");
    /// <summary>
    /// This literal keeps asterisks inside it after "temp-". TempIsConvertingBridgeElement uses the
    /// same words without asterisks and has a shorter field name. The two are different strings
    /// passed to getSymbol, and neither is IsConvertingSharedFilesBridgeElement's starred literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempIsConvertingSharedFilesBridgeElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-*is-converting-shared-files-bridge-element*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalArgumentList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-argument-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
    /// <summary>
    /// IntMarker ("%int") and IntegerMarker ("&amp;integer") differ in both prefix and word. The
    /// names look alike but hold separate atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%int");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-assignment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-reference");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefToAFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to-a-function?");
    /// <summary>
    /// Four fields share the "id" stem: IdMarker ("%id"), IdAmpMarker ("&amp;id"), IdKeyword
    /// (":id") and Id ("id"). Each prefix character yields a different literal and so a separate
    /// getSymbol result.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsSignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
    /// <summary>
    /// Byval appears in three literals: "%byval" here, "&amp;byval" in ByvalAmpMarker and "byval?"
    /// in IsByval. Each leading or trailing character changes the string getSymbol receives.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByvalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetPropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%set-property");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqPercentMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%get-property");
    /// <summary>
    /// ArgsMarker holds the literal "%args", while Args holds "args". ArgsInfo ("args-info") is a
    /// third distinct name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%shared");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%property");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Add = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%init-value");
    /// <summary>
    /// VarMarker ("%var"), VariableMarker ("%variable"), VariableListMarker ("%variable-list") and
    /// Variable ("variable") are four different literals. They are easy to swap because their field
    /// names differ by only a word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%final");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicPercentMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-declaration");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstantReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-constant-reference?");
    /// <summary>
    /// The asterisks are stripped from the field name, and nothing else marks the literal as
    /// starred. The literal has to be checked to tell it apart from an unstarred one.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%object");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddProjectReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-project-reference");
    /// <summary>
    /// VoidMarker ("%void") and VoidAmpMarker ("&amp;void") follow the rule where the "%" literal
    /// keeps "Marker" and the "&amp;" literal takes "AmpMarker". This is the opposite of the seq
    /// and public pairs.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
    /// <summary>
    /// The field name omits "Shared" and "Files", although the literal keeps every word. Search by
    /// the literal to tell this field from TempIsConvertingSharedFilesBridgeElement.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempIsConvertingBridgeElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-is-converting-shared-files-bridge-element");
    /// <summary>
    /// AvoidCutNamespaces holds the starred literal. OldAvoidCutNamespaces holds
    /// "old-avoid-cut-namespaces", with no asterisks and an "old-" prefix, so the second is not the
    /// first with a prefix added.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AvoidCutNamespaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*avoid-cut-namespaces*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldAvoidCutNamespaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-avoid-cut-namespaces");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateSharedFilesBridgeReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-shared-files-bridge-reference");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigArgInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-arg-info");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigArgRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-arg-rest");
    /// <summary>
    /// Despite its "Keyword" suffix, the literal is plain "string" with no colon. IsString
    /// ("string?") and StringAppend ("string-append") are separate literals sharing that word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-arg-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestOrigArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-orig-args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-arg-rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-arg-name");
    /// <summary>
    /// The orig/new argument fields come in matching sets: OrigArgInfo/NewArgInfo,
    /// OrigArgRest/NewArgRest, OrigArgName/NewArgName and RestOrigArgs/RestNewArgs. Each literal
    /// differs from its partner only in "orig" versus "new".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-arg-info");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestNewArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-new-args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-arg");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameArgumentsForDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-arguments-for-declaration");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%ref-param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-reference");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CleanUpReferenceParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clean-up-reference-param");
    /// <summary>
    /// The literal contains "-&gt;" between two words, and the field name replaces it with "To".
    /// The literal matches the name of a standard Scheme procedure.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByvalAmpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgAmpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
    /// <summary>
    /// Plus ("+"), Greater ("&gt;") and Caret ("^") each hold a one-character literal. Their field
    /// names describe the character because C# identifiers cannot contain it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReferenceParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference-params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimensions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempDimensionList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-dimension-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexCount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-count");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateArgumentListFromArrayIndexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-argument-list-from-array-indexes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvokeParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("invoke-param-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc");
    /// <summary>
    /// The literal reads "share-files", while the neighbouring bridge fields such as
    /// GetSharedFilesBridgeRef use "shared-files". The literal must stay exactly as written, since
    /// getSymbol receives that string and no other.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetShareFilesBridgeCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-share-files-bridge-call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsAmpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPrimitiveType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-primitive-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidAmpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-return-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCallOrArrayBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-call-or-array-body");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
    /// <summary>
    /// ArrowRes ("-&gt;res") and ResArrow ("res-&gt;") differ only in which side the arrow is on.
    /// Their field names mirror that order, which is the only reliable way to tell them apart from
    /// the name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddModuleQualification = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*add-module-qualification*");
    /// <summary>
    /// This pairs with AddModuleQualification in the same way the struct-analized backup pairs with
    /// its base: the same starred literal with "-backup" appended after the final asterisk.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddModuleQualificationBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*add-module-qualification*-backup");
    /// <summary>
    /// The field name is shorter than the literal, which goes on with
    /// "-on-add-module-qualification-context". Searching for the field name will not find the full
    /// literal, so search for the string itself.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformToResAndResToOperation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("perform-to-res-and-res-to-operation-on-add-module-qualification-context");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructInside = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-inside");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-struct");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-ref");
    /// <summary>
    /// IntegerMarker uses an ampersand literal with the full word, in contrast to IntMarker's
    /// "%int". Choose by literal, not by field-name similarity.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-index");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
    /// <summary>
    /// This is a plain hyphenated literal whose field name capitalises each word. No prefix or
    /// suffix rule applies.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeIndexForStructArrayField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-index-for-struct-array-field");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
    /// <summary>
    /// The literal contains the article "a" ("is-a-struct?"), but the field name drops it. IsEnum
    /// is built the same way from "is-a-enum?".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-expr");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&valinarray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInsideCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inside-call?");
    /// <summary>
    /// This literal differs from InconsistentIdFromSharedFilePreprocess only in its last word. It
    /// is declared much later in the file, so its getSymbol call runs much later during
    /// initialization.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InconsistentIdFromSharedFileUpgrade = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-inconsistent-id-from-shared-file-upgrade");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFileModules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-file-modules*");
    /// <summary>
    /// The literal matches the name of a standard Scheme predicate. IsEqual ("equal?") and IsString
    /// ("string?") follow the same "Is" naming.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUser = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLastLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-last-left-side");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConvertingSharedFilesBridgeElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-converting-shared-files-bridge-element*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-in-dot?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
    /// <summary>
    /// This is a single-character literal named after the character it holds. It is unrelated to
    /// MaxLengthSegment and MaxSignature, which contain no "&gt;".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Greater = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFilesBridgeData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-files-bridge-data*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*original-file-name*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
    /// <summary>
    /// The literal is the single word "gethash". HashData ("hash-data") and MergeHashArrow
    /// ("&gt;&gt;merge-hash") share only the "hash" fragment.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-data");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSharedFilesBridgeReported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-shared-files-bridge-reported");
    /// <summary>
    /// IdKeyword holds ":id". IdRef ("id-ref"), IdRefName ("id-ref-name") and IdName ("id-name")
    /// are separate, longer literals.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSharedFilesBridgeRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-shared-files-bridge-ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFilesBridgeRefName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-files-bridge-ref-name*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Struct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructInsideName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-inside-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-struct");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberKind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-kind");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdAmpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakePropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-prop-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Anything = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSharedFilesBridgeMemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-shared-files-bridge-member-name");
    /// <summary>
    /// The field name and literal both keep the full hyphenated phrase after "&amp;". ArrayMarker
    /// ("&amp;array") is a shorter, different literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayInconsistentDimensionsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array-inconsistent-dimensions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
    /// <summary>
    /// The field name adds "Ref" to the starred literal "*symbol-table*". The initializers still
    /// reach the SymbolTable class through its fully qualified name, so they do not depend on this
    /// field.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
    /// <summary>
    /// The literal is "get-type", but the field is named GetTypeName. A field named GetType would
    /// hide the inherited object.GetType method.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsArrayTypeId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-array-type-id?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFinalData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-final-data");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFinalSharedFilesBridgeDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-final-shared-files-bridge-decls");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
    /// <summary>
    /// The segment fields each hold one literal: SegmentFlatten, SegmentSort, SegmentUnion,
    /// SegmentLength, SegmentFirst and SegmentMinus. Segment ("segment"), Seg ("seg") and
    /// MapSegment ("map-segment") are separate literals as well.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name1");
    /// <summary>
    /// The literal is "string-ci&lt;=?". The field name spells out the comparison, and because of
    /// its "?" the literal does not fit the "Is" naming used elsewhere.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringCiLessOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-ci<=?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pairs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pairs");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-sort");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortedPairs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sorted-pairs");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
    /// <summary>
    /// The field holds the atom for the literal "initialize" and, like every other field, is set
    /// once during type initialization.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Initialize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initialize");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
    /// <summary>
    /// MethodMarker follows the "%" prefix convention that "Marker" usually marks, like
    /// PropertyMarker, GetPropertyMarker and SetPropertyMarker.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attrs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attrs");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentUnion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-union");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFilesBridgeRemoveDuplicates = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shared-files-bridge-remove-duplicates");
    /// <summary>
    /// EmptyRangeMarker and DimensionValueMarker hold "%"-prefixed literals. Dimensions
    /// ("dimensions") and TempDimensionList ("temp-dimension-list") are unprefixed and separate.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyRangeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%empty-range");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dimension-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFilesBridgeModifyDims = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shared-files-bridge-modify-dims");
    /// <summary>
    /// The literal begins with two "&gt;" characters, which the field name turns into an "Arrow"
    /// suffix. SharedFilesBridgeMergeHash holds the starred "*shared-files-bridge-merge-hash*", a
    /// different literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MergeHashArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>merge-hash");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedFilesBridgeMergeHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*shared-files-bridge-merge-hash*");
    /// <summary>
    /// This base field is declared after its "-backup" partner, so the backup's atom is resolved
    /// first. Neither field depends on the other, because each initializer calls getSymbol on its
    /// own literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSharedFileInsideStructAnalized = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-shared-file-inside-struct-analized?*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    /// <summary>
    /// The literal is the single lowercase word "callxoperator" with no hyphens. The field name
    /// splits it into capitalised parts, which is the reverse of the usual hyphen-to-capital rule.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
    /// <summary>
    /// Eval ("eval") and EvalDepthFirst ("eval-depth-first") are separate getSymbol results.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
    /// <summary>
    /// This is the last initializer. Once it returns, type initialization is complete and every
    /// field holds its atom. The literal, asterisks included, must be kept character for character,
    /// because getSymbol receives exactly this string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}
}
