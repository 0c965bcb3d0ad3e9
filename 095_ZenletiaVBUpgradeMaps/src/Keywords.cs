using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from Keywords. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class Keywords
	{
		/// <summary>
		/// IdKeyword, ExtendSymbol, EpairSymbol, TypeKeyword and ConstructorKeyword are copied from
		/// one source type. XSymbol and the short-named fields are copied from another. A pair such
		/// as IdKeyword and Id is therefore the same atom only if both sources hold that atom.
		/// </summary>
		public static SymbolAtom IdKeyword = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Tuzmf_drarovel.Keywords.IdKeyword;
		public static SymbolAtom XSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.Keywords.XSymbol;
		public static SymbolAtom ExtendSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.ExtendSymbol;
		public static SymbolAtom EpairSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Tuzmf_drarovel.Keywords.EpairSymbol;
		public static SymbolAtom TypeKeyword = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Tuzmf_drarovel.Keywords.TypeKeyword;
		public static SymbolAtom ConstructorKeyword = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Tuzmf_drarovel.Keywords.ConstructorKeyword;
		/// <summary>
		/// Id through Constructor are read from the same source as XSymbol, not from the source of
		/// IdKeyword above.
		/// </summary>
		public static SymbolAtom Id = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.Keywords.Id;
		public static SymbolAtom Extend = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.Keywords.Extend;
		public static SymbolAtom EPair = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.Keywords.EPair;
		public static SymbolAtom TypeMarker = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.Keywords.TypeMarker;
		public static SymbolAtom Constructor = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.Keywords.Constructor;
	}
}
