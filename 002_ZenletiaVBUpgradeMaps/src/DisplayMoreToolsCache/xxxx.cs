using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.DisplayMoreToolsCache
{
	/// <summary>
	/// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
	/// name when the class is first used.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom m524 = SymbolTable.getSymbol("m524");
		public static SymbolAtom m552 = SymbolTable.getSymbol("m552");
		public static SymbolAtom m558 = SymbolTable.getSymbol("m558");
	}
}
