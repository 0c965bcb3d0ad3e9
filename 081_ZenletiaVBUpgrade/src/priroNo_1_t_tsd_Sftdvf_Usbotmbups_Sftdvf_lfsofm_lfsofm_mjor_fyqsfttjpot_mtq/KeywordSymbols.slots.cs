// Slots the rules read from KeywordSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_mjor_fyqsfttjpot_mtq
{
	partial class KeywordSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComposeOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compose-operator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstArgument = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-argument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-operator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeadingItems = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leading-items");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondArgument = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second-argument");
	}
}
