/*
 * Keeps a fixed set of symbol atoms, each fetched once from SymbolTable.getSymbol using its exact
 * name string, so other code can compare against or build with a shared field instead of repeating
 * the lookup and the literal. Each lookup depends only on its own string, and no field reads
 * another, so a field's value does not depend on where it is declared. The C# static initializers
 * run in declaration order before the first access to a field. An exception from any one getSymbol
 * call makes every field of the class unreachable through a TypeInitializationException.
 */
namespace Zenletia.VBUpgrade.VbRescueTranslator {
    /// <summary>
    /// The class declares no instance fields, so a serialized instance carries no symbols; static
    /// fields are not part of an object's serialized state, and the symbols always come from
    /// getSymbol in the process that loads the type.
    /// </summary>
    [System.Serializable]
    public class VbSyntaxSymbols {
        /// <summary>
        /// Instances hold nothing, since every member below is static and is reached through the
        /// class name; constructing an object is not needed to use the symbols.
        /// </summary>
        public VbSyntaxSymbols() {
        }
        /// <summary>
        /// Only the string literal decides which symbol a field holds, and the C# field name is a
        /// separate alias chosen beside it. Renaming a field leaves the lookup alone but breaks
        /// code that refers to it by name, while editing a literal changes the symbol seen by every
        /// user of that field at once.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorHandlingStatementWithoutEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-error-handling-statement-without-ewi");
        /// <summary>
        /// ReturnStatementNoValue below is looked up under its own longer literal, not derived from
        /// this one, so code that checks for this field will not also match that one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-return-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnStatementNoValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-return-statement-no-value");
        /// <summary>
        /// Several argument-related names in this class are separate literals: "rescue-vb-argument"
        /// here, "args" in Args and ":vb-arg" in VbArg, so matching one of these fields never
        /// stands in for another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueVbArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-vb-argument");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Identifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-identifier");
        /// <summary>
        /// Three fields share the for-control stem with different punctuation: "r-for-control"
        /// here, and ":for-control" and ":for-control-&gt;" in ForControlMarker and ForControlArrow
        /// further down; the prefix characters are part of the key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-for-control");
        /// <summary>
        /// Both this literal and the one in RescueErrorHandlingStatement begin with "rescue-" but
        /// are otherwise unrelated strings, and neither field is built from the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueVbStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-vb-statement");
        /// <summary>
        /// Four statement-like literals exist in this class, "r-statement" here, "statement" in
        /// StatementName, "stat" in Stat and "staments" in Statements, and each field returns only
        /// the symbol for its own exact string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
        /// <summary>
        /// Modifier, Modifiers and AccessModifier hold "r-modifier", "modifiers" and "access-mod";
        /// the field name suffix is not a reliable guide to the literal, so check the string before
        /// reusing a field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-module-declaration");
        /// <summary>
        /// Pairs of this shape recur throughout the class: the second field's literal is the
        /// first's followed by "-&gt;", and each of the two is an independent literal, so changing
        /// a stem means editing both strings to keep the pair aligned.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbInterfaceProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-interface-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbInterfacePropArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-interface-prop->");
        /// <summary>
        /// The Query suffix on a field name corresponds to a literal containing a question mark, as
        /// with "set-is-indexer?" here; the reverse does not hold, since HasEwi and
        /// IsMemberImplementerInConflict also end in a question mark without that suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsIndexerQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-indexer?");
        /// <summary>
        /// The field name is spelled out while the literal is shortened to "access-mod"; searching
        /// the code base for the field name will not find places that write the literal directly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-mod");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropertyArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-property->");
        /// <summary>
        /// The field names SubstitutionOne and SubstitutionTwo do not appear in their literals,
        /// which are just "s1" and "s2"; a text search for those short strings will find these two
        /// fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubstitutionOne = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubstitutionTwo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        /// <summary>
        /// ExprPair holds the literal "epair", again a short string unrelated in spelling to the
        /// field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        /// <summary>
        /// SetAsIndexer ("set-as-indexer") and SetIsIndexerQuery ("set-is-indexer?") differ both in
        /// one word and in the trailing question mark, so the two fields must not be swapped for
        /// one another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetAsIndexer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-as-indexer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIndexerQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-indexer?");
        /// <summary>
        /// LetProperty, SetProperty and GetProperty hold three separate literals that share only
        /// the "-prop" ending; none of them is related to the ":vb-property" pair declared above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-prop");
        /// <summary>
        /// The field called Implements holds "imps", while the literal "implements" is held by
        /// ImplementsList further down; code choosing between them must follow the strings rather
        /// than the names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Header = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header");
        /// <summary>
        /// This is another colon-and-arrow pair, with ":vb-default-prop-&gt;" in the next field;
        /// the stem differs from ":vb-property", so the default-property pair is not a variant of
        /// the property pair.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDefaultProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-default-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDefaultPropArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-default-prop->");
        /// <summary>
        /// The Vb prefix in this field name has no counterpart in its literal ":stop", so the field
        /// names do not reliably show which literals begin with ":vb".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":stop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStopArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":stop->");
        /// <summary>
        /// ExitPropertyArrow is declared here before ExitProperty further down; because each
        /// initializer only passes its own string to getSymbol, this ordering has no effect on the
        /// values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitPropertyArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-property->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-sub->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-function->");
        /// <summary>
        /// SetReturnType and ReturnType differ only by the "set-" prefix in their literals, and
        /// that prefix is part of the key, so each field gives a distinct name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-return-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
        /// <summary>
        /// The do and for exit names come as colon-and-arrow pairs, and their stems ":exit-do" and
        /// ":exit-for" are separate literals from ":exit-sub", ":exit-function" and
        /// ":exit-property".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-do");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDoArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-do->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-for");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitForArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-for->");
        /// <summary>
        /// ReturnKeyword holds ":return", which is spelled differently from the
        /// "r-return-statement" literals above, and this class has no ":return-&gt;" partner for
        /// it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-function");
        /// <summary>
        /// ":exit-sub-eventkeypress" is a complete literal of its own and has no arrow partner
        /// among these fields; it is not produced by adding a suffix to the ":exit-sub" symbol in
        /// the next field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubEventKeyPress = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-sub-eventkeypress");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-sub");
        /// <summary>
        /// This colon form, together with the arrow form in the next line, pairs with the same stem
        /// as ForControl but with a colon in place of the "r-" prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControlMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControlArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-control->");
        /// <summary>
        /// Step, Expression, End, AssignmentStatement and Assign hold plain words or "r-" names;
        /// End holds "end", which differs from the ":vb+end" literal held by VbEnd.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Step = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("step");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignmentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-assignment-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assign");
        /// <summary>
        /// The for-each and for-elem stems each appear as a colon-and-arrow pair, giving four
        /// fields with four different literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEach = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each->");
        /// <summary>
        /// Statements holds the literal "staments" exactly as written here; a search for
        /// "statements" will not find it, and changing this string would change the symbol for
        /// every user of the field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Group = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("staments");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForElem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-elem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForElemArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-elem->");
        /// <summary>
        /// Element holds "elem", the short form, which is also part of the ":for-elem" literals
        /// above; the three remain separate strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Element = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
        /// <summary>
        /// With and WithArrow form another colon-and-arrow pair, followed by the plain words
        /// "statement" and "obj" in the next two fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom With = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
        /// <summary>
        /// The literals in this part of the class begin with ":vb+" rather than ":vb-", and both
        /// the plus sign and the slash in "date/time" are part of the key, so ":vb+set-date/time"
        /// and ":vb-set-date/time" are different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSetDateTime = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+set-date/time");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSetDateTimeArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+set-date/time->");
        /// <summary>
        /// StringAppend and DateValue hold hyphenated plain names with no colon or arrow form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("date-value");
        /// <summary>
        /// Ident holds "ident"; the neighbouring names Identifier ("r-identifier"), Id ("id") and
        /// IdKeyword (":id") each hold a different literal, so pick the field whose string matches
        /// the name being compared.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ident = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ident");
        /// <summary>
        /// This pair joins the ":vb+" group, with the "-&gt;" form in the following field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbHandleException = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+handle-exception");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbHandleExceptionArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+handle-exception->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        /// <summary>
        /// The goto and gosub literals each have an arrow partner, and Label ("label") further down
        /// is a plain name with no colon form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGoto = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+goto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGotoArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+goto->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGosub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+gosub");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGosubArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+gosub->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Label = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label");
        /// <summary>
        /// ":resume-next" and ":resume" are separate literals even though one begins with the
        /// other, so a field holding one is never equal by name to a field holding the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeNext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":resume-next");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeNextArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":resume-next->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Resume = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":resume");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":resume->");
        /// <summary>
        /// The on-error literals come as two ":vb+" pairs whose stems share the ":vb+on-error-"
        /// start but differ in their endings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOnErrorResumeNext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-resume-next");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOnErrorResumeNextArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-resume-next->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOnErrorGoto = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-goto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOnErrorGotoArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-goto->");
        /// <summary>
        /// The literal here begins with "logm-" while the field name begins with Log; the string is
        /// what getSymbol receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogErrorHandlingNotHandled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-handling-stat-not-handled");
        /// <summary>
        /// The ampersand in "log-&amp;-get-ewi" is part of the literal and appears in no field
        /// name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Line = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("line");
        /// <summary>
        /// HasEwi holds "has-ewi?" yet lacks the Query suffix that other question-mark literals
        /// carry in their field names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-ewi?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
        /// <summary>
        /// This literal and ErrorHandlingStatementWithoutEwi's
        /// "r-error-handling-statement-without-ewi" share the phrase "error-handling-statement" but
        /// have different prefixes, so they are distinct keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueErrorHandlingStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-error-handling-statement");
        /// <summary>
        /// The erase pair is followed by Array ("array"), a plain name with no colon form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbErase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+erase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEraseArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+erase->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Array = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array");
        /// <summary>
        /// VbEnd holds ":vb+end", which differs from the "end" held by End above, both by its
        /// ":vb+" prefix and by having the ":vb+end-&gt;" partner in the next field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+end");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEndArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+end->");
        /// <summary>
        /// The message-box pair is followed by Message ("message") and MsgTypeQuery ("msg-type?"),
        /// two plain names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbMsgBox = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+msgbox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbMsgBoxArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+msgbox->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Message = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("message");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MsgTypeQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("msg-type?");
        /// <summary>
        /// RaiseEvent and RaiseEventArrow use a ":raise-event" stem with no "vb" in the literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RaiseEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":raise-event");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RaiseEventArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":raise-event->");
        /// <summary>
        /// StackTrace and ExceptionMessage hold run-together lowercase words with no hyphens,
        /// unlike most literals here, so a hyphenated spelling would request a different name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stacktrace");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exceptionmessage");
        /// <summary>
        /// SetInsideCall, TryCatch and EventRef hold hyphenated plain names; Param holds ":param",
        /// a colon form with no arrow partner among these fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInsideCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inside-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        /// <summary>
        /// The delegate-declaration pair uses the ":vb-" prefix with a hyphen, matching the
        /// property and argument pairs rather than the ":vb+" group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDelegateDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-delegate-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDelegateDeclArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-delegate-decl->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEventDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-event-decl");
        /// <summary>
        /// CorrectArrayArgsForEvents is declared between VbEventDecl and VbEventDeclArrow; since no
        /// initializer depends on another, this position does not affect either pair member.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CorrectArrayArgsForEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("correct-array-args-for-events");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEventDeclArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-event-decl->");
        /// <summary>
        /// IsPropertyChangedQuery holds "ispropertychanged?" and IsPropertyChanged further down
        /// holds "ispropertychanged"; the two literals differ only by the question mark, which is
        /// enough to make them separate keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropertyChangedQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ispropertychanged?");
        /// <summary>
        /// TypeOpt ("type-opt") and BooleanQuery ("boolean?") are plain names; the literal "type"
        /// is held separately by TypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-opt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropertyChanged = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ispropertychanged");
        /// <summary>
        /// The sub-declaration pair uses the same ":vb-" prefix as the delegate and event
        /// declaration pairs above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        /// <summary>
        /// The two inherit-class literals are long strings that the field names shorten; they
        /// differ only by the "set-" prefix, as SetReturnType and ReturnType do.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsInheritClassImplQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-this-a-inherit-class-implementation?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInheritClassImplQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-this-a-inherit-class-implementation?");
        /// <summary>
        /// Three custom-map names follow: GetCustomMapModifiers, SetCustomMapModifiers and
        /// UseCustomMapModifiers, each keyed by its own "get-", "set-" or "use-" prefix on
        /// "custommap-modifiers".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCustomMapModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-custommap-modifiers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCustomMapModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-custommap-modifiers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseCustomMapModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-custommap-modifiers");
        /// <summary>
        /// The asterisks around "*current-module-name*" are part of the literal; the same holds for
        /// CurrentSubName, CurrentSubTranslatedName, IsGeneratingInternalReturnQuery and
        /// DeffIndentation below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
        /// <summary>
        /// This field holds a literal ending in a question mark but, like HasEwi, has no Query
        /// suffix in its name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMemberImplementerInConflict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-member-implementer-in-conflict?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        /// <summary>
        /// StringType holds "string", which has no connection to the C# string type; it is one more
        /// symbol looked up by name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        /// <summary>
        /// Start1 and Right1 hold "start1" and "right1", and Start and Right hold the same words
        /// without the digit, giving four distinct literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Right1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Right = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
        /// <summary>
        /// GetRightSide and OriginalName hold plain hyphenated names; OriginalName's
        /// "original-name" is separate from OriginalType's "original-type" and OriginalStructure's
        /// "original-structure".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubTranslatedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-translated-name*");
        /// <summary>
        /// Modifiers, Args, Attributes, ImplementsList and BodyQuery hold plain names;
        /// ImplementsList is the field that carries "implements", not the field named Implements.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodyQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body?");
        /// <summary>
        /// Handles holds "handles", VbHandles holds ":handles" and HandlesNames holds
        /// "handles-names"; the colon makes VbHandles a different key from Handles.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles");
        /// <summary>
        /// GenericConstraints ("generic-constraints"), GenericConstraintWhere
        /// (":generic-constraint-where") and Constraints ("constraints") are separate literals, and
        /// only the middle one has a colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericConstraints = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generic-constraints");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericConstraintWhere = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-constraint-where");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Constraints = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constraints");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbHandles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":handles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-names");
        /// <summary>
        /// AttributeList holds ":attribute-list", a colon form that differs from the plain
        /// "attributes" held by Attributes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
        /// <summary>
        /// ":vb-arg-optional" begins with the ":vb-arg" literal held by VbArg further down, but
        /// each is passed to getSymbol whole, so the two fields hold separate symbols; the same
        /// applies to ":vb-arg-paramarray".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgOptional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-optional");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgOptionalArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-optional->");
        /// <summary>
        /// IdKeyword holds ":id", distinct from the "id" held by Id because of the colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg->");
        /// <summary>
        /// The by-reference names come in three forms: "set-byref?", "new-byref?" and "byref?",
        /// each a separate literal ending in a question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetByRefQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-byref?");
        /// <summary>
        /// DefaultValueFromVb6, SetDefaultValueFromVb6 and DefaultValueFromVb6Query share the stem
        /// "default-value-from-vb6" and differ by a "set-" prefix or a trailing question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueFromVb6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value-from-vb6");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetDefaultValueFromVb6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-default-value-from-vb6");
        /// <summary>
        /// OutArgQuery holds "out-arg?", IsOutArgQuery holds "is-out-arg?" and SetIsOutArg holds
        /// "set-is-out-arg" without a question mark, so the "set-" form here drops the question
        /// mark, unlike "set-byref?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutArgQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("out-arg?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsOutArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-out-arg");
        /// <summary>
        /// NewType, SetOriginalType and OriginalType hold "new-type", "set-original-type" and
        /// "original-type"; NewInfo, SetOptionalArgInfo and OptionalArgInfo follow the same
        /// three-way pattern for "optional-arg-info".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetOriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-original-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetOptionalArgInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-optional-arg-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewByRefQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-byref?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueFromVb6Query = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value-from-vb6?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOutArgQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-out-arg?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalArgInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("optional-arg-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByRefQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byref?");
        /// <summary>
        /// ResArrow holds "res-&gt;" and ResTo holds "res-to"; they are placed between the
        /// paramarray pair's two fields, which does not change any value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgParamArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-paramarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgParamArrayArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-paramarray->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to");
        /// <summary>
        /// LPrint, TypeName and Name hold the plain names "lprint", "type" and "name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LPrint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        /// <summary>
        /// This literal ends in "?*", with the question mark inside the asterisks, so the Query
        /// suffix here matches a question mark that is not the last character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsGeneratingInternalReturnQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-generating-internal-return?*");
        /// <summary>
        /// Segment, CallXOperator, OriginalStructure, Functor, Rest, MapSegment and NewRest hold
        /// plain names; CallXOperator's literal "callxoperator" has no hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// ExprX holds the one-letter literal "x"; the field name is the only place the Expr prefix
        /// appears.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// Eval, Result and EvalDepthFirst hold "eval", "result" and "eval-depth-first", three
        /// separate keys even though two share the "eval" start.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The literal reads "*deff-identation*", which is not the field name's spelling in lower
        /// case; a search for "indentation" will not find it, and editing the string would change
        /// the symbol for every user of this field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
