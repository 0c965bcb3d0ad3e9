// Members the rules read from SymbolCatalog that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	partial class SymbolCatalog
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&empty");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-name");
	}
}
