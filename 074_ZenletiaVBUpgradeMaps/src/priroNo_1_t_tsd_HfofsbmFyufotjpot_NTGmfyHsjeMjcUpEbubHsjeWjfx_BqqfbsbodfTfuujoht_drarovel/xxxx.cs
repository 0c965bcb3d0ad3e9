using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BqqfbsbodfTfuujoht_drarovel
{
	/// <summary>
	/// Slots the rules of this package read from xxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom m12 = SymbolTable.getSymbol("m12");
		public static SymbolAtom m40 = SymbolTable.getSymbol("m40");
		public static SymbolAtom z139 = SymbolTable.getSymbol("z139");
		public static SymbolAtom z145 = SymbolTable.getSymbol("z145");
		public static SymbolAtom z149 = SymbolTable.getSymbol("z149");
	}
}
