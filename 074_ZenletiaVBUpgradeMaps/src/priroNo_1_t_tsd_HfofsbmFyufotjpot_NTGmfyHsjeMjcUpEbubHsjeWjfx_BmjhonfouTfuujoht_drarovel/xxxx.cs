using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from xxxx. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom z1563 = SymbolTable.getSymbol("z1563");
		public static SymbolAtom z1525 = SymbolTable.getSymbol("z1525");
		public static SymbolAtom z1553 = SymbolTable.getSymbol("z1553");
		public static SymbolAtom m556 = SymbolTable.getSymbol("m556");
		public static SymbolAtom m558 = SymbolTable.getSymbol("m558");
		public static SymbolAtom m552 = SymbolTable.getSymbol("m552");
	}
}
