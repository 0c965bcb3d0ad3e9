using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Zenletia.VBUpgrade.Closures8
{
    /// <summary>
    /// The class holds no instance state, so the [Serializable] attribute only affects serializing
    /// instances, and every static symbol field is left out of that. The rules reach the symbols
    /// through the type, so an instance carries nothing.
    /// </summary>
    [Serializable]
    public partial class SymbolRegistry
    {
        /// <summary>
        /// The empty public constructor keeps the class instantiable, and serializers and
        /// reflection-based callers can rely on it. It sets up nothing, because every member is
        /// static and is filled in by the static field initializers.
        /// </summary>
        public SymbolRegistry()
        {
        }

        /// <summary>Referencia al island símbolo &string.</summary>
        public static SymbolAtom StringSymbol = SymbolTable.getSymbol("&string");
        /// <summary>Referencia al island símbolo get-only-type.</summary>
        public static SymbolAtom GetOnlyTypeSymbol = SymbolTable.getSymbol("get-only-type");
        /// <summary>Referencia al island símbolo get-default-props-to-scalar.</summary>
        public static SymbolAtom GetDefaultPropsToScalarSymbol = SymbolTable.getSymbol("get-default-props-to-scalar");
        /// <summary>Referencia al island símbolo varinput.</summary>
        public static SymbolAtom VarInputSymbol = SymbolTable.getSymbol("varinput");
        /// <summary>Referencia al island símbolo arg.</summary>
        public static SymbolAtom ArgSymbol = SymbolTable.getSymbol("arg");
        /// <summary>Referencia al island símbolo logm-error-behavior-different.</summary>
        public static SymbolAtom LogErrorBehaviorDifferentSymbol = SymbolTable.getSymbol("logm-error-behavior-different");
        /// <summary>Referencia al island símbolo get-left-side.</summary>
        public static SymbolAtom GetLeftSideSymbol = SymbolTable.getSymbol("get-left-side");
        /// <summary>Referencia al island símbolo get-right-side.</summary>
        public static SymbolAtom GetRightSideSymbol = SymbolTable.getSymbol("get-right-side");
        /// <summary>Referencia al island símbolo get-complete-path.</summary>
        public static SymbolAtom GetCompletePathSymbol = SymbolTable.getSymbol("get-complete-path");
        /// <summary>Referencia al island símbolo else.</summary>
        public static SymbolAtom ElseSymbol = SymbolTable.getSymbol("else");
        /// <summary>Referencia al island símbolo *current-statement*.</summary>
        public static SymbolAtom CurrentStatementSymbol = SymbolTable.getSymbol("*current-statement*");
        /// <summary>Referencia al island símbolo dot-exp.</summary>
        public static SymbolAtom DotExpSymbol = SymbolTable.getSymbol("dot-exp");
        /// <summary>Referencia al island símbolo call-exp.</summary>
        public static SymbolAtom CallExpSymbol = SymbolTable.getSymbol("call-exp");
        /// <summary>Referencia al island símbolo second-call-exp.</summary>
        public static SymbolAtom SecondCallExpSymbol = SymbolTable.getSymbol("second-call-exp");
        /// <summary>Referencia al island símbolo first-call-exp.</summary>
        public static SymbolAtom FirstCallExpSymbol = SymbolTable.getSymbol("first-call-exp");
        /// <summary>Referencia al island símbolo *current-expression*.</summary>
        public static SymbolAtom CurrentExpressionSymbol = SymbolTable.getSymbol("*current-expression*");
        /// <summary>Referencia al island símbolo path.</summary>
        public static SymbolAtom PathSymbol = SymbolTable.getSymbol("path");
        /// <summary>Referencia al island símbolo val.</summary>
        public static SymbolAtom ValSymbol = SymbolTable.getSymbol("val");
        /// <summary>Referencia al island símbolo expanded-wc-expression?.</summary>
        public static SymbolAtom ExpandedWcExpressionSymbol = SymbolTable.getSymbol("expanded-wc-expression?");
        /// <summary>Referencia al island símbolo e.</summary>
        public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
        /// <summary>Referencia al island símbolo object.</summary>
        public static SymbolAtom ObjectSymbol = SymbolTable.getSymbol("object");
        /// <summary>Referencia al island símbolo logm-change-statement.</summary>
        public static SymbolAtom LogChangeStatementSymbol = SymbolTable.getSymbol("logm-change-statement");
        /// <summary>Referencia al island símbolo log-const-not-upgraded-func.</summary>
        public static SymbolAtom ListPredicate = SymbolTable.getSymbol("log-const-not-upgraded-func");
        /// <summary>Referencia al island símbolo type.</summary>
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        /// <summary>Referencia al island símbolo f.</summary>
        public static SymbolAtom FSymbol = SymbolTable.getSymbol("f");
        /// <summary>Referencia al island símbolo args.</summary>
        public static SymbolAtom ArgsSymbol = SymbolTable.getSymbol("args");
        /// <summary>Referencia al island símbolo prop.</summary>
        public static SymbolAtom PropSymbol = SymbolTable.getSymbol("prop");
        /// <summary>Referencia al island símbolo &joker-dot.</summary>
        public static SymbolAtom JokerDotSymbol = SymbolTable.getSymbol("&joker-dot");
        /// <summary>Referencia al island símbolo rest-joker.</summary>
        public static SymbolAtom RestJokerSymbol = SymbolTable.getSymbol("rest-joker");
        /// <summary>Referencia al island símbolo instance.</summary>
        public static SymbolAtom InstanceSymbol = SymbolTable.getSymbol("instance");
        /// <summary>Referencia al island símbolo >>without-map.</summary>
        public static SymbolAtom WithoutMapSymbol = SymbolTable.getSymbol(">>without-map");
        /// <summary>Referencia al island símbolo :=.</summary>
        public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
        /// <summary>Referencia al island símbolo logm-prop-cant-use-runtime.</summary>
        public static SymbolAtom LogPropCantUseRuntimeSymbol = SymbolTable.getSymbol("logm-prop-cant-use-runtime");
        /// <summary>Referencia al island símbolo log-ewi.</summary>
        public static SymbolAtom LogEwiSymbol = SymbolTable.getSymbol("log-ewi");
        /// <summary>Referencia al island símbolo value.</summary>
        public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
        /// <summary>Referencia al island símbolo rs-setobjectname.</summary>
        public static SymbolAtom RsSetObjectNameSymbol = SymbolTable.getSymbol("rs-setobjectname");
        /// <summary>Referencia al island símbolo &id.</summary>
        public static SymbolAtom IdPatternSymbol = SymbolTable.getSymbol("&id");
        /// <summary>Referencia al island símbolo :funcall.</summary>
        public static SymbolAtom FuncallKeywordSymbol = SymbolTable.getSymbol(":funcall");
        /// <summary>Referencia al island símbolo &call.</summary>
        public static SymbolAtom CallPatternSymbol = SymbolTable.getSymbol("&call");
        /// <summary>Referencia al island símbolo flag?.</summary>
        public static SymbolAtom FlagSymbol = SymbolTable.getSymbol("flag?");
        /// <summary>Referencia al island símbolo &param-list.</summary>
        public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("&param-list");
        /// <summary>Referencia al island símbolo params.</summary>
        public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
        /// <summary>Referencia al island símbolo exp.</summary>
        public static SymbolAtom ExpSymbol = SymbolTable.getSymbol("exp");
        /// <summary>Referencia al island símbolo log-was-not-upgraded-func.</summary>
        public static SymbolAtom LogWasNotUpgradedFuncSymbol = SymbolTable.getSymbol("log-was-not-upgraded-func");
        /// <summary>Referencia al island símbolo res.</summary>
        public static SymbolAtom ResSymbol = SymbolTable.getSymbol("res");
        /// <summary>Referencia al island símbolo rs-setobjecttype.</summary>
        public static SymbolAtom RsSetObjectTypeSymbol = SymbolTable.getSymbol("rs-setobjecttype");
        /// <summary>Referencia al island símbolo log-was-not-upgraded.</summary>
        public static SymbolAtom LogWasNotUpgradedSymbol = SymbolTable.getSymbol("log-was-not-upgraded");
        /// <summary>Referencia al island símbolo &=.</summary>
        public static SymbolAtom AssignPatternSymbol = SymbolTable.getSymbol("&=");
        /// <summary>Referencia al island símbolo z.</summary>
        public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
        /// <summary>Referencia al island símbolo :id.</summary>
        public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
        /// <summary>Referencia al island símbolo ->res.</summary>
        public static SymbolAtom ToResSymbol = SymbolTable.getSymbol("->res");
        /// <summary>Referencia al island símbolo :dot.</summary>
        public static SymbolAtom DotKeywordSymbol = SymbolTable.getSymbol(":dot");
        /// <summary>Referencia al island símbolo &dot.</summary>
        public static SymbolAtom DotPatternSymbol = SymbolTable.getSymbol("&dot");
        /// <summary>Referencia al island símbolo y.</summary>
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        /// <summary>Referencia al island símbolo expression.</summary>
        public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
        /// <summary>Referencia al island símbolo list*.</summary>
        public static SymbolAtom ApplyPredicate = SymbolTable.getSymbol("list*");
        /// <summary>Referencia al island símbolo *maps-table*.</summary>
        public static SymbolAtom NilPredicate = SymbolTable.getSymbol("*maps-table*");
        /// <summary>Referencia al island símbolo include-values-in-table.</summary>
        public static SymbolAtom ConsPredicate = SymbolTable.getSymbol("include-values-in-table");
        /// <summary>Referencia al island símbolo segment.</summary>
        public static SymbolAtom QueryPredicate = SymbolTable.getSymbol("segment");
        /// <summary>Referencia al island símbolo callxoperator.</summary>
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        /// <summary>Referencia al island símbolo original-structure.</summary>
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        /// <summary>Referencia al island símbolo functor.</summary>
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        /// <summary>Referencia al island símbolo rest.</summary>
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        /// <summary>Referencia al island símbolo map-segment.</summary>
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        /// <summary>Referencia al island símbolo new-rest.</summary>
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        /// <summary>Referencia al island símbolo x.</summary>
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        /// <summary>Referencia al island símbolo eval.</summary>
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        /// <summary>Referencia al island símbolo result.</summary>
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        /// <summary>Referencia al island símbolo eval-depth-first.</summary>
        public static SymbolAtom ValueVariable = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>Referencia al island símbolo *deff-identation*.</summary>
        public static SymbolAtom RootVariable = SymbolTable.getSymbol("*deff-identation*");
    }
}
