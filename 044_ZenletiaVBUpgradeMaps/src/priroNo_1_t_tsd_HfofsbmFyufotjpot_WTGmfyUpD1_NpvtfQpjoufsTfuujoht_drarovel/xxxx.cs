using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from xxxx. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom m1622 = SymbolTable.getSymbol("m1622");
		public static SymbolAtom z11623 = SymbolTable.getSymbol("z11623");
		public static SymbolAtom m1626 = SymbolTable.getSymbol("m1626");
		public static SymbolAtom m1628 = SymbolTable.getSymbol("m1628");
		public static SymbolAtom z11595 = SymbolTable.getSymbol("z11595");
		public static SymbolAtom z11633 = SymbolTable.getSymbol("z11633");
	}
}
