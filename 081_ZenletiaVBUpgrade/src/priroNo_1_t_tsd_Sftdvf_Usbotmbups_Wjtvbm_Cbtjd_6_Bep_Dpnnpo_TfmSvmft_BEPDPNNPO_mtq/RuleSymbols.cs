/*
 * Holds the SymbolAtom names used by the rule code, each fetched once from SymbolTable.getSymbol
 * when the class is first used. RuleClosure binds and looks up frame variables through these
 * fields and compares call expressions against CallXOperator by reference. Both uses rely on
 * getSymbol returning the same atom for the same text. The fields are public static and not
 * readonly, so reassigning one changes the name every user sees.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_TfmSvmft_BEPDPNNPO_mtq
{
    /// <summary>
    /// Carries no instance state, as every field is static.
    /// </summary>
    [System.Serializable]
    public class RuleSymbols
    {
        /// <summary>
        /// The text passed to getSymbol is the whole identity of a symbol, so star-delimited names
        /// and every other spelling here must stay exactly as written.
        /// </summary>
        public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
        public static SymbolAtom RegisterRule = SymbolTable.getSymbol("register-rule");
        public static SymbolAtom SelectiveRuleAdodbFieldValueTransformation = SymbolTable.getSymbol("selective-rule-adodb-field-value-transformation");
        /// <summary>
        /// Names starting with a colon, such as :def-list, :def and :seq, are atoms distinct from
        /// the same names without the colon.
        /// </summary>
        public static SymbolAtom DefList = SymbolTable.getSymbol(":def-list");
        public static SymbolAtom Ds = SymbolTable.getSymbol("ds");
        public static SymbolAtom PDefs = SymbolTable.getSymbol("pdefs");
        public static SymbolAtom PoDefs = SymbolTable.getSymbol("podefs");
        public static SymbolAtom Def = SymbolTable.getSymbol(":def");
        public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
        public static SymbolAtom S3 = SymbolTable.getSymbol("s3");
        public static SymbolAtom Assing = SymbolTable.getSymbol("assing");
        public static SymbolAtom Indexer = SymbolTable.getSymbol("indexer");
        public static SymbolAtom Recordset = SymbolTable.getSymbol("recordset");
        public static SymbolAtom ValInArray = SymbolTable.getSymbol(":valinarray");
        public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
        public static SymbolAtom Sch = SymbolTable.getSymbol("sch");
        public static SymbolAtom Caret = SymbolTable.getSymbol("^");
        public static SymbolAtom LogmWasNotUpgraded = SymbolTable.getSymbol("logm-was-notupgrated");
        public static SymbolAtom LogAndGetEwi = SymbolTable.getSymbol("log-&-get-ewi");
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        public static SymbolAtom Seq = SymbolTable.getSymbol(":seq");
        public static SymbolAtom StubMigrationStubClasses = SymbolTable.getSymbol("*stub+migration-stub-classes*");
        public static SymbolAtom StubAddMemberInClass = SymbolTable.getSymbol("stub+add-member-in-class");
        /// <summary>
        /// Keyword symbols for call, id, dot and funcall forms, and := for assignment.
        /// </summary>
        public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom ReplacementExpression = SymbolTable.getSymbol("replacement-expression");
        public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
        /// <summary>
        /// Percent-prefixed marker symbols, from %void through %method.
        /// </summary>
        public static SymbolAtom VoidType = SymbolTable.getSymbol("%void");
        public static SymbolAtom SharedType = SymbolTable.getSymbol("%shared");
        public static SymbolAtom PublicType = SymbolTable.getSymbol("%public");
        public static SymbolAtom NothingType = SymbolTable.getSymbol("%nothing");
        public static SymbolAtom StubDefaultMethodBody = SymbolTable.getSymbol("stub+default-method-body");
        public static SymbolAtom UserType = SymbolTable.getSymbol("%user-type");
        public static SymbolAtom VarType = SymbolTable.getSymbol("%var");
        public static SymbolAtom ByValType = SymbolTable.getSymbol("%byval");
        public static SymbolAtom VariableType = SymbolTable.getSymbol("%variable");
        public static SymbolAtom ArgsType = SymbolTable.getSymbol("%args");
        public static SymbolAtom ObjectType = SymbolTable.getSymbol("%object");
        public static SymbolAtom MethodType = SymbolTable.getSymbol("%method");
        public static SymbolAtom StubMethod = SymbolTable.getSymbol("stub-method");
        /// <summary>
        /// These are the five names BindFiveArguments binds, reference first and block last, and
        /// case 3 of apply returns the value bound to block.
        /// </summary>
        public static SymbolAtom Assignment = SymbolTable.getSymbol("assignment");
        public static SymbolAtom RefStr = SymbolTable.getSymbol("ref-str");
        public static SymbolAtom DummyValue = SymbolTable.getSymbol("dummy-value");
        public static SymbolAtom Reference = SymbolTable.getSymbol("reference");
        public static SymbolAtom Block = SymbolTable.getSymbol("block");
        public static SymbolAtom SelectiveRuleAdodbFieldValueTransformation2 = SymbolTable.getSymbol("selective-rule-adodb-field-value-transformation2");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        /// <summary>
        /// apply checks its exp argument against this atom for two choices: whether to expand every
        /// solution or only the first, and whether a failed match returns no solutions instead of
        /// throwing.
        /// </summary>
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// Frame variables set while splitting an expression: functor holds the head, rest a
        /// segment of the tail, and original-structure the whole expression.
        /// </summary>
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        /// <summary>
        /// map-segment, eval and eval-depth-first are not bound by RuleClosure; they are resolved
        /// through the environment at call time.
        /// </summary>
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// The text is x, the variable for the single argument bound by BindOperand and
        /// BindRawOperand.
        /// </summary>
        public static SymbolAtom Operand = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        /// <summary>
        /// result and new-rest are defined in the environment by the expansion bodies and read back
        /// right after being forced.
        /// </summary>
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
