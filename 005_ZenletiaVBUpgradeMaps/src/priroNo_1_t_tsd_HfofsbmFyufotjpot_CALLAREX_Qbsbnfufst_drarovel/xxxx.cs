using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from xxxx. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom z139 = SymbolTable.getSymbol("z139");
		public static SymbolAtom m40 = SymbolTable.getSymbol("m40");
		public static SymbolAtom z145 = SymbolTable.getSymbol("z145");
		public static SymbolAtom z149 = SymbolTable.getSymbol("z149");
		public static SymbolAtom m12 = SymbolTable.getSymbol("m12");
		public static SymbolAtom z155 = SymbolTable.getSymbol("z155");
		public static SymbolAtom z135 = SymbolTable.getSymbol("z135");
		public static SymbolAtom m54 = SymbolTable.getSymbol("m54");
	}
}
