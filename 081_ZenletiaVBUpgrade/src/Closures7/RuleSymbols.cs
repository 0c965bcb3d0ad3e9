/*
 * Holds the symbols and constant atoms that the conversion rules share, as public static fields
 * set when each class is initialized. RuleSymbols obtains each symbol by name through
 * SymbolTable.getSymbol, while RuleStrings builds string, integer and compound atoms directly with
 * new. PixelsToTwipsRule reads IdKeywordSymbol as the head both matchers require and
 * RulePixelsToTwipsRefSymbol as its type and environment name. It accepts PixelsToTwipsXAtom and
 * PixelsToTwipsYAtom as its only arguments. Since the fields are not readonly, assigning one
 * changes it for every later reader.
 */
namespace Zenletia.VBUpgrade.Closures7 {
    /// <summary>
    /// Every member besides the empty constructor is static, so an instance carries no data; the
    /// Serializable attribute covers instance state only and does not persist these symbols.
    /// </summary>
    [global::System.Serializable]
    public class RuleSymbols {
        /// <summary>
        /// Creating an instance runs no setup, since the fields are filled at type initialization,
        /// before first use.
        /// </summary>
        public RuleSymbols() {
        }
        
        /// <summary>
        /// The rule registers itself under RulePixelsToTwipsRefSymbol, named r-pixels-to-twips-ref;
        /// this field's name begins with p- instead, so a lookup must use the prefix that matches
        /// the code it targets.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PixelsToTwipsRefSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-pixels-to-twips-ref");
        
        /// <summary>
        /// param and params differ by one letter; picking the wrong field names a different string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OperatorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("operator");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemovePixelsToTwipsExpressionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-pixels-to-twips-expression");
        
        /// <summary>
        /// The p- expression and ref names below come in X and Y pairs; the string passed to
        /// getSymbol decides the symbol, not the field name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PixelsToTwipsYExpressionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-pixels-to-twips-y-expression");
        
        /// <summary>
        /// Names with a % prefix have colon-prefixed counterparts further down, such as %paren and
        /// :paren, %- and :-, %+ and :+, %/ and :/, %* and :*, %cast and :cast, and %id and :id;
        /// the prefix is part of the name passed to getSymbol.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusOpSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusOpSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PixelsToTwipsXExpressionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-pixels-to-twips-x-expression");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PixelsToTwipsYRefSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-pixels-to-twips-y-ref");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PixelsToTwipsXRefSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-pixels-to-twips-x-ref");
        
        /// <summary>
        /// register-rule and use-rule are separate names; keep each spelling exact, since getSymbol
        /// receives the string as written.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRuleSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        
        /// <summary>
        /// The name passed is exactly restore-twips-to-pixelx, ending in pixelx; anything that
        /// looks this symbol up by name must use that spelling, not the field name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestoreTwipsToPixelsXSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("restore-twips-to-pixelx");
        
        /// <summary>
        /// Keyword-style names such as :double, :funcall, :cast and :paren carry the leading colon
        /// inside the string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleKeywordSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
        
        /// <summary>
        /// The surrounding asterisks belong to the name, as with *deff-identation* at the end of
        /// the class.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManagerSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRuleSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
        
        /// <summary>
        /// The twips-per-pixel and twips/pixels refs exist in both an r- form and a dotnet- form;
        /// only the prefix separates the names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TwipsPerPixelRefSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-twips-per-pixel-ref");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetTwipsPerPixelRefSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-twips-per-pixel-ref");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SngValueSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%sng-value");
        
        /// <summary>
        /// The predicate names string?, integer? and number? include the trailing question mark.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicateSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerPredicateSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer?");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%int");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
        
        /// <summary>
        /// The arrow in string-&gt;number is part of the name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumberSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastOpSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetTwipsToPixelsRefSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-twips-to-pixels-ref");
        
        /// <summary>
        /// Plain / and * also have %/ and %* forms and :/ and :* keyword forms; each spelling is a
        /// separate getSymbol call.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("/");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RoundSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("round");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivOpSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamOpSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetPixelsToTwipsRefSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-pixels-to-twips-ref");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicateSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MulOpSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyArithmeticExpressionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOpSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        
        /// <summary>
        /// %id is a different name from :id. PixelsToTwipsRule matches on IdKeywordSymbol, the :id
        /// form, so swapping these fields would change which expressions that rule accepts.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdOpSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        
        /// <summary>
        /// distribute-twips-to-pixels and distribute-pixels-to-twips differ only in the order of
        /// twips and pixels, so they are easy to swap by mistake.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DistributeTwipsToPixelsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("distribute-twips-to-pixels");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DistributePixelsToTwipsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("distribute-pixels-to-twips");
        
        /// <summary>
        /// The r- family holds ref and expression names in both word orders;
        /// RulePixelsToTwipsRefSymbol below is the one PixelsToTwipsRule uses.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TwipsToPixelsRefSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-twips-to-pixels-ref");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TwipsToPixelsExpressionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-twips-to-pixels-expression");
        
        /// <summary>
        /// The PixelsToTwipsRule constructor sets this as the rule's type and binds it to that
        /// instance in its environment. Constructing a second rule with the same environment calls
        /// defineVariable for this name again.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RulePixelsToTwipsRefSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-pixels-to-twips-ref");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeywordSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeywordSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenKeywordSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusKeywordSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusKeywordSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PixelsToTwipsExpressionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-pixels-to-twips-expression");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideKeywordSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplyKeywordSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*");
        
        /// <summary>
        /// The head that MatchPixelsToTwipsX and MatchPixelsToTwipsY pass to
        /// wfeFunctorCheckExpression; changing its name changes which expressions either matcher
        /// accepts.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        
        /// <summary>
        /// rest and new-rest are separate names; the new- prefix is part of the string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        
        /// <summary>
        /// eval and eval-depth-first are separate names; the suffix is part of the string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// The string reads *deff-identation*, asterisks included; lookups must use that exact
        /// text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// As with RuleSymbols, only the static fields hold data. Here, though, each atom is built with
    /// new rather than looked up by name, so each field is its own instance.
    /// </summary>
    [global::System.Serializable]
    public class RuleStrings {
        public RuleStrings() {
        }
        
        /// <summary>
        /// The VB~ strings, tilde included, are literal text. PixelsToTwipsRule compares its
        /// argument with equalp against the PixelsToTwips ones, so editing their text changes what
        /// matches.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsXNumeratorAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX-Numerator");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipDivisionRuleAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Twip Division Conversion Rule");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatementAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("statement");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsPerPixelYAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsPerPixelY");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsPerPixelXAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsPerPixelX");
        
        /// <summary>
        /// Convert.ToInt32 here and System.Convert.ToInt32 below are separate atoms for the
        /// unqualified and the fully qualified spelling of the same .NET method name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConvertToInt32Atom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToInt32");
        
        /// <summary>
        /// The only IntegerAtom in this class; the other atoms here are StringAtoms.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FifteenAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15);
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsYAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsXAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QualifiedConvertToInt32Atom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToInt32");
        
        /// <summary>
        /// Accepted by CheckPixelsToTwipsYArgs as the sole argument after :id; for example, (:id
        /// "VB~PixelsToTwipsY") matches and is produced on the deferred side.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PixelsToTwipsYAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~PixelsToTwipsY");
        
        /// <summary>
        /// Accepted by CheckPixelsToTwipsXArgs in the same way, so (:id "VB~PixelsToTwipsX")
        /// matches on the side InterleaveConversions computes first.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PixelsToTwipsXAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~PixelsToTwipsX");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        
        /// <summary>
        /// The five compound fields start as null and nothing in these classes assigns them, so a
        /// reader must check for null before use.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundOne = null;
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwo = null;
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundThree = null;
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundFour = null;
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundFive = null;
    }
}
