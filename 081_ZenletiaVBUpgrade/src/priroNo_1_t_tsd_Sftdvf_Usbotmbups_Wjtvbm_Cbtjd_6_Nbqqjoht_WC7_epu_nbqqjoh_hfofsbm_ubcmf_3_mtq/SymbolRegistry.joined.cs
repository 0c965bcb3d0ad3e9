// Members the rules read from SymbolRegistry that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
	partial class SymbolRegistry
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FailSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fail");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTableSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*vbevents-mapping-table*");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom QuoteSymbol = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Translate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translate");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	}
}
