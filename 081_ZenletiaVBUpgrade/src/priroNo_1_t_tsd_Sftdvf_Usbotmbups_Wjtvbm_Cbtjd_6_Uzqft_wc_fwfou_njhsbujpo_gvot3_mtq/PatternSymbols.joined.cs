// Members the rules read from PatternSymbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
	partial class PatternSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argname");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
	}
}
