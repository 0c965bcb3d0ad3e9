using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from SymbolKeys. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class SymbolKeys
	{
		public static SymbolAtom ArgumentSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.SymbolKeys.ArgumentSymbol;
		public static SymbolAtom Extend = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.SymbolKeys.Extend;
		public static SymbolAtom EnvPair = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.SymbolKeys.EnvPair;
		public static SymbolAtom TypeMarker = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.SymbolKeys.TypeMarker;
		public static SymbolAtom Constructor = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.SymbolKeys.Constructor;
		public static SymbolAtom Id = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel.SymbolKeys.Id;
	}
}
