// Members the rules read from RuleConstants that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq
{
	partial class RuleConstants
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	}
}
