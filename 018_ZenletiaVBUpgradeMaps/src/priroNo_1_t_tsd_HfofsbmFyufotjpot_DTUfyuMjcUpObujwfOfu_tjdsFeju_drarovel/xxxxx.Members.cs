using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.LanguageConstructs.priroNo_1_t_tsd_HfofsbmFyufotjpot_DTUfyuMjcUpObujwfOfu_tjdsFeju_drarovel
{
	/// <summary>
	/// Members the rules read from this table that no part of it declared: symbols and strings spelled
	/// from their names, Compound caches starting null like their neighbours.
	/// </summary>
	public partial class xxxxx
	{
		public static SymbolAtom m942 = SymbolTable.getSymbol("m942");
		public static SymbolAtom m970 = SymbolTable.getSymbol("m970");
		public static SymbolAtom m972 = SymbolTable.getSymbol("m972");
		public static SymbolAtom m974 = SymbolTable.getSymbol("m974");
		public static SymbolAtom m980 = SymbolTable.getSymbol("m980");
		public static SymbolAtom m990 = SymbolTable.getSymbol("m990");
		public static SymbolAtom z1965 = SymbolTable.getSymbol("z1965");
		public static SymbolAtom z1969 = SymbolTable.getSymbol("z1969");
		public static SymbolAtom z1979 = SymbolTable.getSymbol("z1979");
		public static SymbolAtom z1989 = SymbolTable.getSymbol("z1989");
	}
}
