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
	public class MapSymbols
	{
		public static SymbolAtom CombineMapsFunction = SymbolTable.getSymbol("combine-maps-function");
		public static SymbolAtom FormArgument = SymbolTable.getSymbol("form-argument");
		public static SymbolAtom InheritanceFunction = SymbolTable.getSymbol("inheritance-function");
		public static SymbolAtom MapEntryFunction = SymbolTable.getSymbol("map-entry-function");
		public static SymbolAtom TypeMapsFunction = SymbolTable.getSymbol("type-maps-function");
	}
}
