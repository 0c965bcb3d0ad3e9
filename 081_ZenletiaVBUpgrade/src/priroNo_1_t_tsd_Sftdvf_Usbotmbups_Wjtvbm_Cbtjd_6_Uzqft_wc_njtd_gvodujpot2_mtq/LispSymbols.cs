/*
 * Collects SymbolAtom values for a fixed set of Lisp-style names in one class, so C# code can
 * reach each one as a static field through the class name, for example LispSymbols.GetHash. Every
 * field is set once by passing a literal name string to SymbolTable.getSymbol from the runtime
 * parser namespace. No field initializer reads another field, so their textual order only matters
 * for any side effects inside getSymbol. The class has no static constructor, so the runtime may
 * run all these initializers at any point up to the first static field access. If any one
 * getSymbol call throws, the type fails to initialize and every later access to any field of the
 * class throws TypeInitializationException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    /// <summary>
    /// Serialization covers only instance fields, and this class declares none, so a serialized
    /// instance carries no data. The static atoms below are never part of the serialized form.
    /// </summary>
    [System.Serializable]
    public class LispSymbols
    {
        /// <summary>
        /// Instances hold no state because every other member is static; creating one gives no
        /// access to anything that the class name alone does not already reach.
        /// </summary>
        public LispSymbols()
        {
        }

        /// <summary>
        /// The fields are public and not readonly, so any assignment elsewhere replaces the atom
        /// for every later reader in the process. The string passed to getSymbol is the only link
        /// to the Lisp side, so it must match that name character for character.
        /// </summary>
        public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
        /// <summary>
        /// The string is wrapped in asterisks while the C# name drops them, as with
        /// SharedFileModules, TypeDeclInfo, CurrentModuleName and others below. Searching the Lisp
        /// source therefore needs the string, not the field name.
        /// </summary>
        public static SymbolAtom SharedFilesUsingResources = SymbolTable.getSymbol("*shared-files-using-resources*");
        public static SymbolAtom MarkCurrentFileAsSharedFileWithResourcesIfNeeded = SymbolTable.getSymbol("mark-current-file-as-shared-file-with-resources-if-needed");
        public static SymbolAtom CheckSharedFile = SymbolTable.getSymbol("check-shared-file?");
        public static SymbolAtom SharedFileModules = SymbolTable.getSymbol("*shared-file-modules*");
        /// <summary>
        /// GetHash and Puthash further down hold atoms for two separate strings, "gethash" and
        /// "puthash". Whether both refer to one table depends on the Lisp code that uses them.
        /// </summary>
        public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
        public static SymbolAtom SharedFilesResourcesQualification = SymbolTable.getSymbol("*shared-files-resources-qualification*");
        public static SymbolAtom GetProject = SymbolTable.getSymbol("getproject");
        /// <summary>
        /// The C# name and the string do not match word for word. Go by the string,
        /// "crsprojectinfo-getoption", when matching this field against Lisp code.
        /// </summary>
        public static SymbolAtom QualaraProjectInfoGetOption = SymbolTable.getSymbol("crsprojectinfo-getoption");
        public static SymbolAtom StringReplace = SymbolTable.getSymbol("string-replace");
        public static SymbolAtom ResourcesNameFinal = SymbolTable.getSymbol("resources-name-final");
        /// <summary>
        /// This field and ResourcesNameFinal on the line above differ only by the "get-" prefix.
        /// They therefore hold atoms for two distinct names.
        /// </summary>
        public static SymbolAtom GetResourcesNameFinal = SymbolTable.getSymbol("get-resources-name-final");
        /// <summary>
        /// The name is a single operator character. GreaterThan, Minus and Multiply later in the
        /// class follow the same pattern, each naming its symbol in words rather than echoing the
        /// character.
        /// </summary>
        public static SymbolAtom Caret = SymbolTable.getSymbol("^");
        public static SymbolAtom TargetExp = SymbolTable.getSymbol("target-exp");
        public static SymbolAtom OriginalExp = SymbolTable.getSymbol("original-exp");
        public static SymbolAtom Structure = SymbolTable.getSymbol("structure");
        public static SymbolAtom Replace = SymbolTable.getSymbol("replace");
        public static SymbolAtom ParseVsflexGridFormatString = SymbolTable.getSymbol("parse-vsflex-grid-format-string");
        public static SymbolAtom TypeDeclInfo = SymbolTable.getSymbol("*type-decl-info*");
        public static SymbolAtom AddTypeDeclInfo = SymbolTable.getSymbol("add-type-decl-info");
        /// <summary>
        /// The string carries a leading colon like the fields named with a Keyword suffix, but this
        /// field has no such suffix. Constructor further down is the same case.
        /// </summary>
        public static SymbolAtom DotWith = SymbolTable.getSymbol(":dot-with");
        public static SymbolAtom IdName = SymbolTable.getSymbol("id-name");
        public static SymbolAtom ChangeFunctorFromGetToSet = SymbolTable.getSymbol("change-functor-from-get-to-set");
        public static SymbolAtom RightSide = SymbolTable.getSymbol("right-side");
        public static SymbolAtom FromUser = SymbolTable.getSymbol("from-user?");
        public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
        public static SymbolAtom Firstletter = SymbolTable.getSymbol("firstletter");
        public static SymbolAtom CharUpcase = SymbolTable.getSymbol("char-upcase");
        public static SymbolAtom Prefix = SymbolTable.getSymbol("prefix");
        public static SymbolAtom StringDowncase = SymbolTable.getSymbol("string-downcase");
        public static SymbolAtom MakePropName = SymbolTable.getSymbol("make-prop-name");
        public static SymbolAtom ReportErrorToConsole = SymbolTable.getSymbol("report-error-to-console");
        public static SymbolAtom FindParamForTypename = SymbolTable.getSymbol("find-param-for-typename");
        /// <summary>
        /// Comptype holds "comptype" and CompType at the line for comp-type holds "comp-type". C#
        /// treats the two names as distinct, and they name different symbols, so check the casing
        /// before using either.
        /// </summary>
        public static SymbolAtom Comptype = SymbolTable.getSymbol("comptype");
        /// <summary>
        /// Typename holds "typename" while TypeName, further down, holds "type-name". As with
        /// Comptype and CompType, the C# names differ only in case but the strings differ by a
        /// hyphen.
        /// </summary>
        public static SymbolAtom Typename = SymbolTable.getSymbol("typename");
        /// <summary>
        /// StrcompFunc holds "strcomp" and Strcmp below holds "strcmp". These are two separate
        /// names, despite the similar spelling.
        /// </summary>
        public static SymbolAtom StrcompFunc = SymbolTable.getSymbol("strcomp");
        /// <summary>
        /// The one-letter fields P, S, R, L, X and Y each hold the atom for the same letter in
        /// lower case. Their strings are the only detail the code gives about them.
        /// </summary>
        public static SymbolAtom P = SymbolTable.getSymbol("p");
        public static SymbolAtom IsVbaTypenamePattern = SymbolTable.getSymbol("is-vba-typename-pattern?");
        public static SymbolAtom LiteralOrCaseChangeString = SymbolTable.getSymbol("literal-or-case-change-string?");
        public static SymbolAtom UcaseOrLcaseIdentifier = SymbolTable.getSymbol("ucase-or-lcase-identifier");
        public static SymbolAtom Strcmp = SymbolTable.getSymbol("strcmp");
        public static SymbolAtom TypeNameCall = SymbolTable.getSymbol("type-name-call");
        public static SymbolAtom CompType = SymbolTable.getSymbol("comp-type");
        /// <summary>
        /// Like every other field ending in Atom, its string begins with an ampersand; the Atom
        /// suffix stands in for that character, which a C# identifier cannot contain.
        /// </summary>
        public static SymbolAtom ArrayAtom = SymbolTable.getSymbol("&array");
        public static SymbolAtom GetTypeMapsAllSources = SymbolTable.getSymbol("gettypemapsallsources");
        /// <summary>
        /// S, S1 and S2 hold three distinct strings, "s", "s1" and "s2". Renaming any of them
        /// changes only the C# handle, never the symbol it stands for.
        /// </summary>
        public static SymbolAtom S = SymbolTable.getSymbol("s");
        public static SymbolAtom ObjectAtom = SymbolTable.getSymbol("&object");
        public static SymbolAtom DateAtom = SymbolTable.getSymbol("&date");
        public static SymbolAtom DoubleAtom = SymbolTable.getSymbol("&double");
        public static SymbolAtom SingleAtom = SymbolTable.getSymbol("&single");
        public static SymbolAtom CurrencyAtom = SymbolTable.getSymbol("&currency");
        public static SymbolAtom IntegerAtom = SymbolTable.getSymbol("&integer");
        public static SymbolAtom BooleanAtom = SymbolTable.getSymbol("&boolean");
        public static SymbolAtom ByteAtom = SymbolTable.getSymbol("&byte");
        public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
        public static SymbolAtom FindTypeForTypename = SymbolTable.getSymbol("find-type-for-typename");
        public static SymbolAtom Ucase = SymbolTable.getSymbol("ucase");
        public static SymbolAtom Chars = SymbolTable.getSymbol("chars");
        public static SymbolAtom StringSplit = SymbolTable.getSymbol("string-split");
        public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
        public static SymbolAtom SegmentRest = SymbolTable.getSymbol("segment-rest");
        public static SymbolAtom Word = SymbolTable.getSymbol("word");
        public static SymbolAtom Separator = SymbolTable.getSymbol("separator");
        /// <summary>
        /// StringSplit2 holds "string-split-2", a separate name from "string-split" a few lines up.
        /// The digit is part of the string itself, not a counter added on the C# side.
        /// </summary>
        public static SymbolAtom StringSplit2 = SymbolTable.getSymbol("string-split-2");
        public static SymbolAtom TheStringToFind = SymbolTable.getSymbol("the-string-to-find");
        public static SymbolAtom StringContains = SymbolTable.getSymbol("string-contains?");
        /// <summary>
        /// The field name Else does not collide with C# syntax because C# has no else keyword in
        /// expression position here and member names are case-sensitive, so "Else" is a plain
        /// identifier.
        /// </summary>
        public static SymbolAtom Else = SymbolTable.getSymbol("else");
        public static SymbolAtom VbIdentifier = SymbolTable.getSymbol("vb-identifier");
        public static SymbolAtom ReturnMsacalCalendarFirstdayValue = SymbolTable.getSymbol("return-msacal-calendar-firstday-value");
        public static SymbolAtom StringAtom = SymbolTable.getSymbol("&string");
        public static SymbolAtom VbNumericType = SymbolTable.getSymbol("vb-numeric-type");
        public static SymbolAtom Other2 = SymbolTable.getSymbol("other2");
        public static SymbolAtom Other1 = SymbolTable.getSymbol("other1");
        /// <summary>
        /// The colon prefix appears here without the Keyword suffix used by ThisKeyword and similar
        /// fields. Lookups by suffix would miss it.
        /// </summary>
        public static SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom MapCollectionType = SymbolTable.getSymbol("map-collection-type");
        public static SymbolAtom Other = SymbolTable.getSymbol("other");
        public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
        public static SymbolAtom R = SymbolTable.getSymbol("r");
        public static SymbolAtom L = SymbolTable.getSymbol("l");
        public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
        public static SymbolAtom Col = SymbolTable.getSymbol("col");
        public static SymbolAtom GetCollectionType = SymbolTable.getSymbol("get-collection-type");
        public static SymbolAtom InnerCollectionKeyType = SymbolTable.getSymbol("inner-collection-key-type");
        public static SymbolAtom GetInnerCollectionKeyType = SymbolTable.getSymbol("get-inner-collection-key-type");
        public static SymbolAtom InnerCollectionType = SymbolTable.getSymbol("inner-collection-type");
        public static SymbolAtom Collection = SymbolTable.getSymbol("collection");
        public static SymbolAtom ReduceTypeDots = SymbolTable.getSymbol("reduce-type-dots");
        public static SymbolAtom ColType = SymbolTable.getSymbol("col-type");
        public static SymbolAtom VariantAtom = SymbolTable.getSymbol("&variant");
        public static SymbolAtom GetInnerCollectionEtype = SymbolTable.getSymbol("get-inner-collection-etype");
        public static SymbolAtom ResxName = SymbolTable.getSymbol("resx-name");
        /// <summary>
        /// CurrentModuleName wraps its string in asterisks; MeAtom on the next line is an ampersand
        /// name. The two marks are separate naming groups in these strings, and the C# names drop
        /// both.
        /// </summary>
        public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
        public static SymbolAtom MeAtom = SymbolTable.getSymbol("&me");
        public static SymbolAtom IsButton = SymbolTable.getSymbol("is-button?");
        public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom AddPostStats = SymbolTable.getSymbol("add-post-stats");
        public static SymbolAtom GetDefaultPropsToScalar = SymbolTable.getSymbol("get-default-props-to-scalar");
        /// <summary>
        /// AssignAtom holds "&amp;=" and AssignKeyword further down holds ":=". These are different
        /// strings, so code matching one will not match the other unless getSymbol maps them
        /// together.
        /// </summary>
        public static SymbolAtom AssignAtom = SymbolTable.getSymbol("&=");
        public static SymbolAtom ExpNotUpgraded = SymbolTable.getSymbol("exp-not-upgraded?");
        public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
        public static SymbolAtom PropertyName = SymbolTable.getSymbol("property-name");
        public static SymbolAtom Id = SymbolTable.getSymbol("id");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom MapControlPicture = SymbolTable.getSymbol("map-control-picture");
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
        /// <summary>
        /// Every field named with a Keyword suffix, from here through FuncallKeyword, holds a
        /// string that starts with a colon. The suffix is how the C# name records that colon.
        /// </summary>
        public static SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");
        public static SymbolAtom NothingKeyword = SymbolTable.getSymbol(":nothing");
        public static SymbolAtom DiamondKeyword = SymbolTable.getSymbol(":<>");
        public static SymbolAtom IfKeyword = SymbolTable.getSymbol(":if");
        public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
        public static SymbolAtom RaiseEventKeyword = SymbolTable.getSymbol(":raise-event");
        public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
        /// <summary>
        /// Shares the asterisk-wrapped form with FormatExpression two lines below. As with the
        /// other such fields, search by the string rather than the C# name.
        /// </summary>
        public static SymbolAtom PropertychangedCalls = SymbolTable.getSymbol("*propertychanged-calls*");
        public static SymbolAtom Puthash = SymbolTable.getSymbol("puthash");
        public static SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-expression*");
        public static SymbolAtom GetExpr = SymbolTable.getSymbol("get-expr");
        public static SymbolAtom ReplaceNotSupportedChars = SymbolTable.getSymbol("replace-not-supported-chars");
        public static SymbolAtom EventName = SymbolTable.getSymbol("event-name");
        public static SymbolAtom Param = SymbolTable.getSymbol("param");
        public static SymbolAtom Y = SymbolTable.getSymbol("y");
        public static SymbolAtom MapPropertychanged = SymbolTable.getSymbol("map-propertychanged");
        /// <summary>
        /// CallAtom, ParamListAtom and DotAtom, close together here, all use the ampersand form.
        /// DotAtom ("&amp;dot") is distinct from DotKeyword (":dot") and DotWith (":dot-with")
        /// elsewhere in the class.
        /// </summary>
        public static SymbolAtom CallAtom = SymbolTable.getSymbol("&call");
        public static SymbolAtom Stat = SymbolTable.getSymbol("stat?");
        public static SymbolAtom ParamListAtom = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom DotAtom = SymbolTable.getSymbol("&dot");
        public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
        public static SymbolAtom TargetPropName = SymbolTable.getSymbol("target-prop-name");
        public static SymbolAtom PpinfoMappingOleColor = SymbolTable.getSymbol("ppinfo-mapping-ole-color");
        public static SymbolAtom MappingOleColor = SymbolTable.getSymbol("mapping-ole-color");
        public static SymbolAtom OrigPropName = SymbolTable.getSymbol("orig-prop-name");
        public static SymbolAtom PpinfoPutMap = SymbolTable.getSymbol("ppinfo-put-map");
        public static SymbolAtom Args = SymbolTable.getSymbol("args");
        public static SymbolAtom IterSegment = SymbolTable.getSymbol("iter-segment");
        /// <summary>
        /// Btieneoptional and Btieneolecolor are used as they stand. Their strings are the same
        /// words in lower case, with no hyphens.
        /// </summary>
        public static SymbolAtom Btieneoptional = SymbolTable.getSymbol("btieneoptional");
        public static SymbolAtom Btieneolecolor = SymbolTable.getSymbol("btieneolecolor");
        public static SymbolAtom ClassName = SymbolTable.getSymbol("class-name");
        public static SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
        public static SymbolAtom Clase = SymbolTable.getSymbol("clase");
        public static SymbolAtom SetMappingOleColor = SymbolTable.getSymbol("set-mapping-ole-color");
        public static SymbolAtom Values = SymbolTable.getSymbol("values");
        public static SymbolAtom IsToActivex = SymbolTable.getSymbol("is-to-activex?");
        public static SymbolAtom SegmentFlatten = SymbolTable.getSymbol("segment-flatten");
        public static SymbolAtom FunTypeAtom = SymbolTable.getSymbol("&fun-type");
        public static SymbolAtom ArgTypes = SymbolTable.getSymbol("arg-types");
        public static SymbolAtom ReturnType = SymbolTable.getSymbol("return-type");
        public static SymbolAtom FunctionRef = SymbolTable.getSymbol("function-ref");
        /// <summary>
        /// The C# name carries a Symbol suffix because a static member named GetType would hide the
        /// inherited object.GetType inside this class. The string it holds is plain "get-type".
        /// </summary>
        public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
        public static SymbolAtom FunctionArgs = SymbolTable.getSymbol("function-args");
        public static SymbolAtom ResArguments = SymbolTable.getSymbol("res-arguments");
        public static SymbolAtom Val = SymbolTable.getSymbol("val");
        public static SymbolAtom ArgAtom = SymbolTable.getSymbol("&arg");
        public static SymbolAtom Mod = SymbolTable.getSymbol("mod");
        public static SymbolAtom DefValue = SymbolTable.getSymbol("def-value");
        /// <summary>
        /// The P suffix here, as in NullP, NumberP and EqualP, records a trailing question mark in
        /// the string. Other names that end in "?", such as "segment-includes?", keep no suffix at
        /// all.
        /// </summary>
        public static SymbolAtom StringP = SymbolTable.getSymbol("string?");
        public static SymbolAtom OptionalAtom = SymbolTable.getSymbol("&optional");
        public static SymbolAtom RestArgs = SymbolTable.getSymbol("rest-args");
        public static SymbolAtom RestValues = SymbolTable.getSymbol("rest-values");
        public static SymbolAtom Arg = SymbolTable.getSymbol("arg");
        public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
        public static SymbolAtom TypeDotAtom = SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom ForceToComInterop = SymbolTable.getSymbol("force-to-com-interop");
        public static SymbolAtom ToActivex = SymbolTable.getSymbol("to-activex?");
        public static SymbolAtom ResArgs = SymbolTable.getSymbol("res-args");
        public static SymbolAtom FindId = SymbolTable.getSymbol("find-id");
        /// <summary>
        /// AssignKeyword holds ":=", which differs from the "&amp;=" held by AssignAtom. Either one
        /// changed alone would stop matching its Lisp counterpart.
        /// </summary>
        public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
        public static SymbolAtom St3 = SymbolTable.getSymbol("st3");
        public static SymbolAtom St2 = SymbolTable.getSymbol("st2");
        public static SymbolAtom Props = SymbolTable.getSymbol("props");
        public static SymbolAtom DefListKeyword = SymbolTable.getSymbol(":def-list");
        public static SymbolAtom St = SymbolTable.getSymbol("st");
        public static SymbolAtom Token = SymbolTable.getSymbol("token");
        public static SymbolAtom SimplifyDeclarationsAndAssigns = SymbolTable.getSymbol("simplify-declarations-and-assigns");
        public static SymbolAtom Sch = SymbolTable.getSymbol("sch");
        public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
        public static SymbolAtom Def1 = SymbolTable.getSymbol("def1");
        public static SymbolAtom Def2 = SymbolTable.getSymbol("def2");
        public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        public static SymbolAtom Body = SymbolTable.getSymbol("body");
        public static SymbolAtom RestNames = SymbolTable.getSymbol("rest-names");
        public static SymbolAtom Name1 = SymbolTable.getSymbol("name1");
        public static SymbolAtom ChooseNewVarName = SymbolTable.getSymbol("choose-new-var-name");
        public static SymbolAtom VoidAtom = SymbolTable.getSymbol("&void");
        public static SymbolAtom NotifyDeclaredVar = SymbolTable.getSymbol("notify-declared-var");
        public static SymbolAtom RenamingTable = SymbolTable.getSymbol("*renaming-table*");
        public static SymbolAtom ValidateRenamedId = SymbolTable.getSymbol("validate-renamed-id");
        public static SymbolAtom NewName = SymbolTable.getSymbol("new-name");
        public static SymbolAtom ChangeDotsToUnderscores = SymbolTable.getSymbol("change-dots-to-underscores");
        public static SymbolAtom SuggestedName = SymbolTable.getSymbol("suggested-name");
        public static SymbolAtom GenerateNewName = SymbolTable.getSymbol("generate-new-name");
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        /// <summary>
        /// GreaterThan holds the one-character name "&gt;"; Minus and Multiply below hold "-" and
        /// "*". Each string is the operator itself, not a word.
        /// </summary>
        public static SymbolAtom GreaterThan = SymbolTable.getSymbol(">");
        public static SymbolAtom MakeString = SymbolTable.getSymbol("make-string");
        public static SymbolAtom Hexnumber = SymbolTable.getSymbol("hexnumber");
        public static SymbolAtom StringLength = SymbolTable.getSymbol("string-length");
        public static SymbolAtom Minus = SymbolTable.getSymbol("-");
        public static SymbolAtom Offset = SymbolTable.getSymbol("offset");
        public static SymbolAtom Exp2 = SymbolTable.getSymbol("exp2");
        public static SymbolAtom Exp1 = SymbolTable.getSymbol("exp1");
        public static SymbolAtom PretranslatedExpAtom = SymbolTable.getSymbol("&pretranslated-exp");
        public static SymbolAtom Condition = SymbolTable.getSymbol("condition");
        public static SymbolAtom IifAtom = SymbolTable.getSymbol("&iif");
        public static SymbolAtom HexValueAtom = SymbolTable.getSymbol("&hex-value");
        public static SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");
        public static SymbolAtom Color = SymbolTable.getSymbol("color");
        /// <summary>
        /// The "-&gt;" inside the string becomes "To" in the C# name. StringToNumber and
        /// DecimalToHexadecimal follow the same rule, while ResArrow holds "-&gt;res", where the
        /// arrow comes first.
        /// </summary>
        public static SymbolAtom HexadecimalToColorformat = SymbolTable.getSymbol("hexadecimal->colorformat");
        public static SymbolAtom ColorCompleteName = SymbolTable.getSymbol("color-complete-name");
        public static SymbolAtom GetModule = SymbolTable.getSymbol("get-module");
        public static SymbolAtom ResArrow = SymbolTable.getSymbol("->res");
        public static SymbolAtom IsHexadecimal = SymbolTable.getSymbol("is-hexadecimal?");
        /// <summary>
        /// The colour component fields come in numbered pairs, Red1 and Red2, Green1 and Green2,
        /// Blue1 and Blue2. Each holds its own lower-case string, so each pair is two separate
        /// symbols.
        /// </summary>
        public static SymbolAtom Red2 = SymbolTable.getSymbol("red2");
        public static SymbolAtom Red1 = SymbolTable.getSymbol("red1");
        public static SymbolAtom Green2 = SymbolTable.getSymbol("green2");
        public static SymbolAtom Green1 = SymbolTable.getSymbol("green1");
        public static SymbolAtom Blue2 = SymbolTable.getSymbol("blue2");
        public static SymbolAtom Blue1 = SymbolTable.getSymbol("blue1");
        public static SymbolAtom ColorDef = SymbolTable.getSymbol("color-def");
        public static SymbolAtom NullP = SymbolTable.getSymbol("null?");
        public static SymbolAtom GetSystemColor = SymbolTable.getSymbol("get-system-color");
        public static SymbolAtom SystemColor = SymbolTable.getSymbol("system-color");
        public static SymbolAtom ReadFromString = SymbolTable.getSymbol("read-from-string");
        public static SymbolAtom StringToNumber = SymbolTable.getSymbol("string->number");
        public static SymbolAtom DblValueAtom = SymbolTable.getSymbol("&dbl-value");
        public static SymbolAtom Digits = SymbolTable.getSymbol("digits");
        public static SymbolAtom Multiply = SymbolTable.getSymbol("*");
        public static SymbolAtom NegAtom = SymbolTable.getSymbol("&neg");
        public static SymbolAtom DecimalToHexadecimal = SymbolTable.getSymbol("decimal->hexadecimal");
        public static SymbolAtom NumberP = SymbolTable.getSymbol("number?");
        public static SymbolAtom Number = SymbolTable.getSymbol("number");
        public static SymbolAtom ColorExpression = SymbolTable.getSymbol("color-expression");
        public static SymbolAtom EmptySegment = SymbolTable.getSymbol("empty-segment?");
        /// <summary>
        /// StringSym holds the bare "string", apart from StringAtom ("&amp;string") and StringP
        /// ("string?"). Pick the one whose string matches the Lisp form being built.
        /// </summary>
        public static SymbolAtom StringSym = SymbolTable.getSymbol("string");
        public static SymbolAtom Str = SymbolTable.getSymbol("str");
        public static SymbolAtom RemoveZerosFromStringLeft = SymbolTable.getSymbol("remove-zeros-from-string-left");
        public static SymbolAtom FromOleColor = SymbolTable.getSymbol("from-ole-color");
        public static SymbolAtom IdAtom = SymbolTable.getSymbol("&id");
        public static SymbolAtom LongAtom = SymbolTable.getSymbol("&long");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        /// <summary>
        /// Naming this field SymbolTable would make that simple name, in every initializer of this
        /// class, resolve to the field instead of the parser type. The getSymbol calls would then
        /// no longer reach the type.
        /// </summary>
        public static SymbolAtom SymbolTableData = SymbolTable.getSymbol("*symbol-table*");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom EqualP = SymbolTable.getSymbol("equal?");
        /// <summary>
        /// Type holds "type" and TypeAtom holds "&amp;type". GetOnlyType, GetTypeSymbol and
        /// TypeDotAtom hold further separate names built on the same word.
        /// </summary>
        public static SymbolAtom Type = SymbolTable.getSymbol("type");
        public static SymbolAtom TypeAtom = SymbolTable.getSymbol("&type");
        public static SymbolAtom Enum = SymbolTable.getSymbol("enum");
        public static SymbolAtom Value = SymbolTable.getSymbol("value");
        public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");
        public static SymbolAtom ReturnColorValue = SymbolTable.getSymbol("return-color-value");
        public static SymbolAtom Vb6color = SymbolTable.getSymbol("vb6color");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        /// <summary>
        /// IdKeyword and DotKeyword hold ":id" and ":dot". IdAtom and DotAtom hold the ampersand
        /// forms of the same words, and Id holds the bare "id".
        /// </summary>
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom ToOleColor = SymbolTable.getSymbol("to-ole-color");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom Callxoperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        /// <summary>
        /// Eval and EvalDepthFirst hold "eval" and "eval-depth-first". The second is a separate
        /// name, not a variant that the first would match.
        /// </summary>
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// Like the other asterisk names, this string must match its Lisp counterpart exactly.
        /// Changing its spelling on one side only would make getSymbol return the atom for a
        /// different name.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
