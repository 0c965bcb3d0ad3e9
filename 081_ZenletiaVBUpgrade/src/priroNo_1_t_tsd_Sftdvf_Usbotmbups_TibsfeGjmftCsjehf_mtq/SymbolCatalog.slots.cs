// Slots the rules read from SymbolCatalog that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
	partial class SymbolCatalog
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m265328 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m265328");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m265710 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m265710");
	}
}
