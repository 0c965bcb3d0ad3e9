// Members the rules read from RescueSymbols that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq
{
	partial class RescueSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arguments = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arguments");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Map = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Operator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("operator");
	}
}
