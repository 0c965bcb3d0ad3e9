/*
 * Holds a fixed set of symbol atoms, so the mapping code in this namespace can refer to each one
 * by field instead of by text. Each field is filled once, when the type is first initialized, by
 * passing a literal name to SymbolTable.getSymbol. C# runs these static initializers in the order
 * they appear. Nothing here reads or combines the atoms, so their meaning comes entirely from the
 * code that uses them.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_SfdpseTfu_drarovel {
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime;
    using Zenletia.VBUpgrade;
    using System;


    /// <summary>
    /// The attribute covers only instance data, and the class has none. The static fields below are
    /// not part of any serialized object.
    /// </summary>
    [SerializableAttribute()]
    public class LispSymbols {
        
        /// <summary>
        /// The constructor does nothing. Every member is static, so no instance is needed to reach
        /// the symbols.
        /// </summary>
        public LispSymbols() {
            
        }
        /// <summary>
        /// Fields whose text begins with a colon carry a Keyword suffix, from BooleanKeyword here
        /// down to ConstructorKeyword. The fields are public and not readonly, so assigning one
        /// replaces it for every caller in the process.
        /// </summary>
        public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol(":boolean");
        public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
        public static SymbolAtom IfKeyword = SymbolTable.getSymbol(":if");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom RecordName = SymbolTable.getSymbol("rec-name");
        public static SymbolAtom GetNewVarName = SymbolTable.getSymbol("get-new-var-name");
        public static SymbolAtom ReadVarName = SymbolTable.getSymbol("read-var-name");
        /// <summary>
        /// The lookup key is this exact text, and a differently spelled name passed to getSymbol is
        /// a separate lookup. The same holds for Connection below.
        /// </summary>
        public static SymbolAtom ConvertedConnection = SymbolTable.getSymbol("converted-conection");
        /// <summary>
        /// Most texts with an ampersand prefix get a Param suffix, such as this one, IdParam,
        /// CallParam, AssignParam, DotParam and TypeParam. ParamList, which holds &amp;param-list,
        /// does not follow that suffix.
        /// </summary>
        public static SymbolAtom StringParam = SymbolTable.getSymbol("&string");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        public static SymbolAtom Source = SymbolTable.getSymbol("source");
        public static SymbolAtom AdapterName = SymbolTable.getSymbol("adap-name");
        public static SymbolAtom SqlCommand = SymbolTable.getSymbol("sqlcommand");
        public static SymbolAtom GenerateNewName = SymbolTable.getSymbol("generate-new-name");
        public static SymbolAtom CommandName = SymbolTable.getSymbol("cmd-name");
        public static SymbolAtom Recordset = SymbolTable.getSymbol("recordset");
        public static SymbolAtom StateQuery = SymbolTable.getSymbol("st?");
        public static SymbolAtom SourceString = SymbolTable.getSymbol("src-str");
        public static SymbolAtom Connection = SymbolTable.getSymbol("conection");
        public static SymbolAtom Open = SymbolTable.getSymbol("open");
        public static SymbolAtom ResultSet = SymbolTable.getSymbol("rs");
        public static SymbolAtom OtherExpression = SymbolTable.getSymbol("other-exp");
        public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
        public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
        public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
        /// <summary>
        /// Texts wrapped in asterisks appear here and at SymbolTableName, SelectiveRulesManager and
        /// DeffIndentation. The field names drop the asterisks.
        /// </summary>
        public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom AddPostStats = SymbolTable.getSymbol("add-post-stats");
        public static SymbolAtom SymbolTableName = SymbolTable.getSymbol("*symbol-table*");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");
        public static SymbolAtom GetOnlyType = SymbolTable.getSymbol("get-only-type");
        public static SymbolAtom EqualQuery = SymbolTable.getSymbol("equal?");
        public static SymbolAtom Obj = SymbolTable.getSymbol("obj");
        public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
        public static SymbolAtom UseRule = SymbolTable.getSymbol("use-rule");
        public static SymbolAtom IdParam = SymbolTable.getSymbol("&id");
        /// <summary>
        /// LogRecordsetDefaultRowPosition, LogWasNotUpgraded, LogNotUpgraded and LogNotUpgradedFunc
        /// each hold their own text, so each is fetched by a separate lookup.
        /// </summary>
        public static SymbolAtom LogRecordsetDefaultRowPosition = SymbolTable.getSymbol("logm-recordset-default-row-position");
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        /// <summary>
        /// The one-letter texts s, f, z, y, e and x get fields named Symbol plus the capital
        /// letter.
        /// </summary>
        public static SymbolAtom SymbolS = SymbolTable.getSymbol("s");
        public static SymbolAtom Filter = SymbolTable.getSymbol("filter");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom ValInArrayKeyword = SymbolTable.getSymbol(":valinarray");
        public static SymbolAtom EqualsKeyword = SymbolTable.getSymbol(":==");
        public static SymbolAtom NopKeyword = SymbolTable.getSymbol(":nop");
        public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
        public static SymbolAtom RemoveKeyword = SymbolTable.getSymbol(":remove");
        public static SymbolAtom CallParam = SymbolTable.getSymbol("&call");
        public static SymbolAtom SymbolF = SymbolTable.getSymbol("f");
        public static SymbolAtom ParamList = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom IsUsedInAssignmentLeft = SymbolTable.getSymbol("is-used-in-assignment-left-side?");
        /// <summary>
        /// LogWasNotUpgraded and LogNotUpgraded, eight lines below, look alike but hold different
        /// texts. They are different lookups and cannot be swapped for one another.
        /// </summary>
        public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("logm-was-notupgrated");
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        public static SymbolAtom TheDot = SymbolTable.getSymbol("the-dot");
        /// <summary>
        /// IdSymbol, IdKeyword and IdParam hold three different texts (id, :id and &amp;id), so
        /// they are three separate lookups. DotKeyword, DotParam and TheDot differ from each other
        /// in the same way.
        /// </summary>
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol("id");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        public static SymbolAtom ResArrow = SymbolTable.getSymbol("->res");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        /// <summary>
        /// AssignKeyword uses := while AssignParam uses &amp;=. Likewise EqualsKeyword uses :==,
        /// which is a different text from equal?, the text EqualQuery holds.
        /// </summary>
        public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
        public static SymbolAtom LogNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
        public static SymbolAtom AssignParam = SymbolTable.getSymbol("&=");
        public static SymbolAtom SymbolZ = SymbolTable.getSymbol("z");
        public static SymbolAtom DotParam = SymbolTable.getSymbol("&dot");
        public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom LogNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom SymbolE = SymbolTable.getSymbol("e");
        public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom TypeParam = SymbolTable.getSymbol("&type");
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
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
        /// This initializer runs last in text order, so once it has completed, every field in the
        /// class has been set.
        /// </summary>
        public static SymbolAtom DeffIndentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
