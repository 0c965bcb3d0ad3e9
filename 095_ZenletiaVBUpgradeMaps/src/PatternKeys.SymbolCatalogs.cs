using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.SymbolCatalogs
{
	/// <summary>
	/// Slots the rules of this namespace read from PatternKeys. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class PatternKeys
	{
		public static SymbolAtom ItemsKey = SymbolTable.getSymbol("ItemsKey");
		public static SymbolAtom ListMarker = SymbolTable.getSymbol("ListMarker");
		public static SymbolAtom ListName = SymbolTable.getSymbol("ListName");
		public static SymbolAtom LoopFunctorKey = SymbolTable.getSymbol("LoopFunctorKey");
		public static SymbolAtom FirstKey = SymbolTable.getSymbol("FirstKey");
		public static SymbolAtom SecondKey = SymbolTable.getSymbol("SecondKey");
		public static SymbolAtom AddPattern = SymbolTable.getSymbol("AddPattern");
		public static SymbolAtom Combiner = SymbolTable.getSymbol("Combiner");
		public static SymbolAtom CombineKey = SymbolTable.getSymbol("CombineKey");
		public static SymbolAtom FinishKey = SymbolTable.getSymbol("FinishKey");
		public static SymbolAtom BodyKey = SymbolTable.getSymbol("BodyKey");
		public static SymbolAtom HeadFunctorKey = SymbolTable.getSymbol("HeadFunctorKey");
	}
}
