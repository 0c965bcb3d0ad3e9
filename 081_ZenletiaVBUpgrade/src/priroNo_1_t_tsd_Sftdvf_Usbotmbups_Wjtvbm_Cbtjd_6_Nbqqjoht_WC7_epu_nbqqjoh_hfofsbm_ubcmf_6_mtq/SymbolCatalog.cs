/*
 * Declares a catalog of symbol atoms. Each public static field is initialized once by passing a
 * literal name to SymbolTable.getSymbol, so other code can use the returned SymbolAtom through a
 * field instead of repeating the string lookup. The class has no instance members or methods, and
 * these fields are its only state, shared by every user of the type. The literals mix plain
 * hyphenated names, names starting with "&" or ":", names wrapped in asterisks, and names ending
 * in "?" or "*". Each literal reaches getSymbol exactly as written, prefix and suffix included;
 * the field name plays no part in the lookup.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq {
    /// <summary>
    /// The attribute marks the type serializable, but the class declares only static fields, and
    /// static fields are not part of serialized instance state, so a serialized instance carries no
    /// symbol data.
    /// </summary>
    [System.Serializable()]
    public class SymbolCatalog {
        /// <summary>
        /// Every field here is set by a static initializer, and these run once, in the order
        /// written from this line down, before the first access to any static field of the class.
        /// If any getSymbol call throws, the runtime raises TypeInitializationException, and every
        /// later use of the class fails the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapScale = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-scale");
        /// <summary>
        /// LogWasNotUpgradedFunc and LogWasNotUpgraded on the next line pass different texts, the
        /// first ending in "-func", so each is looked up with its own string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-exp");
        /// <summary>
        /// The text keeps the "+" exactly as in "sc+field-ref"; ScMethodCall further down uses the
        /// same "sc+" start with "method-call".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFieldRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+field-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
        /// <summary>
        /// Three fields share the base text "id": Id passes "id", IdKeyword passes ":id" and
        /// IdMarker passes "&amp;id". The prefix character is part of the string handed to
        /// getSymbol, so a caller must pick the field whose exact text it needs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessPrintExps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-print-exps");
        /// <summary>
        /// ForceTypes passes the plural "force-types", while ForceType further down passes
        /// "force-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pic");
        /// <summary>
        /// W1, H1, W2 and H2 pass the lowercase texts "w1", "h1", "w2" and "h2".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom W1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom H1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom W2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom H2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
        /// <summary>
        /// RemoveLastDefaultValues passes a plain hyphenated text, unlike DefaultValue further
        /// down, which passes "&amp;default-value".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveLastDefaultValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-last-default-values");
        /// <summary>
        /// Params, ParamsClean, ParamList, ParamKeyword and ParamColor each pass their own text
        /// ("params", "params-clean", "&amp;param-list", ":param", "param-color"), so none of them
        /// can stand in for another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsClean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params-clean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        /// <summary>
        /// T and Y pass "t" and "y"; X, with text "x", is declared much further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        /// <summary>
        /// The text passed is "-&gt;res", beginning with a hyphen and a greater-than sign.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        /// <summary>
        /// DotKeyword passes ":dot", while Dot further down passes "&amp;dot": the same base text
        /// with a different prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        /// <summary>
        /// Rest2 passes "rest2"; Rest and NewRest further down pass "rest" and "new-rest".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fill = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fill");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Box = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("box");
        /// <summary>
        /// Point-related names use four separate sets of texts: FirstPoint and SecondPoint
        /// ("first-point", "second-point"), Point1 and Point2 ("point1", "point2"), Point
        /// ("&amp;point") and PointGs ("&amp;point-gs"). The coordinate fields X1, Y1, X2 and Y2
        /// pass their own texts too.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondPoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second-point");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstPoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-point");
        /// <summary>
        /// ToGs passes "&amp;to-gs", with the same "&amp;" prefix as Point, Boolean and others.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to-gs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Point = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x1");
        /// <summary>
        /// LeftSide passes "left-side", a different text from "left" used by Left above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
        /// <summary>
        /// Inside this class, the simple names Boolean, String, Single and Type resolve to these
        /// fields rather than to system types. Code added here must name those types with keywords
        /// such as bool, string or float, or with qualified names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Boolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        /// <summary>
        /// StandardPrintFuncMap ("standard-print-func-map") and StandardPrintFieldMap
        /// ("standard-print-field-map") differ only in their middle word, so a one-word slip
        /// selects the other atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardPrintFuncMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-print-func-map");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Long = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Integer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardPrintFieldMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-print-field-map");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        /// <summary>
        /// IntegerKeyword passes ":integer", while Integer above passes "&amp;integer".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Single = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        /// <summary>
        /// In this class, exactly the fields whose names end in Keyword pass texts starting with
        /// ":". These are DotKeyword, IntegerKeyword and IdKeyword earlier, plus the run from here
        /// through NewKeyword.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        /// <summary>
        /// The asterisks are part of the text "*helpers*"; MapsTable and DeffIdentation below also
        /// keep their wrapping asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Radio = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("radio");
        /// <summary>
        /// IsColor and IsEqual pass "color?" and "equal?", so the question mark is part of the
        /// text; Color below passes the plain "color".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("color?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Others = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("others");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Color = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PointGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point-gs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Point2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("point2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Point1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("point1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Printer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("printer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        /// <summary>
        /// Expression passes "expression", a longer text than "expr" used by Expr at the top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        /// <summary>
        /// ListStar passes "list*", with a single trailing asterisk rather than the wrapping pair
        /// used by Helpers.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
        /// <summary>
        /// IncludeValuesInTable passes "include-values-in-table", a separate text from
        /// "*maps-table*" on the line above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// The text "callxoperator" is all lowercase with no hyphens, unlike most texts here, and
        /// is distinct from "&amp;call" used by Call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// OriginalStructure passes "original-structure"; OrigExp earlier passes the shortened
        /// "orig-exp".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        /// <summary>
        /// NewRest passes "new-rest", unrelated in text to ":new" used by NewKeyword.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// Eval passes "eval", and EvalDepthFirst two lines down passes "eval-depth-first".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The text "*deff-identation*" reaches getSymbol exactly as written, asterisks included;
        /// any other spelling is a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
