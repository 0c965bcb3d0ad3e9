using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DTUfyuMjcUpObujwfOfu_tjunFeju_drarovel
{
	/// <summary>
	/// Members the rules read from this table that no part of it declared: symbols and strings spelled
	/// from their names, Compound caches starting null like their neighbours.
	/// </summary>
	public partial class xxxx
	{
		public static SymbolAtom m12 = SymbolTable.getSymbol("m12");
		public static SymbolAtom m40 = SymbolTable.getSymbol("m40");
		public static SymbolAtom m54 = SymbolTable.getSymbol("m54");
		public static SymbolAtom z135 = SymbolTable.getSymbol("z135");
		public static SymbolAtom z139 = SymbolTable.getSymbol("z139");
		public static SymbolAtom z145 = SymbolTable.getSymbol("z145");
		public static SymbolAtom z149 = SymbolTable.getSymbol("z149");
		public static SymbolAtom z155 = SymbolTable.getSymbol("z155");
		public static SymbolAtom z157 = SymbolTable.getSymbol("z157");
	}
}
