using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTECHsjeMjcUpEbubHsjeWjfx_Dpmvnot_drarovel
{
	/// <summary>
	/// Slots the rules of this package read from xxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom m12 = SymbolTable.getSymbol("x");
		public static SymbolAtom m40 = SymbolTable.getSymbol("epair");
		public static SymbolAtom z139 = SymbolTable.getSymbol("extend");
		public static SymbolAtom z145 = SymbolTable.getSymbol("&type");
		public static SymbolAtom z149 = SymbolTable.getSymbol(":constructor");
	}
}
