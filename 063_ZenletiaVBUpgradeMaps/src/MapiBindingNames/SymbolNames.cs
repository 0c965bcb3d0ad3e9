using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.MapiBindingNames
{
	/// <summary>
	/// Slots the rules of this package read from SymbolNames. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class SymbolNames
	{
		public static SymbolAtom m128 = SymbolTable.getSymbol("m128");
		public static SymbolAtom m156 = SymbolTable.getSymbol("m156");
		public static SymbolAtom m164 = SymbolTable.getSymbol("m164");
		public static SymbolAtom z1151 = SymbolTable.getSymbol("z1151");
		public static SymbolAtom z1155 = SymbolTable.getSymbol("z1155");
		public static SymbolAtom z1159 = SymbolTable.getSymbol("z1159");
		public static SymbolAtom z1165 = SymbolTable.getSymbol("z1165");
	}
}
