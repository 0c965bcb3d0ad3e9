using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from MapSymbols. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class MapSymbols
	{
		/// <summary>
		/// All fourteen symbols are copied from one source MapSymbols type. The first read runs
		/// that type's initializer, and each reference here is fixed when this type initializes. A
		/// source field that is still null at that point stays null here.
		/// </summary>
		public static SymbolAtom Extend = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Extend;
		public static SymbolAtom EPair = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.EPair;
		public static SymbolAtom TypeMarker = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.TypeMarker;
		public static SymbolAtom SymbolX = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolX;
		public static SymbolAtom Params = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Params;
		public static SymbolAtom DotMarker = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotMarker;
		public static SymbolAtom SymbolY = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolY;
		public static SymbolAtom Expression = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Expression;
		public static SymbolAtom DotKeyword = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotKeyword;
		public static SymbolAtom ValInArrayKeyword = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ValInArrayKeyword;
		/// <summary>
		/// ResArrow comes from this source, not from SymbolCatalog.ResArrowSymbol, which is looked
		/// up under its own literal name. Code must not assume the two are the same atom.
		/// </summary>
		public static SymbolAtom ResArrow = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ResArrow;
		public static SymbolAtom IdKeyword = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.IdKeyword;
		public static SymbolAtom CallMarker = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.CallMarker;
		public static SymbolAtom ParamListMarker = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ParamListMarker;
	}
}
