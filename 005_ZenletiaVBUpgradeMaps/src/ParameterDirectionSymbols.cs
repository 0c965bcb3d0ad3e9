using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from ParameterDirectionSymbols. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class ParameterDirectionSymbols
	{
		public static SymbolAtom NodeBuilderSymbol = SymbolTable.getSymbol("NodeBuilderSymbol");
		public static SymbolAtom MapperSymbol = SymbolTable.getSymbol("MapperSymbol");
		public static SymbolAtom InheritanceListSymbol = SymbolTable.getSymbol("InheritanceListSymbol");
		public static SymbolAtom TypeMapListSymbol = SymbolTable.getSymbol("TypeMapListSymbol");
		public static SymbolAtom ArgumentSymbol = SymbolTable.getSymbol("ArgumentSymbol");
	}
}
