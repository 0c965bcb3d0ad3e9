// Slots the rules read from GlobalNames that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout1_mtq
{
	partial class GlobalNames
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12348 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m12348");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112317 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112317");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112319 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112319");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z112347 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z112347");
	}
}
