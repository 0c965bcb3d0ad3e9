// Members the rules read from CompoundCache that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq
{
	partial class CompoundCache
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceMember = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThirdKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("third");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValuesMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%values");
	}
}
