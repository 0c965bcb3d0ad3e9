/*
 * Looks up a fixed set of symbol atoms by name through SymbolTable.getSymbol and exposes each one
 * as a public static field, so C# code can use a symbol through a field instead of passing its
 * string each time. The fields are filled by static initializers, which C# runs top to bottom,
 * once, at or before the first access to a static field of the class. The string passed to
 * getSymbol is the lookup key; the field name exists only for C# callers. The constructor does no
 * work, so the class acts as a holder of shared static state and needs no instance. The keys take
 * several forms: plain names such as "seq", names with a leading "%" such as "%seq", names wrapped
 * in asterisks, and names ending in "?".
 */
using global::Zenletia.Kablok.Runtime.parser;
using global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq{
    [System.SerializableAttribute()]
    public partial class ParserSymbols {

        #region Constructor.
        
        /// <summary>
        /// Runs only the base constructor. The fields are static, so callers can read them without
        /// an instance, though constructing one also runs the static initializers if they have not
        /// run yet.
        /// </summary>
        public ParserSymbols()
            : base()
        {
        }

        #endregion Constructor.

        #region AheadOfTime - Generated.
        
        /// <summary>
        /// Each initializer passes a literal name to SymbolTable.getSymbol. If any call throws,
        /// type initialization of the whole class fails, and every later access to any field raises
        /// TypeInitializationException, not only access to the failing one. Renaming a field
        /// changes only C# references, while editing a string changes which symbol is fetched. No
        /// two fields here pass the same string.
        /// </summary>
        static public SymbolAtom DiscardTypes = SymbolTable.getSymbol("discard-types");
        static public SymbolAtom DiscardLoops = SymbolTable.getSymbol("discard-loops");
        static public SymbolAtom Comment = SymbolTable.getSymbol("comment");
        static public SymbolAtom Num = SymbolTable.getSymbol("num");
        /// <summary>
        /// The key keeps the percent sign, "%colon", but the field name drops it, as Property,
        /// Switch, Using and Return do below, so a field name alone doesn't show whether its key
        /// starts with "%".
        /// </summary>
        static public SymbolAtom Colon = SymbolTable.getSymbol("%colon");
        static public SymbolAtom Statements = SymbolTable.getSymbol("statements");
        static public SymbolAtom GetProperty = SymbolTable.getSymbol("%get-property");
        static public SymbolAtom SimpleStatement = SymbolTable.getSymbol("simple-statement");
        static public SymbolAtom Args = SymbolTable.getSymbol("args");
        static public SymbolAtom Property = SymbolTable.getSymbol("%property");
        static public SymbolAtom Stats = SymbolTable.getSymbol("stats");
        static public SymbolAtom UpgradeTodo = SymbolTable.getSymbol("%upgrade-todo");
        static public SymbolAtom LineComment = SymbolTable.getSymbol("%//");
        static public SymbolAtom BlankLine = SymbolTable.getSymbol("%blank-line");
        static public SymbolAtom Switch = SymbolTable.getSymbol("%switch");
        static public SymbolAtom LineIf = SymbolTable.getSymbol("%line-if");
        static public SymbolAtom Using = SymbolTable.getSymbol("%using");
        /// <summary>
        /// Field name and key differ in wording: only the exact text
        /// "*is-set-and-let-have-implementation?*", with its asterisks and question mark, reaches
        /// getSymbol.
        /// </summary>
        static public SymbolAtom IsSetAndLetImplemented = SymbolTable.getSymbol("*is-set-and-let-have-implementation?*");
        static public SymbolAtom Name = SymbolTable.getSymbol("name");
        static public SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
        /// <summary>
        /// This key joins its words with "+" rather than "-", as "sw-feature+discards+off" at
        /// DiscardsFeatureOff also does; a hyphenated spelling would be a different string.
        /// </summary>
        static public SymbolAtom ExpressionBodiedMembersFeature = SymbolTable.getSymbol("sw-feature+expression+bodied+members+on");
        /// <summary>
        /// Comments1 and Comments2 differ from Comment only by the digit in their key, so each is
        /// looked up as its own name, not as a variant of "comment".
        /// </summary>
        static public SymbolAtom Comments1 = SymbolTable.getSymbol("comments1");
        static public SymbolAtom Comments2 = SymbolTable.getSymbol("comments2");
        static public SymbolAtom Return = SymbolTable.getSymbol("%return");
        static public SymbolAtom Statement = SymbolTable.getSymbol("statement");
        static public SymbolAtom DotnetCommentStatement = SymbolTable.getSymbol("dotnet-comment-statement");
        static public SymbolAtom SeqSimple = SymbolTable.getSymbol("%seq-simple");
        static public SymbolAtom Attrs2 = SymbolTable.getSymbol("attrs2");
        static public SymbolAtom OldSeq = SymbolTable.getSymbol("old-seq");
        static public SymbolAtom CreateNewSeq = SymbolTable.getSymbol("create-new-seq");
        static public SymbolAtom Attrs1 = SymbolTable.getSymbol("attrs1");
        static public SymbolAtom Method = SymbolTable.getSymbol("method");
        static public SymbolAtom ConvertToExpressionBodiedMember = SymbolTable.getSymbol("convert-to-expression-bodied-member");
        static public SymbolAtom Unit2 = SymbolTable.getSymbol("unit2");
        static public SymbolAtom Unit1 = SymbolTable.getSymbol("unit1");
        static public SymbolAtom Epair = SymbolTable.getSymbol("epair");
        static public SymbolAtom Package = SymbolTable.getSymbol("%package");
        static public SymbolAtom MultiplePackages = SymbolTable.getSymbol("%multiple-packages");
        /// <summary>
        /// Imports and ImportsDirective pair a plain key, "imports", with its percent form,
        /// "%imports"; Unit with UnitDirective and Import with ImportDirective below follow the
        /// same pattern. The two keys of each pair are passed separately to getSymbol.
        /// </summary>
        static public SymbolAtom Imports = SymbolTable.getSymbol("imports");
        static public SymbolAtom Unit = SymbolTable.getSymbol("unit");
        static public SymbolAtom ExtractGlobalUsings = SymbolTable.getSymbol("extract-global-usings");
        /// <summary>
        /// S holds the atom for the one-letter key "s". S1 to S6 hold "s1" to "s6" as separate keys
        /// and are declared out of numeric order across the list.
        /// </summary>
        static public SymbolAtom S = SymbolTable.getSymbol("s");
        static public SymbolAtom ExtractGlobalUsingsToList = SymbolTable.getSymbol("extract-global-usings-to-list");
        static public SymbolAtom ImportsDirective = SymbolTable.getSymbol("%imports");
        static public SymbolAtom UnitDirective = SymbolTable.getSymbol("%unit");
        static public SymbolAtom TargetPath = SymbolTable.getSymbol("target-path");
        static public SymbolAtom SaveExtraFile = SymbolTable.getSymbol("save-extra-file");
        /// <summary>
        /// The entries from ExtractGlobalUsings through ImplicitGlobalUsings mostly name global
        /// usings, usings or imports, and they mix asterisk-wrapped keys such as this one with
        /// plain ones such as "usings-list".
        /// </summary>
        static public SymbolAtom GlobalUsingsList = SymbolTable.getSymbol("*global-usings-list*");
        static public SymbolAtom SegmentUnique = SymbolTable.getSymbol("segment-unique");
        static public SymbolAtom UsingsList = SymbolTable.getSymbol("usings-list");
        static public SymbolAtom SaveGlobalUsingsFile = SymbolTable.getSymbol("save-global-usings-file");
        /// <summary>
        /// Asterisks enclose the whole key, "*net-framework-version*", while the field name leaves
        /// them out.
        /// </summary>
        static public SymbolAtom NetFrameworkVersion = SymbolTable.getSymbol("*net-framework-version*");
        static public SymbolAtom Import = SymbolTable.getSymbol("import");
        /// <summary>
        /// True is an ordinary field name that holds the atom for "%true"; it has nothing to do
        /// with the C# bool literal.
        /// </summary>
        static public SymbolAtom True = SymbolTable.getSymbol("%true");
        static public SymbolAtom ImportDirective = SymbolTable.getSymbol("%import");
        static public SymbolAtom FilterGlobalUsings = SymbolTable.getSymbol("filter-global-usings");
        static public SymbolAtom GlobalUsingsEnabled = SymbolTable.getSymbol("global-usings-enabled?");
        static public SymbolAtom ImplicitGlobalUsings = SymbolTable.getSymbol("*implicit-global-usings*");
        /// <summary>
        /// Else holds the plain "else", while ElseKeyword holds "%else". IfKeyword, CaseKeyword and
        /// SeqKeyword hold percent forms in the same way, and Seq and Default hold plain keys.
        /// </summary>
        static public SymbolAtom Else = SymbolTable.getSymbol("else");
        static public SymbolAtom ElseIf = SymbolTable.getSymbol("%else-if");
        static public SymbolAtom ElseIfs = SymbolTable.getSymbol("else-ifs");
        static public SymbolAtom IfSeq = SymbolTable.getSymbol("if-seq");
        static public SymbolAtom Predicate = SymbolTable.getSymbol("predicate");
        static public SymbolAtom TypeSwitch = SymbolTable.getSymbol("type-switch?");
        /// <summary>
        /// The numbered keys in this run (seq1 to seq3, case1 and case2, type1 and type2, cases1 to
        /// cases3) are interleaved rather than sorted, so the position of an entry tells nothing
        /// about its number.
        /// </summary>
        static public SymbolAtom Seq3 = SymbolTable.getSymbol("seq3");
        static public SymbolAtom Case2 = SymbolTable.getSymbol("case2");
        static public SymbolAtom Seq1 = SymbolTable.getSymbol("seq1");
        static public SymbolAtom Type1 = SymbolTable.getSymbol("type1");
        static public SymbolAtom CaseExpr = SymbolTable.getSymbol("case-expr");
        static public SymbolAtom Default = SymbolTable.getSymbol("default");
        static public SymbolAtom Seq2 = SymbolTable.getSymbol("seq2");
        static public SymbolAtom Type2 = SymbolTable.getSymbol("type2");
        static public SymbolAtom CaseExpr2 = SymbolTable.getSymbol("case-expr2");
        static public SymbolAtom IfKeyword = SymbolTable.getSymbol("%if");
        static public SymbolAtom ElseKeyword = SymbolTable.getSymbol("%else");
        static public SymbolAtom Cases3 = SymbolTable.getSymbol("cases3");
        static public SymbolAtom Case1 = SymbolTable.getSymbol("case1");
        /// <summary>
        /// TypeofIs holds "%typeof-is"; TypeDiscard below holds "%type-discard". Both are
        /// hyphenated percent forms, unlike the plain "type", "type1" and "type2".
        /// </summary>
        static public SymbolAtom TypeofIs = SymbolTable.getSymbol("%typeof-is");
        static public SymbolAtom Cases2 = SymbolTable.getSymbol("cases2");
        static public SymbolAtom Seq = SymbolTable.getSymbol("seq");
        static public SymbolAtom Type = SymbolTable.getSymbol("type");
        static public SymbolAtom TypeDiscard = SymbolTable.getSymbol("%type-discard");
        static public SymbolAtom CaseKeyword = SymbolTable.getSymbol("%case");
        static public SymbolAtom Cases1 = SymbolTable.getSymbol("cases1");
        static public SymbolAtom SelectCase = SymbolTable.getSymbol("%select-case");
        /// <summary>
        /// Gosub and Goto hold the percent-prefixed keys "%gosub" and "%goto".
        /// </summary>
        static public SymbolAtom Gosub = SymbolTable.getSymbol("%gosub");
        static public SymbolAtom Goto = SymbolTable.getSymbol("%goto");
        /// <summary>
        /// Atts0, Atts1 and Atts2 spell "atts" without the r, unlike Attrs1 and Attrs2 near the
        /// top. The two spellings are separate keys, and only the atts family has a 0.
        /// </summary>
        static public SymbolAtom Atts2 = SymbolTable.getSymbol("atts2");
        static public SymbolAtom Atts1 = SymbolTable.getSymbol("atts1");
        static public SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
        static public SymbolAtom Atts0 = SymbolTable.getSymbol("atts0");
        static public SymbolAtom IsDiscarding = SymbolTable.getSymbol("*is-discarding*");
        /// <summary>
        /// Assign1 and Assign2 put a hyphen before the digit ("assign-1", "assign-2"), as the
        /// inner-stat and inner-seq keys do later. Most other numbered keys, such as "s6" and
        /// "seq1", have none, so the digit alone doesn't fix the spelling.
        /// </summary>
        static public SymbolAtom Assign2 = SymbolTable.getSymbol("assign-2");
        static public SymbolAtom S6 = SymbolTable.getSymbol("s6");
        static public SymbolAtom A2 = SymbolTable.getSymbol("a2");
        static public SymbolAtom TheAssign = SymbolTable.getSymbol("the-assign");
        static public SymbolAtom Assign1 = SymbolTable.getSymbol("assign-1");
        /// <summary>
        /// Nop holds "%nop", and Decl below holds the plain "decl"; NewDecl, Declaration and
        /// NewDeclaration use other keys.
        /// </summary>
        static public SymbolAtom Nop = SymbolTable.getSymbol("%nop");
        static public SymbolAtom Decl = SymbolTable.getSymbol("decl");
        static public SymbolAtom S5 = SymbolTable.getSymbol("s5");
        static public SymbolAtom AssignExpr = SymbolTable.getSymbol("assign-expr");
        static public SymbolAtom SeqAtt1 = SymbolTable.getSymbol("seq-att1");
        static public SymbolAtom SeqAtt2 = SymbolTable.getSymbol("seq-att2");
        /// <summary>
        /// ExpList holds "%exp-list", a hyphenated percent form.
        /// </summary>
        static public SymbolAtom ExpList = SymbolTable.getSymbol("%exp-list");
        static public SymbolAtom Some1 = SymbolTable.getSymbol("some1");
        static public SymbolAtom Some2 = SymbolTable.getSymbol("some2");
        static public SymbolAtom InternalVarName = SymbolTable.getSymbol("internal-var-name");
        static public SymbolAtom Expr3 = SymbolTable.getSymbol("expr3");
        static public SymbolAtom VarName3 = SymbolTable.getSymbol("var-name3");
        static public SymbolAtom Replace = SymbolTable.getSymbol("replace");
        static public SymbolAtom Expr4 = SymbolTable.getSymbol("expr4");
        static public SymbolAtom VarName4 = SymbolTable.getSymbol("var-name4");
        static public SymbolAtom Stat2 = SymbolTable.getSymbol("stat2");
        static public SymbolAtom NewVarName = SymbolTable.getSymbol("new-var-name");
        /// <summary>
        /// An Is prefix on a field may or may not appear in its key. IsDeclaration holds
        /// "declaration?" and IsString holds "string?", while IsScoped holds "is-scoped?" and
        /// IsFeatureOn holds "is-feature-on?".
        /// </summary>
        static public SymbolAtom IsDeclaration = SymbolTable.getSymbol("declaration?");
        static public SymbolAtom Declaration = SymbolTable.getSymbol("declaration");
        static public SymbolAtom NewDeclaration = SymbolTable.getSymbol("new-declaration");
        static public SymbolAtom NonDiscardableStructure = SymbolTable.getSymbol("non-discardable-structure");
        static public SymbolAtom St1 = SymbolTable.getSymbol("st1");
        static public SymbolAtom St2 = SymbolTable.getSymbol("st2");
        static public SymbolAtom Structure = SymbolTable.getSymbol("structure");
        /// <summary>
        /// EmptySegment, like Exception1, Exception2, SegmentIncludes, TypeSwitch and CanDiscard,
        /// holds a key ending in "?" even though its field name has no Is prefix.
        /// </summary>
        static public SymbolAtom EmptySegment = SymbolTable.getSymbol("empty-segment?");
        static public SymbolAtom Exception2 = SymbolTable.getSymbol("exception2?");
        static public SymbolAtom Rest2 = SymbolTable.getSymbol("rest2");
        static public SymbolAtom Sch3 = SymbolTable.getSymbol("sch3");
        static public SymbolAtom Expr2 = SymbolTable.getSymbol("expr2");
        static public SymbolAtom Functor2 = SymbolTable.getSymbol("functor2");
        static public SymbolAtom Exception1 = SymbolTable.getSymbol("exception1?");
        static public SymbolAtom Rest1 = SymbolTable.getSymbol("rest1");
        static public SymbolAtom Functor1 = SymbolTable.getSymbol("functor1");
        static public SymbolAtom NewStat = SymbolTable.getSymbol("new-stat");
        /// <summary>
        /// SharedKeyword holds "%shared" and StaticKeyword holds "%static", declared as adjacent
        /// but separate keys.
        /// </summary>
        static public SymbolAtom SharedKeyword = SymbolTable.getSymbol("%shared");
        static public SymbolAtom StaticKeyword = SymbolTable.getSymbol("%static");
        static public SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
        static public SymbolAtom Assign = SymbolTable.getSymbol("assign");
        static public SymbolAtom InnerStat2 = SymbolTable.getSymbol("inner-stat-2");
        static public SymbolAtom InnerSeq2 = SymbolTable.getSymbol("inner-seq-2");
        static public SymbolAtom InnerSeq1 = SymbolTable.getSymbol("inner-seq-1");
        static public SymbolAtom InnerStat1 = SymbolTable.getSymbol("inner-stat-1");
        static public SymbolAtom NewDecl = SymbolTable.getSymbol("new-decl");
        static public SymbolAtom V2 = SymbolTable.getSymbol("v2");
        static public SymbolAtom V1 = SymbolTable.getSymbol("v1");
        static public SymbolAtom NewVarList = SymbolTable.getSymbol("new-var-list");
        static public SymbolAtom Sch2 = SymbolTable.getSymbol("sch2");
        static public SymbolAtom At1 = SymbolTable.getSymbol("at1");
        static public SymbolAtom ListRest = SymbolTable.getSymbol("list-rest");
        static public SymbolAtom VarName2 = SymbolTable.getSymbol("var-name2");
        /// <summary>
        /// VarUsedInCode and QuestionKeyword are the only entries whose keys both start with "%"
        /// and end with "?"; QuestionKeyword's key is just "%?".
        /// </summary>
        static public SymbolAtom VarUsedInCode = SymbolTable.getSymbol("%var-used-in-code?");
        static public SymbolAtom Stat = SymbolTable.getSymbol("stat");
        static public SymbolAtom VarType = SymbolTable.getSymbol("var-type");
        static public SymbolAtom IsString = SymbolTable.getSymbol("string?");
        static public SymbolAtom IsScoped = SymbolTable.getSymbol("is-scoped?");
        static public SymbolAtom ScopedNameSegment = SymbolTable.getSymbol("scoped-name-segment");
        /// <summary>
        /// Nothing holds "%nothing"; the field name drops the percent sign.
        /// </summary>
        static public SymbolAtom Nothing = SymbolTable.getSymbol("%nothing");
        static public SymbolAtom Value = SymbolTable.getSymbol("value");
        static public SymbolAtom IsValidInitValue = SymbolTable.getSymbol("is-valid-init-value?");
        static public SymbolAtom DiscardsFeatureOff = SymbolTable.getSymbol("sw-feature+discards+off");
        /// <summary>
        /// SwitchableFeatureManager holds an asterisk-wrapped key, while IsFeatureOn next to it
        /// holds the plain predicate form "is-feature-on?".
        /// </summary>
        static public SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");
        static public SymbolAtom IsFeatureOn = SymbolTable.getSymbol("is-feature-on?");
        /// <summary>
        /// The key runs its words together in lowercase with no hyphens, so its spelling can't be
        /// derived from the capitalized words of the field name; CallXOperator's "callxoperator" is
        /// written the same way.
        /// </summary>
        static public SymbolAtom ForVisualStudio2017OrSuperior = SymbolTable.getSymbol("*forvisualstudio2017orsuperior*");
        static public SymbolAtom CanDiscard = SymbolTable.getSymbol("can-discard?");
        static public SymbolAtom Expr = SymbolTable.getSymbol("expr");
        static public SymbolAtom IdKeyword = SymbolTable.getSymbol("%id");
        static public SymbolAtom EqualsKeyword = SymbolTable.getSymbol("%=");
        /// <summary>
        /// CaretKeyword's key "^" has no percent sign, despite the Keyword suffix it shares with
        /// IdKeyword ("%id") and EqualsKeyword ("%=").
        /// </summary>
        static public SymbolAtom CaretKeyword = SymbolTable.getSymbol("^");
        static public SymbolAtom DiscardAssigns = SymbolTable.getSymbol("discard-assigns");
        /// <summary>
        /// TryKeyword, CatchKeyword and FinallyKeyword hold "%try", "%catch" and "%finally", and
        /// Exceptions holds the plain "exceptions".
        /// </summary>
        static public SymbolAtom TryKeyword = SymbolTable.getSymbol("%try");
        static public SymbolAtom Exceptions = SymbolTable.getSymbol("exceptions");
        static public SymbolAtom CatchKeyword = SymbolTable.getSymbol("%catch");
        static public SymbolAtom SeqKeyword = SymbolTable.getSymbol("%seq");
        static public SymbolAtom InternalBody = SymbolTable.getSymbol("internal-body");
        static public SymbolAtom DiscardVariables = SymbolTable.getSymbol("discard-variables");
        static public SymbolAtom FinallyKeyword = SymbolTable.getSymbol("%finally");
        static public SymbolAtom Sch = SymbolTable.getSymbol("sch");
        static public SymbolAtom VarRest = SymbolTable.getSymbol("var-rest");
        static public SymbolAtom VarName1 = SymbolTable.getSymbol("var-name1");
        static public SymbolAtom Code = SymbolTable.getSymbol("code");
        static public SymbolAtom VarSegment = SymbolTable.getSymbol("var-segment");
        static public SymbolAtom Body = SymbolTable.getSymbol("body");
        /// <summary>
        /// DiscardTry joins DiscardTypes, DiscardLoops, DiscardAssigns and DiscardVariables, whose
        /// keys all begin "discard-". CanDiscard and TypeDiscard are shaped differently
        /// ("can-discard?", "%type-discard").
        /// </summary>
        static public SymbolAtom DiscardTry = SymbolTable.getSymbol("discard-try");
        static public SymbolAtom BannedVariables = SymbolTable.getSymbol("banned-variables");
        static public SymbolAtom ScopedName = SymbolTable.getSymbol("scoped-name");
        static public SymbolAtom ToCheck = SymbolTable.getSymbol("to-check");
        static public SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
        static public SymbolAtom EqualVariableNames = SymbolTable.getSymbol("equal-variable-names?");
        /// <summary>
        /// The loop keys are percent-prefixed, and "%for-each" and "%for" are separate keys even
        /// though one begins with the other.
        /// </summary>
        static public SymbolAtom DoKeyword = SymbolTable.getSymbol("%do");
        static public SymbolAtom WhileKeyword = SymbolTable.getSymbol("%while");
        static public SymbolAtom ForEachKeyword = SymbolTable.getSymbol("%for-each");
        static public SymbolAtom ForKeyword = SymbolTable.getSymbol("%for");
        static public SymbolAtom VoidKeyword = SymbolTable.getSymbol("%void");
        static public SymbolAtom DotnetType = SymbolTable.getSymbol("dotnet-type");
        static public SymbolAtom SetProperty = SymbolTable.getSymbol("%set-property");
        static public SymbolAtom BlockCommentStart = SymbolTable.getSymbol("%/*");
        static public SymbolAtom MethodKeyword = SymbolTable.getSymbol("%method");
        static public SymbolAtom S4 = SymbolTable.getSymbol("s4");
        /// <summary>
        /// StringKeyword holds "%string", which is a different key from IsString's "string?".
        /// </summary>
        static public SymbolAtom StringKeyword = SymbolTable.getSymbol("%string");
        static public SymbolAtom S3 = SymbolTable.getSymbol("s3");
        /// <summary>
        /// ConcatConst holds "%concat-const", and ConcatKeyword further down holds "%concat"; each
        /// is passed to getSymbol as its own string.
        /// </summary>
        static public SymbolAtom ConcatConst = SymbolTable.getSymbol("%concat-const");
        static public SymbolAtom InitValue = SymbolTable.getSymbol("%init-value");
        static public SymbolAtom VarName = SymbolTable.getSymbol("var-name");
        /// <summary>
        /// VarKeyword "%var", VariableKeyword "%variable" and VariableList "%variable-list" are
        /// three keys with shared prefixes, and VarName holds the plain "var-name".
        /// </summary>
        static public SymbolAtom VarKeyword = SymbolTable.getSymbol("%var");
        static public SymbolAtom VariableKeyword = SymbolTable.getSymbol("%variable");
        static public SymbolAtom FinalKeyword = SymbolTable.getSymbol("%final");
        static public SymbolAtom VariableList = SymbolTable.getSymbol("%variable-list");
        /// <summary>
        /// R3, R2 and R1 are declared in descending order. Order affects only the sequence in which
        /// their getSymbol calls run, because initializers execute top to bottom.
        /// </summary>
        static public SymbolAtom R3 = SymbolTable.getSymbol("r3");
        static public SymbolAtom R2 = SymbolTable.getSymbol("r2");
        static public SymbolAtom R1 = SymbolTable.getSymbol("r1");
        static public SymbolAtom S2 = SymbolTable.getSymbol("s2");
        static public SymbolAtom Conditional = SymbolTable.getSymbol("conditional");
        static public SymbolAtom QuestionKeyword = SymbolTable.getSymbol("%?");
        static public SymbolAtom Paren = SymbolTable.getSymbol("%paren");
        static public SymbolAtom S1 = SymbolTable.getSymbol("s1");
        static public SymbolAtom FirstItem = SymbolTable.getSymbol("first-item");
        static public SymbolAtom ConcatKeyword = SymbolTable.getSymbol("%concat");
        /// <summary>
        /// GenerateCSharp holds the asterisk-wrapped "*generate-csharp*", and Asp below holds the
        /// plain "asp".
        /// </summary>
        static public SymbolAtom GenerateCSharp = SymbolTable.getSymbol("*generate-csharp*");
        static public SymbolAtom Asp = SymbolTable.getSymbol("asp");
        /// <summary>
        /// Field name and key differ in wording: the key is
        /// "target-framework-greater-than-or-equal-to?", and only that text reaches getSymbol.
        /// </summary>
        static public SymbolAtom TargetFrameworkAtLeast = SymbolTable.getSymbol("target-framework-greater-than-or-equal-to?");
        static public SymbolAtom CanInterpolateStrings = SymbolTable.getSymbol("can-interpolate-strings?");
        static public SymbolAtom InterpolateKeyword = SymbolTable.getSymbol("%interpolate");
        static public SymbolAtom Segment = SymbolTable.getSymbol("segment");
        static public SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        static public SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        static public SymbolAtom Functor = SymbolTable.getSymbol("functor");
        static public SymbolAtom Rest = SymbolTable.getSymbol("rest");
        static public SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        static public SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// X holds the atom for the one-letter key "x".
        /// </summary>
        static public SymbolAtom X = SymbolTable.getSymbol("x");
        static public SymbolAtom Eval = SymbolTable.getSymbol("eval");
        static public SymbolAtom Result = SymbolTable.getSymbol("result");
        /// <summary>
        /// EvalDepthFirst holds "eval-depth-first", a key separate from Eval's "eval".
        /// </summary>
        static public SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer to run. Its key, "*deff-identation*", has the field's
        /// spelling with asterisks added.
        /// </summary>
        static public SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
        #endregion AheadOfTime - Generated.
    }
}
