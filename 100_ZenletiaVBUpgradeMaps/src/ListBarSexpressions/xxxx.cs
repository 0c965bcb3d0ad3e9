using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using ListbarSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel.ListbarSymbols;

namespace Zenletia.VBUpgrade.Maps.ListBarSexpressions
{
	/// <summary>
	/// Symbols the group rule looks up. It builds the picture background style rule's extend call
	/// over three epair entries, so its outer, entry, extender and group functions are extend, epair,
	/// &amp;type and :constructor; its own argument symbol is fetched by its slot name.
	/// </summary>
	[System.Serializable]
	public class xxxx
	{
		public static SymbolAtom z1603 = ListbarSymbols.ExtendSymbol;
		public static SymbolAtom m604 = ListbarSymbols.EpairSymbol;
		public static SymbolAtom z1607 = ListbarSymbols.TypeKeyword;
		public static SymbolAtom z1609 = ListbarSymbols.ConstructorKeyword;
		public static SymbolAtom m576 = SymbolTable.getSymbol("m576");
	}
}
