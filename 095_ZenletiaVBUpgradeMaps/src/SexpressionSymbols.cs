using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from SexpressionSymbols. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class SexpressionSymbols
	{
		/// <summary>
		/// Each slot copies, once, the reference held by the same-named field of SexpressionSymbols
		/// in the nested namespace. The copy is made when this class first initializes, so a later
		/// reassignment of the source field does not show here.
		/// </summary>
		public static SymbolAtom AndAssignSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.SexpressionSymbols.AndAssignSymbol;
		/// <summary>
		/// Reading the source field runs that class's static initializer first. If that initializer
		/// reads back into this class before it finishes, it sees null in any slot not yet
		/// assigned.
		/// </summary>
		public static SymbolAtom ZSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.SexpressionSymbols.ZSymbol;
		public static SymbolAtom AndDotSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.SexpressionSymbols.AndDotSymbol;
		public static SymbolAtom XSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.SexpressionSymbols.XSymbol;
		public static SymbolAtom YSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.SexpressionSymbols.YSymbol;
		public static SymbolAtom ExpressionSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.SexpressionSymbols.ExpressionSymbol;
		public static SymbolAtom IdSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.SexpressionSymbols.IdSymbol;
		public static SymbolAtom DotSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.SexpressionSymbols.DotSymbol;
		public static SymbolAtom ArrowResultSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.SexpressionSymbols.ArrowResultSymbol;
		/// <summary>
		/// ResultZSymbol and ZSymbol are separate atoms, as are ArrowResultSymbol and AssignSymbol.
		/// Rules that test one do not match the other.
		/// </summary>
		public static SymbolAtom ResultZSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.SexpressionSymbols.ResultZSymbol;
		public static SymbolAtom AssignSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.SexpressionSymbols.AssignSymbol;
	}
}
