/*
 * Builds a catalog of SymbolAtom values, one per public static field, each obtained by passing a
 * fixed lowercase string literal to Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol while
 * VbSymbolCatalog is statically initialized. Other code can read these fields instead of repeating
 * the lookup with its own literal. No method here uses the atoms, the class holds no instance
 * state, and no field initializer reads another field, so each field depends only on its own
 * literal. The literals fall into visible spelling families, such as a leading "&", "&&" or ":",
 * surrounding asterisks, a "-to-activex" or "rs-" part, or a trailing "?", and near-identical
 * spellings are separate entries.
 */
namespace Zenletia.VBUpgrade.Closures22 {
    /// <summary>
    /// The attribute only marks instances for runtime serialization, and static fields are not part
    /// of an instance's serialized state. Since the class declares no instance fields, a serialized
    /// VbSymbolCatalog carries none of the atoms below; a reader gets them again from this class's
    /// static fields after loading.
    /// </summary>
    [System.Serializable]
    public class VbSymbolCatalog {
        /// <summary>
        /// The body is empty and sets nothing: all atoms are static and are filled in by static
        /// initialization, never by this constructor. No instance is needed to read any field.
        /// Creating an instance does force static initialization first, so every getSymbol call
        /// below has run before this body starts.
        /// </summary>
        public VbSymbolCatalog() {
        }
        /// <summary>
        /// Static field initializers run once per application domain, in the order they are
        /// written, before the first read of any static field; with no static constructor declared,
        /// the runtime may also run them earlier than that. If any getSymbol call throws, the type
        /// fails to initialize as a whole and every later read of any field here raises
        /// TypeInitializationException. One bad literal therefore disables the whole catalog, not
        /// only its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOperation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-operation");
        /// <summary>
        /// VbParam ("vb-param") is one of several parameter-related entries whose literals differ
        /// only in prefix or wording: Param ("param"), ParamKeyword (":param"), ParamList
        /// ("&amp;param-list"), VbParameterList ("vb-parameter-list"), ParamName ("param-name") and
        /// NewParamName ("new-param-name"). Each is passed to getSymbol with its own string, so
        /// pick the field whose literal is the one you need, not the one whose C# name sounds
        /// closest.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-param");
        /// <summary>
        /// "vb-parameter-list" is spelled out in full, while ParamList on the later line uses
        /// "&amp;param-list". The two literals share no exact form, so one cannot stand in for the
        /// other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbParameterList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-parameter-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expression");
        /// <summary>
        /// This literal begins with a double ampersand. Only one other literal here,
        /// "&amp;&amp;numeric" in NumericMark, has that prefix. It is a different string from
        /// Object ("&amp;object") and Obj ("&amp;obj"), even though all three field names contain
        /// the word object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectMark = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&object-mark");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-object");
        /// <summary>
        /// NewExp holds "new-exp" with a hyphen, while NewExpr further down holds "newexpr" with no
        /// hyphen and an extra letter. These are two distinct literals, so they must not be merged
        /// when tidying the catalog.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-object");
        /// <summary>
        /// TypeExp2 ("typeexp2") has a twin, TypeExp2Alt, holding "type_exp2" with an underscore,
        /// and both differ from EnumTypeExp2 ("enum-type-exp2"). Its counterpart TypeExp1 comes
        /// four lines later. Because no initializer reads another field, declaring the 2 form
        /// before the 1 form changes nothing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExp2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeexp2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
        /// <summary>
        /// TrueSymbol holds the single letter "t". SymbolS ("s"), YSymbol ("y"), S1Symbol ("s1"),
        /// XSymbol ("x"), ASymbol ("a") and BSymbol ("b") also hold one- or two-letter literals.
        /// Field names like these do not repeat their strings, so tracing where a symbol is used
        /// means searching for the field name, not the literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExp1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeexp1");
        /// <summary>
        /// This is the first of the entries whose literal starts with a colon. Several colon
        /// literals have an ampersand twin elsewhere in the class: :empty and &amp;empty, :null and
        /// &amp;null, :nullstring and &amp;nullstring, :nothing and &amp;nothing, :call and
        /// &amp;call, :dot and &amp;dot, :id and &amp;id, :and and &amp;and. In each pair the two
        /// fields hold different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        /// <summary>
        /// The field name ExpressionList and its literal "exps" share little spelling, which is
        /// also true of entries such as ErrorNumberComparation, DeffIdentation and ToRes. Renaming
        /// a field is a C# change only, while changing a literal changes which atom every reader of
        /// that field gets.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps");
        /// <summary>
        /// DefaultValue holds "&amp;default-value" and the next field holds "get-default-value".
        /// The two literals differ by more than a prefix, so neither field can be derived from the
        /// other by string editing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
        /// <summary>
        /// GetToActivex, NewToActivex and SetToActivex share the "-to-activex" ending. IsToActivex
        /// adds an "is-" prefix and a trailing "?", giving "is-to-activex?". Keep all four
        /// spellings exactly as they are, because each one is a separate lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetToActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-to-activex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewToActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-to-activex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetToActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-to-activex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newexpr");
        /// <summary>
        /// SetExpression and GetExpression use the full word "expression". GetExpr, further down,
        /// holds the shorter "get-expr", and ExprSymbol holds just "expr", so the long and short
        /// forms are separate entries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
        /// <summary>
        /// Three literals contain "byval": ParamByval ("&amp;param-byval"), Byval ("&amp;byval")
        /// and IsByval ("byval?"). They differ in prefix or suffix, so each field names its own
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-byval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&opt-param");
        /// <summary>
        /// Surrounding asterisks mark a family of literals: this one, "*current-call*",
        /// "*selective-rules-manager*", "*format-expression*", "*helpers*",
        /// "*option-compare-text*", "*spec-stmt*", "*generate-csharp*", "*symbol-table*" and
        /// "*deff-identation*". The field names drop the asterisks, so a field named SymbolTable
        /// holds "*symbol-table*", not "symbol-table".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveNamedParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*remove-named-parameters*");
        /// <summary>
        /// The field name starts with Log, but the literal starts with "logm-".
        /// LogNullBehaviorChange, LogErrorBehaviorDifferent and LogReviewObjectCompare follow the
        /// same pattern, while LogEwi holds "log-ewi" without the m. The C# prefix therefore does
        /// not show which spelling the literal uses.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNamedArgumentNotResolved = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-named-argument-not-resolved");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NamedParameterKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":named-parameter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromOtherProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-other-project?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-call*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIntrinsic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-intrinsic?");
        /// <summary>
        /// The field name starts with Is, but the literal has no trailing "?", and IsColor
        /// ("iscolor") and IsTypeKeyword (":is-type") are similar. In the other direction,
        /// SegmentIsAll, SegmentHasSome, EnumMigrateToIsComparison, EnumComparisonToEquals,
        /// OperationToEqual, IsEqual ("equal?") and IsByval ("byval?") end in "?". Check the
        /// literal rather than the C# prefix when relying on that suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsKeywordInConflictInContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-keywordinconflict-incontext");
        /// <summary>
        /// This literal starts with "rs-", shared by SetObjectName, SetPme, SetPmeType and
        /// SetObjectType on later lines. Those field names drop the "rs-" prefix, so SetObjectName
        /// ("rs-setobjectname") and SetObject ("set-object") are unrelated strings despite their
        /// similar names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getrenamedidentifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
        /// <summary>
        /// IsByval holds "byval?" without an "is-" part, while a nearby field holds "&amp;byval".
        /// Both are distinct from ParamByval's "&amp;param-byval".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Byval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
        /// <summary>
        /// EmptyKeyword holds ":empty", while Empty, later in the class, holds "&amp;empty". The
        /// same colon-versus-ampersand split separates NullKeyword from Null, NullStringKeyword
        /// from NullString and NothingKeyword from Nothing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&obj");
        /// <summary>
        /// Six literals here concern null: ":nullstring", ":null", "&amp;null", "&amp;nullstring",
        /// "null?" (IsNull) and "vb6-null" (Vb6Null). Each is a separate lookup, so swapping one
        /// field for another changes which atom a reader gets.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullStringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nullstring");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":null");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNullBehaviorChange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-null-behavior-change");
        /// <summary>
        /// The six comparison operators each appear twice, once with an ampersand and once with a
        /// colon. The ampersand forms are "&amp;==", "&amp;&lt;&gt;", "&amp;&gt;=", "&amp;&gt;",
        /// "&amp;&lt;=" and "&amp;&lt;". The colon forms, declared near the end, are ":==",
        /// ":&lt;&gt;", ":&lt;=", ":&gt;=", ":&gt;" and ":&lt;". The ampersand forms are named with
        /// an Op suffix and the colon forms with a Keyword suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&==");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualsOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&<>");
        /// <summary>
        /// The literal ends in "?" even though the field name does not start with Is. The C# name
        /// does not show whether a literal carries that suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumMigrateToIsComparison = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-migrate-to-is-comparison?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogErrorBehaviorDifferent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
        /// <summary>
        /// The "rs-" family continues here and in the next three fields. Each field name keeps the
        /// rest of the literal's wording but not its prefix or its all-lowercase, hyphenless
        /// joining.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjectname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetPme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpme");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetPmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpmetype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjecttype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterEqualsOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&>=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&>");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessEqualsOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&<=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&<");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
        /// <summary>
        /// VbComparingOperator ("vb-comparing-operator") sits apart from ComparisonOperator
        /// ("comparison-operator") and EquivalentOperator ("equivalent-operator") declared later.
        /// The three literals differ in prefix and wording.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbComparingOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-comparing-operator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LenRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("len-ref");
        /// <summary>
        /// Zeros2 is declared before Zeros1. Static initializers run in text order, but no
        /// initializer here reads another field, so reordering these two lines leaves every field
        /// with the same literal passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Zeros2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("zeros2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Zeros1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("zeros1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLiteralOrCaseChangeString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("literal-or-case-change-string?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbaTypenamePattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vba-typename-pattern?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":is-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindParamForTypename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-param-for-typename");
        /// <summary>
        /// Param holds the plain word "param", with no prefix. It is distinct from ParamKeyword's
        /// ":param" and VbParam's "vb-param".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindTypeForTypename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-type-for-typename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReferencesErrNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("references-err-number?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorNumberComparation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":error-number-comparation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
        /// <summary>
        /// Dot ("&amp;dot"), DotWith ("&amp;dot-with") and DotKeyword (":dot") are three different
        /// literals. The first two share the ampersand prefix and the third uses the colon form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
        /// <summary>
        /// Asp holds the three-letter literal "asp". Like the one-letter entries, its field name is
        /// simply the literal capitalized.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nothing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Empty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&empty");
        /// <summary>
        /// IsEwi1037Exception and PrintEwi1037 embed the same digits in their literals. LogEwi
        /// ("log-ewi") and IsShowEwi ("show-ewi?") contain "ewi" without them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEwi1037Exception = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ewi-1037-exception?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintEwi1037 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-ewi-1037");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCommonDialogOrientationComparison = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iscommondialogorientationcomparison?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSideId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side-id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropAccess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propaccess?");
        /// <summary>
        /// Id holds "&amp;id" and IdKeyword holds ":id". Callers choose between the ampersand and
        /// colon spellings by choosing the field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        /// <summary>
        /// Three entries share the word and: AndKeyword (":and"), And ("&amp;and") and AndRes
        /// ("andres", with no separator). Keep the three distinct.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom And = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&and");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("andres");
        /// <summary>
        /// Four name-lookup literals are spread through the class: "get-dot-complete-name",
        /// "get-complete-name-safe", "get-complete-name" and "image-complete-name", plus
        /// "color-complete-name". Each is a separate lookup with its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Short = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&short");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFlattenType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-flatten-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIsAll = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-is-all?");
        /// <summary>
        /// Inside this class a simple name such as Boolean, Byte, Double, Single, Decimal or Object
        /// refers to the static field of that name, not to the System type. Code added to this
        /// class must use the keyword, such as bool or double, or a System-qualified name to mean
        /// the type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Boolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Date = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date");
        /// <summary>
        /// VbNumericType ("vb-numeric-type") is a plain word literal, while the numeric type
        /// entries around it (&amp;integer, &amp;byte, &amp;double, &amp;single, &amp;decimal,
        /// &amp;currency, &amp;long, &amp;short) all carry the ampersand prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Integer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Byte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeToObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type-to-object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Double = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Single = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decimal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&decimal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Currency = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency");
        /// <summary>
        /// GetLowestNumericType holds "get-lowest-numeric-type" and the next field holds
        /// "lowest-numeric-type". The two differ only by the "get-" prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLowestNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-lowest-numeric-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LowestNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lowest-numeric-type");
        /// <summary>
        /// This is the second double-ampersand literal, alongside "&amp;&amp;object-mark". It
        /// differs from VbNumericType and from the single-ampersand type entries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumericMark = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&numeric");
        /// <summary>
        /// A field named Object hides the System.Object type name for unqualified use inside this
        /// class. The keyword object is unaffected.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResComparison = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-comparison");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentHasSome = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-has-some?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionCompareText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*option-compare-text*");
        /// <summary>
        /// ForceTypes holds "force-types", plural. ForceType, much further down, holds
        /// "force-type". The single letter is the only difference between the two literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2-type");
        /// <summary>
        /// Exp1Type/Exp2Type ("exp1-type", "exp2-type"), Exp1T/Exp2T ("exp1-t", "exp2-t") and
        /// Exp1/Exp2 ("exp1", "exp2") are three separate pairs. In several pairs the 2 form is
        /// declared first, which does not affect any value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUdt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-udt?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnumToClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum->class?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Null = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&null");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1-t");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpNz = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-nz");
        /// <summary>
        /// These are the colon forms of the comparison operators. The remaining four colon forms
        /// appear together further down, and the matching ampersand forms appear earlier with the
        /// Op suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
        /// <summary>
        /// Enum-related literals come in near pairs: "enum-type-exp2"/"enum-type-exp1" here,
        /// "enum-type2"/"enum-type1" a little later, and "get-enum-type-exp". The hyphen after
        /// "type" separates the first pair from the second.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumTypeExp2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-type-exp2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumTypeExp1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-type-exp1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2-t");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExtendedEnumName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-extended-enum-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpandEnumMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expandenummember");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name-op");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateComparations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translate-comparations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-op");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompOpRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-op-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComparisonOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comparison-operator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransformComparisonObjects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("transform-comparison-objects");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecStmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*spec-stmt*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSpecialExps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-exps?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumComparisonToEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-comparison-to-equals?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameOpRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name-op-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OperationToEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("operation-to-equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumType2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-type2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEnumTypeExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-enum-type-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumType1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-type1");
        /// <summary>
        /// The Alt fields use underscores ("type_exp2", "type_exp1"), unlike TypeExp1/TypeExp2
        /// ("typeexp1", "typeexp2"). The four literals are all distinct.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExp2Alt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type_exp2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExp1Alt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type_exp1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6Null = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-null");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsComparingNulls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comparing-nulls?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsComparisonToEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comparison-to-equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImageCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("image-complete-name");
        /// <summary>
        /// TypeSymbol holds "type" and TypeMarker holds "&amp;type". TheType ("the-type"), Type1
        /// ("type1"), TypeComp ("type-comp"), TypeA and TypeB are further separate literals, so
        /// pick by literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeComp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-comp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbTypeWithoutDotnetDefprop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtype-without-dotnet-defprop?");
        /// <summary>
        /// StringType holds "&amp;string". It is distinct from NullString ("&amp;nullstring") and
        /// from the colon form ":nullstring".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nullstring");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
        /// <summary>
        /// The literal ":vb+is" contains a plus sign, as does ScFunCall's "sc+fun-call". The plus
        /// is part of the string passed to getSymbol and must stay as it is.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessEqualsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterEqualsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends?");
        /// <summary>
        /// GenerateCSharp holds "*generate-csharp*", another asterisk-wrapped literal. Its field
        /// name carries neither the asterisks nor the hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("op");
        /// <summary>
        /// IsEqual holds "equal?", unlike EqualsOp ("&amp;==") and EqualsKeyword (":=="). A field
        /// named Equals here would hide the inherited object.Equals method within this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogReviewObjectCompare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-review-object-compare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iscolor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-b");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ASymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
        /// <summary>
        /// The Symbol suffix means the field name differs from the inherited object.GetType method.
        /// A field named GetType would hide that method within this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-a");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EquivalentOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equivalent-operator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsShowEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("show-ewi?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateGetPrimitiveValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-get-primitive-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        /// <summary>
        /// ArrowRes holds "-&gt;res", which begins with an arrow. IsEnumToClass's
        /// "is-enum-&gt;class?" contains one in the middle. Both literals keep the arrow characters
        /// exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateGetPrimitiveValueIfVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-get-primitive-value-if-variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MatchWithColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("match-with-color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("color-complete-name");
        /// <summary>
        /// This field holds "*symbol-table*" and, inside this class, its name hides the type
        /// Zenletia.Kablok.Runtime.parser.SymbolTable. An unqualified SymbolTable.getSymbol written
        /// here would bind to this SymbolAtom field, not the type. Every initializer therefore uses
        /// the fully qualified type name, and new fields must do the same.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        /// <summary>
        /// GetCompleteName holds "get-complete-name". GetCompleteNameSafe and GetDotCompleteName,
        /// declared earlier, hold longer literals built on the same words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        /// <summary>
        /// TypeMarker holds "&amp;type", the ampersand counterpart of TypeSymbol's plain "type". It
        /// is distinct from TypeSymbol despite the related names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMatchWithColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-match-with-color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Long = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
        /// <summary>
        /// ForceType holds "force-type", the singular counterpart of ForceTypes' "force-types"
        /// declared earlier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        /// <summary>
        /// The literal "colortranslator" is all lowercase with no separator. The field name's
        /// casing and wording do not come from the string. MatchWithColor, TypeMatchWithColor,
        /// ColorCompleteName and IsColor are separate color-related entries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorTranslator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("colortranslator");
        /// <summary>
        /// Segment ("segment") heads a small group with MapSegment ("map-segment"), SegmentIsAll
        /// ("segment-is-all?") and SegmentHasSome ("segment-has-some?"), each a distinct literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// OriginalStructure, Functor, Rest and NewRest hold plain hyphenated or single-word
        /// literals. Rest ("rest") and NewRest ("new-rest") differ only by the "new-" prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// Eval ("eval") and EvalDepthFirst ("eval-depth-first") are separate lookups. Result holds
        /// the plain word "result".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last field. New entries can go anywhere in the class, because no initializer
        /// reads another field, but each must call the fully qualified getSymbol with its literal.
        /// A literal that getSymbol rejects at runtime makes the whole type fail to initialize.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
