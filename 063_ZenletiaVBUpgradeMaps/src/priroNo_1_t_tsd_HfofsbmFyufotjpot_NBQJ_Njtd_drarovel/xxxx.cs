using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NBQJ_Njtd_drarovel
{
	/// <summary>
	/// Slots the rules of this package read from xxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom m862 = SymbolTable.getSymbol("m862");
		public static SymbolAtom m864 = SymbolTable.getSymbol("m864");
		public static SymbolAtom z1859 = SymbolTable.getSymbol("z1859");
	}
}
