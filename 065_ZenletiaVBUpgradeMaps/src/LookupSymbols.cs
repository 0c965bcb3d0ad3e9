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
	public class LookupSymbols
	{
		public static SymbolAtom MapVariableSymbol = SymbolTable.getSymbol("map-variable");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom TypeMapsPattern = SymbolTable.getSymbol("type-maps-pattern");
		public static SymbolAtom ValuePattern = SymbolTable.getSymbol("value-pattern");
		public static SymbolAtom VariableSymbol = SymbolTable.getSymbol("variable");
	}
}
