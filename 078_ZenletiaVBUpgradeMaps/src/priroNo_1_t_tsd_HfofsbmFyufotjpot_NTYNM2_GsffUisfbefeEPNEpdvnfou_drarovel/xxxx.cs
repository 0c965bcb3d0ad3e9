using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel
{
	/// <summary>
	/// Slots the rules of this package read from xxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom m4294 = SymbolTable.getSymbol("m4294");
		public static SymbolAtom m4322 = SymbolTable.getSymbol("m4322");
		public static SymbolAtom m4324 = SymbolTable.getSymbol("m4324");
		public static SymbolAtom m4326 = SymbolTable.getSymbol("m4326");
		public static SymbolAtom m4332 = SymbolTable.getSymbol("m4332");
		public static SymbolAtom z14317 = SymbolTable.getSymbol("z14317");
		public static SymbolAtom z14321 = SymbolTable.getSymbol("z14321");
		public static SymbolAtom z14331 = SymbolTable.getSymbol("z14331");
	}
}
