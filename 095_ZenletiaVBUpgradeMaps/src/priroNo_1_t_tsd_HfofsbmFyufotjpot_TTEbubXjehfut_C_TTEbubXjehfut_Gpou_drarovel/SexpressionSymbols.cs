/*
 * Holds a fixed set of symbol atoms. Each one is fetched from SymbolTable.getSymbol by its literal
 * name and kept in a public static field. Every reader of a field then gets the same object, with
 * no repeated lookup.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel
{
	/// <summary>
	/// Serialization writes instance fields only, and this class has none. A serialized instance
	/// therefore carries no symbols; the static fields are filled again when the type initializes
	/// in the reading process.
	/// </summary>
	[Serializable()]
	public class SexpressionSymbols
	{

		/// <summary>
		/// The constructor does nothing, and no instance is needed to read the symbols, since every
		/// field is static.
		/// </summary>
		public SexpressionSymbols()
		{
		}

		// Typed symbols

		public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
		/// <summary>
		/// Static initializers run top to bottom on the first use of the class, calling getSymbol
		/// once per field.
		/// </summary>
		public static SymbolAtom ResultZSymbol = SymbolTable.getSymbol("res-z");
		public static SymbolAtom AndAssignSymbol = SymbolTable.getSymbol("&=");
		public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
		public static SymbolAtom ArrowResultSymbol = SymbolTable.getSymbol("->res");
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
		public static SymbolAtom AndDotSymbol = SymbolTable.getSymbol("&dot");
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom AndTypeSymbol = SymbolTable.getSymbol("&type");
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
		/// None of these fields is readonly, so assigning one changes the symbol that every reader
		/// sees.
		/// </summary>
		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
