/*
 * Looks up a fixed set of names through SymbolTable.getSymbol and keeps each resulting SymbolAtom
 * in a public static field, so other code can reuse the atom without repeating the lookup. The
 * names differ only in spelling: some begin with "&", some with ":", one is "->res", and the rest
 * are plain words.
 */
namespace Zenletia.VBUpgrade.Maps.SymbolCatalogs
{
		using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
		using Zenletia.Kablok.Runtime.parser;
        using System;

	/// <summary>
	/// The class declares no instance fields, so serializing an instance carries no symbols,
	/// because static fields belong to the type rather than to an object.
	/// </summary>
	[System.Serializable]
	public class SymbolCatalog
	{
		/// <summary>
		/// The constructor does nothing, and no instance is needed to read the fields.
		/// </summary>
		public SymbolCatalog()
		{
		}
		/// <summary>
		/// The initializers run in textual order, once, before any static member is first used, so
		/// every field holds its atom by the time it is read.
		/// </summary>
		public static SymbolAtom RstSymbol = SymbolTable.getSymbol("rst");
		public static SymbolAtom IdPatternSymbol = SymbolTable.getSymbol("&id");
		public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom StatementSymbol = SymbolTable.getSymbol("statement");
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom ResultArrowSymbol = SymbolTable.getSymbol("->res");
		public static SymbolAtom ValInArrayKeyword = SymbolTable.getSymbol(":valinarray");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom CallPatternSymbol = SymbolTable.getSymbol("&call");
		public static SymbolAtom ParamListPatternSymbol = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
		public static SymbolAtom DotPatternSymbol = SymbolTable.getSymbol("&dot");
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static SymbolAtom TypePatternSymbol = SymbolTable.getSymbol("&type");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// These fields are not readonly, so assigning one from elsewhere changes what every later
		/// reader sees.
		/// </summary>
		public static SymbolAtom DefaultIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
