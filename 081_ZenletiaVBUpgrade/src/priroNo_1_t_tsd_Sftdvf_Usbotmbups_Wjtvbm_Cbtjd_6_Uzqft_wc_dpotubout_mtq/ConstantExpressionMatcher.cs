/*
 * Recognises Visual Basic constant values in a matcher framework built on s-expressions and lazy
 * streams of frames. Each matcher registers itself in the given Environment under its own symbol
 * when it is constructed. ConstantExpressionMatcher accepts an expression only when it passes the
 * vb-literal type check. LiteralMatcher tries char, number, string and boolean checks, chaining
 * the later ones through GenericPromise objects that its call method dispatches. A match yields
 * the starting frame and no match yields the empty stream, while VbSymbols and EmptyStrings hold
 * shared symbol and string atoms.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dpotubout_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Matches the vb-constant-expression category by accepting exactly the expressions that pass
    /// the vb-literal type check.
    /// </summary>
    [System.Serializable()]
    public class ConstantExpressionMatcher : Property {
        
        /// <summary>
        /// Registering this instance under VbConstantExpression puts it in the environment under
        /// that symbol; e must be non-null because defineVariable is called on it at once.
        /// </summary>
        public ConstantExpressionMatcher(Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            this.type = VbSymbols.VbConstantExpression;
            this.env.defineVariable(VbSymbols.VbConstantExpression, this);
        }
        /// <summary>
        /// Starts from the empty frame PairFrame.nil, which is itself a Flowable, so success
        /// returns a one-frame result with no bindings, and failure returns KStream.theEmptyStream,
        /// meaning zero results. The env and globals arguments, not the stored fields, go to the
        /// type check.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Flowable result = null;
            Frame frame = PairFrame.nil;
            if (AMHelper.isType(VbSymbols.VbLiteral, exp, env, globals)) {
                result = frame;
            }
            else {
                return KStream.theEmptyStream;
            }
            return result;
        }
    }

    /// <summary>
    /// Matches vb-literal by splitting it into four type checks whose result streams are merged
    /// with interleave, the later checks held in GenericPromise objects that route back to call
    /// with labels 2, 1 and 0.
    /// </summary>
    [System.Serializable()]
    public class LiteralMatcher : Property {
        
        /// <summary>
        /// Char is tested first; promise label 2 continues with number, which chains to string (1)
        /// and then boolean (0). The state array order exp, frame, env, globals must match the
        /// casts in call. Example: for a vb-number expression, char gives the empty stream, number
        /// gives the frame, and string and boolean give empty streams, so the only frame
        /// contributed comes from the number check.
        /// </summary>
        public Flowable MatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable chars = null;
            chars = MatchChar(exp, cframe, env, globals);
            return (chars.interleave(new GenericPromise(this, 2, new object[] {
                        exp,
                        frame,
                        env,
                        globals}
            )));
        }
        /// <summary>
        /// Each Match method passes the incoming frame through unchanged on success, adding no
        /// bindings, and gives the empty stream otherwise.
        /// </summary>
        public Flowable MatchBoolean(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (AMHelper.isType(VbSymbols.VbBoolean, exp, env, globals)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (AMHelper.isType(VbSymbols.VbString, exp, env, globals)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchNumber(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (AMHelper.isType(VbSymbols.VbNumber, exp, env, globals)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Called directly by MatchLiteral rather than through a promise, so this check is the
        /// first one performed.
        /// </summary>
        public Flowable MatchChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (AMHelper.isType(VbSymbols.VbChar, exp, env, globals)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Resumes the chain from a promise: label picks the next check and state carries its
        /// arguments in the fixed order exp, frame, env, globals. Labels 2 and 1 run one check and
        /// interleave it with a promise for the next lower label.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 2:
                {
                    result = MatchNumber(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 1, new object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}
                    ));
                    break;
                }
                case 1:
                {
                    result = MatchString(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 0, new object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}
                    ));
                    break;
                }
                case 0:
                {
                    // Last link of the chain: no further promise is created, so the boolean result
                    // is returned alone.
                    result = MatchBoolean(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Sets type to VbLiteral and registers under that symbol, the same one
        /// ConstantExpressionMatcher passes to its type check.
        /// </summary>
        public LiteralMatcher(Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            this.type = VbSymbols.VbLiteral;
            this.env.defineVariable(VbSymbols.VbLiteral, this);
        }
        /// <summary>
        /// Every match begins from the empty frame PairFrame.nil, so a successful result never
        /// carries bindings from an outer match.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Flowable result = null;
            Frame frame = PairFrame.nil;
            result = MatchLiteral(exp, frame, env, globals);
            return result;
        }
    }

    /// <summary>
    /// Symbols used by the matchers, each fetched once from SymbolTable.getSymbol during static
    /// initialization and held in a public static field.
    /// </summary>
    [System.Serializable()]
    public class VbSymbols {
        
        public VbSymbols() {
        }
        public static SymbolAtom LocalConstValues = SymbolTable.getSymbol("*local-consts-values*");
        public static SymbolAtom PropertiesTable = SymbolTable.getSymbol("*properties-table*");
        public static SymbolAtom IsConstant = SymbolTable.getSymbol("is-a-constant");
        public static SymbolAtom HashMultiElemIncludes = SymbolTable.getSymbol("hash-multi-elem-includes?");
        public static SymbolAtom ConstantsToReadonly = SymbolTable.getSymbol("*ppinfo+constants-to-readonly*");
        public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
        public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
        public static SymbolAtom SymbolTableVar = SymbolTable.getSymbol("*symbol-table*");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
        public static SymbolAtom IsBoolean = SymbolTable.getSymbol("boolean?");
        public static SymbolAtom IsString = SymbolTable.getSymbol("string?");
        public static SymbolAtom IsNumber = SymbolTable.getSymbol("number?");
        public static SymbolAtom IsChar = SymbolTable.getSymbol("char?");
        public static SymbolAtom IsConstantReference = SymbolTable.getSymbol("is-constant-reference?");
        public static SymbolAtom IsEnumElement = SymbolTable.getSymbol("is-enum-element?");
        public static SymbolAtom Vb6Ref = SymbolTable.getSymbol("vb6-ref");
        public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
        public static SymbolAtom VbConstantReference = SymbolTable.getSymbol("vb-constant-reference");
        public static SymbolAtom NothingOperator = SymbolTable.getSymbol("&nothing");
        public static SymbolAtom EmptyOperator = SymbolTable.getSymbol("&empty");
        /// <summary>
        /// The category this file's ConstantExpressionMatcher registers under.
        /// </summary>
        public static SymbolAtom VbConstantExpression = SymbolTable.getSymbol("vb-constant-expression");
        public static SymbolAtom DateValueOperator = SymbolTable.getSymbol("&date-value");
        public static SymbolAtom SingleValueOperator = SymbolTable.getSymbol("&sng-value");
        public static SymbolAtom DoubleValueOperator = SymbolTable.getSymbol("&dbl-value");
        public static SymbolAtom CurrencyValueOperator = SymbolTable.getSymbol("&cur-value");
        public static SymbolAtom OctalValueOperator = SymbolTable.getSymbol("&oct-value");
        public static SymbolAtom HexValueOperator = SymbolTable.getSymbol("&hex-value");
        public static SymbolAtom ConcatOperator = SymbolTable.getSymbol("&concat");
        public static SymbolAtom NegateOperator = SymbolTable.getSymbol("&neg");
        public static SymbolAtom ParenOperator = SymbolTable.getSymbol("&paren");
        public static SymbolAtom AndOperator = SymbolTable.getSymbol("&&");
        public static SymbolAtom ModOperator = SymbolTable.getSymbol("&mod");
        public static SymbolAtom XorOperator = SymbolTable.getSymbol("&^");
        public static SymbolAtom IntDivideOperator = SymbolTable.getSymbol("&\\\\-");
        public static SymbolAtom DivideOperator = SymbolTable.getSymbol("&/");
        public static SymbolAtom MultiplyOperator = SymbolTable.getSymbol("&*");
        public static SymbolAtom SubtractOperator = SymbolTable.getSymbol("&-");
        public static SymbolAtom AddOperator = SymbolTable.getSymbol("&+");
        /// <summary>
        /// VbLiteral is the category LiteralMatcher registers under, and VbBoolean, VbString,
        /// VbNumber and VbChar are the four types it tests.
        /// </summary>
        public static SymbolAtom VbLiteral = SymbolTable.getSymbol("vb-literal");
        public static SymbolAtom VbBoolean = SymbolTable.getSymbol("vb-boolean");
        public static SymbolAtom VbString = SymbolTable.getSymbol("vb-string");
        public static SymbolAtom VbNumber = SymbolTable.getSymbol("vb-number");
        public static SymbolAtom VbChar = SymbolTable.getSymbol("vb-char");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XVariable = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }

    /// <summary>
    /// Holds one StringAtom built once at static initialization, so callers can share it instead of
    /// constructing new ones.
    /// </summary>
    [System.Serializable()]
    public class EmptyStrings {
        
        public EmptyStrings() {
        }
        public static StringAtom EmptyString = new StringAtom("");
    }
}
