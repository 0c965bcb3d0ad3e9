using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Symbols the rules of this package look up in their environment, interned once through
	/// SymbolTable.getSymbol when the class is first used.
	/// </summary>
	[Serializable]
	public class LibrarySymbols
	{
		public static SymbolAtom ArgumentSymbol = SymbolTable.getSymbol("argument");
		public static SymbolAtom MapFunction = SymbolTable.getSymbol("map-function");
		public static SymbolAtom TypeMapFunction = SymbolTable.getSymbol("type-map-function");
	}
}
