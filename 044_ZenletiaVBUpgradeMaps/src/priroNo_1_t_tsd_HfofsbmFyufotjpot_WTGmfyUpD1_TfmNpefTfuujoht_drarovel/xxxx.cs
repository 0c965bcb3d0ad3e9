using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from xxxx. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom z1563 = SymbolTable.getSymbol("z1563");
		public static SymbolAtom m564 = SymbolTable.getSymbol("m564");
		public static SymbolAtom z1567 = SymbolTable.getSymbol("z1567");
		public static SymbolAtom z1569 = SymbolTable.getSymbol("z1569");
		public static SymbolAtom m536 = SymbolTable.getSymbol("m536");
	}
}
