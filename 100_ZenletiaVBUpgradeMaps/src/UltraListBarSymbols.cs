using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using ListbarSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel.ListbarSymbols;
using SymbolNames = Zenletia.VBUpgrade.Maps.ListBarSymbols.SymbolNames;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Symbols the SSListBar map looks up. Its extend call over three epair entries is the one the
	/// picture background style rule builds, so combine and map-entry are extend and epair, the
	/// intrinsic lookup is &amp;type and the type lookup is :constructor; the argument is the list bar
	/// rules' argument symbol.
	/// </summary>
	[Serializable]
	public class UltraListBarSymbols
	{
		public static SymbolAtom CombineSymbol = ListbarSymbols.ExtendSymbol;
		public static SymbolAtom MapEntrySymbol = ListbarSymbols.EpairSymbol;
		public static SymbolAtom IntrinsicLookupSymbol = ListbarSymbols.TypeKeyword;
		public static SymbolAtom TypeLookupSymbol = ListbarSymbols.ConstructorKeyword;
		public static SymbolAtom ArgumentSymbol = SymbolNames.ArgumentSymbol;
	}
}
