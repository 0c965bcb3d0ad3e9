/*
 * Holds, as public static fields, the symbol atoms that generated closures use as environment
 * keys, names to execute and parameter names. Each field keeps whatever SymbolTable.getSymbol
 * returns for its exact text. The initializers run when the type is initialized, before any field
 * is read. In the shown closure, IdKeywordSymbol, StringAppendSymbol and HelpersSymbol are keys
 * passed to lookupVariable, ScClassRefStrSymbol names what MUtils.the_sexecuting runs, and XSymbol
 * is the name the single argument is bound to.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Serializable covers instance state only; these static symbols are not written with an
    /// instance and are fetched again by the type initializer in each process.
    /// </summary>
    [Serializable()]
    public class KeywordSymbols
    {
        /// <summary>
        /// Looked up in the environment and applied to a list of string parts; in the shown closure
        /// that list is the class reference string followed by StringCaseSensitiveSuffix.
        /// </summary>
        public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
        public static SymbolAtom SegmentLengthSymbol = SymbolTable.getSymbol("segment-length");
        public static SymbolAtom ModuloSymbol = SymbolTable.getSymbol("modulo");
        public static SymbolAtom ZeroPredicateSymbol = SymbolTable.getSymbol("zero?");
        public static SymbolAtom LogNotUpgradedFuncSymbol = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom ColTypeSymbol = SymbolTable.getSymbol("coltype");
        public static SymbolAtom SortOrderSymbol = SymbolTable.getSymbol("sortorder");
        /// <summary>
        /// Texts beginning with &amp; are passed to getSymbol as different strings from the colon
        /// forms, so &amp;id and :id below each have their own field and one cannot replace the
        /// other.
        /// </summary>
        public static SymbolAtom IdMarkerSymbol = SymbolTable.getSymbol("&id");
        public static SymbolAtom TypeDotMarkerSymbol = SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom ColIndexSymbol = SymbolTable.getSymbol("colindex");
        public static SymbolAtom MigrateArgsSymbol = SymbolTable.getSymbol("migrate-args");
        public static SymbolAtom TheCallSymbol = SymbolTable.getSymbol("the-call");
        public static SymbolAtom RowEndSymbol = SymbolTable.getSymbol("rowend");
        public static SymbolAtom ArgArraySymbol = SymbolTable.getSymbol("arg-array");
        public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
        public static SymbolAtom ColStartSymbol = SymbolTable.getSymbol("colstart");
        public static SymbolAtom RowStartSymbol = SymbolTable.getSymbol("rowstart");
        public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
        /// <summary>
        /// Texts beginning with a colon, such as :curly and :new, are separate strings from the
        /// same word without the colon.
        /// </summary>
        public static SymbolAtom CurlyKeywordSymbol = SymbolTable.getSymbol(":curly");
        public static SymbolAtom IntegerKeywordSymbol = SymbolTable.getSymbol(":integer");
        public static SymbolAtom DimensionsKeywordSymbol = SymbolTable.getSymbol(":dimensions");
        public static SymbolAtom ArrayKeywordSymbol = SymbolTable.getSymbol(":array");
        public static SymbolAtom NewKeywordSymbol = SymbolTable.getSymbol(":new");
        public static SymbolAtom SymbolS = SymbolTable.getSymbol("s");
        public static SymbolAtom ColumnUbSymbol = SymbolTable.getSymbol("columnub");
        public static SymbolAtom ColumnLbSymbol = SymbolTable.getSymbol("columnlb");
        public static SymbolAtom RowUbSymbol = SymbolTable.getSymbol("rowub");
        public static SymbolAtom RowLbSymbol = SymbolTable.getSymbol("rowlb");
        public static SymbolAtom IntegerMarkerSymbol = SymbolTable.getSymbol("&integer");
        /// <summary>
        /// The text differs from ForceTypeSymbol only by the trailing s, so a change to either
        /// field must match the exact string.
        /// </summary>
        public static SymbolAtom ForceTypesSymbol = SymbolTable.getSymbol("force-types");
        public static SymbolAtom TheParamsSymbol = SymbolTable.getSymbol("the-params");
        public static SymbolAtom TheParamSymbol = SymbolTable.getSymbol("the-param");
        public static SymbolAtom EqualPredicateSymbol = SymbolTable.getSymbol("equal?");
        public static SymbolAtom MinusKeywordSymbol = SymbolTable.getSymbol(":-");
        /// <summary>
        /// res-&gt; and -&gt;res below are mirrored texts, each with its own field; swapping them
        /// changes which symbol is fetched.
        /// </summary>
        public static SymbolAtom ResArrowSymbol = SymbolTable.getSymbol("res->");
        public static SymbolAtom WithoutMapSymbol = SymbolTable.getSymbol(">>without-map");
        public static SymbolAtom ValInArraySymbol = SymbolTable.getSymbol(":valinarray");
        public static SymbolAtom AssignKeywordSymbol = SymbolTable.getSymbol(":=");
        public static SymbolAtom LogNotUpgradedSymbol = SymbolTable.getSymbol("log-was-not-upgraded");
        public static SymbolAtom AmpEqualMarkerSymbol = SymbolTable.getSymbol("&=");
        public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
        /// <summary>
        /// The shown closure looks this up and applies it last, to a one-element list holding the
        /// result of string-append, and returns what it gives back.
        /// </summary>
        public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
        public static SymbolAtom ArrowResSymbol = SymbolTable.getSymbol("->res");
        public static SymbolAtom DotKeywordSymbol = SymbolTable.getSymbol(":dot");
        public static SymbolAtom FuncallKeywordSymbol = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom CallMarkerSymbol = SymbolTable.getSymbol("&call");
        public static SymbolAtom FSymbol = SymbolTable.getSymbol("f");
        public static SymbolAtom ParamListMarkerSymbol = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("index");
        public static SymbolAtom DotMarkerSymbol = SymbolTable.getSymbol("&dot");
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
        public static SymbolAtom ScConstructorSymbol = SymbolTable.getSymbol("sc+constructor");
        public static SymbolAtom TypeMarkerSymbol = SymbolTable.getSymbol("&type");
        /// <summary>
        /// Read through lookupVariable in the shown closure, then passed with ScClassRefStrSymbol
        /// to MUtils.the_sexecuting.
        /// </summary>
        public static SymbolAtom HelpersSymbol = SymbolTable.getSymbol("*helpers*");
        /// <summary>
        /// The shown closure applies the result of the_sexecuting for this symbol to the cached
        /// (XTYPE) compound; that result becomes the first string part before the suffix.
        /// </summary>
        public static SymbolAtom ScClassRefStrSymbol = SymbolTable.getSymbol("sc+class-ref-str");
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// The shown closure binds its single argument to this symbol in the frame built by
        /// CreateArgFrame.
        /// </summary>
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }
}
