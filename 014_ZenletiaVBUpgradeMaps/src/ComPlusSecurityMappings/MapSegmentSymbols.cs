/*
 * Holds Kablok symbols obtained from SymbolTable.getSymbol by static initializers, which run
 * before any field is first read; the library closure looks up extend and epair through these
 * fields and binds its argument under XSymbol.
 */
using System;
using Zenletia.VBUpgrade.Maps.ComPlusSecurityMappings;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.Maps.ComPlusSecurityMappings
{
	[Serializable()]
	public class MapSegmentSymbols
	{
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("callxoperator");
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
		/// The text is passed exactly as spelled, asterisks included, so code naming this variable
		/// must use the same spelling.
		/// </summary>
		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
		/// <summary>
		/// The instance holds nothing; all state is static.
		/// </summary>
		public MapSegmentSymbols()
		{
		}
	}
}
