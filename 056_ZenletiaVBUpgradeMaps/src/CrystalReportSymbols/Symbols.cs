/*
 * Static Kablok symbols for the Crystal Report maps, each fetched once from SymbolTable.getSymbol
 * by its text when the class is first used. The texts fall into several kinds: plain lower-case
 * identifiers, keywords with a leading colon, names with a leading ampersand, and names wrapped in
 * asterisks. In this document the mapping closures read only StandardNoMap and Expr: they bind the
 * matched argument under Expr and call the function that StandardNoMap names.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Maps.CrystalReportSymbols
{
	[System.Serializable]
	public class Symbols
	{
		/// <summary>
		/// Each closure below looks this symbol up in its environment and applies whatever it is
		/// bound to, passing a one-element list that holds the bound argument.
		/// </summary>
		public static SymbolAtom StandardNoMap = SymbolTable.getSymbol("standard-no-map");
		public static SymbolAtom SortFields = SymbolTable.getSymbol("sortfields");
		public static SymbolAtom Formulas = SymbolTable.getSymbol("formulas");
		/// <summary>
		/// The keyword symbols :id, :dot, :funcall and :constructor keep the colon as part of their
		/// text.
		/// </summary>
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom ToResult = SymbolTable.getSymbol("->res");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
		/// <summary>
		/// &amp;=, &amp;call, &amp;param-list, &amp;dot, &amp;id, &amp;type-dot and &amp;type all
		/// carry a leading ampersand in their text.
		/// </summary>
		public static SymbolAtom AssignPattern = SymbolTable.getSymbol("&=");
		public static SymbolAtom Value = SymbolTable.getSymbol("value");
		public static SymbolAtom CallPattern = SymbolTable.getSymbol("&call");
		public static SymbolAtom F = SymbolTable.getSymbol("f");
		public static SymbolAtom ParamListPattern = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom Index = SymbolTable.getSymbol("index");
		public static SymbolAtom DotPattern = SymbolTable.getSymbol("&dot");
		public static SymbolAtom ParameterFields = SymbolTable.getSymbol("parameterfields");
		public static SymbolAtom Instance = SymbolTable.getSymbol("instance");
		public static SymbolAtom IdPattern = SymbolTable.getSymbol("&id");
		public static SymbolAtom TypeDotPattern = SymbolTable.getSymbol("&type-dot");
		public static SymbolAtom StandardMap = SymbolTable.getSymbol("standard-map");
		/// <summary>
		/// MatchArguments in each closure binds the single argument under this name, and apply
		/// reads it back with lookupVariable after it adjoins that frame.
		/// </summary>
		public static SymbolAtom Expr = SymbolTable.getSymbol("--expr");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom ScConstructor = SymbolTable.getSymbol("sc+constructor");
		public static SymbolAtom TypePattern = SymbolTable.getSymbol("&type");
		/// <summary>
		/// *helpers* and *deff-identation* are the names in this class with asterisks at both ends.
		/// </summary>
		public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
		public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
		public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom X = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
