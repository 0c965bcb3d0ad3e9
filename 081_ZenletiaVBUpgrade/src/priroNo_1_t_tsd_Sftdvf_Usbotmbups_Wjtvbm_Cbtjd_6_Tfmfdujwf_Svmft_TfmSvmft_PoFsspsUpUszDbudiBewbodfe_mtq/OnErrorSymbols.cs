/*
 * Collects, as public static fields of one class, the symbol atoms that
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol returns for a fixed list of name strings,
 * so other code can use a field rather than repeat a lookup by name. Each field is set by its own
 * initializer. Because no static constructor is declared, the runtime runs all of them once, in
 * declaration order, at a point of its choosing no later than the first read of a static field.
 * The class keeps no instance state. The name strings fall into visible families marked by a
 * leading percent sign, a leading colon, an 'r-' prefix, a trailing question mark or enclosing
 * asterisks.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq {

    /// <summary>
    /// The attribute lets instances be serialized, but serialization covers instance fields only
    /// and this class declares none, so a serialized instance holds no data and the static symbols
    /// are not written out with it.
    /// </summary>
    [System.Serializable]
    public class OnErrorSymbols {
        /// <summary>
        /// The constructor sets nothing. The symbols belong to the type and are reached through the
        /// class name, and reading any of them starts type initialization if it has not already
        /// run, whether or not an instance exists.
        /// </summary>
        public OnErrorSymbols() {
        }
        /// <summary>
        /// Each initializer passes a literal string to getSymbol, so the symbol a field holds
        /// depends on that string alone. Renaming a field leaves its symbol unchanged, while
        /// editing the string changes it for every reader. If any getSymbol call throws here, the
        /// type fails to initialize, and every later access to any OnErrorSymbols field throws
        /// TypeInitializationException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%finally");
        /// <summary>
        /// FinallyMarker, this field and Finally pass three different strings, '%finally',
        /// 'finally-code' and 'finally'. Substituting one field for another therefore changes which
        /// name a comparison or a built expression uses.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%upgrade-todo");
        /// <summary>
        /// This string differs from CommentMarker's '%//' only by the hyphen after the percent
        /// sign. They are two separate names, so an edit that drops or moves the hyphen changes
        /// which symbol this field holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrailingCommentMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-//");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%//");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%blank-line");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockCommentOpenMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/*");
        /// <summary>
        /// 'exception-type' is a separate string from the 'specific-exception-type' in
        /// SpecificExceptionType. The longer one contains the shorter, but each field passes its
        /// whole string to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Finally = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally");
        /// <summary>
        /// 'ifs' here, 'else-ifs' in ElseIfs and 'elseifs' in ElseIfsList are three different
        /// strings, and the last two differ only by a hyphen. Choose between these fields by their
        /// strings, not by how close the C# names look.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ifs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ifs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElsifCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elsif-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exception");
        /// <summary>
        /// Several words appear here both with a percent sign and with a colon, each as its own
        /// string and field: '%catch' and ':catch', '%try' and ':try', '%if' and ':if', '%id' and
        /// ':id', '%seq' and ':seq', '%=&gt;' and ':=&gt;'. 'param' appears three ways: bare in
        /// ParamKeyword, with a colon in ParamDirective and with a percent sign in ParamMarker.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%catch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIfs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-ifs");
        /// <summary>
        /// '%else-if' is the percent-prefixed form of the 'else-if' held by ElseIf. The two fields
        /// pass different strings even though the words after the prefix match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIfMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%else-if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeofIsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%typeof-is");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecificExceptionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("specific-exception-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        /// <summary>
        /// 'exception-name', with a hyphen, is not the 'exceptionname' string that ExceptionNameKey
        /// passes. The field names are close, but the lookups are by different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%try");
        /// <summary>
        /// The numbered void-statements fields are declared in the order 3, 2, 1, and initializers
        /// run in textual order, so getSymbol receives 'void-statements3' first. The separate
        /// 'void-stat1' to 'void-stat3' series further down is declared 1, 2, 3.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidStatements3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("void-statements3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidStatements2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("void-statements2");
        /// <summary>
        /// Several near names are kept as separate strings: 'statement' here, 'statements' in
        /// Statements, 'staments' in Staments, 'stat' in Stat, 'stats' in Stats and 'stmt' in Stmt.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
        /// <summary>
        /// 'finalizer?' differs from Finalizer's 'finalizer' only by the trailing question mark.
        /// Segment and IsSegment form the same kind of pair with 'segment' and 'segment?', and each
        /// pair is two distinct strings passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFinalizer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finalizer?");
        /// <summary>
        /// The plus sign is an ordinary character of the name string. The same form appears in
        /// ':vb+on-error-resume-next', ':vb+is', 'sc+method-call' and 'sc+fun-call-generic-id', and
        /// inside the 'sw-feature+' name held by OnErrorResumeNextFeatureSwitch.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorGotoKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-goto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Finalizer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finalizer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidStatements1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("void-statements1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorToTryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("on-error-to-try-catch");
        /// <summary>
        /// The symbol's name is the short string 'sch2' passed here, not the field name, and it is
        /// a different string from the 'sch' that Schema passes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchemaTwo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch2");
        /// <summary>
        /// ':vb-arg' in VbArgument is the leading part of this ':vb-arg-optional' string. Each
        /// field still passes its whole string, so the two fields hold lookups of different names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-optional");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorResumeNextFeatureSwitch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+on-error-resume-next-to-try-catch");
        /// <summary>
        /// The enclosing asterisks are part of the name string. Helpers, with '*helpers*', and
        /// DeffIdentation, with '*deff-identation*', use the same form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
        /// <summary>
        /// 'p2' is looked up before 'p1' because initializers follow declaration order. The same
        /// holds for 'arg2' before 'arg1' and for 's2' before 's1' below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceByrefArgWithTempArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-byref-arg-with-temp-arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorHandlingHelper = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error-handling-helper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Schema = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Implementations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("impls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        /// <summary>
        /// 'mods' here and 'modifiers' in ModifierList are separate strings. The two fields are not
        /// interchangeable even though their C# names are close.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-argname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDotnetSecondaryEffectsExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-dotnet-secondary-effects-expression?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":label");
        /// <summary>
        /// Names with an 'r-' prefix are spread through the list. Ten of the fields holding them
        /// end in Rule, but ResumeNextStatNotHandled and ResumeNextExprNotHandled also hold 'r-'
        /// names without that suffix. To find every 'r-' symbol, search the strings, not the field
        /// names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalizerStatementRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-finalizer-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DirectiveRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-directive");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentStatementRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-comment-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NonZeroCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("non-zero-condition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondFunct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond-funct");
        /// <summary>
        /// The string spells 'comparation', and that exact spelling is what is passed to getSymbol.
        /// Changing the string to follow the field name's spelling would look up a different name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorNumberComparison = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":error-number-comparation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("err-number");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Operator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("operator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualsOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestCond1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-cond1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestCond2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-cond2");
        /// <summary>
        /// ComplexErrNonZeroRule's 'r-complex-err-non-zero' inserts 'complex-' into this name, and
        /// NonZeroCondition's 'non-zero-condition' reorders the words. All three are separate
        /// strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrNonZeroRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-err-non-zero");
        /// <summary>
        /// These 'void-stat' strings are shorter than the 'void-statements' strings of
        /// VoidStatements1 to VoidStatements3, so each number appears under two distinct names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidStat1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("void-stat1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidStat2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("void-stat2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidStat3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("void-stat3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorResumeNextBlockFinalizer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-on-error-resume-next-block-finalizer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        /// <summary>
        /// ':=&gt;' and AssignOperator's ':=' share their first two characters, and LambdaMarker
        /// holds the '%=&gt;' form. All three are separate strings passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LambdaArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=>");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-init");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":final-modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantExpressionRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-constant-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-decls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cases");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":else");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Conds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conds");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Case = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("case");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Switch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("switch");
        /// <summary>
        /// The string begins with a hyphen and a greater-than sign. Nothing here treats those
        /// characters specially; they go to getSymbol as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":switch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NextStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("next-stat");
        /// <summary>
        /// 'staments' is passed exactly as spelled, and it is a different string from the
        /// 'statements' in Statements and the 'statement' in Statement.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Staments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("staments");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Group = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Element = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
        /// <summary>
        /// ':for-each' and ForKeyword's ':for' are separate strings. Likewise ':do' in DoKeyword is
        /// separate from ':do-until' and ':do-while' in DoUntilKeyword and DoWhileKeyword.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Next = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("next");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("for-stmt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("for-control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WhileKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":while");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalCondBeforeFirstTime = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-cond-before-first-time?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StThen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st-then");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mod");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StElse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st-else");
        /// <summary>
        /// 'elseifs' has no hyphen, unlike the 'else-ifs' held by ElseIfs, so a text search for one
        /// spelling does not find the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIfsList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elseifs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorResumeNextKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-resume-next");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComplexErrNonZeroRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-complex-err-non-zero");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":line-if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseErrorHandlingCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-error-handling-code");
        /// <summary>
        /// The 'generate-resumenext-' names, for else-stat here and for stat, expr and
        /// multiple-stat elsewhere, write 'resumenext' as one word. ':vb+on-error-resume-next' and
        /// 'get-resume-next-call' hyphenate it, so a string search for one form misses the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateResumeNextElseStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-resumenext-else-stat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorHandlingCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error-handling-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("err-condition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateConditionWithoutErrNonZero = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-condition-without-err-non-zero");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":out-param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveUpgradeTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-errupgradetodo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionNameKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exceptionname");
        /// <summary>
        /// 'catches' here is the bare form of CatchesKeyword's ':catches'. Neither is the same
        /// string as ':catch' in CatchKeyword or '%catch' in CatchMarker.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Catches = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catches");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeNextStatNotHandled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-resumenext-stat-not-handled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-stat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainsMoreThanOneStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contains-more-than1-stat?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvalidStatRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-invalid-stat");
        /// <summary>
        /// 'tmp-prev-comments' contains the 'prev-comments' string of PrevComments, and
        /// 'pre-comments-opt' in PreCommentsOpt uses 'pre' rather than 'prev'. Each field looks up
        /// its whole string, so all three are different names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpPrevComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-prev-comments");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrevComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev-comments");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifierList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Inits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inits");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl-stat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractVariableDeclInitializations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-variable-decl-initializations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Initializations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initializations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultilineStatementRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-multiline-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m-stat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateResumeNextMultipleStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-resumenext-multiple-stat");
        /// <summary>
        /// 'empty-segment?' ends with the 'segment?' string of IsSegment, but it is passed whole
        /// and so names a separate symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchesKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catches");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
        /// <summary>
        /// 'generate-linq-delegate' is the leading part of GenerateLinqDelegateExpr's
        /// 'generate-linq-delegate-expr'. The two are looked up as separate whole strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateLinqDelegate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-linq-delegate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtraParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extra-params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateResumeNextStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-resumenext-stat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoUntilKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-until");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoWhileKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-while");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Condition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoCondFunctor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-cond-functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeNextExprNotHandled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-resumenext-expr-not-handled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateLinqDelegateExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-linq-delegate-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunCallGenericId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call-generic-id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateResumeNextExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-resumenext-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetResumeNextCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-resume-next-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyLambdaParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-lambda-params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-comment-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreCommentsOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-comments-opt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LambdaMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=>");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        /// <summary>
        /// 'eval-depth-first' begins with the 'eval' string held by Eval, but the two are separate
        /// whole names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer to run. Its string '*deff-identation*' is passed exactly as
        /// spelled, asterisks included, so code that needs this symbol must use that spelling or
        /// this field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
