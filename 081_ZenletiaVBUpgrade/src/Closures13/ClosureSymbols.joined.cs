// Members the Closures13 rules read from ClosureSymbols that its other parts lack: EmptyMarker takes
// the value its sibling tables give it; TargetProcedure takes its own name.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq
{
	partial class ClosureSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&empty");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetProcedure = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-procedure");
	}
}
