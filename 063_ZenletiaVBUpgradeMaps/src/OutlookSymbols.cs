using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Symbols the MAPI recipient rules look up in their environment, interned once through
	/// SymbolTable.getSymbol when the class is first used.
	/// </summary>
	[Serializable]
	public class OutlookSymbols
	{
		public static SymbolAtom AddMultiple = SymbolTable.getSymbol("add-multiple");
		public static SymbolAtom TypeMapLookup = SymbolTable.getSymbol("type-map-lookup");
		public static SymbolAtom NewCollectionVar = SymbolTable.getSymbol("new-collection-var");
		public static SymbolAtom ExpA = SymbolTable.getSymbol("exp-a");
	}
}
