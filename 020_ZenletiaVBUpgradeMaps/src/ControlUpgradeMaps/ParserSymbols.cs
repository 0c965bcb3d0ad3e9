/*
 * Holds the parser symbols the control upgrade maps refer to as public static fields of
 * ParserSymbols. Each field is filled once by passing a fixed name string to
 * SymbolTable.getSymbol. The fields are set during the type's static initialization, in the order
 * they are written, so callers read them as ParserSymbols.XxxSymbol and never need an instance.
 * The fields are static and not readonly, so an assignment to any of them changes the value every
 * later reader sees.
 */
namespace Zenletia.VBUpgrade.Maps.ControlUpgradeMaps  
{
	/// <summary>
	/// Serialization writes only instance data, and the class has no instance fields, so a
	/// serialized instance carries none of these symbols.
	/// </summary>
	[System.Serializable()]
	public class ParserSymbols 
	{
		/// <summary>
		/// The constructor does nothing, because an instance holds no state and every symbol is
		/// reached through the type itself.
		/// </summary>
		public ParserSymbols ()
		{
		}
		/// <summary>
		/// With no static constructor, the runtime may run these initializers at any point before
		/// the first static field is read. SymbolTable must therefore be able to answer getSymbol
		/// by then. The calls run top to bottom, starting with "param-b".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamBSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-b");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamASymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-a");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarianceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StdDevSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("std-dev");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MeanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coef");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("order");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeParamByRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-param-byref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// The colon is part of the argument, so the name requested is ":id" exactly, not "id"; the
		/// same holds for ":dot", ":funcall" and ":constructor" below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// The argument is the whole string "-&gt;res", arrow included, so the field name does not
		/// match the requested text word for word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		/// <summary>
		/// The ampersand is part of the requested name, as it is for "&amp;param-list", "&amp;dot",
		/// "&amp;double", "&amp;array", "&amp;object" and "&amp;type". Dropping it would ask
		/// getSymbol for a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementOptSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-opt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterceptSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("intercept");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SlopeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("slope");
		/// <summary>
		/// Single-letter names such as "z", "y", "x" and "e" are passed as they stand. C# callers
		/// use the field name, while the short string is what reaches getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamYSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFuncSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ESymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		/// <summary>
		/// The string passed here is longer than the field name, so to trace this symbol from the
		/// map side, search for the literal string rather than for AddReferencesAndUsing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReferencesAndUsingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-national-instruments-references-and-using");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// The requested name is the single lowercase word "callxoperator", while the field splits
		/// it as CallXOperator, so match on the string when searching map text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The asterisks and the spelling are both part of the string passed to getSymbol. Renaming
		/// the field affects only C# callers, while editing the string changes which name is
		/// requested.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
