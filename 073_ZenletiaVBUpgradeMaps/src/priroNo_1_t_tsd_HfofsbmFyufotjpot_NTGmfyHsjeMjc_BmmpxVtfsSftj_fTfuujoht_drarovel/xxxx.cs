using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjc_BmmpxVtfsSftj_fTfuujoht_drarovel
{
	/// <summary>
	/// Slots the rules of this package read from xxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom m644 = SymbolTable.getSymbol("m644");
		public static SymbolAtom m672 = SymbolTable.getSymbol("m672");
		public static SymbolAtom m682 = SymbolTable.getSymbol("m682");
		public static SymbolAtom z1671 = SymbolTable.getSymbol("z1671");
		public static SymbolAtom z1675 = SymbolTable.getSymbol("z1675");
		public static SymbolAtom z1677 = SymbolTable.getSymbol("z1677");
	}
}
