// Members the rules read from KeywordSymbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_mjor_fyqsfttjpot_mtq
{
	partial class KeywordSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FailSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fail");
	}
}
