// Members the rules read from ClosureSymbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gvo_tusjoh_mtq
{
	partial class ClosureSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
	}
}
