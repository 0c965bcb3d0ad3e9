using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from AppearanceSymbols. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class AppearanceSymbols
	{
		public static SymbolAtom m1330 = SymbolTable.getSymbol("m1330");
		public static SymbolAtom z11295 = SymbolTable.getSymbol("z11295");
		public static SymbolAtom m1322 = SymbolTable.getSymbol("m1322");
		public static SymbolAtom z11323 = SymbolTable.getSymbol("z11323");
		public static SymbolAtom z11325 = SymbolTable.getSymbol("z11325");
	}
}
