using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from xxxx. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom m486 = SymbolTable.getSymbol("m486");
		public static SymbolAtom z1485 = SymbolTable.getSymbol("z1485");
		public static SymbolAtom z1459 = SymbolTable.getSymbol("z1459");
		public static SymbolAtom m468 = SymbolTable.getSymbol("m468");
		public static SymbolAtom z1429 = SymbolTable.getSymbol("z1429");
	}
}
