/*
 * Caches parser symbols, each fetched from SymbolTable by its text when the class's static fields
 * are initialized. Later code can read these fields instead of looking the names up again. All
 * members are static, so the empty constructor and the Serializable attribute carry no symbol
 * data.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.AccessConstants
{
	[Serializable()]
	public class ParserSymbols
	{
		
		public ParserSymbols()
		{
		}
		
		/// <summary>
		/// These fields are public and not readonly, so any code can reassign one, and every later
		/// reader sees the new value.
		/// </summary>
		public static SymbolAtom StandardMapSymbol = SymbolTable.getSymbol("standard-map");
		
		/// <summary>
		/// The hyphens, plus signs and asterisks are part of the symbol text passed to getSymbol.
		/// The field names leave them out.
		/// </summary>
		public static SymbolAtom ExprSymbol = SymbolTable.getSymbol("--expr");
		
		public static SymbolAtom ScConstructorSymbol = SymbolTable.getSymbol("sc+constructor");
		
		public static SymbolAtom HelpersSymbol = SymbolTable.getSymbol("*helpers*");
		
		public static SymbolAtom ScClassRefStrSymbol = SymbolTable.getSymbol("sc+class-ref-str");
		
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		
		public static SymbolAtom CallxOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
